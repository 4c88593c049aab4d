using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Modeless progress window. The FM6_ methods may be called from worker threads and after the
/// window was closed: they run on the window's thread and do nothing once it is disposed.
/// </summary>
public class Form6 : Form
{
    Label label1 = new Label();
    ProgressBar progressBar1 = new ProgressBar();

    public Form6()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Progress / 進度";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(420, 80);
        label1.Location = new Point(10, 10);
        label1.Size = new Size(400, 20);
        progressBar1.Location = new Point(10, 40);
        progressBar1.Size = new Size(400, 25);
        Controls.Add(label1);
        Controls.Add(progressBar1);
    }

    void Run(Action a)
    {
        if (IsDisposed)
        {
            return;
        }
        if (InvokeRequired)
        {
            try
            {
                BeginInvoke(new Action(() => { if (!IsDisposed) a(); }));
            }
            catch (InvalidOperationException) { }   //closed meanwhile
        }
        else
        {
            a();
        }
    }

    public void FM6_text(string text)
    {
        Run(() => label1.Text = text);
    }

    public void FM6_Bar_max(int max)
    {
        Run(() => progressBar1.Maximum = max);
    }

    public void FM6_Bar(int value)
    {
        Run(() => progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, value)));
    }

    /// <summary>
    /// "0" is the normal grey; "1" marks the steps around the motor database download, while the
    /// port runs at the download settings.
    /// </summary>
    public void FM6_color(string code)
    {
        Run(() => BackColor = code == "1" ? Color.Khaki : SystemColors.Control);
    }
}
