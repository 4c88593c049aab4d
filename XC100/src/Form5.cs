using System;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Start-up choice of language and controller, shown modally before the main form is built.
/// Language_Mode is "zh-TW", "ja-JP" or "en-US"; Controller_Mode follows Config.CONTROLLER_TYPE
/// (TC100 = 0, XC100 = 1). Both start at the current UI language and the controller of the
/// program showing the dialog (FM1's namespace), so closing the dialog keeps them. On closing, the
/// language goes to [Language] var1 of "<namespace>.ini", which the next start reads.
/// </summary>
public class Form5 : Form
{
    public Form FM1 = null;
    public string Language_Mode = "en-US";
    public int Controller_Mode = (int)Config.CONTROLLER_TYPE.XC100;

    static readonly string[] Languages = { "en-US", "zh-TW", "ja-JP" };
    ComboBox cbLanguage = new ComboBox();
    ComboBox cbController = new ComboBox();

    public Form5()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Start / 啟動";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        MaximizeBox = false;
        MinimizeBox = false;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;

        cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
        cbLanguage.Items.AddRange(new object[] { "English", "繁體中文", "日本語" });
        cbLanguage.Width = 160;
        cbController.DropDownStyle = ComboBoxStyle.DropDownList;
        // Item index = Config.CONTROLLER_TYPE value.
        cbController.Items.AddRange(new object[] { Config.CONTROLLER_TYPE.TC100.ToString(), Config.CONTROLLER_TYPE.XC100.ToString() });
        cbController.Width = 160;

        Label l1 = new Label();
        l1.Text = "Language / 語言";
        l1.AutoSize = true;
        Label l2 = new Label();
        l2.Text = "Controller / 控制器";
        l2.AutoSize = true;
        Button ok = new Button();
        ok.Text = "OK / 確定";
        ok.AutoSize = true;
        ok.DialogResult = DialogResult.OK;

        TableLayoutPanel t = new TableLayoutPanel();
        t.ColumnCount = 2;
        t.AutoSize = true;
        t.Padding = new Padding(10);
        t.Controls.Add(l1);
        t.Controls.Add(cbLanguage);
        t.Controls.Add(l2);
        t.Controls.Add(cbController);
        t.Controls.Add(new Label());
        t.Controls.Add(ok);
        Controls.Add(t);
        AcceptButton = ok;
        Load += Form5_Load;
        FormClosed += Form5_FormClosed;
    }

    private void Form5_Load(object sender, EventArgs e)
    {
        string ui = Thread.CurrentThread.CurrentUICulture.Name;
        Language_Mode = (ui == "zh-TW" || ui == "ja-JP") ? ui : "en-US";
        cbLanguage.SelectedIndex = Array.IndexOf(Languages, Language_Mode);
        if (FM1 != null && FM1.GetType().Namespace == "TC100")
        {
            Controller_Mode = (int)Config.CONTROLLER_TYPE.TC100;
        }
        cbController.SelectedIndex = Controller_Mode;
    }

    private void Form5_FormClosed(object sender, FormClosedEventArgs e)
    {
        Language_Mode = Languages[cbLanguage.SelectedIndex];
        Controller_Mode = cbController.SelectedIndex;
        // The INI is written through the Windows profile API (mapped to a library on Linux);
        // like the start-up INI reads, a failure here is ignored.
        try
        {
            new FileUtil.IniFile(FM1.GetType().Namespace + ".ini").Write("var1", Language_Mode, "Language");
        }
        catch { }
    }
}
