using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Confirmation before parameters are written. It lists part_change_table (address, name,
/// description, old value, new value). OK gives s1 = 1; s2 is true when the whole parameter set
/// is to be written, which is offered only when All_write is set (new data).
/// </summary>
public class Form3 : Form
{
    public Form FM1 = null;
    public bool All_write = false;
    public int s3 = 0;
    public DataTable part_change_table;
    public int s1 = 0;                  //1 = OK
    public bool s2 = false;             //true = write all parameters

    DataGridView grid = new DataGridView();
    CheckBox chkAll = new CheckBox();

    public Form3()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Text = "Write parameters / 參數寫入";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        ClientSize = new System.Drawing.Size(640, 380);

        Label l = new Label();
        l.Text = "Changed parameters / 異動參數";
        l.AutoSize = true;
        l.Location = new System.Drawing.Point(10, 10);

        grid.Location = new System.Drawing.Point(10, 35);
        grid.Size = new System.Drawing.Size(620, 270);
        grid.ReadOnly = true;
        grid.AllowUserToAddRows = false;
        grid.AllowUserToDeleteRows = false;
        grid.RowHeadersVisible = false;
        grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

        chkAll.Text = "Write all parameters / 寫入全部參數";
        chkAll.AutoSize = true;
        chkAll.Location = new System.Drawing.Point(10, 315);

        Button ok = new Button();
        ok.Text = "OK / 確定";
        ok.AutoSize = true;
        ok.Location = new System.Drawing.Point(440, 340);
        ok.Click += ok_Click;
        Button cancel = new Button();
        cancel.Text = "Cancel / 取消";
        cancel.AutoSize = true;
        cancel.Location = new System.Drawing.Point(535, 340);
        cancel.DialogResult = DialogResult.Cancel;

        Controls.AddRange(new Control[] { l, grid, chkAll, ok, cancel });
        AcceptButton = ok;
        CancelButton = cancel;
        Load += Form3_Load;
    }

    private void Form3_Load(object sender, EventArgs e)
    {
        grid.DataSource = part_change_table;
        // A new data set has no old values on the controller, so writing all of it is the default.
        chkAll.Visible = All_write;
        chkAll.Checked = All_write;
    }

    private void ok_Click(object sender, EventArgs e)
    {
        s1 = 1;
        s2 = All_write && chkAll.Checked;
        DialogResult = DialogResult.OK;
    }
}
