/*
 * Drives the TC100 main form through its own handlers against a python controller process started
 * by TcLink.Controller, whose --set arguments preset the registers the form reads on connecting.
 * Each test starts that process, opens the form, connects, then works the point or parameter grid
 * picked in treeView1. It checks grid cells, private fields, the clipboard or the register dump
 * the process writes. The finally blocks dispose the form before killing the process, and they
 * remove any fifo or dump file made for the test.
 */
extern alias tc;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>The point grid's copy/paste and unit switch, and the read and write-all pictures, against the controller stand-in.</summary>
public class TC100ToolbarTests
{
    /// <summary>
    /// Selecting the first child of the root node brings up the point page; tests call this again
    /// after picking another page, so point_DGV is the grid in front.
    /// </summary>
    static DataGridView Points(tc::TC100.Form1 f)
    {
        var tree = Ui.Get<TreeView>(f, "treeView1");
        tree.SelectedNode = tree.Nodes[0].Nodes[0];
        return Ui.Get<DataGridView>(f, "point_DGV");
    }

    [Fact]
    public void CopyPaste_TwoRowsGoToAnotherRowMarkedChanged()
    {
        // The four registers land in columns 2 and 3 of rows 1 and 2: 0x4E2 = 1250 pulses shows as
        // 12.50, 0x32 = 50, 0xBB8 = 3000 pulses shows as 30.00, and 0x28 = 40. These are the
        // values the paste is checked against.
        using (var controller = TcLink.Controller("0222", "--set 9011=000004E2", "--set 9013=0032", "--set 9021=00000BB8", "--set 9023=0028"))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                var grid = Points(f);
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                Ui.Call(f, "複製ToolStripMenuItem_Click", null, EventArgs.Empty);
                grid.ClearSelection();
                // The current cell, not the selection, marks where the paste begins: the two
                // copied rows land on rows 10 and 11.
                grid.CurrentCell = grid.Rows[10].Cells[1];
                Ui.Call(f, "貼上ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "12.50", "50", "30.00", "40" },
                    new[] { grid.Rows[10].Cells[2].Value, grid.Rows[10].Cells[3].Value, grid.Rows[11].Cells[2].Value, grid.Rows[11].Cells[3].Value });
                // An entry of 1 in point_table_num flags a pasted row as changed; row 11 is also
                // drawn in the changed colour.
                Assert.Equal(new[] { 1, 1 }, new[] { Ui.Get<int[]>(f, "point_table_num")[10], Ui.Get<int[]>(f, "point_table_num")[11] });
                Assert.Equal(Color.FromArgb(196, 255, 255), grid.Rows[11].DefaultCellStyle.BackColor);
                // All rows copied and pasted (the paste starts on the hidden row 0): the grid that is saved
                // gets the rows the point grid shows.
                grid.SelectAll();
                Ui.Call(f, "複製ToolStripMenuItem_Click", null, EventArgs.Empty);
                Ui.Call(f, "貼上ToolStripMenuItem_Click", null, EventArgs.Empty);
                // One row of dataGridView2 matching the point grid is enough to show the full
                // paste reached it.
                Assert.Equal(grid.Rows[2].Cells[2].Value, Ui.Get<DataGridView>(f, "dataGridView2").Rows[2].Cells[2].Value);
                // The parameter grid's copy puts its cells on the clipboard; a point paste is then refused.
                var tree = Ui.Get<TreeView>(f, "treeView1");
                // Fourth child of the first page, then its second child: the parameter page
                // holding part_DGV.
                tree.SelectedNode = tree.Nodes[0].Nodes[3].Nodes[1];
                var part = Ui.Get<DataGridView>(f, "part_DGV");
                part.ClearSelection();
                part.Rows[0].Cells[1].Selected = true;
                Ui.Call(f, "複製ToolStripMenuItem1_Click", null, EventArgs.Empty);
                // Trim leaves only the cell text, so a line end after it does not fail the check.
                Assert.Equal(part.Rows[0].Cells[1].Value.ToString(), Clipboard.GetText().Trim());
                bool refused = false;
                // The answer records that the refusal box appeared and closes it with OK, so the
                // paste handler can return.
                Ui.OnDialog("MessageBoxForm", d => { refused = true; d.DialogResult = DialogResult.OK; },
                    () => Ui.Call(f, "貼上ToolStripMenuItem_Click", null, EventArgs.Empty));
                Assert.True(refused);
            }
            finally
            {
                f.Dispose();
                controller.Kill();
            }
        }
    }

    /// <summary>pic_TB12: the positions in pulses and back; a length typed in pulses is kept in mm for the writes.</summary>
    [Fact]
    public void UnitSwitch_PositionsInPulsesAndBack()
    {
        using (var controller = TcLink.Controller("0222", "--set 9011=000004E2"))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                var grid = Points(f);
                Assert.Equal("12.50", grid.Rows[1].Cells[2].Value);
                // The first press switches to pulses: 12.50 mm × 100 = 1250.
                Ui.Call(f, "toolStripButton11_Click", null, EventArgs.Empty);
                Assert.Equal("1250", grid.Rows[1].Cells[2].Value);
                Assert.EndsWith("pulse)", grid.Columns[2].HeaderText);
                grid.Rows[2].Cells[2].Value = "2000";
                // 2000 pulses typed in the pulse view is stored as 2000 / 100 = 20.00 in
                // dataGridView2.
                Ui.Call(f, "point_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(2, 2));
                Assert.Equal("20.00", Ui.Get<DataGridView>(f, "dataGridView2").Rows[2].Cells[2].Value);
                Ui.Call(f, "toolStripButton11_Click", null, EventArgs.Empty);
                Assert.Equal("12.50", grid.Rows[1].Cells[2].Value);
                Assert.EndsWith("mm)", grid.Columns[2].HeaderText);
            }
            finally
            {
                f.Dispose();
                controller.Kill();
            }
        }
    }

    /// <summary>pic_TB7 (and pic_TB8) run the read of connecting again: a register changed in the controller shows.</summary>
    [Fact]
    public void Read_ShowsWhatChangedInTheController()
    {
        // TickCount makes the fifo name differ between runs; the process reads register lines
        // written to it through --control.
        string fifo = "/tmp/tc-fifo-" + Environment.TickCount;
        using (var controller = TcLink.Controller("0222", "--set 9013=0032", "--control " + fifo))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                // 0x64 = 100 replaces the preset 0x32 = 50, so only a new read can put 100 in the
                // speed column.
                File.WriteAllText(fifo, "9013=0064\n");
                // timer2 runs while the read is in progress. The first wait (up to 30 s) catches
                // it starting inside the Form4 answer, and the next one catches its end.
                Ui.OnDialog("Form4", d => Ui.Call(d, "ok_Click", null, EventArgs.Empty), () =>
                {
                    Ui.Call(f, "pic_TB7_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Wait(() => Ui.Get<Timer>(f, "timer2").Enabled, 30000));
                });
                Assert.True(Ui.Wait(() => !Ui.Get<Timer>(f, "timer2").Enabled, 5000));
                Assert.Equal("100", Points(f).Rows[1].Cells[3].Value);
            }
            finally
            {
                f.Dispose();
                controller.Kill();
                File.Delete(fifo);
            }
        }
    }

    /// <summary>pic_TB11 writes the points and the parameters of the page shown in one pass; the grid keeps its unit.</summary>
    [Fact]
    public void WriteAll_WritesPointsAndParameters()
    {
        string dump = Path.GetTempFileName();
        using (var controller = TcLink.Controller("0222", "--set 9011=000004E2", "--dump " + dump))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                var tree = Ui.Get<TreeView>(f, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[3].Nodes[1];
                var grid = Ui.Get<DataGridView>(f, "part_DGV");
                // 300 in column 4 of the first parameter row is expected as 0x012C at 0400, and
                // speed 70 on point 1 as 0x0046 at 9013.
                grid.Rows[0].Cells[4].Value = "300";
                Ui.Call(f, "part_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
                var points = Points(f);
                points.Rows[1].Cells[3].Value = "70";
                Ui.Call(f, "point_DGV_CellEndEdit", points, new DataGridViewCellEventArgs(3, 1));
                // One press writes both edits; the wait passes only once both registers appear in
                // the dump.
                Ui.Call(f, "pic_TB11_Click", null, EventArgs.Empty);
                Assert.True(Ui.Wait(() => File.ReadAllText(dump).Contains("0400=012C") && File.ReadAllText(dump).Contains("9013=0046")));
                Assert.Equal("12.50", points.Rows[1].Cells[2].Value);     // shown in mm again
            }
            finally
            {
                f.Dispose();
                controller.Kill();
                File.Delete(dump);
            }
        }
    }
}
