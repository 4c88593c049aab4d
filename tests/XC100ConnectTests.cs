/*
 * Tests the XC100 program's serial connection against the Python controller script, each test on
 * its own pseudo-terminal and control path. A test starts the script with register presets, opens
 * the main form and connects through Form2 with a port and station. It then answers Form4 with
 * Read and waits for the monitor loop's servo label, before checking the grids, model and version
 * fields, or the error path. Writing to the control path changes registers while the program stays
 * connected. Disposing StandIn stops the script.
 */
extern alias xc;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The connect job (pic_TB1 -> Form2 -> identify -> Form4 -> bulk read -> grids -> monitor loop),
/// disconnect and the error paths, through the program's own frames against the controller stand-in.
/// </summary>
public class XC100ConnectTests
{
    /// <summary>The controller stand-in on its own pseudo-terminal; killed (SIGTERM) on Dispose.</summary>
    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Taken from the script's first output line, so it names the pseudo-terminal the script
        /// actually opened.
        /// </summary>
        public readonly string Port;
        /// <summary>
        /// A random eight-hex-digit suffix keeps this control path apart from other tests and runs.
        /// </summary>
        public readonly string Fifo = "/tmp/xc-fifo-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process p;

        public StandIn(string args)
        {
            // --link gets its own random name, but Port is whatever the script prints; args is
            // appended as given, so it may hold several options or be empty.
            p = Process.Start(new ProcessStartInfo("python3", "stubs/controller.py --baud 38400 --control " + Fifo
                + " --link /tmp/tty-xc-" + Guid.NewGuid().ToString("N").Substring(0, 8) + " " + args)
            { WorkingDirectory = Path.GetDirectoryName(Ui.Out), UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the script prints, so the constructor returns only once Port
            // is known.
            Port = p.StandardOutput.ReadLine();
        }

        /// <summary>
        /// Sends one register assignment, for example 9013=0064, to the script through the control
        /// path.
        /// </summary>
        public void Set(string line) => File.WriteAllText(Fifo, line + "\n");

        public void Dispose()
        {
            // Sends SIGTERM through the kill command only while the script still runs, then waits
            // for it to exit before the control path is removed.
            if (!p.HasExited) Process.Start("kill", p.Id.ToString()).WaitForExit();
            p.WaitForExit();
            File.Delete(Fifo);
        }
    }

    /// <summary>
    /// The station is typed into Form2; Connect_StationFromForm2_IsUsedInFrames passes 10 to show
    /// that it reaches the frames.
    /// </summary>
    static void Connect(xc::XC100.Form1 f, string port, int station = 1)
    {
        Ui.OnDialog("Form2", d =>
        {
            // as slow as a person: timer9, armed by the reset's Action_stop, has closed the former port
            Ui.Wait(() => !Ui.Get<Timer>(f, "timer9").Enabled, 5000);
            // Fills port and station, then calls ok_Click directly instead of clicking the button.
            Ui.Get<ComboBox>(d, "cbPort").Text = port;
            Ui.Get<NumericUpDown>(d, "nudStation").Value = station;
            Ui.Call(d, "ok_Click", null, EventArgs.Empty);
        }, () => Ui.Call(f, "toolStripButton1_Click", null, EventArgs.Empty));
    }

    /// <summary>Connects and answers Form4 with Read; true once the monitor loop shows the servo state.</summary>
    static bool ConnectAndRead(xc::XC100.Form1 f, string port)
    {
        Connect(f, port);
        bool done = false;
        // The Form4 timer is running before the Wait starts, so Form4, which opens while the read
        // is under way, is answered with ok_Click; done records whether label41 showed servo OFF
        // within 30 s.
        Ui.OnDialog("Form4", d => Ui.Call(d, "ok_Click", null, EventArgs.Empty),
            () => done = Ui.Wait(() => Ui.Get<Label>(f, "label41").Text == "0：servo OFF", 30000));
        return done;
    }

    static void Disconnect(xc::XC100.Form1 f)
    {
        // Disconnects first, so the monitor thread stops before the form is disposed.
        Ui.Call(f, "pic_TB13_Click", null, EventArgs.Empty);
        Ui.Wait(() => false, 300);      // lets the monitor thread finish its last Invoke
        f.Dispose();
    }

    /// <summary>
    /// column names a form field that holds the column index, such as Point_speed_add, and is read
    /// at call time.
    /// </summary>
    static string PointCell(xc::XC100.Form1 f, int point, string column) =>
        Ui.Get<DataGridView>(f, "point_DGV").Rows[point].Cells[Ui.Get<int>(f, column)].Value.ToString();

    [Fact]
    public void Connect_FillsPointAndParameterGridsAndModelThenMonitors()
    {
        // Presets: 9011 at hex 3039 (12345) is expected as 123.45 in point 1's move column, 9013
        // at 0032 as speed 50, 0101 at 0007 as 7, and 0400 at 03E8 as 1000 in numericUpDown1.
        using (var c = new StandIn("--set 9011=00003039 --set 9013=0032 --set 0101=0007 --set 0400=03E8"))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(ConnectAndRead(f, c.Port));
                Assert.Equal("123.45", PointCell(f, 1, "Point_move_add"));
                Assert.Equal("50", PointCell(f, 1, "Point_speed_add"));
                var tree = Ui.Get<TreeView>(f, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[3].Nodes[0];        // 參數01
                // The row is looked up by its register name in column 0 rather than by index, so
                // the row order on the page does not matter.
                var row = Ui.Get<DataGridView>(f, "part_DGV").Rows.Cast<DataGridViewRow>().First(r => "0101h".Equals(r.Cells[0].Value));
                Assert.Equal("7", row.Cells[4].Value.ToString());
                Assert.Equal(1000m, Ui.Get<NumericUpDown>(f, "numericUpDown1").Value);
                Assert.StartsWith("XA10 - L", Ui.Get<Label>(f, "label95").Text);
                Assert.Equal("30 31", Ui.Get<string>(f, "SW_NUM"));
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void Reconnect_ShowsRegisterChangedInController()
    {
        using (var c = new StandIn("--set 9013=0032"))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(ConnectAndRead(f, c.Port));
                Assert.Equal("50", PointCell(f, 1, "Point_speed_add"));
                // Sets 9013 to hex 0064 (100) in the script while the program stays connected, so
                // only a fresh read can show 100.
                c.Set("9013=0064");
                // the confirmation "current data will be closed" is answered OK
                Ui.OnDialog("MessageBoxForm", d => d.DialogResult = DialogResult.OK, () => Assert.True(ConnectAndRead(f, c.Port)));
                Assert.Equal("100", PointCell(f, 1, "Point_speed_add"));
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void Disconnect_StopsMonitorAndClosesPort()
    {
        using (var c = new StandIn(""))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(ConnectAndRead(f, c.Port));
                Assert.True(Ui.Get<PictureBox>(f, "pic_TB13").Enabled);
                // label87 holds the program's last status text; it is compared again after
                // disconnecting.
                string before = Ui.Get<Label>(f, "label87").Text;
                Ui.Call(f, "pic_TB13_Click", null, EventArgs.Empty);
                // Read straight after the click with no wait, so the port and flags must be
                // cleared inside pic_TB13_Click itself.
                Assert.Null(Ui.Get<System.IO.Ports.SerialPort>(f, "comport"));
                Assert.Equal(0, Ui.Get<int>(f, "Mobile_Out"));
                Assert.Equal(0, Ui.Get<int>(f, "new_link_key"));
                Assert.False(Ui.Get<PictureBox>(f, "pic_TB13").Enabled);
                // the monitor thread has ended: no watchdog error follows
                Assert.False(Ui.Wait(() => Ui.Get<Label>(f, "label87").Text != before, 3000));
            }
            finally { f.Dispose(); }
        }
    }

    [Fact]
    public void Connect_StandInStopped_ShowsPortErrorAndWatchdogResets()
    {
        string port;
        // The script is stopped as soon as its port is known, so the later connect finds the port
        // gone.
        using (var c = new StandIn("")) port = c.Port;
        var f = Ui.StartXC();
        try
        {
            string shown = null;
            // error_Code is read while the message box is showing, and closing the box lets the
            // connect job go on.
            Ui.OnDialog("MessageBoxForm", d => { shown = Ui.Get<string>(f, "error_Code"); d.Close(); }, () => Connect(f, port));
            Assert.Equal("Error Codes：0x01", shown);
            // the watchdog Modbus1_time ends in UpdateUI1, which gives the connect button back
            Assert.True(Ui.Wait(() => Ui.Get<Label>(f, "label87").Text == "UpdateUI1", 10000));
            Assert.True(Ui.Get<PictureBox>(f, "pic_TB1").Enabled);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Connect_NoReply_WatchdogEndsInUpdateUI1()
    {
        // The script answers station 02 only, so a connect at the default station 1 gets no reply.
        using (var c = new StandIn("--station 02"))
        {
            var f = Ui.StartXC();
            try
            {
                Connect(f, c.Port);
                string shown = null;
                // Wait keeps messages pumping so the error box can appear and be answered; it ends
                // once shown is set or after 10 s.
                Ui.OnDialog("MessageBoxForm", d => { shown = Ui.Get<string>(f, "error_Code"); d.Close(); },
                    () => Ui.Wait(() => shown != null, 10000));
                // The port opened, but no reply came; the closed-port case above gives 0x01
                // instead.
                Assert.Equal("Error Codes：0x04", shown);
                Assert.Equal("UpdateUI1", Ui.Get<Label>(f, "label87").Text);
                Assert.True(Ui.Get<PictureBox>(f, "pic_TB1").Enabled);
            }
            finally { f.Dispose(); }
        }
    }

    [Fact]
    public void Connect_StationFromForm2_IsUsedInFrames()
    {
        using (var c = new StandIn("--station 0A"))
        {
            var f = Ui.StartXC();
            try
            {
                // Station 10 in Form2 matches --station 0A, which is 10 in hex.
                Connect(f, c.Port, 10);
                Form found = null;
                // Form4 is closed without reading, because reaching it already shows that the
                // station was identified.
                Ui.OnDialog("Form4", d => { found = d; d.Close(); }, () => Ui.Wait(() => found != null, 10000));
                // the stand-in answers station 0A only
                Assert.Equal("30 41", Ui.Get<string>(f, "SW_NUM"));
                // s3 is a field of Form4, expected to hold XC100 after identification.
                Assert.Equal("XC100", Ui.Get<string>(found, "s3"));
            }
            finally { f.Dispose(); }
        }
    }
    /// <summary>
    /// The maintenance gate: the hidden buttons and the answer box start hidden on every page;
    /// five double-clicks on pictureBox30 show the challenge, a wrong answer keeps button5 hidden,
    /// the right one (rnd of the challenge) shows it.
    /// </summary>
    [Fact]
    public void MaintenanceGate_ShowsButton5OnlyForTheRightAnswer()
    {
        using (var c = new StandIn(""))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(ConnectAndRead(f, c.Port));
                var tree = Ui.Get<TreeView>(f, "treeView1");
                // Checked on the first three pages and the first parameter page, each given 300 ms
                // for its handlers before the gated controls are read.
                string[] gated = { "button1", "button5", "button6", "textBox1" };
                foreach (var node in new[] { tree.Nodes[0].Nodes[0], tree.Nodes[0].Nodes[1], tree.Nodes[0].Nodes[2], tree.Nodes[0].Nodes[3].Nodes[0] })
                {
                    tree.SelectedNode = node;
                    Ui.Wait(() => false, 300);
                    Assert.DoesNotContain(gated, n => Ui.Get<Control>(f, n).Visible);
                }
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // Sends six double-clicks on the first page; afterwards textBox1 is visible and
                // holds the challenge as an integer.
                for (int i = 0; i < 6; i++) Ui.Call(f, "pictureBox30_DoubleClick", null, EventArgs.Empty);
                var answer = Ui.Get<TextBox>(f, "textBox1");
                Assert.True(answer.Visible);
                int challenge = int.Parse(answer.Text);
                // A wrong answer: the next double-click shows a message box, answered OK, and
                // button5 stays hidden.
                answer.Text = "1";
                bool refused = false;
                Ui.OnDialog("MessageBoxForm", d => { refused = true; d.DialogResult = DialogResult.OK; },
                    () => Ui.Call(f, "pictureBox30_DoubleClick", null, EventArgs.Empty));
                Assert.True(refused);
                Assert.False(Ui.Get<Button>(f, "button5").Visible);
                // The expected answer comes from calling the form's own rnd on the challenge, so
                // the test does not repeat its formula.
                answer.Text = Ui.Call(f, "rnd", challenge).ToString();
                Ui.Call(f, "pictureBox30_DoubleClick", null, EventArgs.Empty);
                Assert.True(Ui.Get<Button>(f, "button5").Visible);
                // A right answer shows button5 alone; button6 stays hidden.
                Assert.False(Ui.Get<Button>(f, "button6").Visible);
            }
            finally { Disconnect(f); }
        }
    }
}
