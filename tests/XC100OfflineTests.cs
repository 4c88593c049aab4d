/*
 * Exercises the XC100 form with no controller: new data from model templates, saving and reopening
 * point and parameter files, and grid edits with range checks. It also covers copy and paste, the
 * mm/pulse switch, the point editor, the jump list, exit and the title-bar drag. Handlers open
 * modal dialogs, so each call that may open one goes through Answering, whose timer keeps firing
 * inside the dialog's message loop and answers dialogs by type name. FileName fills Mono's file
 * dialog through its private fields. Most tests call NewData first and Select next; EditPoint and
 * EditParameter then edit the grid of the selected page.
 */
extern alias xc;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Form1 = xc::XC100.Form1;

/// <summary>
/// XC100 jobs without a controller: new data, open and save, point and parameter editing, unit
/// switch, point editor, jump list, exit and the window buttons.
/// </summary>
public class XC100OfflineTests
{
    /// <summary>
    /// Flags for the private instance members reached by reflection in FileName and when reading a
    /// message box's text.
    /// </summary>
    const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

    /// <summary>Runs action while every visible dialog whose type name contains a key gets its answer.</summary>
    static void Answering(Action action, params (string dialog, Action<Form> answer)[] answers)
    {
        // busy stops a tick from running while an earlier tick is still answering. An answer such
        // as PerformClick can open another dialog whose message loop lets the timer fire again.
        bool busy = false;
        var timer = new Timer { Interval = 150 };
        timer.Tick += (s, e) =>
        {
            if (busy) return;
            busy = true;
            // ToArray takes a copy, because an answer closes forms and so changes OpenForms during
            // the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                foreach (var a in answers)
                    if (f.Visible && !f.IsDisposed && f.GetType().Name.Contains(a.dialog)) a.answer(f);
            busy = false;
        };
        // The Forms timer ticks on the UI thread through the message loop, so it still fires while
        // action sits in a modal dialog.
        timer.Start();
        // Stopping in finally keeps this timer from answering dialogs of later steps.
        try { action(); }
        finally { timer.Stop(); }
    }

    /// <summary>Types path into Mono's open/save dialog and presses its Open/Save button.</summary>
    static void FileName(Form dialog, string path)
    {
        // Mono shows the dialog as CommonDialog.DialogForm. Its owner field leads to the
        // FileDialog, whose fileNameComboBox gets the path before the Open/Save button handler
        // runs with a null sender.
        var fd = (FileDialog)typeof(CommonDialog).GetNestedType("DialogForm", Hidden).GetField("owner", Hidden).GetValue(dialog);
        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(fd)).Text = path;
        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Hidden).Invoke(fd, new object[] { null, EventArgs.Empty });
    }

    /// <summary>
    /// First throws if no button text contains the given text.
    /// </summary>
    static void Press(Form dialog, string text) =>
        Descendants(dialog).OfType<Button>().First(b => b.Text.Contains(text)).PerformClick();

    /// <summary>
    /// Depth first: each control is listed before its children.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
        c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

    /// <summary>
    /// Closes any form whose type name contains MessageBox, such as the notices shown after saving
    /// and opening.
    /// </summary>
    static readonly (string, Action<Form>) Ok = ("MessageBox", d => d.Close());

    /// <summary>
    /// New data through New_data_rule and Form8, with the model at index model; then waits, as a
    /// person does, for timer3 to open the first page (it refills the point grid when it does).
    /// </summary>
    static void NewData(Form1 f, int model)
    {
        // Form8's answer picks the model and presses OK.
        Answering(() => Ui.Call(f, "New_data_rule"), ("Form8", d =>
        {
            Ui.Get<ComboBox>(d, "modelComboBox").SelectedIndex = model;
            Ui.Call(d, "okButton_Click", null, EventArgs.Empty);
        }));
        // Returns once timer3 stops or after 5 s; the result of the wait is not checked.
        Ui.Wait(() => !Ui.Get<Timer>(f, "timer3").Enabled, 5000);
    }

    /// <summary>
    /// Finds the row of the named DataTable whose column 1 is name and returns its column 4 as
    /// text; First throws if the name is absent.
    /// </summary>
    static string Par(Form1 f, string table, string name) =>
        Ui.Get<DataTable>(f, table).Rows.Cast<DataRow>().First(r => (string)r[1] == name)[4].ToString();

    /// <summary>
    /// Indexes start below the root node: Select(f, 0) picks the point page, and Select(f, 3, 0)
    /// picks the parameter page backed by dt01.
    /// </summary>
    static void Select(Form1 f, params int[] path)
    {
        var tree = Ui.Get<TreeView>(f, "treeView1");
        TreeNode n = tree.Nodes[0];
        foreach (int i in path) n = n.Nodes[i];
        tree.SelectedNode = n;
    }

    /// <summary>Edits a cell as the user does: old value noted at begin, new value, CellEndEdit.</summary>
    static void EditPoint(Form1 f, int row, int col, string value)
    {
        var grid = Ui.Get<DataGridView>(f, "point_DGV");
        Ui.Set(f, "point_DGV_befor_j", grid.Rows[row].Cells[col].Value.ToString());
        grid.Rows[row].Cells[col].Value = value;
        Ui.Call(f, "point_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(col, row));
    }

    static int EditParameter(Form1 f, string name, string value)
    {
        var grid = Ui.Get<DataGridView>(f, "part_DGV");
        // The row is found by the name in column 1, so callers need no row numbers; it is returned
        // so they can read what the cell kept.
        int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == name).Index;
        Ui.Set(f, "part_DGV_now_j", grid.Rows[row].Cells[4].Value.ToString());
        grid.Rows[row].Cells[4].Value = value;
        Ui.Call(f, "part_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(4, row));
        return row;
    }

    static string Cell(Form1 f, int row, int col) => Ui.Get<DataGridView>(f, "point_DGV").Rows[row].Cells[col].Value.ToString();

    [Fact]
    public void NewData_TwoModelsGetTheirOwnParameterTemplates()
    {
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            // Model 0's template gives PKp 120 and a soft limit of 300.00; model 1 below replaces
            // both with 150 and 500.00.
            Assert.Equal("120", Par(f, "dt01", "PKp"));
            Assert.Equal("300.00", Par(f, "dt08", "PlusSoftLimit"));
            NewData(f, 1);
            Assert.Equal("150", Par(f, "dt01", "PKp"));
            Assert.Equal("500.00", Par(f, "dt08", "PlusSoftLimit"));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void SaveAndOpen_PointAndParameterFilesRoundTripOverARestart()
    {
        // Both files share a name in the temp folder and differ only in extension.
        string prg = Path.Combine(Path.GetTempPath(), "xc100-offline.prg"), par = Path.ChangeExtension(prg, ".par");
        // Removing leftovers means each run writes both files anew.
        File.Delete(prg);
        File.Delete(par);
        var f = Ui.StartXC();
        try
        {
            NewData(f, 1);
            Select(f, 0);
            EditPoint(f, 3, 2, "12.5");
            // Saving from the point page writes the point file: the dialog gets prg, and Ok closes
            // the notice after saving.
            Answering(() => Ui.Call(f, "toolStripButton4_Click", null, EventArgs.Empty), ("DialogForm", d => FileName(d, prg)), Ok);
            Select(f, 3, 0);
            EditParameter(f, "InPositionZone", "250");
            // From the parameter page, the same button saves the parameters, here to par.
            Answering(() => Ui.Call(f, "toolStripButton4_Click", null, EventArgs.Empty), ("DialogForm", d => FileName(d, par)), Ok);
        }
        finally { f.Dispose(); }
        // The point file begins with its version line, which the open below checks.
        Assert.StartsWith("XC100 V01.12-0", File.ReadAllText(prg));
        // A second form plays the part of a restart that reads the data back from disk.
        f = Ui.StartXC();
        try
        {
            // Open is enabled once there is data (new data or a connection), as after start-up
            NewData(f, 0);
            Select(f, 0);
            Answering(() => Ui.Call(f, "toolStripButton3_Click", null, EventArgs.Empty), ("DialogForm", d => FileName(d, prg)), Ok);
            // 12.5 comes back as 12.50 on the point page.
            Assert.Equal("12.50", Cell(f, 3, 2));
            Answering(() => Ui.Call(f, "toolStripButton3_Click", null, EventArgs.Empty), ("DialogForm", d => FileName(d, par)), Ok);
            Assert.Equal("250", Par(f, "dt01", "InPositionZone"));
            // PKp 150 is model 1's template value, so opening par replaced model 0's 120 along
            // with InPositionZone.
            Assert.Equal("150", Par(f, "dt01", "PKp"));

            // a point file of another version is not loaded
            File.WriteAllText(prg, File.ReadAllText(prg).Replace("XC100 V01.12-0", "XC100 V09.99-0"));
            var shown = new System.Collections.Generic.List<string>();
            Answering(() => Ui.Call(f, "toolStripButton3_Click", null, EventArgs.Empty), ("DialogForm", d => FileName(d, prg)),
                ("MessageBox", d => { shown.Add((string)d.GetType().GetField("msgbox_text", Hidden).GetValue(d)); d.Close(); }));
            // Exactly one message, the version refusal, is shown.
            Assert.Equal(new[] { "File version not supported." }, shown);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void ParameterEdit_AnOutOfRangeValueIsRefusedWithAMessage()
    {
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            Select(f, 3, 0);
            bool told = false;
            int row = -1;
            // 1001 is one above InPositionZone's upper bound of 1000.
            Answering(() => row = EditParameter(f, "InPositionZone", "1001"), ("MessageBox", d => { told = true; d.Close(); }));
            Assert.True(told);
            // The cell keeps 1, its value before the edit.
            Assert.Equal("1", Ui.Get<DataGridView>(f, "part_DGV").Rows[row].Cells[4].Value.ToString());
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void ParameterRange_TheBoundsAreAcceptedAndOneBeyondIsNot()
    {
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            Select(f, 3, 0);
            var grid = Ui.Get<DataGridView>(f, "part_DGV");
            // InPositionZone 0~1000, FullCountValue 1~100000
            foreach (var (name, value, kept) in new[] { ("InPositionZone", "1000", "1000"), ("InPositionZone", "0", "0"),
                ("FullCountValue", "0", "500"), ("FullCountValue", "100000", "100000"), ("FullCountValue", "100001", "100000") })
            {
                // The cases run on one grid in order, so a refused value keeps whatever the
                // previous case left. FullCountValue 0 keeps the template's 500, and 100001 keeps
                // the 100000 just accepted.
                int row = -1;
                Answering(() => row = EditParameter(f, name, value), Ok);
                Assert.Equal(kept, grid.Rows[row].Cells[4].Value.ToString());
            }
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void CopyPaste_RowsCopyByMenuAndByCtrlCV()
    {
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            Select(f, 0);
            var grid = Ui.Get<DataGridView>(f, "point_DGV");
            // Row 3 gets position 7.25 and speed 55, which are then copied.
            EditPoint(f, 3, 2, "7.25");
            EditPoint(f, 3, 3, "55");
            bool refused = false;
            // Any message box during a copy or paste counts as a refusal; none may appear.
            var warn = ("MessageBox", (Action<Form>)(d => { refused = true; d.Close(); }));
            Action<int, Action> copy = (row, how) => { grid.ClearSelection(); grid.Rows[row].Selected = true; Answering(how, warn); };
            // A paste targets both the current cell and point_now, so both are set to the same
            // row.
            Action<int, Action> paste = (row, how) =>
            {
                grid.ClearSelection();
                grid.CurrentCell = grid.Rows[row].Cells[1];
                Ui.Set(f, "point_now", row.ToString());
                Answering(how, warn);
            };
            copy(3, () => Ui.Call(f, "複製ToolStripMenuItem_Click", null, EventArgs.Empty));
            paste(5, () => Ui.Call(f, "貼上ToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Equal("7.25", Cell(f, 5, 2));
            Assert.Equal("55", Cell(f, 5, 3));
            // Ctrl+C on row 5, which now holds the pasted 7.25, and Ctrl+V on row 9 go through the
            // grid's KeyDown handler.
            copy(5, () => Ui.Call(f, "point_DGV_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.C)));
            paste(9, () => Ui.Call(f, "point_DGV_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.V)));
            Assert.Equal("7.25", Cell(f, 9, 2));
            // all rows copied and pasted (the paste starts on the hidden row 0): the grid that is saved
            // gets the rows the point grid shows
            grid.SelectAll();
            Answering(() => Ui.Call(f, "複製ToolStripMenuItem_Click", null, EventArgs.Empty), warn);
            Answering(() => Ui.Call(f, "貼上ToolStripMenuItem_Click", null, EventArgs.Empty), warn);
            // Row 4 of dataGridView2 matching the point grid shows the full paste reached it.
            Assert.Equal(Cell(f, 4, 2), Ui.Get<DataGridView>(f, "dataGridView2").Rows[4].Cells[2].Value.ToString());
            Assert.False(refused);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void UnitSwitch_PointValuesGoToPulsesAndBack()
    {
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            Select(f, 0);
            EditPoint(f, 3, 2, "12.5");
            // 12.5 mm × 100 = 1250 pulses; in pulse view the move input shows no decimals.
            Ui.Call(f, "toolStripButton11_Click", null, EventArgs.Empty);
            Assert.Equal("1250", Cell(f, 3, 2));
            Assert.EndsWith("pulse)", Ui.Get<DataGridView>(f, "point_DGV").Columns[2].HeaderText);
            Assert.Equal(0, Ui.Get<NumericUpDown>(f, "move_value1").DecimalPlaces);
            Ui.Call(f, "toolStripButton11_Click", null, EventArgs.Empty);
            Assert.Equal("12.50", Cell(f, 3, 2));
            Assert.EndsWith("mm)", Ui.Get<DataGridView>(f, "point_DGV").Columns[2].HeaderText);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void UnitConversion_HundredPulsesAMillimetre()
    {
        var f = Ui.StartXC();
        try
        {
            // 1250 / 100 = 12.5, and back 12.5 × 100 = 1250.
            Assert.Equal(12.5m, Ui.Call(f, "Unit_Conversion_1_1", 1250m));
            Assert.Equal(1250m, Ui.Call(f, "Unit_Conversion_1_2", 12.5m));
            // the limits are rounded half away from zero
            Assert.Equal(1235d, Ui.Call(f, "Unit_Conversion_1_3", 12.345f));
            Assert.Equal(-1235d, Ui.Call(f, "Unit_Conversion_1_3", -12.345f));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void PointEditor_DoubleClickInPointModeEditsThePoint()
    {
        // WithIni hands over the form as a Form, so it is cast to Form1 for the local helpers.
        XC100SettingsTests.WithIni("en-US", 1, 1, null, f =>
        {
            NewData((Form1)f, 0);
            Select((Form1)f, 0);
            // point_now picks row 4 as the point the double click edits.
            Ui.Set(f, "point_now", "4");
            // Form9's answer sets move 33.5 and speed 40, then presses OK.
            Answering(() => Ui.Call(f, "point_DGV_DoubleClick", null, EventArgs.Empty), ("Form9", d =>
            {
                Ui.Get<NumericUpDown>(d, "nudMove").Value = 33.5m;
                Ui.Get<NumericUpDown>(d, "nudSpeed").Value = 40;
                Ui.Call(d, "ok_Click", null, EventArgs.Empty);
            }));
            Assert.Equal("33.50", Cell((Form1)f, 4, 2));
            Assert.Equal("40", Cell((Form1)f, 4, 3));
            // The edit reaches dataGridView2 as well as the point grid.
            Assert.Equal("33.50", Ui.Get<DataGridView>(f, "dataGridView2").Rows[4].Cells[2].Value.ToString());
        });
    }

    [Fact]
    public void JumpList_RunGoesToTheFirstListedPoint()
    {
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            Select(f, 0);
            // the list runs its points on a connected controller: station and send tables as on connection
            Ui.Set(f, "SW_NUM", "30 31");
            // The three tables are built in order 1, 2, 3, after SW_NUM is set.
            foreach (var n in new[] { 1, 2, 3 }) Ui.Call(f, "Mobile_Instruction_MakeDataTable_" + n);
            // button6 opens the jump list, reached as the main form's FM11 field.
            Ui.Call(f, "button6_Click", null, EventArgs.Empty);
            var list = Ui.Get<Form>(f, "FM11");
            Assert.True(list.Visible);
            // Points 6 and 2, one per line; run goes to 6, the first, which makes it point_now and
            // selects its row.
            Ui.Get<TextBox>(list, "textBox1").Text = "6\r\n2";
            Ui.Call(list, "run_Click", null, EventArgs.Empty);
            Assert.Equal("6", Ui.Get<string>(f, "point_now"));
            Assert.True(Ui.Get<DataGridView>(f, "point_DGV").Rows[6].Selected);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Exit_NoStaysAndYesOffersToSaveThenRestarts()
    {
        string prg = Path.Combine(Path.GetTempPath(), "xc100-exit.prg");
        File.Delete(prg);
        var f = Ui.StartXC();
        try
        {
            NewData(f, 0);
            Select(f, 0);
            EditPoint(f, 3, 2, "4.5");
            // toolStripButton14 asks through Form10; answering No keeps the form open.
            Answering(() => Ui.Call(f, "toolStripButton14_Click", null, EventArgs.Empty), ("Form10", d => Press(d, "No")));
            Assert.False(f.IsDisposed);
            // Yes leads to a save offer: a box with a Yes button is answered Yes, any other box is
            // closed, and the file dialog saves to prg.
            XC100SettingsTests.Quiet(() => Answering(() => Ui.Call(f, "toolStripButton14_Click", null, EventArgs.Empty),
                ("Form10", d => Press(d, "Yes")),
                ("MessageBox", d => { if (Descendants(d).OfType<Button>().Any(b => b.Text.Contains("Yes"))) Press(d, "Yes"); else d.Close(); }),
                ("DialogForm", d => FileName(d, prg))));
            Assert.True(f.IsDisposed);
            // 4.5 mm is written to the file as 4.5 × 100 = 450 pulses.
            Assert.Contains(",450,", File.ReadAllText(prg));
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void WindowButtons_DragByTheTitleAndClose()
    {
        var f = Ui.StartXC();
        try
        {
            var title = Ui.Get<Panel>(f, "panel11");
            var start = f.Location;
            // Press at 10,10 and move to 60,40 with the left button held; Capture is on only for
            // the move.
            Ui.Call(f, "panel11_MouseDown", title, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            title.Capture = true;
            Ui.Call(f, "panel11_MouseMove", title, new MouseEventArgs(MouseButtons.Left, 0, 60, 40, 0));
            title.Capture = false;
            // The form moves by the pointer's travel: 60 − 10 = 50 across and 40 − 10 = 30 down.
            Assert.Equal(new System.Drawing.Point(start.X + 50, start.Y + 30), f.Location);
            // pictureBox97 closes the form, which disposes it.
            Ui.Call(f, "pictureBox97_Click", null, EventArgs.Empty);
            Assert.True(f.IsDisposed);
        }
        finally { f.Dispose(); }
    }
}
