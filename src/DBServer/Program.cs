/*
 * Checks the positional command-line arguments of a console program and echoes them back. Main
 * picks one branch: no arguments, a help request, too few arguments, or a full set printed by
 * PrintArguments. Every branch then waits for a key before exiting.
 */
using System;

namespace DBServer
{
    class Program
    {
        static void Main(string[] args)
        {    
            Console.WriteLine("** DB Server **");
            Console.WriteLine();

            // The help check comes before the count check, so a lone /? shows the help text rather
            // than the too-few-arguments message.
            if (args.Length == 0)
            {
                Console.WriteLine("No arguments provided. Use /? parameter to get the list of required arguments.");
            }
            else if (args[0] == "/?")
            {
                PrintHelp();
            }
            else if (args.Length < 4)
            {
                Console.WriteLine("Invalid amount of arguments. Use /? parameter to get the list of required arguments.");
            }
            else
            {
                PrintArguments(args);
            }

            Console.WriteLine();
            Console.WriteLine("Press any key to exit...");
            Console.ReadKey();
        }

        private static void PrintArguments(string[] args)
        {
            Console.WriteLine("Server started with following arguments:");
            Console.WriteLine("Database name:\t\t{0}", args[0]);
            Console.WriteLine("Connection string:\t{0}", args[1]);
            // The size is printed as given, with no numeric check, and " Gb" is simply appended.
            Console.WriteLine("Database size:\t\t{0} Gb", args[2]);
            Console.WriteLine();
            Console.WriteLine("Tables:");
            // Every argument from index 3 onward is a table name. With exactly four arguments only
            // one table is listed: for example, TestDB //Test 10 Files lists only Files.
            for (int i = 3; i < args.Length; i++)
	        {
                Console.WriteLine("\t{0}", args[i]);
	        }
        }

        private static void PrintHelp()
        {
            Console.WriteLine("Positional arguments:");
            Console.WriteLine("DatabaseName ConnectionString Size <List of Tables>");
            Console.WriteLine();
            Console.WriteLine("Example:");
            Console.WriteLine("DBServer.exe TestDB //Test 10 Files Folders Users");
        }
    }
}
