using System;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 連線終止: stops the monitor loop and closes the port the way the alarm-history button
        /// does (Mobile_Out = 0 in Action_stop), and keeps the data read for offline use, as the
        /// monitor's error path does.
        /// </summary>
        private void pic_TB13_Click(object sender, EventArgs e)
        {
            Action_stop();
            SendData2_key = 1;
            sending = false;
            CloseComport(comport);
            new_link_key = 0;
            new_data_key = 1;
            label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
            pic_TB13.Enabled = false;
            pic_TB13.Image = LoadResourcImg("TB_連線終止1");
        }
    }
}
