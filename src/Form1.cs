/*
 * Runs external tools on video files dropped onto the panel. On a drop, a converter executable
 * from the application folder is copied into the folder of the first dropped file if it is not
 * already there, run in that folder until it exits, and then deleted only if it was copied. Then,
 * for each dropped .mp4 with a same-named .srt beside it, a second tool from the application
 * folder adds that .srt to the .mp4 as a Korean subtitle track. The path helpers turn the dropped
 * paths into folder and extensionless names.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Threading;

namespace SMI2ClosedCaption
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void plnDrop_DragDrop(object sender, DragEventArgs e)
        {
            // With autoConvert false this yields the dropped paths only for a file drop; the
            // converter runs once, in the first path's folder.
            string[] arrFileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if(arrFileName == null || arrFileName.Length <= 0)
            {
                return;
            }

            FileInfo fi = new FileInfo(getFilepath(arrFileName[0]) + "\\smi2srt2.exe");
            // Set when the executable already existed, so one placed there beforehand is left in
            // place after the run.
            bool isAlreadyExist = false;
            if (fi.Exists == true)
            {
                isAlreadyExist = true;
            }
            else
            {
                // Overwrite is true, though this branch only runs when the target file is absent.
                File.Copy(Application.StartupPath + "\\smi2srt2.exe", getFilepath(arrFileName[0]) + "\\smi2srt2.exe", true);
            }
            
            ProcessStartInfo converterInfo = new ProcessStartInfo(getFilepath(arrFileName[0]) + "\\smi2srt2.exe");
            converterInfo.WorkingDirectory = getFilepath(arrFileName[0]);
            // WaitForExit blocks the handler until the converter exits, so the .srt checks below
            // run after it.
            using (Process converter = Process.Start(converterInfo))
            {
                converter.WaitForExit();
            }

            if(!isAlreadyExist)
            {
                // The copied converter is deleted once it has finished, and the file is removed only
                // when this handler placed it there.
                File.Delete(getFilepath(arrFileName[0]) + "\\smi2srt2.exe");
            }

            foreach (string fileName in arrFileName)
            {
                // Case-insensitive, so "clip.MP4" is handled like "clip.mp4".
                if(Path.GetExtension(fileName).Equals(".mp4", StringComparison.OrdinalIgnoreCase))
                {
                    FileInfo srtFile = new FileInfo(getFilenameWithoutExt(fileName) + ".srt");
                    // The converter has finished: an .mp4 without its .srt is skipped.
                    if(!srtFile.Exists)
                    {
                        continue;
                    }
                    Process p = new Process();

                    p.EnableRaisingEvents = false;
                    p.StartInfo.FileName = Application.StartupPath + @"\mp4box.exe";
                    // For "C:\v\a.mp4" this gives: -add "C:\v\a.srt":lang=ko:hdlr=sbtl
                    // "C:\v\a.mp4".
                    p.StartInfo.Arguments = "-add \"" + getFilenameWithoutExt(fileName) + ".srt\":lang=ko:hdlr=sbtl \"" + fileName + "\"";

                    p.Start();
                    // Start does not wait; Dispose releases only this Process object, and a
                    // five-second pause follows each launch.
                    p.Dispose();

                    Thread.Sleep(5000);
                }
            }
        }

        private void ConvertEncoding(string filename)
        {
            StreamReader sr = new StreamReader(filename, true);
            Encoding enc = sr.CurrentEncoding;
            sr.Close();

            MessageBox.Show(filename + " = " + enc.ToString());

            String targetEncoding = "CP949";

            if(Encoding.UTF8 == enc)
            {
                return;
            }else if(Encoding.ASCII == enc)
            {
                targetEncoding = "CP949";
            }else if(Encoding.Unicode == enc)
            {
                targetEncoding = "CP949";
            }else if(Encoding.UTF32 == enc)
            {
                targetEncoding = "UTF-32";
            }

            String processStr = "start /WAIT /D \"" + getFilepath(filename) + "\" iconv.exe -t utf-8 -f " + targetEncoding + " \"" + getFilenameWithoutExt(filename) + ".srt\" > \"" + getFilenameWithoutExt(filename) + ".srt.tmp\" && move /Y \"" + getFilenameWithoutExt(filename) + ".srt.tmp\" \"" + getFilenameWithoutExt(filename) + ".srt\"";

            Process.Start("cmd.exe", "/c " + processStr);
        }

        private string getFilenameWithoutExt(string fileName)
        {
            // "C:\v\a.mp4" becomes "C:\v\a", to which callers append a new extension.
            return Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName);
        }

        private string getFilepath(string fileName)
        {
            return Path.GetDirectoryName(fileName);
        }

        private void plnDrop_DragOver(object sender, DragEventArgs e)
        {
            // Any drag is accepted here; DragDrop returns early when there is no file list.
            e.Effect = DragDropEffects.All;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
