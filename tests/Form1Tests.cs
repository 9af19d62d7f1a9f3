/*
 * Checks Form1's window and its file drop. Each drop test fills a fresh temp folder, raises the
 * drop panel's DragDrop on a worker task through Drop, then reads the folder back: an .srt beside
 * the .smi, a kor subtitle track in the matching .mp4 only, and whether smi2srt2.exe is left.
 * External tools run through Run, which fails the test on a nonzero exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SMI2ClosedCaption.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Two cues, each cleared by an &amp;nbsp; sync; Start=0 to Start=800 is expected to come
        /// out as 00:00:00,000 --&gt; 00:00:00,800.
        /// </summary>
        const string Smi = "<SAMI>\n<BODY>\n<SYNC Start=0><P Class=KRCC>안녕하세요\n<SYNC Start=800><P Class=KRCC>&nbsp;\n"
            + "<SYNC Start=1000><P Class=KRCC>두 번째 자막\n<SYNC Start=1800><P Class=KRCC>&nbsp;\n</BODY>\n</SAMI>\n";

        [Fact]
        public void WindowShowsTheNoteFromItsResource()
        {
            Form1 form = new Form1();

            Assert.NotNull(form.Controls["plnDrop"]);
            Assert.Contains("1. SMI", form.Controls["textBox1"].Text);
            Assert.Contains("smi2srt2.exe", form.Controls["textBox2"].Text);
            Assert.Contains("mp4box.exe", form.Controls["textBox2"].Text);
        }

        [Fact]
        public void DroppedMp4GetsItsSubtitleAsKoreanTrackAndOtherFilesAreSkipped()
        {
            string dir = NewFolder();
            // A 2-second 16x16 video from ffmpeg's lavfi color source, with no subtitle stream;
            // b.mp4 copies it but has no matching .smi.
            Run("ffmpeg", "-v error -f lavfi -i color=s=16x16:d=2 \"" + Path.Combine(dir, "a.mp4") + "\"");
            File.Copy(Path.Combine(dir, "a.mp4"), Path.Combine(dir, "b.mp4"));
            File.WriteAllText(Path.Combine(dir, "a.smi"), Smi);
            File.WriteAllText(Path.Combine(dir, "c.txt"), "not a video");

            Drop(dir, "a.mp4", "b.mp4", "c.txt");

            // Carriage returns are dropped so the expected text with \n matches either line
            // ending.
            string srt = File.ReadAllText(Path.Combine(dir, "a.srt")).Replace("\r", "");
            Assert.Contains("00:00:00,000 --> 00:00:00,800\n안녕하세요", srt);
            Assert.Contains("00:00:01,000 --> 00:00:01,800\n두 번째 자막", srt);
            // Equal on the whole ffprobe output means exactly one subtitle stream, tagged kor.
            Assert.Equal("kor", SubtitleLanguages(Path.Combine(dir, "a.mp4")));
            Assert.Equal("", SubtitleLanguages(Path.Combine(dir, "b.mp4")));
            Assert.False(File.Exists(Path.Combine(dir, "b.srt")));
            // The converter must not be left in a folder that had none before the drop.
            Assert.False(File.Exists(Path.Combine(dir, "smi2srt2.exe")));
        }

        [Fact]
        public void ConverterAlreadyInTheFolderRunsAndStays()
        {
            string dir = NewFolder();
            File.Copy(Path.Combine(Application.StartupPath, "smi2srt2.exe"), Path.Combine(dir, "smi2srt2.exe"));
            File.WriteAllText(Path.Combine(dir, "a.smi"), Smi);

            Drop(dir, "a.smi");

            Assert.True(File.Exists(Path.Combine(dir, "a.srt")));
            Assert.True(File.Exists(Path.Combine(dir, "smi2srt2.exe")));
        }

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Raises plnDrop's DragDrop event, which the designer joins to Form1's handler.
        static void Drop(string dir, params string[] names)
        {
            Control panel = new Form1().Controls["plnDrop"];
            DataObject data = new DataObject(DataFormats.FileDrop, Array.ConvertAll(names, name => Path.Combine(dir, name)));
            DragEventArgs args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
            MethodInfo onDragDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            // The worker task lets a handler that never returns fail the test after 60 seconds
            // instead of hanging it.
            Task drop = Task.Run(() => onDragDrop.Invoke(panel, new object[] { args }));
            Assert.True(drop.Wait(TimeSpan.FromSeconds(60)), "the drop handler did not return");
        }

        static string SubtitleLanguages(string mp4)
        {
            // Lists one language tag per subtitle stream; Trim removes the trailing newline, so a
            // file with no subtitle stream gives an empty string.
            return Run("ffprobe", "-v error -select_streams s -show_entries stream_tags=language -of csv=p=0 \"" + mp4 + "\"").Trim();
        }

        static string Run(string tool, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Output is read to the end before WaitForExit so a full pipe cannot stall the
                // tool.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }
    }
}
