using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 語系切換: Form5 again; it writes the language to the INI, and a new language restarts
        /// the program as Form1_Load does.
        /// </summary>
        private void pic_TB14_Click(object sender, EventArgs e)
        {
            Form5 dialog = new Form5();
            dialog.FM1 = this;
            dialog.ShowDialog();
            if (dialog.Language_Mode != select_Language)
            {
                Process.Start(Application.ExecutablePath);
                Dispose();
            }
        }
    }
}
