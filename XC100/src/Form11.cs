using System;
using System.Windows.Forms;

/// <summary>
/// Jump list: the point numbers to run in turn, one a line. The main form keeps one instance and
/// shows it again, so closing only hides it. Run puts the list into FR11 (each line ending in
/// "\r\n", as x2 expects) and calls the main form's public x2(), which starts the first point;
/// the main form's timer goes on through the rest.
/// </summary>
public class Form11 : Form
{
    public Form FM1 = null;
    public string FR11 = "";

    TextBox textBox1 = new TextBox();

    public Form11()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Jump list / 跳點清單";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        MaximizeBox = false;
        MinimizeBox = false;
        ClientSize = new System.Drawing.Size(240, 300);

        Label l = new Label();
        l.Text = "Points, one a line / 點號 (每行一個)";
        l.AutoSize = true;
        l.Location = new System.Drawing.Point(10, 10);
        textBox1.Multiline = true;
        textBox1.ScrollBars = ScrollBars.Vertical;
        textBox1.Location = new System.Drawing.Point(10, 35);
        textBox1.Size = new System.Drawing.Size(220, 220);
        Button run = new Button();
        run.Text = "Run / 執行";
        run.AutoSize = true;
        run.Location = new System.Drawing.Point(10, 265);
        run.Click += run_Click;
        Button close = new Button();
        close.Text = "Close / 關閉";
        close.AutoSize = true;
        close.Location = new System.Drawing.Point(130, 265);
        close.Click += (s, e) => Hide();
        Controls.AddRange(new Control[] { l, textBox1, run, close });
        CancelButton = close;
        FormClosing += Form11_FormClosing;
    }

    private void run_Click(object sender, EventArgs e)
    {
        FR11 = "";
        foreach (string line in textBox1.Lines)
        {
            if (line.Trim() != "")
            {
                FR11 += line.Trim() + "\r\n";
            }
        }
        if (FR11 != "" && FM1 != null)
        {
            System.Reflection.MethodInfo x2 = FM1.GetType().GetMethod("x2");
            if (x2 != null)
            {
                x2.Invoke(FM1, null);
            }
        }
    }

    private void Form11_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
