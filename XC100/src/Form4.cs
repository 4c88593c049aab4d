using System;
using System.Windows.Forms;

/// <summary>
/// "Controller found" dialog shown after the identify reads. It shows port (s1), station (s2, in
/// frame form "30 31"), model (s3), version (s4) and type (s6). yesorno is 1 when the user goes on
/// to read everything and 2 otherwise, closing included. s5 is the station as text ("01"), which
/// the caller shows as SW_ID in the title.
/// </summary>
public class Form4 : Form
{
    public Form FM1 = null;
    public string s1 = "";
    public string s2 = "";
    public string s3 = "";
    public string s4 = "";
    public string s5 = "";
    public string s6 = "";
    public int yesorno = 2;

    TableLayoutPanel t = new TableLayoutPanel();

    public Form4()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Controller found / 找到控制器";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        t.ColumnCount = 2;
        t.AutoSize = true;
        t.Padding = new Padding(10);
        Controls.Add(t);
        Load += Form4_Load;
    }

    void AddRow(string text, string value)
    {
        Label l = new Label();
        l.Text = text;
        l.AutoSize = true;
        Label v = new Label();
        v.Text = value;
        v.AutoSize = true;
        t.Controls.Add(l);
        t.Controls.Add(v);
    }

    private void Form4_Load(object sender, EventArgs e)
    {
        // "30 31" -> "01": each token is the hex ASCII code of one character.
        s5 = "";
        foreach (string h in (s2 ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            s5 += (char)Convert.ToInt32(h, 16);
        }
        AddRow("Port / 連接埠", s1);
        AddRow("Station / 站號", s5);
        AddRow("Model / 機種", s3);
        AddRow("Version / 版本", s4);
        AddRow("Type / 型式", s6);

        Button ok = new Button();
        ok.Text = "Read / 讀取";
        ok.AutoSize = true;
        ok.Click += ok_Click;
        Button cancel = new Button();
        cancel.Text = "Cancel / 取消";
        cancel.AutoSize = true;
        cancel.DialogResult = DialogResult.Cancel;
        t.Controls.Add(ok);
        t.Controls.Add(cancel);
        AcceptButton = ok;
        CancelButton = cancel;
    }

    private void ok_Click(object sender, EventArgs e)
    {
        yesorno = 1;
        DialogResult = DialogResult.OK;
    }
}
