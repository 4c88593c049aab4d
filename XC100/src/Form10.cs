/*
 * Builds a fixed dialog in code; Yes returns OK after recording the choice, and No returns Cancel.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Exit confirmation. s1 is "yes" when the user chose to exit, and stays null otherwise.
/// </summary>
public class Form10 : Form
{
    public Form FM1 = null;
    public string s1;

    public Form10()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Exit / 離開";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;

        Label l = new Label();
        l.Text = "Exit the program? / 確定離開程式?";
        l.AutoSize = true;
        Button yes = new Button();
        yes.Text = "Yes / 是";
        yes.AutoSize = true;
        yes.Click += yes_Click;
        Button no = new Button();
        no.Text = "No / 否";
        no.AutoSize = true;
        no.DialogResult = DialogResult.Cancel;

        TableLayoutPanel t = new TableLayoutPanel();
        t.ColumnCount = 2;
        t.AutoSize = true;
        t.Padding = new Padding(10);
        t.Controls.Add(l);
        t.SetColumnSpan(l, 2);
        t.Controls.Add(yes);
        t.Controls.Add(no);
        Controls.Add(t);
        AcceptButton = yes;
        CancelButton = no;
    }

    private void yes_Click(object sender, EventArgs e)
    {
        s1 = "yes";
        // Setting DialogResult closes the modal dialog.
        DialogResult = DialogResult.OK;
    }
}
