/*
 * Drives the XC100 main form against a controller process started from stubs/controller.py, edits
 * the point and parameter grids through the form's own handlers, and checks the registers that the
 * process dumps. StandIn starts that process and gives the tests its port, a control file for
 * changing registers, a dump file for reading them and its stderr request log. Run pumps the
 * message loop and answers modal dialogs, recording their text in boxes. Later queues a handler
 * call so that Run is already pumping when that handler's dialog opens. Each test connects with
 * Connect, acts through toolbar handlers and ends with Disconnect.
 */
extern alias xc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The read and write jobs of the toolbar (pic_TB7..11), the motor database write, the alarm
/// history and the maintenance count reset, through the program's own frames against the
/// controller stand-in.
/// </summary>
public class XC100ReadWriteTests
{
    /// <summary>
    /// The controller stand-in; its gear ratios (010B, 010C, 080B, 080D) and lead (0B08) are set
    /// as a controller has them, since the parameter writes divide by them.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// The first line the script writes to stdout, read by the constructor and passed to
        /// Connect as the port name.
        /// </summary>
        public readonly string Port;
        /// <summary>
        /// Each instance gets its own random suffix, so two instances never use the same path; Set
        /// writes its lines here.
        /// </summary>
        public readonly string Fifo = "/tmp/xc-fifo-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The script writes its registers here as addr=value lines, and Reg searches them.
        /// </summary>
        public readonly string Dump = "/tmp/xc-dump-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Lines the script prints to stderr under -v. The reader thread fills the list, and both
        /// that thread and the tests lock it.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        readonly Process p;

        public StandIn(string args, int baud = 38400)
        {
            // Runs from the directory of Ui.Out so the relative script path resolves. The caller's
            // args come after the five --set defaults. The default baud is 38400, and AlarmHistory
            // passes 9600.
            p = Process.Start(new ProcessStartInfo("python3", "stubs/controller.py -v --baud " + baud + " --control " + Fifo + " --dump " + Dump
                + " --link /tmp/tty-xc-" + Guid.NewGuid().ToString("N").Substring(0, 8)
                + " --set 010B=0001 --set 010C=0001 --set 080B=00000001 --set 080D=00000001 --set 0B08=000001F4 " + args)
            { WorkingDirectory = Path.GetDirectoryName(Ui.Out), UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // ErrorDataReceived fires off the UI thread, hence the lock; a null Data marks the end
            // of the stream and is skipped.
            p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Requests) Requests.Add(e.Data); };
            p.BeginErrorReadLine();
            // Blocks until the script prints its port line, so the port is known before any test
            // step uses it.
            Port = p.StandardOutput.ReadLine();
        }

        /// <summary>
        /// One register change per call, in the addr=value form the dump uses, e.g. "9013=0064".
        /// </summary>
        public void Set(string line) => File.WriteAllText(Fifo, line + "\n");

        /// <summary>
        /// Returns the value part of the first matching dump line, or null when there is none;
        /// Substring(5) assumes a four-character address. For "9013=0064", Reg("9013") gives
        /// "0064". A 32-bit value spans two registers, which the tests join (9011 then 9012).
        /// </summary>
        public string Reg(string addr) =>
            File.ReadAllLines(Dump).Where(l => l.StartsWith(addr + "=")).Select(l => l.Substring(5)).FirstOrDefault();

        public void Dispose()
        {
            // Kills the process through the kill command if it is still running, then waits, so
            // the files are deleted only after it is gone.
            if (!p.HasExited) Process.Start("kill", p.Id.ToString()).WaitForExit();
            p.WaitForExit();
            File.Delete(Fifo);
            File.Delete(Dump);
        }
    }

    /// <summary>
    /// Text of every modal dialog Run has seen in this test, in order; the tests search it for
    /// completion and error messages.
    /// </summary>
    readonly List<string> boxes = new List<string>();

    /// <summary>
    /// Reads the private msgbox_text field where the dialog type has one; when the field is missing
    /// or null, falls back to the window caption.
    /// </summary>
    static string BoxText(Form d) =>
        (string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(d) ?? d.Text;

    /// <summary>
    /// Pumps until cond holds; each modal dialog that opens meanwhile is noted (message text) and
    /// answered by answer, or else with OK. Dialogs are answered as slowly as a person: the
    /// monitor's stop (Action_stop) closes the port half a second later through timer9.
    /// </summary>
    bool Run(Func<bool> cond, int ms, Func<Form, bool> answer = null)
    {
        // Dialogs stay open while they are answered, so each is handled only once. The Add comes
        // before the nested wait, so a re-entrant tick skips a dialog already being answered.
        var seen = new HashSet<Form>();
        // A WinForms timer ticks on the UI thread, so it fires only while Ui.Wait is pumping
        // messages.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // A snapshot is taken because closing a dialog changes OpenForms during the loop.
            foreach (Form d in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!d.Visible || !d.Modal || !seen.Add(d)) continue;
                boxes.Add(BoxText(d));
                Ui.Wait(() => false, 700);
                // answer returns true when it has dealt with the dialog itself; false falls
                // through to the default reply.
                if (answer == null || !answer(d))
                {
                    // A message box is ended by setting DialogResult, which closes a modal form;
                    // other dialogs are closed directly.
                    if (d.GetType().Name == "MessageBoxForm") d.DialogResult = DialogResult.OK; else d.Close();
                }
            }
        };
        timer.Start();
        bool ok = Ui.Wait(cond, ms);
        // Stopped so that dialogs opening after Run returns stay open until the next Run.
        timer.Stop();
        return ok;
    }

    /// <summary>Runs action from the message loop, so that the dialogs it opens are answered by Run.</summary>
    static void Later(Action action)
    {
        // One-shot timer: it is stopped before action runs, so a message loop inside action cannot
        // fire it again. Calling a handler that opens a modal dialog directly would block before
        // Run's timer exists.
        var t = new Timer { Interval = 50 };
        t.Tick += (s, e) => { t.Stop(); action(); };
        t.Start();
    }

    /// <summary>pic_TB1 -> Form2 (port) -> Form4 (read all); true once the monitor shows the servo state.</summary>
    bool Connect(xc::XC100.Form1 f, string port, Func<Form, bool> answer = null)
    {
        // Set only once Form4 is confirmed, so a servo-state label left over from an earlier
        // connection cannot end the wait before the read-all.
        bool read = false;
        Later(() => Ui.Call(f, "toolStripButton1_Click", null, EventArgs.Empty));
        bool done = Run(() => read && Ui.Get<Label>(f, "label41").Text == "0：servo OFF", 40000, d =>
        {
            if (d.GetType().Name == "Form2")
            {
                // Waits up to 5 s for timer9, which closes the port after a stop, to be idle
                // before a port is chosen; this matters on the reconnects made partway through a
                // test.
                Ui.Wait(() => !Ui.Get<Timer>(f, "timer9").Enabled, 5000);
                Ui.Get<ComboBox>(d, "cbPort").Text = port;
                Ui.Call(d, "ok_Click", null, EventArgs.Empty);
                return true;
            }
            if (d.GetType().Name == "Form4")
            {
                Ui.Call(d, "ok_Click", null, EventArgs.Empty);
                read = true;
                return true;
            }
            // Any other dialog goes to the caller's answer, or else to Run's default reply.
            return answer != null && answer(d);
        });
        // A further second of pumping answers dialogs that follow the servo state; its result is
        // ignored.
        Run(() => false, 1000, answer);
        return done;
    }

    /// <summary>
    /// Selecting the first page of the tree brings up the point grid. column names an int field of
    /// Form1 that holds the grid column index. Value.ToString throws if the cell is empty.
    /// </summary>
    static string PointCell(xc::XC100.Form1 f, int point, string column)
    {
        var tree = Ui.Get<TreeView>(f, "treeView1");
        tree.SelectedNode = tree.Nodes[0].Nodes[0];
        return Ui.Get<DataGridView>(f, "point_DGV").Rows[point].Cells[Ui.Get<int>(f, column)].Value.ToString();
    }

    /// <summary>
    /// Finds the row whose first cell equals adr, such as "0101h", and First throws when none
    /// matches. Column 4 holds the value that the tests read and edit.
    /// </summary>
    static DataGridViewRow ParRow(xc::XC100.Form1 f, string adr)
    {
        var tree = Ui.Get<TreeView>(f, "treeView1");
        tree.SelectedNode = tree.Nodes[0].Nodes[3].Nodes[0];        // 參數01
        return Ui.Get<DataGridView>(f, "part_DGV").Rows.Cast<DataGridViewRow>().First(r => adr.Equals(r.Cells[0].Value));
    }

    static void EditPoint(xc::XC100.Form1 f, int point, string column, string value)
    {
        // Called only to select the point page; the text it returns is not used.
        PointCell(f, point, column);
        var grid = Ui.Get<DataGridView>(f, "point_DGV");
        int col = Ui.Get<int>(f, column);
        // Setting Value alone raises neither handler, so the begin-edit, change, end-edit sequence
        // of a user edit is replayed by hand.
        Ui.Call(f, "point_DGV_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(col, point));
        grid.Rows[point].Cells[col].Value = value;
        Ui.Call(f, "point_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(col, point));
    }

    static void EditPar(xc::XC100.Form1 f, string adr, string value)
    {
        var row = ParRow(f, adr);
        var grid = row.DataGridView;
        Ui.Call(f, "part_DGV_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(4, row.Index));
        row.Cells[4].Value = value;
        Ui.Call(f, "part_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(4, row.Index));
    }

    /// <summary>
    /// An answer for Run: it confirms Form3 and reports it as handled, and any other dialog gets
    /// the default reply.
    /// </summary>
    static bool Form3Ok(Form d)
    {
        if (d.GetType().Name != "Form3") return false;
        Ui.Call(d, "ok_Click", null, EventArgs.Empty);
        return true;
    }

    static void Disconnect(xc::XC100.Form1 f)
    {
        // pic_TB13 closes the link; the 300 ms pump lets its handlers run before the form is
        // disposed.
        Ui.Call(f, "pic_TB13_Click", null, EventArgs.Empty);
        Ui.Wait(() => false, 300);
        f.Dispose();
    }

    [Fact]
    public void PointAndParameterWrite_ReachControllerAndReadBackOnReconnect()
    {
        // 9013 starts at 0x32 = 50 and is edited to 100 = 0x0064. 9011/9012 hold 0x3039 = 12345,
        // shown as 123.45, and must come back unchanged from the point write.
        using (var c = new StandIn("--set 9011=00003039 --set 9013=0032 --set 0101=0007"))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(Connect(f, c.Port));
                EditPoint(f, 1, "Point_speed_add", "100");
                Ui.Call(f, "pic_TB9_Click", null, EventArgs.Empty);
                Assert.True(Run(() => boxes.Contains("Completed."), 30000));
                Assert.Equal("0064", c.Reg("9013"));
                Assert.Equal("00003039", c.Reg("9011") + c.Reg("9012"));
                Assert.Equal("123.45", PointCell(f, 1, "Point_move_add"));     // shown in mm again

                // One second of pumping answers the point write's last dialogs before the
                // parameter job starts.
                Run(() => false, 1000);
                EditPar(f, "0101h", "9");
                Ui.Call(f, "pic_TB10_Click", null, EventArgs.Empty);
                // The parameter write is finished when 0101 holds 9, register 9999 reads 0000 and
                // the form's sending flag clears; Form3 is confirmed along the way.
                Assert.True(Run(() => c.Reg("0101") == "0009" && c.Reg("9999") == "0000" && !Ui.Get<bool>(f, "sending"), 30000, Form3Ok));
                Assert.DoesNotContain("The controller's motor type does not match.", boxes);
                Run(() => false, 1000);

                // Reconnecting reads everything back, so the grids now show the controller's
                // values rather than the local edits.
                Assert.True(Connect(f, c.Port));
                Assert.Equal("100", PointCell(f, 1, "Point_speed_add"));
                Assert.Equal("9", ParRow(f, "0101h").Cells[4].Value.ToString());
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void WriteAll_WritesThePointsThenEveryParameter()
    {
        // 0101 starts at 7 and 9013 at 50, so both writes are visible in the dump.
        using (var c = new StandIn("--set 9013=0032 --set 0101=0007"))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(Connect(f, c.Port));
                EditPoint(f, 1, "Point_speed_add", "100");
                EditPar(f, "0101h", "9");
                // pic_TB11 writes the points and the parameters in a single job.
                Ui.Call(f, "pic_TB11_Click", null, EventArgs.Empty);
                // Writing the communication parameters (0A00h ...) closes the link at the end.
                Assert.True(Run(() => boxes.Any(b => b.StartsWith("Communication settings changed")), 40000));
                Assert.Equal("0064", c.Reg("9013"));
                Assert.Equal("0009", c.Reg("0101"));
                lock (c.Requests) Assert.Contains(c.Requests, r => r.StartsWith("01060A00"));     // unchanged, written too
                Assert.Equal(0, Ui.Get<int>(f, "new_link_key"));
            }
            finally { Disconnect(f); }
        }
    }

    /// <summary>
    /// Points are read on the link; parameters after disconnecting, where the firmware check
    /// (Perform_value_connection13, timer22_Tick) starts the read.
    /// </summary>
    [Fact]
    public void PointAndParameterRead_ShowControllerChanges()
    {
        using (var c = new StandIn("--set 9013=0032 --set 0101=0007"))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(Connect(f, c.Port));
                // These are changed on the controller after connecting, so only a read can bring
                // them into the grid. 97F3 is 0x7E0 = 2016 above 9013, and the test reads it back
                // as point 127's speed.
                c.Set("9013=0064");
                c.Set("9011=000004E2");
                c.Set("97F3=0064");
                Ui.Call(f, "pic_TB7_Click", null, EventArgs.Empty);
                Assert.True(Run(() => boxes.Contains("Point read complete."), 30000));
                Run(() => false, 1000);
                Assert.Equal("100", PointCell(f, 1, "Point_speed_add"));
                Assert.Equal("100", PointCell(f, 127, "Point_speed_add"));     // the last point too
                Assert.Equal("12.50", PointCell(f, 1, "Point_move_add"));     // 1250 pulses, shown in mm
                // Writing the points back keeps 9011/9012 at 0x4E2, so the mm value shown converts
                // back to the same pulse count.
                Ui.Call(f, "pic_TB9_Click", null, EventArgs.Empty);
                Assert.True(Run(() => boxes.Contains("Completed."), 30000));
                Assert.Equal("000004E2", c.Reg("9011") + c.Reg("9012"));
                Run(() => false, 1000);
                // Cleared so that the "Completed." from the point write cannot satisfy the wait
                // for the parameter read.
                boxes.Clear();

                // The parameter read runs offline, so the link is closed first and only then is
                // 0101 changed.
                Ui.Call(f, "pic_TB13_Click", null, EventArgs.Empty);
                c.Set("0101=0009");
                Run(() => false, 1000);
                Ui.Call(f, "pic_TB8_Click", null, EventArgs.Empty);
                Assert.True(Run(() => boxes.Contains("Completed."), 30000));
                Run(() => false, 1000);
                Assert.Equal("9", ParRow(f, "0101h").Cells[4].Value.ToString());
                Assert.Equal(1, Ui.Get<int>(f, "new_data_key"));
            }
            finally { Disconnect(f); }
        }
    }

    /// <summary>
    /// New data for a MOTOR1 actuator written to a controller set up for MOTOR2: the motor model
    /// and the MOTOR1.MDC database go down first (function 0x32 at 38400 8N1).
    /// </summary>
    [Fact]
    public void MotorTypeDiffers_MotorDatabaseIsWritten()
    {
        // The controller is set up for MOTOR2, while the new data chosen below is for MOTOR1.
        using (var c = new StandIn("--type MOTOR2"))
        {
            var f = Ui.StartXC();
            try
            {
                Assert.True(Connect(f, c.Port));
                // Called through Later because the handler opens Form8 modally; the Run below
                // confirms Form8 and waits for new_data_key to become 1.
                Later(() => Ui.Call(f, "toolStripButton2_Click", null, EventArgs.Empty));
                Run(() => Ui.Get<int>(f, "new_data_key") == 1, 10000, d =>
                {
                    if (d.GetType().Name != "Form8") return false;
                    Ui.Call(d, "okButton_Click", null, EventArgs.Empty);
                    return true;
                });
                Run(() => false, 1000);
                Assert.Equal("MOTOR1", Ui.Get<string>(f, "Motor_Type"));

                Ui.Call(f, "pic_TB10_Click", null, EventArgs.Empty);
                // The motor database write takes long, hence the 90 s limit.
                Assert.True(Run(() => boxes.Any(b => b.StartsWith("Motor data written")), 90000));
                Assert.Contains(boxes, b => b.StartsWith("The controller's motor type differs"));
                Assert.Equal("00000001", c.Reg("0B00") + c.Reg("0B01"));     // MOTOR1 in Athena.prx
                lock (c.Requests)
                {
                    // Function 0x32 requests from station 01 by sub-code: at least one F1 and one
                    // FA, and exactly four from F5 to F8 together.
                    Assert.Contains(c.Requests, r => r.StartsWith("0132F1"));
                    Assert.Equal(4, c.Requests.Count(r => r.StartsWith("0132F5") || r.StartsWith("0132F6") || r.StartsWith("0132F7") || r.StartsWith("0132F8")));
                    Assert.Contains(c.Requests, r => r.StartsWith("0132FA"));
                }
            }
            finally { Disconnect(f); }
        }
    }

    /// <summary>
    /// 50 entries from 1100h on, at the 9600 baud pace Form2 offers first: longer than the
    /// monitor's watchdog (timer10) would allow.
    /// </summary>
    [Fact]
    public void AlarmHistory_IsReadAndExported()
    {
        // 1131 is 0x31 = 49 registers past 1100, which makes it the 50th entry; 1100 and 1101 are
        // the first two. At 9600 baud the 50-entry read is slow.
        using (var c = new StandIn("--set 1100=0012 --set 1101=0034 --set 1131=0007", 9600))
        {
            var f = Ui.StartXC();
            string file = "/tmp/xc-alarms-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            try
            {
                Assert.True(Connect(f, c.Port));
                var tree = Ui.Get<TreeView>(f, "treeView1");
                // The third page under the root holds the alarm grid, and also the maintenance
                // label and picture used in the last test.
                tree.SelectedNode = tree.Nodes[0].Nodes[2];
                Run(() => false, 1000);
                // Press and release are separate handlers, and both are called, with a 300 ms pump
                // between them.
                Ui.Call(f, "pictureBox82_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The button is let go as a person does: the monitor's exchange ends meanwhile.
                Run(() => false, 300);
                Ui.Call(f, "pictureBox82_Click", null, EventArgs.Empty);
                Assert.True(Run(() => boxes.Contains("Alarm history read complete."), 30000));
                Assert.DoesNotContain(boxes, b => b.Contains("0x"));
                var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                // Row 1 shows register 1100's value 0012 as "12", and row 50 shows the value of
                // 1131.
                Assert.Equal(new object[] { "1", "12" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });
                Assert.Equal(new object[] { "50", "07" }, new[] { grid.Rows[49].Cells[0].Value, grid.Rows[49].Cells[1].Value });

                // Called through Later because the export opens a modal save dialog.
                Later(() => Ui.Call(f, "pictureBox83_Click", null, EventArgs.Empty));
                Assert.True(Run(() => boxes.Contains("Alarm list exported."), 10000, d =>
                {
                    // The save dialog is recognised by a private owner field that holds a
                    // FileDialog. Its file name box and save button are reached by reflection so
                    // the path can be filled in and saved.
                    if (!(d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(d) is FileDialog dialog)) return false;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                    return true;
                }));
                // Entry 3 was never set, so it exports as 00.
                Assert.StartsWith("1.12\r\n2.34\r\n3.00\r\n", File.ReadAllText(file));
            }
            finally { Disconnect(f); File.Delete(file); }
        }
    }

    [Fact]
    public void MaintenanceReset_ClearsTheCount()
    {
        // 10F2/10F3 hold the count that label115 shows.
        using (var c = new StandIn("--set 10F2=000003E8 --set 0C12=00000010"))        // 1000 of 65552 (0x10010) cycles
        {
            var f = Ui.StartXC();
            try
            {
                // the maintenance message is read for three seconds, as a person does; the link stays up
                Func<Form, bool> slowly = d => BoxText(d).StartsWith("Maintenance") && Ui.Wait(() => false, 3000);
                Assert.True(Connect(f, c.Port, slowly));
                var tree = Ui.Get<TreeView>(f, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[2];
                Assert.True(Run(() => Ui.Get<Label>(f, "label115").Text == "1000", 10000));
                Run(() => false, 2000);
                // Below the limit, no maintenance box has opened.
                Assert.DoesNotContain(boxes, b => b.StartsWith("Maintenance"));
                // 0x186A5 = 100005, which is past the limit, so the reset picture appears and the
                // maintenance box opens.
                c.Set("10F2=000186A5");
                Assert.True(Run(() => Ui.Get<PictureBox>(f, "pictureBox90").Visible && Ui.Get<Label>(f, "label115").Text == "100005", 10000, slowly));
                Assert.Contains("Maintenance count reached. Please service the actuator.", boxes);
                Run(() => false, 3000);
                Assert.DoesNotContain(boxes, b => b.Contains("0x41"));
                Assert.Equal(0, Ui.Get<int>(f, "link_timeout_key"));        // set when the link drops
                // The reset must zero both count registers, and the label then shows 0.
                Ui.Call(f, "pictureBox90_Click", null, EventArgs.Empty);
                Assert.True(Run(() => Ui.Get<Label>(f, "label115").Text == "0", 10000));
                Assert.Equal("00000000", c.Reg("10F2") + c.Reg("10F3"));
            }
            finally { Disconnect(f); }
        }
    }
}
