/*
 * Covers two TC100 tools. The translation export writes TC100_1.csv in the output folder with
 * three texts for each key. The XC100 choice in Form5 starts the XC100 program and disposes the
 * TC100 form. The child process is found by scanning /proc, so that test runs only on Linux.
 */
extern alias tc;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class TC100ToolsTests
{
    /// <summary>button7: every key of TC100.csv is written to TC100_1.csv with its zh-TW, ja-JP and en-US text.</summary>
    [Fact]
    public void TranslationExport_WritesTheThreeLanguages()
    {
        // The export may change this thread's UI culture; it is saved here and restored in finally
        // so that later tests see the same culture.
        var culture = Thread.CurrentThread.CurrentUICulture;
        string csv = Path.Combine(Ui.Out, "TC100_1.csv");
        var f = Ui.StartTC();
        try
        {
            TC100FileTests.Answering(() => Ui.Call(f, "button7_Click", null, EventArgs.Empty), null);
            // a second export writes the file anew
            TC100FileTests.Answering(() => Ui.Call(f, "button7_Click", null, EventArgs.Empty), null);
            // Single throws if the key line is missing or appears more than once, so a second
            // export that appended rows would fail here.
            string[] row = File.ReadAllLines(csv).Single(l => l.StartsWith("Form1_FormClosing_2,")).Split(',');
            Assert.Equal(new[] { "點位檔已存檔。", "ポイントファイルを保存しました。", "Point file saved." }, row.Skip(1));
        }
        finally
        {
            f.Dispose();
            File.Delete(csv);
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }

    /// <summary>Choosing XC100 in Form5 starts the XC100 program of the output folder and closes TC100.</summary>
    [Fact]
    public void ControllerChoiceXC100_StartsTheXC100Program()
    {
        // Armed before StartTC because Form5 opens while the form is being built, inside its own
        // modal loop; index 1 is taken as XC100.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "Form5" && x.Visible);
            if (d != null)
            {
                Ui.Get<ComboBox>(d, "cbController").SelectedIndex = 1;
                d.Close();
            }
        };
        timer.Start();
        var f = Ui.StartTC();
        timer.Stop();
        Process xc = null;
        try
        {
            Assert.True(f.IsDisposed);
            Assert.True(Ui.Wait(() => (xc = Child("Evvivo-Single.exe")) != null));
        }
        finally
        {
            xc?.Kill();
        }
    }

    static Process Child(string program)
    {
        int me = Process.GetCurrentProcess().Id;
        // Looks through every /proc entry for a process whose command line contains program and
        // whose parent id is this process; entries that vanish or are not process folders throw
        // and are skipped by the empty catch.
        foreach (string dir in Directory.GetDirectories("/proc"))
        {
            try
            {
                if (File.ReadAllText(dir + "/cmdline").Contains(program) &&
                    File.ReadAllLines(dir + "/status").Contains("PPid:\t" + me))
                {
                    return Process.GetProcessById(int.Parse(Path.GetFileName(dir)));
                }
            }
            catch { }
        }
        // null lets the caller's Wait keep polling until the child appears.
        return null;
    }
}
