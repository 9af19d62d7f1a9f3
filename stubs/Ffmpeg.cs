// Part of the stand-ins in stubs/ for smi2srt2.exe and mp4box.exe: runs Debian's ffmpeg tools.
using System;
using System.Diagnostics;

static class Ffmpeg
{
    // Runs ffmpeg (or ffprobe) with the given arguments, waits for it and returns what it printed;
    // a failed run ends the stand-in with ffmpeg's exit code.
    public static string Run(string tool, string arguments)
    {
        ProcessStartInfo info = new ProcessStartInfo(tool, "-v error " + arguments);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        using (Process p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
            {
                Console.Error.WriteLine(tool + " " + arguments + " failed");
                Environment.Exit(p.ExitCode);
            }
            return output;
        }
    }
}
