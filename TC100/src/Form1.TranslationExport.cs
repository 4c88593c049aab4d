/*
 * Part of the main form: pictureBox90 shows a hover image while the pointer is over it, and
 * double-clicks on three controls call FormWindowsSwitchFunction. The export reads TC100.csv into
 * the shared field bb1 as a flat array of four cells per record. It fills cells 1 to 3 of every
 * record after the first from Language_Change. It then writes all the records to TC100_1.csv.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
namespace TC100
{
    public partial class Form1 : Form
    {
        private void pictureBox90_MouseEnter(object sender, EventArgs e)
        {
            pictureBox90.Image = LoadResourcImg("Clear_Count2");
        }

        private void pictureBox90_MouseLeave(object sender, EventArgs e)
        {
            pictureBox90.Image = LoadResourcImg("Clear_Count");
        }

        private void pictureBox90_MouseUp(object sender, MouseEventArgs e)
        {
            // Shows the hover image again once the mouse button is released.
            pictureBox90.Image = LoadResourcImg("Clear_Count2");
        }

        private void label116_DoubleClick(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        private void label95_DoubleClick(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        private void panel11_DoubleClick(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            string talkboard = "";
            string FileName = "TC100.csv";
            StringRead(FileName, ref talkboard);
            // Line breaks become commas, so each record's four cells sit in one flat array and
            // record n starts at index 4n.
            bb1 = talkboard.Replace("\r\n", ",").Split(',');
            // Starts at the second record, so record 0 (indices 0 to 3) is left unchanged.
            int bbb = 4;
            FileStream fs;
            StreamWriter sw;
            // Runs once for each record after the first: with 12 cells there are 3 records, i runs
            // 0 to 1 and bbb takes 4, then 8.
            for (int i = 0; i <= (bb1.Count() / 4) - 2; i++)
            {
                // Language_Change runs on the column-0 key with the thread's UI culture set to
                // zh-TW, then ja-JP, then en-US, filling columns 1, 2 and 3, with line feeds
                // stripped.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
                CultureInfo ci9 = new CultureInfo("zh-TW");
                Thread.CurrentThread.CurrentUICulture = ci9;
                bb1[bbb + 1] = Language_Change(bb1[bbb]).Replace("\n", "");

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                ci9 = new CultureInfo("ja-JP");
                Thread.CurrentThread.CurrentUICulture = ci9;
                bb1[bbb + 2] = Language_Change(bb1[bbb]).Replace("\n", "");

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                ci9 = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentUICulture = ci9;
                bb1[bbb + 3] = Language_Change(bb1[bbb]).Replace("\n", "");
                bbb = bbb + 4;
            }
            bbb = 0;
            FileName = "TC100_1.csv";
            // Writes every record, including record 0: with 12 cells, i runs 0 to 2 and bbb takes
            // 0, 4 and 8.
            for (int i = 0; i <= (bb1.Count() / 4) - 1; i++)
            {
                try
                {
                    FileInfo attFile = new FileInfo(FileName);
                    attFile.Attributes = FileAttributes.Normal;
                    fs = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                    System.IO.StreamReader re = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8);
                    // The first record discards any earlier content, so each run starts the file
                    // anew; each later record reads the file back and rewrites it with one more
                    // row.
                    string trans1 = i == 0 ? "" : re.ReadToEnd();
                    re.Close();
                    File.Delete(FileName);
                    File.Create(FileName).Close();
                    fs = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                    sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                    sw.Write(trans1 + bb1[bbb] + "," + bb1[bbb + 1] + "," + bb1[bbb + 2] + "," + bb1[bbb + 3] + "\n");
                    sw.Close();
                    bbb = bbb + 4;
                }
                catch
                {
                    // Reached when opening fails, for example when the file does not exist and
                    // setting its attributes throws; the file is recreated holding only this row.
                    File.Delete(FileName);
                    File.Create(FileName).Close();
                    FileInfo attFile = new FileInfo(FileName);
                    attFile.Attributes = FileAttributes.Normal;
                    fs = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                    sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                    sw.Write(bb1[bbb] + "," + bb1[bbb + 1] + "," + bb1[bbb + 2] + "," + bb1[bbb + 3] + "\n");
                    sw.Close();
                    bbb = bbb + 4;
                }
            }
            MessageBox.Show("OK");
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
