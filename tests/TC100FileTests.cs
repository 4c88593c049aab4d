/*
 * Drives the TC100 program's file commands through Mono's dialogs. A timer helper answers message
 * boxes and file dialogs while a blocking call runs. One test uses it to save edited points and
 * parameters to temporary files and to open them again over fresh new data. The other checks that
 * closing with changes offers to save, writes the points, and stays open when the parameter prompt
 * is cancelled.
 */
extern alias tc;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class TC100FileTests
{
    /// <summary>
    /// Non-public instance members, for reaching the private fields and methods of Mono's file
    /// dialog.
    /// </summary>
    const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

    /// <summary>
    /// Runs action answering the message boxes with results in turn (the last one repeated, OK
    /// when none) and every file dialog with path (Mono's file dialog: CommonDialog.DialogForm
    /// around the FileDialog).
    /// </summary>
    internal static void Answering(Action action, string path, params DialogResult[] results)
    {
        // n counts the message boxes answered so far; Math.Min holds it on the last result once
        // the list runs out, e.g. with Yes, OK, Cancel a fourth box also gets Cancel.
        int n = 0;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // ToArray copies the open forms first, because answering a dialog can close it and
            // change Application.OpenForms during the loop; hidden forms are skipped.
            foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToArray())
            {
                if (d.GetType().Name == "MessageBoxForm")
                {
                    // Setting DialogResult on a modal form ends its modal loop with that result.
                    d.DialogResult = results.Length == 0 ? DialogResult.OK : results[Math.Min(n++, results.Length - 1)];
                }
                else if (d.GetType().Name == "DialogForm")
                {
                    // Reads the FileDialog behind Mono's dialog window from its private owner
                    // field, types path into its file-name box and invokes its Open/Save handler;
                    // if Mono names any of these members differently, reflection returns null and
                    // the tick throws.
                    var fd = (FileDialog)typeof(CommonDialog).GetNestedType("DialogForm", Hidden).GetField("owner", Hidden).GetValue(d);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(fd)).Text = path;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Hidden).Invoke(fd, new object[] { null, EventArgs.Empty });
                }
            }
        };
        timer.Start();
        // action blocks in the modal dialogs on this thread, and those modal loops pump the
        // timer's ticks, which is how the answers arrive while action is still running.
        action();
        timer.Stop();
    }

    /// <summary>
    /// New data, an edited point and an edited parameter saved as .prg and .par (pic_TB4) come
    /// back when the files are opened (pic_TB3) over fresh new data.
    /// </summary>
    [Fact]
    public void SaveAndOpen_PointsAndParameters()
    {
        // TickCount keeps the folder name different between runs; finally deletes the folder
        // recursively.
        string dir = Path.Combine(Path.GetTempPath(), "tc100files" + Environment.TickCount);
        Directory.CreateDirectory(dir);
        var f = Ui.StartTC();
        try
        {
            var tree = Ui.Get<TreeView>(f, "treeView1");
            // Makes new data by confirming Form8 with its pictureBox1_Click, so the grids have
            // rows to edit.
            Ui.OnDialog("Form8", d => Ui.Call(d, "pictureBox1_Click", null, EventArgs.Empty),
                () => Ui.Call(f, "toolStripButton2_Click", null, EventArgs.Empty));

            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            var points = Ui.Get<DataGridView>(f, "point_DGV");
            points.Rows[1].Cells[3].Value = "40";
            // Setting Value in code does not raise CellEndEdit, so the handler is called by hand
            // with the same column 3, row 1 as the cell just set.
            Ui.Call(f, "point_DGV_CellEndEdit", points, new DataGridViewCellEventArgs(3, 1));
            // toolStripButton4_Click saves the page in view: the points page here writes a.prg,
            // the parameter page below writes a.par.
            Answering(() => Ui.Call(f, "toolStripButton4_Click", null, EventArgs.Empty), Path.Combine(dir, "a.prg"));

            tree.SelectedNode = tree.Nodes[0].Nodes[3].Nodes[1];
            var parts = Ui.Get<DataGridView>(f, "part_DGV");
            parts.Rows[0].Cells[4].Value = "250";
            Ui.Call(f, "part_DGV_CellEndEdit", parts, new DataGridViewCellEventArgs(4, 0));
            Answering(() => Ui.Call(f, "toolStripButton4_Click", null, EventArgs.Empty), Path.Combine(dir, "a.par"));
            Assert.True(File.Exists(Path.Combine(dir, "a.prg")) && File.Exists(Path.Combine(dir, "a.par")));

            // Any message box the second new-data run raises over the edited data is answered OK;
            // no file dialog is expected, so path is null.
            Answering(() => Ui.OnDialog("Form8", d => Ui.Call(d, "pictureBox1_Click", null, EventArgs.Empty),
                () => Ui.Call(f, "toolStripButton2_Click", null, EventArgs.Empty)), null);
            // Shows that fresh data has replaced the edited 250, so the check after opening proves
            // the value came from a.par.
            Assert.NotEqual("250", Ui.Get<DataTable>(f, "dt04").Rows[0][4].ToString());

            // The two files are opened in separate Answering calls, because one call gives every
            // file dialog the same path.
            Answering(() => Ui.Call(f, "toolStripButton3_Click", null, EventArgs.Empty), Path.Combine(dir, "a.prg"));
            Answering(() => Ui.Call(f, "toolStripButton3_Click", null, EventArgs.Empty), Path.Combine(dir, "a.par"));
            Assert.Equal("40", Ui.Get<DataTable>(f, "dt00").Rows[1][3].ToString());
            Assert.Equal("250", Ui.Get<DataTable>(f, "dt04").Rows[0][4].ToString());
        }
        finally
        {
            f.Dispose();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Closing with changed points and parameters offers to save both (Form1_FormClosing): Yes
    /// writes the points, Cancel at the parameters keeps the program open.
    /// </summary>
    [Fact]
    public void Close_OffersToSaveTheChanges()
    {
        // TickCount makes the name unique; finally deletes the file.
        string prg = Path.Combine(Path.GetTempPath(), "tc100close" + Environment.TickCount + ".prg");
        var f = Ui.StartTC();
        try
        {
            var tree = Ui.Get<TreeView>(f, "treeView1");
            Ui.OnDialog("Form8", d => Ui.Call(d, "pictureBox1_Click", null, EventArgs.Empty),
                () => Ui.Call(f, "toolStripButton2_Click", null, EventArgs.Empty));
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            var points = Ui.Get<DataGridView>(f, "point_DGV");
            points.Rows[2].Cells[3].Value = "30";
            Ui.Call(f, "point_DGV_CellEndEdit", points, new DataGridViewCellEventArgs(3, 2));
            // Runs the parameter edit handler as well, so both a point change and a parameter
            // change have gone through their handlers before the form closes.
            Ui.Call(f, "part_DGV_CellEndEdit", points, new DataGridViewCellEventArgs(4, 0));

            // Answers in order: Yes to saving points, OK to the message after it, Cancel at the
            // parameters prompt; the file dialog gets prg.
            Answering(() => f.Close(), prg, DialogResult.Yes, DialogResult.OK, DialogResult.Cancel);
            Assert.False(f.IsDisposed);
            Assert.Equal("30", File.ReadAllLines(prg)[3].Split(',')[2]);     // point 2, speed
        }
        finally
        {
            f.Dispose();
            File.Delete(prg);
        }
    }
}
