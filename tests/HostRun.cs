using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Runs the host as a user would: scene N, the commands on standard input, its output back.</summary>
static class HostRun
{
    public static string Run(int scene, params string[] commands)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Host.dll") + " " + scene)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        using Process p = Process.Start(start);
        p.StandardInput.Write(string.Join("\n", commands) + "\n");
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    /// <summary>The output lines that start with prefix.</summary>
    public static string[] Lines(string output, string prefix)
    {
        return output.Split('\n').Where(l => l.StartsWith(prefix)).ToArray();
    }
}
