using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TC100
{
    public partial class Form1 : Form
    {
        int counter2 = 0;
        int counter6 = 0;
        int counter9 = 0;
        int counter10 = 0;
        int SendData2_ex_no = 0;

        /// <summary>
        /// 新增連線 (pic_TB1): after XC100's toolStripButton1_Click. A session already showing is
        /// given up only on OK; the state is reset, Form2 gives the port and station, and the
        /// identify and full read run in Perform_value_connection1.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (Software_Version_Error != 0)
            {
                MessageBox.Show(Language_Change("Software_Version_Error_1"));
                return;
            }
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            if ((new_link_key == 1 || new_data_key == 1) && splitContainer5.Visible == true)
            {
                if (MessageBox.Show(Language_Change("toolStripButton1_Click_1"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }
                Action_stop();
            }
            label95.Visible = false;
            Origin_zero_key = 0;
            Write_key = 0;
            sp_part_close = 0;
            Exception_message_key = 0;
            error_link_key = 0;
            link_timeout_key = 0;
            Move_Status = 0;
            label91.Text = Language_Change("label91_Text_2");
            label91.BackColor = Color.White;
            label91.ForeColor = Color.Black;
            stop_link_key = 0;
            label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
            PVC_key_Form1 = 0;
            PVC_key_Form4 = 0;
            SendData1_Form1_key = 0;
            bar_updata_key = 0;
            new_data_key = 0;
            Array.Clear(point_table_num, 0, TC_d00_2);
            panel16.Visible = false;
            switch_POINT_PAGE(true);
            t1 = -1;
            splitContainer5.Visible = false;
            switch_page(4);
            first_mm_key = 0;
            unk = 0;

            Form2 FM2 = new Form2();
            FM2.FM1 = this;
            FM2.TextBoxMsg = System.IO.Ports.SerialPort.GetPortNames();
            FM2.ShowDialog();

            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB4.Enabled = false;
            pic_TB4.Image = LoadResourcImg("TB_儲存1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");
            pic_TB_State_switch(false);
            pic_TB12.Enabled = false;
            pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            pic_TB13.Enabled = false;
            pic_TB13.Image = LoadResourcImg("TB_連線終止1");

            if (FM2.yesorno == true)
            {
                pic_TB1.Enabled = false;
                pic_TB1.Image = LoadResourcImg("TB_新增連線1");
                pic_TB2.Enabled = false;
                pic_TB2.Image = LoadResourcImg("TB_新增資料1");
                pictureBox72.Image = LoadResourcImg("監測");
                pictureBox72.Enabled = true;
                treeView1.Nodes[0].Text = trademark + " - (ONLINE)　　";
                treeView1.Nodes[0].ForeColor = Color.FromArgb(0, 105, 70);
                Comport1 = FM2.s1;
                Comport2 = FM2.s2;
                Comport3 = FM2.s3;
                Comport4 = FM2.s4;
                SW_NUM = FM2.s5;
                new_link_key = 1;
                part_change_table.Clear();
                Perform_value_connection1();
                treeView1.ExpandAll();
            }
            else if (FM2.s1 != null)
            {
                MessageBox.Show(Language_Change("Exception_Show_1"));
            }
        }

        /// <summary>
        /// 連線終止 (pic_TB13): stops the monitor exchange and closes the port (timer9); the data
        /// read stays on screen as offline data.
        /// </summary>
        private void pic_TB13_Click(object sender, EventArgs e)
        {
            Action_stop();
            Mobile_Out = 0;
            SendData2_key = 1;
            new_link_key = 0;
            new_data_key = 1;
            treeView1.Nodes[0].Text = trademark + " - (OFFLINE)　　";
            treeView1.Nodes[0].ForeColor = Color.FromArgb(255, 0, 0);
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");
            pic_TB_State_switch(false);
            pic_TB13.Enabled = false;
            pic_TB13.Image = LoadResourcImg("TB_連線終止1");
            treeView1.SelectedNode = treeView1.Nodes[0];
        }

        /// <summary>
        /// Watchdog of the identify and full read: after 10 ticks without a new reply
        /// (Modbus1_A1 unchanged) the link is given up through UpdateUI1.
        /// </summary>
        private void Modbus1_time_Tick(object sender, EventArgs e)
        {
            Modbus1_time_count = Modbus1_time_count + 1;
            if (Modbus1_time_count == 10)
            {
                if (Modbus1_A1 == Modbus1_A2)
                {
                    BeginInvoke(new MethodInvoker(UpdateUI1));
                }
                else
                {
                    Modbus1_A2 = Modbus1_A1;
                    Modbus1_time_count = 0;
                }
            }
        }

        /// <summary>
        /// Once, on the third tick after the full read: the toolbar for online data and the first
        /// page (the parameters when the stroke limits 0813h/0815h are both 0, else the points).
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            counter2++;
            if (counter2 == 3)
            {
                timer2.Enabled = false;
                Open_top_left_mean2();
                pic_TB13.Enabled = true;
                pic_TB13.Image = LoadResourcImg("TB_連線終止");
                Initial_Parameter();
                if (H0813 == "0" && H0815 == "0")
                {
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                    tab_key = 1;
                }
                else
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                counter2 = 0;
            }
        }

        /// <summary>
        /// Every fifth tick while the monitor runs: 20 failed monitor exchanges report 0x40.
        /// </summary>
        private void timer6_Tick(object sender, EventArgs e)
        {
            counter6++;
            if (counter6 == 5)
            {
                if (SendData2_ex_no >= 20)
                {
                    timer6.Enabled = false;
                    SendData2_ex_no = 0;
                    link_timeout_key = 1;
                    label87.Text = "timer6";
                    error_Code = "Error Codes：0x40";
                    Exception_Show(7);
                }
                counter6 = 0;
            }
        }

        /// <summary>
        /// Closes the port on the fifth tick; sending is cleared first so CloseComport acts.
        /// </summary>
        private void timer9_Tick(object sender, EventArgs e)
        {
            counter9++;
            if (counter9 == 5)
            {
                timer9.Enabled = false;
                sending = false;
                CloseComport(comport);
                counter9 = 0;
            }
        }

        /// <summary>
        /// Link watch of the monitor: counter10 counts ticks since the last monitor reply
        /// (SendData2_frame clears it); tick 5 releases a waiting exchange, tick 20 reports 0x41.
        /// </summary>
        private void timer10_Tick(object sender, EventArgs e)
        {
            if (counter10 == 5)
            {
                receiving = false;
            }
            else if (counter10 == 20)
            {
                timer10.Enabled = false;
                timer6.Enabled = false;
                link_timeout_key = 1;
                label87.Text = "timer10";
                error_Code = "Error Codes：0x41";
                Exception_Show(7);
            }
            counter10++;
        }

        /// <summary>
        /// Read timeout of the full read: ModbusRxProcess1 clears counter11 on every reply; on the
        /// fourth tick without one the link is closed and the message shown once.
        /// </summary>
        private void timer11_Tick(object sender, EventArgs e)
        {
            if (counter11 == 3)
            {
                timer11.Enabled = false;
                error_link_key = 1;
                link_timeout_key = 1;
                stop_link_key = 2;
                counter11 = 0;
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try
                    {
                        FM6.Close();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(Language_Change("timer11_Tick_1") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            counter11++;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            FM6.FM6_Bar(e.ProgressPercentage);
        }
    }
}
