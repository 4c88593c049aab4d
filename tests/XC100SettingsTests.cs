/*
 * Starts Form1 under chosen XC100.ini contents and checks what the constructor derives from them:
 * the UI culture and offline caption from Language, the panels, grid columns and release string
 * from Mode and Version. WithIni writes the INI, answers the Form5 dialog shown while the form is
 * built, and afterwards restores the INI and the culture. The Form5 tests check that choosing
 * TC100 starts TC100.exe, and that the language button writes a new language and disposes the
 * form. Quiet silences the output of the restarted program.
 */
extern alias xc;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// XC100 start-up settings: the program INI read by the constructor (language, Software_Mode,
/// version), Form5's choices and the language button.
/// </summary>
public class XC100SettingsTests
{
    /// <summary>
    /// WithIni makes this folder the working directory, since the language test opens IniFile by
    /// the bare name XC100.ini.
    /// </summary>
    static string Ini => Path.Combine(Ui.Out, "XC100.ini");

    /// <summary>Writes XC100.ini, starts the form with Form5 answered by choose, restores INI and culture.</summary>
    internal static void WithIni(string lang, int mode, int version, Action<Form> choose, Action<xc::XC100.Form1> check)
    {
        string saved = File.ReadAllText(Ini);
        CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
        // Three sections, each with a var1 key: Language takes a culture name, while Mode and
        // Version take integers.
        File.WriteAllText(Ini, $"[Language]\r\nvar1={lang}\r\n[Mode]\r\nvar1={mode}\r\n[Version]\r\nvar1={version}\r\n");
        xc::XC100.Form1 f = null;
        try
        {
            Environment.CurrentDirectory = Ui.Out;
            // The timer is started before the constructor and stopped after it, so it answers a
            // Form5 shown while Form1 is being built. It stops itself on the first hit, and a null
            // choose keeps Form5's defaults.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "Form5" && x.Visible);
                if (d != null) { timer.Stop(); choose?.Invoke(d); d.Close(); }
            };
            timer.Start();
            f = new xc::XC100.Form1();
            timer.Stop();
            // Showing the form and pumping once lets load-time handlers set visibility before
            // check looks at it.
            f.Show();
            Application.DoEvents();
            check(f);
        }
        finally
        {
            f?.Dispose();
            File.WriteAllText(Ini, saved);
            // The constructor sets the thread's UI culture from the INI, which would otherwise
            // carry over into later tests.
            Thread.CurrentThread.CurrentUICulture = ui;
        }
    }

    [Fact]
    public void Languages_TheIniLanguageIsTheWindowsLanguage()
    {
        foreach (var (lang, offline) in new[] { ("zh-TW", " - 離線"), ("ja-JP", " - オフライン"), ("en-US", " - Offline") })
            WithIni(lang, 0, 1, null, f =>
            {
                Assert.Equal(lang, Thread.CurrentThread.CurrentUICulture.Name);
                Assert.EndsWith(offline, Ui.Get<Label>(f, "label116").Text);
            });
    }

    [Fact]
    public void ModesAndVersion_TheIniPicksPanelsColumnsAndRelease()
    {
        WithIni("en-US", 1, 0, null, f =>
        {
            Assert.Equal("XC100_01.08", Ui.Get<string>(f, "Release_XC100"));
            // A WinForms control reports Visible as false while a parent is hidden, so the
            // container is shown before its panels are checked.
            Ui.Get<SplitContainer>(f, "splitContainer5").Visible = true;
            Assert.True(Ui.Get<Panel>(f, "panel6").Visible);
            Assert.False(Ui.Get<Panel>(f, "panel7").Visible);
            var grid = Ui.Get<DataGridView>(f, "point_DGV");
            Assert.True(grid.ReadOnly);
            Assert.IsType<DataGridViewTextBoxColumn>(grid.Columns[1]);
        });
        WithIni("en-US", 2, 1, null, f =>
        {
            Ui.Get<SplitContainer>(f, "splitContainer5").Visible = true;
            Assert.True(Ui.Get<Panel>(f, "panel9").Visible);
            Assert.False(Ui.Get<ToolStripButton>(f, "toolStripButton11").Visible);
            Assert.IsType<DataGridViewComboBoxColumn>(Ui.Get<DataGridView>(f, "point_DGV").Columns[1]);
        });
    }

    [Fact]
    public void Form5_ChoosingTC100StartsTheTC100Program()
    {
        // Process IDs from before the run; any new process whose command line names TC100.exe
        // counts as started.
        var before = Process.GetProcesses().Select(p => p.Id).ToList();
        WithIni("en-US", 0, 1, d => Ui.Get<ComboBox>(d, "cbController").SelectedIndex = 0, f =>
        {
            Assert.True(f.IsDisposed);
            Process tc = null;
            Assert.True(Ui.Wait(() => (tc = TC100Started(before)) != null));
            tc.Kill();
        });
    }

    static Process TC100Started(System.Collections.Generic.List<int> before)
    {
        foreach (var p in Process.GetProcesses().Where(p => !before.Contains(p.Id)))
        {
            try
            {
                // A process may exit between listing and reading, and its IOException is skipped.
                if (File.ReadAllText($"/proc/{p.Id}/cmdline").Contains("TC100.exe")) return p;
            }
            catch (IOException) { }
        }
        return null;
    }

    [Fact]
    public void LanguageButton_Form5WritesTheNewLanguageAndTheProgramRestarts()
    {
        WithIni("en-US", 0, 1, null, f =>
        {
            // Form5 is answered by choosing index 2, which the INI then records as ja-JP. pic_TB14
            // restarts the program, so its call runs under Quiet.
            Ui.OnDialog("Form5", d =>
            {
                Ui.Get<ComboBox>(d, "cbLanguage").SelectedIndex = 2;
                d.Close();
            }, () => Quiet(() => Ui.Call(f, "pic_TB14_Click", null, EventArgs.Empty)));
            Assert.Equal("ja-JP", new xc::FileUtil.IniFile("XC100.ini").Read("var1", "Language"));
            Assert.True(f.IsDisposed);
        });
    }

    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int to);
    [DllImport("libc")] static extern int close(int fd);

    /// <summary>
    /// Runs action with stdout and stderr on /dev/null, so a restart of the program, which
    /// starts the test host's own exe, leaves no noise in the test output.
    /// </summary>
    internal static void Quiet(Action action)
    {
        using (var devNull = File.OpenWrite("/dev/null"))
        {
            // dup keeps copies of descriptors 1 and 2, and dup2 points both at /dev/null. The
            // finally restores them and closes the copies even when action throws.
            int fd = (int)devNull.SafeFileHandle.DangerousGetHandle(), o1 = dup(1), o2 = dup(2);
            dup2(fd, 1);
            dup2(fd, 2);
            try { action(); }
            finally { dup2(o1, 1); dup2(o2, 2); close(o1); close(o2); }
        }
    }
}
