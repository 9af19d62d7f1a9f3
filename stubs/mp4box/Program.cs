// Stand-in for mp4box.exe: takes `-add "a.srt":lang=ko:hdlr=sbtl "a.mp4"` and adds the .srt to the
// .mp4 in place as a subtitle track in that language, handing the muxing on to ffmpeg.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 3 || args[0] != "-add")
        {
            Console.Error.WriteLine("usage: mp4box -add \"a.srt\":lang=ko:hdlr=sbtl \"a.mp4\"");
            return 1;
        }
        string[] parts = args[1].Split(':');
        string srt = Path.GetFullPath(string.Join(":", parts.TakeWhile(part => !part.Contains("="))));
        string lang = parts.First(part => part.StartsWith("lang=")).Substring(5);
        string mp4 = Path.GetFullPath(args[2]);
        string temp = mp4 + ".tmp";

        // The added track follows all of the .mp4's own streams.
        int track = Ffmpeg.Run("ffprobe", "-show_entries stream=index -of csv=p=0 \"" + mp4 + "\"")
            .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        Ffmpeg.Run("ffmpeg", "-y -i \"" + mp4 + "\" -i \"" + srt + "\" -map 0 -map 1 -c copy -c:" + track + " mov_text"
            + " -metadata:s:" + track + " language=" + new CultureInfo(lang).ThreeLetterISOLanguageName + " -f mp4 \"" + temp + "\"");
        File.Delete(mp4);
        File.Move(temp, mp4);
        return 0;
    }
}
