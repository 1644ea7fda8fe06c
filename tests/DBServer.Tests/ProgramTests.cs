/*
 * Runs the built DBServer.dll through the script utility so it gets a pseudo-terminal, captures
 * all it prints, and checks the argument echo, the help text and the refusal of zero or three
 * arguments. Each test calls Run, which blocks until the process exits.
 */
using System;
using System.Diagnostics;
using System.Text;
using Xunit;

namespace DBServer.Tests
{
    public class ProgramTests
    {
        // Runs DBServer.dll in a pseudo-terminal, as a user would, and presses a key once it asks for one.
        private static string Run(string args)
        {
            // script runs the command given after -c quietly and sends its log to /dev/null. The
            // arguments are joined in unquoted, so the shell splits them on spaces.
            var start = new ProcessStartInfo("script", "-qec \"dotnet DBServer.dll " + args + "\" /dev/null")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = AppContext.BaseDirectory
            };
            using var process = Process.Start(start);
            var output = new StringBuilder();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null)
            {
                // ReadLine strips the terminal's line endings, so appending a plain newline lets
                // the asserted strings use \n.
                output.Append(line).Append('\n');
                // The prompt is only matched as a whole line. Answering it lets the program end,
                // which ends the read loop.
                if (line == "Press any key to exit...")
                    process.StandardInput.Write('x');
            }
            process.WaitForExit();
            return output.ToString();
        }

        [Fact]
        public void PrintsArgumentsAndTablesInOrder()
        {
            string output = Run("TestDB //Test 10 Files Folders Users");

            Assert.Contains("Server started with following arguments:\n"
                + "Database name:\t\tTestDB\n"
                + "Connection string:\t//Test\n"
                + "Database size:\t\t10 Gb\n\n"
                + "Tables:\n\tFiles\n\tFolders\n\tUsers\n\n"
                + "Press any key to exit...", output);
        }

        [Fact]
        public void PrintsHelp()
        {
            string output = Run("/?");

            Assert.Contains("DatabaseName ConnectionString Size <List of Tables>", output);
            Assert.Contains("DBServer.exe TestDB //Test 10 Files Folders Users", output);
        }

        [Fact]
        public void RefusesNoArguments()
        {
            Assert.Contains("No arguments provided.", Run(""));
        }

        [Fact]
        public void RefusesThreeArguments()
        {
            string output = Run("TestDB //Test 10");

            Assert.Contains("Invalid amount of arguments.", output);
            Assert.DoesNotContain("Server started", output);
        }
    }
}
