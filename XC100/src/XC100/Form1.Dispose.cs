using System;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        private void pictureBox90_MouseLeave(object sender, EventArgs e)
        {
            pictureBox90.Image = LoadResourcImg("Clear_Count");
        }

        private void pictureBox90_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox90.Image = LoadResourcImg("Clear_Count2");
        }

        private void label116_DoubleClick(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        private void label95_DoubleClick(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        private void panel11_DoubleClick(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
