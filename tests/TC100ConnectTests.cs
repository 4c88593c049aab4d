/*
 * Starts the Python controller script as a TC100 on a pseudo-terminal named after the test
 * process, and runs the program's connect chain through its dialogs. The test then checks that one
 * connection reads the controller's registers into the release string, the page 04 table, the
 * push-force slider and the point grid, and that disconnecting gives up the port.
 */
extern alias tc;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The controller stand-in as a TC100, and the connect chain of the TC100 program.</summary>
static class TcLink
{
    /// <summary>
    /// Starts python3 in the folder above the output folder so that the relative script path
    /// resolves; the strings in more are joined with spaces, so each may hold a whole option such
    /// as "--set 0400=0123".
    /// </summary>
    public static Process Controller(string version, params string[] more)
    {
        string link = "/tmp/tty-tctest-" + Process.GetCurrentProcess().Id;
        var p = Process.Start(new ProcessStartInfo("python3",
            "stubs/controller.py --controller TC100 --baud 38400 --version " + version + " --link " + link + " " + string.Join(" ", more))
        {
            WorkingDirectory = System.IO.Path.GetDirectoryName(Ui.Out),
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        // ReadLine blocks until the script prints its first line, so the method returns only after
        // that; the line itself is discarded and Port rebuilds the path.
        p.StandardOutput.ReadLine();
        return p;
    }

    /// <summary>
    /// Must equal the link path built in Controller; both depend only on the process id, so two
    /// controllers started in one process would share this path.
    /// </summary>
    public static string Port => "/tmp/tty-tctest-" + Process.GetCurrentProcess().Id;

    /// <summary>pic_TB1 -> Form2 (port, station 1) -> identify -> Form4 "Read" -> full read.</summary>
    public static void Connect(tc::TC100.Form1 f)
    {
        // Form4 opens inside the reply handler (a modal loop of its own), so its timer is set first.
        // A session already showing is given up on OK; its port closes 0.5 s later (timer9).
        Ui.OnDialog("MessageBoxForm", d => d.DialogResult = DialogResult.OK, () =>
        Ui.OnDialog("Form4", d => Ui.Call(d, "ok_Click", null, EventArgs.Empty), () =>
        {
            // The MessageBoxForm and Form4 timers are already running before
            // toolStripButton1_Click blocks in Form2's modal loop, and each OnDialog timer stops
            // after its first match.
            Ui.OnDialog("Form2", d =>
            {
                Ui.Wait(() => !Ui.Get<Timer>(f, "timer9").Enabled);
                Ui.Get<ComboBox>(d, "cbPort").Text = Port;
                Ui.Call(d, "ok_Click", null, EventArgs.Empty);
            }, () => Ui.Call(f, "toolStripButton1_Click", null, EventArgs.Empty));
            // label95 visible with timer2 stopped marks the end of the full read; the 30 s limit
            // covers the whole bulk read, and the assert fails if neither holds in time.
            Assert.True(Ui.Wait(() => Ui.Get<Label>(f, "label95").Visible && !Ui.Get<Timer>(f, "timer2").Enabled, 30000));
        }));
    }
}

public class TC100ConnectTests
{
    /// <summary>
    /// Runs once per version given to the script; release is the string the program is expected to
    /// build from it, e.g. 0222 gives TC100_02.22.
    /// </summary>
    [Theory]
    [InlineData("0222", "TC100_02.22")]
    [InlineData("0101", "TC100_01.01")]
    public void Connect_ReadsEveryTableFromTheController(string version, string release)
    {
        using (var controller = TcLink.Controller(version, "--set 0400=0123", "--set 9013=0032"))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                Assert.Equal(release, Ui.Get<string>(f, "Release_TC100"));
                // The script holds register 0400 at hex 0123, so the grid cell and the slider both
                // show 291; 0032 for 9013 appears as 50 in row 1, column 3 of the point grid.
                Assert.Equal("291", Ui.Get<DataTable>(f, "dt04").Rows[0][4].ToString());
                Assert.Equal(291, Ui.Get<HScrollBar>(f, "hScrollBar6").Value);
                Assert.Equal("50", Ui.Get<DataGridView>(f, "point_DGV").Rows[1].Cells[3].Value.ToString());
                Assert.True(Ui.Get<Label>(f, "label95").Visible);

                // pic_TB13_Click disconnects; comport is polled with Wait instead of read at once,
                // and pic_TB1 enabled again means a new connect is offered.
                Ui.Call(f, "pic_TB13_Click", null, EventArgs.Empty);
                Assert.True(Ui.Wait(() => Ui.Get<object>(f, "comport") == null));
                Assert.True(Ui.Get<Control>(f, "pic_TB1").Enabled);
            }
            finally
            {
                // Runs even when an assertion fails, so neither the form nor the script outlives
                // the test.
                f.Dispose();
                controller.Kill();
            }
        }
    }
}
