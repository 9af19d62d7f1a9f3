// Stand-in for smi2srt2.exe, the SMI-to-SRT converter: converts every .smi in the working folder
// into a same-named .srt, handing each conversion on to ffmpeg.
using System;
using System.IO;

static class Program
{
    static void Main()
    {
        foreach (string smi in Directory.GetFiles(Environment.CurrentDirectory))
        {
            if (Path.GetExtension(smi).Equals(".smi", StringComparison.OrdinalIgnoreCase))
            {
                Ffmpeg.Run("ffmpeg", "-y -i \"" + smi + "\" \"" + Path.ChangeExtension(smi, ".srt") + "\"");
            }
        }
    }
}
