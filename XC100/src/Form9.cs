/*
 * Edits one point of the point-mode program in a modal dialog built in code. FM9_Basic_Information
 * must run before the dialog is shown. It picks the decimal format for the unit, makes the given
 * mode selectable and clamps each value into its limits. OK copies the controls back into s1..s7
 * as strings, sets yesno and closes the dialog. Cancel closes it with yesno still 0.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Point editor of the point-mode program (Software_Mode 1), opened by a double click on a point
/// row. FM9_Basic_Information fills it; OK gives yesno = 1 and s1..s7 = mode, move, speed, torque,
/// rh, rl, next as the grid holds them: move, rh and rl with two decimals in unit 0 (mm) and whole
/// numbers otherwise.
/// Limits as in point_DGV_CellEndEdit: move, rh and rl absPos2..absPos, speed 0..MP2S0, torque
/// RPM0..PS2RPM, next -1..127.
/// </summary>
public class Form9 : Form
{
    public Form FM1 = null;
    public int yesno = 0;
    public string s1, s2, s3, s4, s5, s6, s7;

    ComboBox cbMode = new ComboBox();
    NumericUpDown nudMove = new NumericUpDown();
    NumericUpDown nudSpeed = new NumericUpDown();
    NumericUpDown nudTorque = new NumericUpDown();
    NumericUpDown nudRh = new NumericUpDown();
    NumericUpDown nudRl = new NumericUpDown();
    NumericUpDown nudNext = new NumericUpDown();
    /// <summary>
    /// Format used for move, rh and rl on OK. FM9_Basic_Information changes it to "0" for a nonzero
    /// Pulse_mm_key, which matches the 0 decimal places it gives those controls.
    /// </summary>
    string fmt = "f2";

    public Form9()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Point / 點位";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;

        // The two move types of the point-mode program.
        cbMode.DropDownStyle = ComboBoxStyle.DropDownList;
        cbMode.Items.AddRange(new object[] { "01:INC-T", "02:ABS-T" });
        nudNext.Minimum = -1;
        nudNext.Maximum = 127;

        TableLayoutPanel t = new TableLayoutPanel();
        t.ColumnCount = 2;
        t.AutoSize = true;
        t.Padding = new Padding(10);
        AddRow(t, "Mode / 模式", cbMode);
        AddRow(t, "Move / 移動量", nudMove);
        AddRow(t, "Speed / 速度", nudSpeed);
        AddRow(t, "Torque / 推力", nudTorque);
        AddRow(t, "rh", nudRh);
        AddRow(t, "rl", nudRl);
        AddRow(t, "Next point / 下一點", nudNext);

        Button ok = new Button();
        ok.Text = "OK / 確定";
        ok.AutoSize = true;
        ok.Click += ok_Click;
        Button cancel = new Button();
        cancel.Text = "Cancel / 取消";
        cancel.AutoSize = true;
        cancel.DialogResult = DialogResult.Cancel;
        t.Controls.Add(ok);
        t.Controls.Add(cancel);
        Controls.Add(t);
        AcceptButton = ok;
        CancelButton = cancel;
    }

    static void AddRow(TableLayoutPanel t, string text, Control input)
    {
        Label l = new Label();
        l.Text = text;
        l.AutoSize = true;
        l.Anchor = AnchorStyles.Left;
        input.Width = 160;
        t.Controls.Add(l);
        t.Controls.Add(input);
    }

    /// <summary>
    /// The limits are set before Value because a NumericUpDown rejects a value outside them. The
    /// value is clamped, so min 0, max 100 and v 150 give 100.
    /// </summary>
    static void Set(NumericUpDown n, decimal min, decimal max, decimal v)
    {
        n.Minimum = min;
        n.Maximum = max;
        n.Value = Math.Max(min, Math.Min(max, v));
    }

    public void FM9_Basic_Information(int MP2S0, int RPM0, int PS2RPM, int mmS2RPM0, decimal absPos, decimal absPos2, int point, string mode, decimal move, int speed, int torque, decimal rh, decimal rl, int Pulse_mm_key, string next)
    {
        Text = "Point / 點位 " + point;
        if (Pulse_mm_key != 0)
        {
            fmt = "0";
        }
        foreach (NumericUpDown n in new NumericUpDown[] { nudMove, nudRh, nudRl })
        {
            n.DecimalPlaces = Pulse_mm_key == 0 ? 2 : 0;
        }
        // A mode other than the two listed is appended so that SelectedItem can select it and OK
        // returns it unchanged.
        if (!cbMode.Items.Contains(mode))
        {
            cbMode.Items.Add(mode);
        }
        cbMode.SelectedItem = mode;
        Set(nudMove, absPos2, absPos, move);
        Set(nudSpeed, 0, MP2S0, speed);
        Set(nudTorque, RPM0, PS2RPM, torque);
        Set(nudRh, absPos2, absPos, rh);
        Set(nudRl, absPos2, absPos, rl);
        nudNext.Value = Math.Max(-1, Math.Min(127, int.Parse(next)));
    }

    private void ok_Click(object sender, EventArgs e)
    {
        s1 = cbMode.Text;
        s2 = nudMove.Value.ToString(fmt);
        s3 = ((int)nudSpeed.Value).ToString();
        s4 = ((int)nudTorque.Value).ToString();
        s5 = nudRh.Value.ToString(fmt);
        s6 = nudRl.Value.ToString(fmt);
        s7 = ((int)nudNext.Value).ToString();
        yesno = 1;
        DialogResult = DialogResult.OK;
    }
}
