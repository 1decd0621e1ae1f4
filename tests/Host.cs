using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Tests in this assembly share the plugins' static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Runs the built example host as a child process with a session, and returns what it printed.
    internal static class Host
    {
        // The world most sessions start from: wood and clubs, a workbench with a chest beside it.
        internal const string World = @"
item Wood $item_wood 50
item Club $item_club 1
name $item_wood Wood
name $item_club Club
name $piece_workbench Workbench
recipe Club $piece_workbench 1 Wood:6
player Ann 0 0
station wb $piece_workbench 2 0
";

        // What each show printed, in order.
        internal static string[] Shows(string session)
        {
            string[] parts = Run(session).Split("--- show ---\n");
            return parts[1..];
        }

        internal static string Run(string session)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            using Process process = Process.Start(start);
            process.StandardInput.Write(session);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.True(process.ExitCode == 0, output);
            return output;
        }
    }
}
