/*
 * Runs the XC100 monitor and motion features against a python controller script. Each test starts
 * a StandIn with preset registers, connects through the form's own dialogs, and presses handlers
 * with a synthetic left click. It then waits on monitor labels or on registers read back from the
 * script's dump file. The labels read are label39 for the position in mm, label42 for the run
 * state, label41 for the servo state and label47 for the alarm. Every test calls Disconnect inside
 * its using block, so the form is disconnected and disposed before StandIn.Dispose ends the
 * script. Fifo, dump and link paths carry a random id, so tests do not share files.
 */
extern alias xc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Chart = xc::System.Windows.Forms.DataVisualization.Charting.Chart;

/// <summary>
/// The monitor and motion jobs after connecting: servo, homing, moves, jog, inching, stop, alarm,
/// virtual inputs, gains, point start and teach, the point program, sleep and resume, each through
/// the program's own handlers against the controller stand-in, which carries the commands out.
/// </summary>
public class XC100MotionTests
{
    /// <summary>The controller stand-in with a register dump; killed (SIGTERM) on Dispose.</summary>
    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Name of the port the script exposes, taken from its first output line and typed into
        /// Form2's port box.
        /// </summary>
        public readonly string Port;
        /// <summary>
        /// Eight hex characters of a new Guid, used in the fifo, dump and link paths.
        /// </summary>
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly Process p;

        public StandIn(string args)
        {
            // The script runs from the folder of Ui.Out at 38400 baud; stdout is redirected so the
            // constructor can read the port line.
            p = Process.Start(new ProcessStartInfo("python3", "stubs/controller.py --baud 38400 --control /tmp/xc-fifo-" + id
                + " --dump /tmp/xc-dump-" + id + " --link /tmp/tty-xc-" + id + " " + args)
            { WorkingDirectory = Path.GetDirectoryName(Ui.Out), UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the script prints its first line, so a StandIn is not returned
            // before that line exists.
            Port = p.StandardOutput.ReadLine();
        }

        /// <summary>
        /// One "addr=value" line through the fifo changes a register in the running script; for
        /// example, "1005=0003" raises alarm 3.
        /// </summary>
        public void Set(string line) => File.WriteAllText("/tmp/xc-fifo-" + id, line + "\n");

        /// <summary>A register as the stand-in's dump shows it (4 hex digits).</summary>
        public string Reg(string addr) =>
            File.ReadAllLines("/tmp/xc-dump-" + id).FirstOrDefault(l => l.StartsWith(addr + "="))?.Substring(5);

        public void Dispose()
        {
            if (!p.HasExited) Process.Start("kill", p.Id.ToString()).WaitForExit();
            // Waits for exit whether or not kill was needed, then removes the fifo and dump files.
            p.WaitForExit();
            File.Delete("/tmp/xc-fifo-" + id);
            File.Delete("/tmp/xc-dump-" + id);
        }
    }

    /// <summary>
    /// Left button, one click at 0,0: the argument every MouseDown and MouseUp handler here is
    /// called with.
    /// </summary>
    static readonly MouseEventArgs Click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

    /// <summary>Connects (Form2, Form4 Read) and waits until the monitor's first servo-off sequence is done.</summary>
    static xc::XC100.Form1 Connect(StandIn c)
    {
        // toolStripButton1 opens Form2; its answer types the script's port and presses OK.
        var f = Ui.StartXC();
        Ui.OnDialog("Form2", d =>
        {
            Ui.Get<ComboBox>(d, "cbPort").Text = c.Port;
            Ui.Call(d, "ok_Click", null, EventArgs.Empty);
        }, () => Ui.Call(f, "toolStripButton1_Click", null, EventArgs.Empty));
        // Form4 is answered with OK while the wait, up to 30 s, runs until the monitor shows servo
        // OFF.
        Ui.OnDialog("Form4", d => Ui.Call(d, "ok_Click", null, EventArgs.Empty),
            () => Assert.True(Ui.Wait(() => Text(f, "label41") == "0：servo OFF", 30000)));
        Assert.True(Ui.Wait(() => Ui.Get<int>(f, "on_off_Key") == 0, 5000));
        // The virtual inputs send only after the monitor has read them once (checkBox_ft).
        Assert.True(Ui.Wait(() => Ui.Get<int>(f, "checkBox_ft") == 1, 5000));
        return f;
    }

    static void ServoOn(xc::XC100.Form1 f)
    {
        // pictureBox43 switches the servo on; the monitor must then show servo ON within 5 s.
        Ui.Call(f, "pictureBox43_MouseDown", null, Click);
        Assert.True(Ui.Wait(() => Text(f, "label41") == "1：servo ON", 5000));
    }

    static void Disconnect(xc::XC100.Form1 f)
    {
        Ui.Call(f, "pic_TB13_Click", null, EventArgs.Empty);
        Ui.Wait(() => false, 300);
        f.Dispose();
    }

    /// <summary>Waits for the stand-in to hold value at addr, then for the program's send loop to take the reply
    /// (a command queued before that is cleared with the one being sent).</summary>
    static void Written(StandIn c, string addr, string value)
    {
        // The wait ends when the register holds the value or on timeout; the Assert then fails
        // with the value actually read.
        Ui.Wait(() => c.Reg(addr) == value);
        Assert.Equal(value, c.Reg(addr));
        Ui.Wait(() => false, 300);
    }

    static string Text(xc::XC100.Form1 f, string label) => Ui.Get<Label>(f, label).Text;

    static void Press(xc::XC100.Form1 f, string handler) => Ui.Call(f, handler, null, Click);

    /// <summary>Waits for the position on the monitor page (1008, mm) to come to rest at mm.</summary>
    static void AtRest(xc::XC100.Form1 f, string mm)
    {
        // Both the position and the stopped state must hold, so a move passing through mm while
        // running does not count.
        Ui.Wait(() => Text(f, "label39") == mm && Text(f, "label42") == "0：Stopped");
        // Joining both labels into one string shows both in a failure message.
        Assert.Equal(mm + " 0：Stopped", Text(f, "label39") + " " + Text(f, "label42"));
    }

    [Fact]
    public void ServoOnAndHome_ShowServoOnPositionZeroAndEnableMotion()
    {
        // 0x1388 = 5000 pulses in 1008, shown as 50 mm.
        using (var c = new StandIn("--set 1008=00001388"))
        {
            var f = Connect(c);
            try
            {
                Assert.Equal("50", Text(f, "label39"));
                // groupBox11, the motion controls, stays disabled until homing is done.
                Assert.False(Ui.Get<GroupBox>(f, "groupBox11").Enabled);
                // 0x32 = 50 is written through the fifo; turning the servo on below must bring
                // 2014 back to 0000.
                c.Set("2014=0032");
                Assert.True(Ui.Wait(() => c.Reg("2014") == "0032"));
                ServoOn(f);
                Assert.Equal("0001", c.Reg("100C"));
                // the move speed shown (0) is sent with the servo on
                Written(c, "2014", "0000");
                string shown = null;
                // pictureBox29 homes; the message box that ends homing sets shown and is closed.
                Ui.OnDialog("MessageBoxForm", d => { shown = "done"; d.Close(); }, () =>
                {
                    Press(f, "pictureBox29_MouseDown");
                    Assert.True(Ui.Wait(() => shown != null));
                });
                // Homing leaves the position at 0 mm.
                Assert.Equal("0", Text(f, "label39"));
                // homing complete (DO bit 0 with the position at rest) gives the motion controls back
                Assert.True(Ui.Get<GroupBox>(f, "groupBox11").Enabled);
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void RelativeAndAbsoluteMove_ShowPositionAndRecordChart()
    {
        // soft limits (0813h, 0815h as the TOP words 0B1A, 0B1E give them): 0 .. 100 mm
        using (var c = new StandIn("--set 0B1A=00002710"))
        {
            var f = Connect(c);
            try
            {
                ServoOn(f);
                Press(f, "pictureBox93_MouseDown");     // chart record
                // Speed 50 for the moves, and a relative step of 12.5 mm from 0.
                Ui.Get<NumericUpDown>(f, "move_Speed1").Value = 50;
                Ui.Get<NumericUpDown>(f, "move_value1").Value = 12.5m;
                // pictureBox38 moves by move_value1: 0 + 12.5 = 12.5.
                Press(f, "pictureBox38_MouseDown");
                AtRest(f, "12.5");
                Ui.Get<NumericUpDown>(f, "move_value2").Value = 30;
                // pictureBox39 goes to move_value2 = 30 as an absolute target.
                Press(f, "pictureBox39_MouseDown");
                AtRest(f, "30");
                // pictureBox37 moves back by move_value1: 30 − 12.5 = 17.5.
                Press(f, "pictureBox37_MouseDown");
                AtRest(f, "17.5");
                // The y values of chart2's VT series are read from the point collection's _y list.
                var vt = Ui.Get<object>(Ui.Get<Chart>(f, "chart2").Series["VT圖"].Points, "_y") as List<double>;
                Assert.Contains(50.0, vt);   // the speed while moving was drawn
                // A second press ends recording, so the PT point count stays the same over the
                // next second.
                Press(f, "pictureBox93_MouseDown");
                int n = Ui.Get<Chart>(f, "chart1").Series["PT圖"].Points.Count;
                Ui.Wait(() => false, 1000);
                Assert.Equal(n, Ui.Get<Chart>(f, "chart1").Series["PT圖"].Points.Count);
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void Jog_MovesBothWaysWhileHeldAndStopsOnRelease()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                ServoOn(f);
                Ui.Get<NumericUpDown>(f, "Jog_Speed").Value = 20;
                Press(f, "Positive_JOG_MouseDown");
                // While the button is held, the position passes 3 mm.
                Assert.True(Ui.Wait(() => decimal.Parse(Text(f, "label39")) >= 3));
                Press(f, "Positive_JOG_MouseUp");
                Assert.True(Ui.Wait(() => Text(f, "label42") == "0：Stopped"));
                // pictureBox27 jogs the other way, back through 0 to −3 mm or less.
                Press(f, "pictureBox27_MouseDown");
                Assert.True(Ui.Wait(() => decimal.Parse(Text(f, "label39")) <= -3));
                Press(f, "pictureBox27_MouseUp");
                Assert.True(Ui.Wait(() => Text(f, "label42") == "0：Stopped"));
                // After release the position must not creep: it is unchanged one second later.
                string at = Text(f, "label39");
                Ui.Wait(() => false, 1000);
                Assert.Equal(at, Text(f, "label39"));
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void Inching_MovesOneStepEachWay()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                ServoOn(f);
                Ui.Get<NumericUpDown>(f, "INCHING_value").Value = 0.5m;
                // pictureBox26 steps +0.5 and pictureBox25 steps −0.5: 0 → 0.5 → 0 → −0.5.
                Press(f, "pictureBox26_MouseDown");
                AtRest(f, "0.5");
                Press(f, "pictureBox25_MouseDown");
                AtRest(f, "0");
                Press(f, "pictureBox25_MouseDown");
                AtRest(f, "-0.5");
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void Stop_EndsContinuousMove()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                ServoOn(f);
                // pictureBox42 starts a move that runs until it is stopped.
                Press(f, "pictureBox42_MouseDown");
                Assert.True(Ui.Wait(() => Text(f, "label42") == "1：Running"));
                Press(f, "pictureBox28_MouseDown");
                Assert.True(Ui.Wait(() => Text(f, "label42") == "0：Stopped"));
                // After the stop, 201E holds 0008.
                Assert.Equal("0008", c.Reg("201E"));
                string at = Text(f, "label39");
                Ui.Wait(() => false, 1000);
                Assert.Equal(at, Text(f, "label39"));
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void AlarmReset_ClearsTheShownAlarm_DeviationResetIsSent()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                // Alarm 3, set in 1005, appears on both alarm labels, label47 and label72.
                c.Set("1005=0003");
                Assert.True(Ui.Wait(() => Text(f, "label47") == "3：Overspeed"));
                Assert.Equal("3：Overspeed", Text(f, "label72"));
                Press(f, "pictureBox47_MouseDown");
                Assert.True(Ui.Wait(() => Text(f, "label47") == "0：Normal"));
                // The alarm reset sends 0006 to 201E; Written waits for the send loop, so the
                // following 0007 is not cleared along with it.
                Written(c, "201E", "0006");
                // pictureBox32 sends the deviation reset, 0007.
                Press(f, "pictureBox32_MouseDown");
                Written(c, "201E", "0007");
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void VirtualInput_FromEitherBoxWritesItsBit()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                Ui.Get<CheckBox>(f, "checkBox12").Checked = true;       // the monitor's box of IN1
                // IN1 is bit 0 of 2040.
                Written(c, "2040", "0001");
                Assert.True(Ui.Get<CheckBox>(f, "in_checkBox1").Checked);
                // IN11 is bit 10 (0x0400), so with IN1 still on, 2040 holds 0x0401.
                Ui.Get<CheckBox>(f, "in_checkBox11").Checked = true;
                Written(c, "2040", "0401");
                // Clearing IN1 through the other box leaves 0x0400, and the monitor's box follows.
                Ui.Get<CheckBox>(f, "in_checkBox1").Checked = false;
                Written(c, "2040", "0400");
                Assert.False(Ui.Get<CheckBox>(f, "checkBox12").Checked);
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void Gain_IsWritten()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 500;
                // 500 = 0x01F4 in 0400.
                Written(c, "0400", "01F4");
                // Scroll value 250 = 0x00FA in 0401.
                Ui.Get<HScrollBar>(f, "hScrollBar7").Value = 250;
                Written(c, "0401", "00FA");
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void PointStartAndTeach_MoveToThePointAndStoreThePosition()
    {
        // Point 1 is set to 0x3039 = 12345 pulses, which is 123.45 mm.
        using (var c = new StandIn("--set 9011=00003039"))
        {
            var f = Connect(c);
            try
            {
                ServoOn(f);
                var g = Ui.Get<DataGridView>(f, "point_DGV");
                g.CurrentCell = g.Rows[1].Cells[1];
                Press(f, "pictureBox23_MouseDown");     // point 1: 00:INC 123.45
                AtRest(f, "123.45");
                g.CurrentCell = g.Rows[3].Cells[1];
                // pictureBox24 stores the present position, 123.45, in row 3 as an ABS point.
                Press(f, "pictureBox24_MouseDown");
                Assert.Equal("01:ABS", g.Rows[3].Cells[1].Value);
                Assert.Equal("123.45", g.Rows[3].Cells[2].Value.ToString().Trim());
                Assert.Equal("4", Ui.Get<string>(f, "point_now"));
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void StartProgram_WritesStartWordAndTheControllerRunsThePoint()
    {
        // START on IN1, point select bit 1 on IN2; 0606 negative lets the start word carry START
        using (var c = new StandIn("--set 9011=00003039 --set 9013=0032 --set 0608=0001 --set 060A=0002 --set 0606=FFFF"))
        {
            var f = Connect(c);
            try
            {
                ServoOn(f);
                var g = Ui.Get<DataGridView>(f, "point_DGV");
                g.CurrentCell = g.Rows[1].Cells[1];
                Press(f, "START_B_MouseDown");
                // START (bit 0, IN1) plus point select bit 1 (IN2) for point 1 gives 0003; the
                // script then moves to point 1.
                Written(c, "2040", "0003");
                AtRest(f, "123.45");
                Press(f, "STOP_B_MouseDown");
                // STOP_B clears the start word to 0000, and START_B is enabled again.
                Written(c, "2040", "0000");
                Assert.True(Ui.Get<PictureBox>(f, "START_B").Enabled);
            }
            finally { Disconnect(f); }
        }
    }

    [Fact]
    public void SleepAndResume_StopAndRestartTheMonitor()
    {
        using (var c = new StandIn(""))
        {
            var f = Connect(c);
            try
            {
                // A Suspend notice stops the send loop: sending must go false within 3 s.
                Ui.Call(f, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Suspend));
                Assert.True(Ui.Wait(() => !Ui.Get<bool>(f, "sending"), 3000));
                c.Set("1005=0004");
                // Alarm 4, set while suspended, must not show within 400 ms, because the monitor
                // is not reading.
                Assert.False(Ui.Wait(() => Text(f, "label47") == "4：Lead error", 400));
                // Resume restarts the monitor, which then shows the alarm.
                Ui.Call(f, "SystemEvents_PowerModeChanged", null, new PowerModeChangedEventArgs(PowerModes.Resume));
                Assert.True(Ui.Wait(() => Text(f, "label47") == "4：Lead error"));
            }
            finally { Disconnect(f); }
        }
    }
}
