using System;
using System.Windows.Forms;

/// <summary>
/// Port and station dialog of the connect button. The caller fills TextBoxMsg with the port names
/// before ShowDialog and reads the settings afterwards. The port box is editable, because a
/// pseudo-terminal (Linux) is not in SerialPort.GetPortNames().
/// s1 stays null when the dialog is closed without OK; OK with an empty port gives s1 = "" and
/// yesorno = false, which the caller reports as a failed link.
/// </summary>
public class Form2 : Form
{
    public Form FM1 = null;
    public string[] TextBoxMsg;
    public bool yesorno = false;
    public string s1;                   //port name
    public string s2;                   //baud rate, "9600"
    public string s3;                   //data bits, "8"
    public string s4;                   //parity, "None" / "Even" / "Odd"
    public string s5;                   //station in frame form, station 1 = "30 31"

    ComboBox cbPort = new ComboBox();
    ComboBox cbBaud = new ComboBox();
    ComboBox cbBits = new ComboBox();
    ComboBox cbParity = new ComboBox();
    NumericUpDown nudStation = new NumericUpDown();

    public Form2()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Connect / 連線設定";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;

        cbPort.DropDownStyle = ComboBoxStyle.DropDown;
        cbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
        cbBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
        cbBaud.SelectedIndex = 0;
        cbBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cbBits.Items.AddRange(new object[] { "8", "7" });
        cbBits.SelectedIndex = 0;
        cbParity.DropDownStyle = ComboBoxStyle.DropDownList;
        cbParity.Items.AddRange(new object[] { "None", "Even", "Odd" });
        cbParity.SelectedIndex = 0;
        // Modbus station addresses run from 1 to 247.
        nudStation.Minimum = 1;
        nudStation.Maximum = 247;
        nudStation.Value = 1;

        TableLayoutPanel t = new TableLayoutPanel();
        t.ColumnCount = 2;
        t.AutoSize = true;
        t.Padding = new Padding(10);
        AddRow(t, "Port / 連接埠", cbPort);
        AddRow(t, "Baud rate / 鮑率", cbBaud);
        AddRow(t, "Data bits / 資料位元", cbBits);
        AddRow(t, "Parity / 同位元", cbParity);
        AddRow(t, "Station / 站號", nudStation);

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
        Load += Form2_Load;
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

    private void Form2_Load(object sender, EventArgs e)
    {
        if (TextBoxMsg != null)
        {
            cbPort.Items.AddRange(TextBoxMsg);
        }
        if (cbPort.Items.Count > 0)
        {
            cbPort.SelectedIndex = 0;
        }
    }

    private void ok_Click(object sender, EventArgs e)
    {
        s1 = cbPort.Text.Trim();
        s2 = cbBaud.Text;
        s3 = cbBits.Text;
        s4 = cbParity.Text;
        // The frames carry the station as two uppercase hex characters, each written as the hex
        // value of its ASCII code: station 1 -> "01" -> "30 31", station 10 -> "0A" -> "30 41".
        string st = ((int)nudStation.Value).ToString("X2");
        s5 = ((int)st[0]).ToString("X2") + " " + ((int)st[1]).ToString("X2");
        yesorno = s1 != "";
        DialogResult = DialogResult.OK;
    }
}
