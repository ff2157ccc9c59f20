/*
 * Checks the built program end to end by handing it two temporary text files, a supported-name
 * list first and a project-name list second, then asserting on its exit code and standard output.
 * Run launches the DLL beside the test assembly through dotnet, and Write produces each input
 * file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace VerifyTtfFontDb.Tests
{
    /// <summary>Runs the built program as a separate process, as a user runs it.</summary>
    public class ProgramTests
    {
        static (int, string) Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            // ArgumentList passes each argument separately, so temporary paths need no manual
            // quoting.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "VerifyTtfFontDb.dll"));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            using var process = Process.Start(start);
            // Reading output to the end before WaitForExit keeps a full pipe buffer from stalling
            // both processes.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }

        static string Write(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void EveryProjectLineSupportedExitsZero()
        {
            var (code, output) = Run(Write("Arial", "Courier", "Times"), Write("Times", "Arial"));
            Assert.Equal(0, code);
            Assert.Equal("", output);
        }

        [Fact]
        public void ProjectLineLackingFromSupportedListFails()
        {
            // Lowercase "times" is expected not to match "Times", so this project line counts as
            // lacking.
            var (code, output) = Run(Write("Arial", "Times"), Write("Arial", "times"));
            Assert.NotEqual(0, code);
            Assert.Contains("Error: Built-in TTF font have to be regenerated because the lack of character", output);
        }

        [Theory]
        [InlineData("Missing argument.", ".")]
        [InlineData("Invaild Fontmp(s) configuration.", ".", ".")]
        public void BadArgumentsFail(string message, params string[] args)
        {
            var (code, output) = Run(args);
            Assert.NotEqual(0, code);
            Assert.Equal(message, output.Trim());
        }
    }
}
