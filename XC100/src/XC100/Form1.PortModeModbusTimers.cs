/*
 * Timer tick handlers and numeric-input handlers for the main form. Most timers are one-shot steps
 * that disable themselves on their first tick, and others count ticks in a field and act only when
 * the count reaches a threshold. Several handlers build a command frame, store it in
 * Mobile_Instruction_table_1 or Mobile_Instruction_table_2, and raise the m_SendData1 or
 * m_SendData2 flag. timer20, timer21 and timer23 prepare a write or mode change and, for Ver1/Ver2
 * releases, start timer34 with a function code; timer34 then runs Perform_value_connection3 or
 * Perform_value_connection5 once timer34_switch is true. The numeric handlers keep scroll bars and
 * slider pictures in step with their control and queue the new value for sending.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using XC100.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
namespace XC100 
{
    public partial class Form1 : Form
    {
        #region timer_(定時器)
        
        /// <summary>
        /// 檢查PORT是哪個
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer20_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first because ShowDialog below runs a modal message loop in
            // which further ticks would still be raised and would open the dialog again.
            timer20.Enabled = false;
            // Action_stop can change label42; its text is saved and written back so the status
            // shown before the stop is kept.
            string state_str = label42.Text;
            Action_stop();
            label42.Text = state_str;

            first_servo_onoff_key = 0;
            seed();
            t1 = -1;
            
            part_change_same_Exception();
            string[] allport00 = SerialPort.GetPortNames();

            Form3 FM3 = new Form3();
            FM3.FM1 = this;
            // The dialog's All_write flag mirrors new_data_key: true only when new_data_key is 1.
            if (new_data_key == 1)
            {
                FM3.All_write = true;
            }
            else
            {
                FM3.All_write = false;
            }
            FM3.s3 = 0;

            // The same part_change_table is handed to the dialog, and the first branch below reads
            // its rows after the dialog has closed.
            FM3.part_change_table = part_change_table;
            FM3.ShowDialog();

           
            // The dialog result picks one of three paths: s1 == 1 with s2 false keeps
            // All_part_Write_key at 0; s2 true sets All_part_Write_key to 1 and calls
            // All_write_part_table; any other result starts polling again.
            if ((FM3.s1 == 1) && (!FM3.s2))
            {
                
                bar_updata_key = 0;
                All_part_Write_key = 0;
                First_Reply_Origin = 0;
                Write_key = 1;
                Write_key_2 = 1;

                // The root node is shown as OFFLINE in red, and copy and paste are disabled while
                // the write runs.
                treeView1.Nodes[0].Text = trademark + " - (OFFLINE)　　";
                treeView1.Nodes[0].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

                panel16.Visible = false;
                pic_TB5.Enabled = false;
                pic_TB5.Image = LoadResourcImg("TB_複製1");
                pic_TB6.Enabled = false;
                pic_TB6.Image = LoadResourcImg("TB_貼上1");
                treeView1.SelectedNode = treeView1.Nodes[0];
                #region 異動後老軸
                // The progress maximum is one step per changed row plus extra steps for some
                // addresses. Example: rows 0108h, 0815h and 0001h give len1 = 2 + 3 = 5 and a
                // maximum of 3 + 5 = 8. With no rows, no progress window is opened.
                if (part_change_table.Rows.Count != 0)
                {
                    int len1 = 0;
                    // The condition !(i > Count - 1) is the same as i < Count, so every row is
                    // visited once.
                    for (int i = 0; !(i > part_change_table.Rows.Count - 1); i++) 
                    {
                        string part = part_change_table.Rows[i][0].ToString();
                        if (part== "0108h")
                        {
                            len1 = len1 + 2;
                        }
                        if (part == "010Ah")
                        {
                            len1 = len1 + 1;
                        }
                        if (part == "0800h")
                        {
                            len1 = len1 + 2;
                        }
                        if (part == "0802h")
                        {
                            len1 = len1 + 2;
                        }
                        if (part == "0813h")
                        {
                            len1 = len1 + 2;
                        }
                        if (part == "0815h")
                        {
                            len1 = len1 + 3;
                        }
                        if (part == "0905h")
                        {
                            len1 = len1 + 2;
                        }
                    }
                    // FM6 is shown modeless with this form as owner, and both its bar and
                    // progressBar1 get the same maximum so they can move together.
                    FM6 = new Form6();
                    FM6.Show(this);
                    FM6.FM6_Bar_max(part_change_table.Rows.Count + len1);
                    progressBar1.Maximum = part_change_table.Rows.Count + len1;
                }
                #endregion
                
                unk = 0;
                // Only Ver1 and Ver2 releases go on from here. timer34 is armed with function "5"
                // and Perform_value_connection4 is called; timer34 later calls
                // Perform_value_connection5. For other releases nothing more is started here.
                if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                {
                    timer34_Run_function = "5";
                    timer34.Enabled = true;
                    LEVEL_Out = 0;
                    Perform_value_connection4();                   
                }
            }
            else if (FM3.s2)
            {
                
                
                bar_updata_key = 0;
                All_part_Write_key = 1;
                First_Reply_Origin = 0;
                Write_key = 1;
                Write_key_2 = 1;

                treeView1.Nodes[0].Text = trademark + " - (OFFLINE)　　";
                treeView1.Nodes[0].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

                panel16.Visible = false;
                pic_TB5.Enabled = false;
                pic_TB5.Image = LoadResourcImg("TB_複製1");
                pic_TB6.Enabled = false;
                pic_TB6.Image = LoadResourcImg("TB_貼上1");
                treeView1.SelectedNode = treeView1.Nodes[0];
                // All_write_part_table is called before the progress window is sized, because the
                // maximum below is based on part_DGV's row count.
                All_write_part_table();
                // If new_link_key is 0 and new_data_key is 1, the bar gets 30 extra steps and
                // TOP_Model_Write_hex_key is set. Otherwise it gets 22. Example: 100 rows give a
                // maximum of 130 or 122.
                if (new_link_key == 0 && new_data_key == 1)
                {
                    if (part_DGV.Rows.Count != 0)
                    {
                        FM6 = new Form6();
                        FM6.Show(this);
                        FM6.FM6_Bar_max(part_DGV.Rows.Count + 30);
                        progressBar1.Maximum = part_DGV.Rows.Count + 30;
                    }
                    TOP_Model_Write_hex_key = 1;
                }
                else
                {
                    if (part_DGV.Rows.Count != 0)
                    {
                        FM6 = new Form6();
                        FM6.Show(this);
                        FM6.FM6_Bar_max(part_DGV.Rows.Count + 22);
                        progressBar1.Maximum = part_DGV.Rows.Count + 22;
                    }
                }
                unk = 0;
                if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                {
                    timer34_Run_function = "5";
                    timer34.Enabled = true;
                    LEVEL_Out = 0;
                    Perform_value_connection4();
                }
            }
            else
            {
                treeView1.SelectedNode = treeView1.Nodes[0];

                // When the dialog gives neither result, polling starts again: timer3 if
                // new_data_key is 1, otherwise timer2.
                if (new_data_key == 1)
                {
                    timer3.Enabled = true;
                }
                else
                {
                    timer2.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 模式檢查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer21_Tick(object sender, EventArgs e)
        {
            // This is a one-shot step. Sending is stopped and the port is closed before the
            // Ver1/Ver2 branch arms timer34 with function "3", which later calls
            // Perform_value_connection3.
            timer21.Enabled = false;
            sending = false;
            CloseComport(comport);
            Motor_Model_New_data_hex_temp = 1;
            Motor_Database_Out2 = 0;

            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                timer34_Run_function = "3";
                timer34.Enabled = true;
                LEVEL_Out = 0;
                Perform_value_connection4();
            }
        }
        /// <summary>
        /// Download 交握
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer22_Tick(object sender, EventArgs e)
        {
            // This is a one-shot step. The model and version pair is checked against
            // Release_XC100_now first. With new_data_key 1, timer22_Firmware_check picks step 1 to
            // 4, and any other value does nothing.
            timer22.Enabled = false;
            if (strModel + "_" + strVer == Release_XC100_now)
            {
                if (new_data_key == 1)
                {
                    if (timer22_Firmware_check == 1)
                    {
                        Perform_value_connection9();
                    }
                    else if (timer22_Firmware_check == 2)
                    {
                        Perform_value_connection10();
                    }
                    else if (timer22_Firmware_check == 3)
                    {
                        Perform_value_connection6();
                    }
                    else if (timer22_Firmware_check == 4)
                    {
                        // Motor_Model_Link_error is cleared before Perform_value_connection12
                        // starts the link step.
                        string[] allport00 = SerialPort.GetPortNames();
                        Motor_Model_Link_error = 0;
                        Perform_value_connection12();
                    }
                }
                else
                {
                    string[] allport00 = SerialPort.GetPortNames();
                    Motor_Model_Link_error = 0;
                    Perform_value_connection12();
                }
            }
            else if (strModel + "_" + strVer == Release_XC100 && new_data_key != 1)
            {
                string[] allport00 = SerialPort.GetPortNames();
                Motor_Model_Link_error = 0;
                Perform_value_connection12();
            }
            else
            {
                // When neither version matches, the shown model and version are reported in a
                // message box and the matching polling timer is started again.
                MessageBox.Show(Language_Change("timer22_Tick_1") + strModel + "_" + strVer + Language_Change("timer22_Tick_2"));
                if (new_data_key == 1)
                {
                    timer3.Enabled = true;
                }
                else
                {
                    timer2.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 換模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer23_Tick(object sender, EventArgs e)
        {
            // This is a one-shot step, and it does nothing unless the release is Ver1 or Ver2.
            timer23.Enabled = false;
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                if (timer23_Run_function == "1")
                {
                    // Function "1" takes the same path as timer21 but sets
                    // Motor_Model_New_data_hex_temp to 3 and leaves the port open.
                    Motor_Model_New_data_hex_temp = 3;
                    timer34_Run_function = "3";
                    timer34.Enabled = true;
                    Motor_Database_Out2 = 0;
                    LEVEL_Out = 0;
                    Perform_value_connection4();
                }
                else if (timer23_Run_function == "2")
                {
                    string state_str = label42.Text;
                    Action_stop();
                    label42.Text = state_str;
                    first_servo_onoff_key = 0;
                    // Button2 is the default button, so pressing Enter answers No.
                    DialogResult result = MessageBox.Show(Language_Change("timer23_Tick_1"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        // On Yes this runs the full-write path of timer20's s2 branch, except that
                        // the bar gets 25 extra steps and TOP_Model_Write_hex_key is always set.
                        seed();
                        t1 = -1;
                        string[] allport00 = SerialPort.GetPortNames();
                        bar_updata_key = 0;
                        All_part_Write_key = 1;
                        First_Reply_Origin = 0;
                        Write_key = 1;
                        Write_key_2 = 1;


                        treeView1.Nodes[0].Text = trademark + " - (OFFLINE)　　";
                        treeView1.Nodes[0].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

                        panel16.Visible = false;
                        pic_TB5.Enabled = false;
                        pic_TB5.Image = LoadResourcImg("TB_複製1");
                        pic_TB6.Enabled = false;
                        pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        All_write_part_table();
                        if (part_DGV.Rows.Count != 0)
                        {
                            FM6 = new Form6();
                            FM6.Show(this);
                            FM6.FM6_Bar_max(part_DGV.Rows.Count + 25);
                            progressBar1.Maximum = part_DGV.Rows.Count + 25;
                        }
                        TOP_Model_Write_hex_key = 1;
                        unk = 0;
                        timer34_Run_function = "5";
                        timer34.Enabled = true;
                        LEVEL_Out = 0;
                        Perform_value_connection4();
                    }
                    else
                    {
                        // On No, timer3 is restarted whatever the value of new_data_key.
                        timer3.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 原位復歸：歸零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer24_Tick(object sender, EventArgs e)
        {
            // The timer stops on its first tick in both branches. Origin_zero_key is raised only
            // when F_O_IOBOX1 is 0, in_checkBox1 is unchecked and pictureBox2 is hidden.
            // F_O_IOBOX1 is then set to 1, so the request is not raised again until F_O_IOBOX1 is
            // reset.
            if (F_O_IOBOX1 == 0 && !in_checkBox1.Checked && pictureBox2.Visible == false)
            {
                timer24.Enabled = false;
                
                Origin_zero_key = 1;
                F_O_IOBOX1 = 1;
            }
            else
            {
                timer24.Enabled = false;
            }
        }
        /// <summary>
        /// 機種、Ver、上次IP 訊息隱藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer25_Tick(object sender, EventArgs e)
        {
            // The count runs only while timer10 is running; if timer10 has stopped, this timer
            // stops and its count is cleared.
            if (timer10.Enabled == true)
            {
                // counter25 is checked before it is incremented, so starting from 0 the buttons
                // close on the seventh tick. The reset to 0 is followed by the increment below, so
                // the next run starts from 1.
                if (counter25 == 6)
                {
                    if (pictureBox1.Visible == true)
                    {
                        Button_close();
                    }
                    timer25.Enabled = false;
                    counter25 = 0;
                }
                counter25++;
            }
            else
            {
                timer25.Enabled = false;
                counter25 = 0;
            }
        }
        /// <summary>
        /// 起動 : 強制SON on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer26_Tick(object sender, EventArgs e)
        {
            // The check runs when counter26 reaches 10, which is the eleventh tick from 0. The two
            // counts are compared once, then cleared, and first_servo_onoff_key2 is set to 1.
            if (counter26 == 10)
            {
                // The running state needs count A to be greater than count B and greater than 1.
                // Example: A = 3 and B = 1 passes, but A = 1 and B = 0 takes the else path.
                if ((first_servo_onoff_key2_count_A > first_servo_onoff_key2_count_B) && first_servo_onoff_key2_count_A > 1)
                {
                    Button_turn();

                    // In the running state, jog, inching, move and home controls are disabled with
                    // their grey images, STOP stays enabled and START is disabled.
                    START_B_key = 0;
                    Move_Status = 1;
                    pic_TB_State_switch(false);
                    label73.Visible = true;
                    label64.Visible = false;
                    groupBox14.Enabled = false;
                    panel29.Enabled = false;

                    pictureBox23.Image = LoadResourcImg("點start1");
                    pictureBox24.Image = Resources.teach1;
                    pictureBox25.Image = Resources.負inching1;
                    pictureBox26.Image = Resources.正inching1;
                    pictureBox27.Image = Resources.負jog1;
                    Positive_JOG.Image = Resources.正jog1;
                    pictureBox33.Image = LoadResourcImg("負移動1");
                    pictureBox34.Image = LoadResourcImg("正移動1");
                    pictureBox37.Image = LoadResourcImg("負移動1");
                    pictureBox38.Image = LoadResourcImg("正移動1");
                    pictureBox39.Image = LoadResourcImg("執行1");
                    pictureBox41.Image = LoadResourcImg("負移動1");
                    pictureBox42.Image = LoadResourcImg("正移動1");
                    pictureBox46.Image = LoadResourcImg("負移動1");
                    pictureBox45.Image = LoadResourcImg("正移動1");
                    pictureBox32.Image = LoadResourcImg("偏差重置1");

                    groupBox11.Enabled = false;
                    panel45.Enabled = false;
                    panel44.Enabled = false;
                    panel26.Enabled = false;

                    pictureBox130.Image = Resources.bar_left1;
                    pictureBox101.Image = Resources.bar_left1;
                    pictureBox131.Image = Resources.bar_right1;
                    pictureBox102.Image = Resources.bar_right1;
                    pictureBox132.Image = Resources.bar_button1;
                    pictureBox103.Image = Resources.bar_button1;

                    pictureBox25.Enabled = false;
                    pictureBox26.Enabled = false;
                    pictureBox27.Enabled = false;
                    pictureBox41.Enabled = false;
                    pictureBox42.Enabled = false;
                    pictureBox45.Enabled = false;
                    pictureBox46.Enabled = false;
                    Positive_JOG.Enabled = false;

                    pictureBox29.Enabled = false;
                    pictureBox21.Enabled = false;
                    pictureBox22.Enabled = false;
                    pictureBox29.Image = LoadResourcImg("原點復歸1");
                    pictureBox21.Image = LoadResourcImg("原點復歸1");
                    pictureBox22.Image = LoadResourcImg("原點復歸1");

                    START_B.Image = Resources.START1;
                    STOP_B.Image = Resources.STOP;
                    START_B.Enabled = false;
                    STOP_B.Enabled = true;

                }
                else
                {
                    // Otherwise START_B_key is set to 1 before Button_turn runs.
                    START_B_key = 1;
                    Button_turn();
                }
                first_servo_onoff_key2_count_A = 0;
                first_servo_onoff_key2_count_B = 0;
                first_servo_onoff_key2 = 1;
                timer26.Enabled = false;
                counter26 = 0;
            }
            counter26++;
        }
        /// <summary>
        /// 實體時間軸加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer27_Tick(object sender, EventArgs e)
        {
            // Each tick adds 10 to time_add and shows the new total in label92.
            time_add = time_add + 10;
            label92.Text = time_add.ToString();
        }
        /// <summary>
        /// 急速停止Off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer29_Tick(object sender, EventArgs e)
        {
            // On the fifth check, the repeating inching timers timer30 and timer31 are stopped
            // together with this timer.
            if (counter29 == 5)
            {
                timer30.Enabled = false;
                timer31.Enabled = false;
                timer29.Enabled = false;
                counter29 = 0;
                bool error_code = false;
                #region CPU FIt
                // error_code is set only for Ver1/Ver2 releases, and only when label109 matches
                // column 4 of the dt08 row found for address 0813h or 0815h.
                if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                {
                    if (label109.Text == dt08.Rows[Search_par_location("8", "0813h")][4].ToString() || label109.Text == dt08.Rows[Search_par_location("8", "0815h")][4].ToString())
                    {
                        error_code = true;
                    }
                }
                #endregion 
                // The frame is sent and the warning shown only when both status labels show the
                // given texts, alarm_key is 0 and error_code is set.
                if (label42.Text == Language_Change("DisplayText2_7") && alarm_key == 0 && label47.Text == Language_Change("DisplayText2_12") && error_code == true)
                {
                    SlowStop_key = 0;

                    string temp = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";// command for SlowStop off
                    // The LRC2 result of the command bytes is upper-cased, passed through
                    // convert16 and trimmed, then appended after the bytes. The whole is placed
                    // between the 3A start byte and the 0D 0A end bytes.
                    string LRC_value2 = LRC2(temp);
                    LRC_value2 = LRC_value2.ToUpper();
                    LRC_value2 = convert16(LRC_value2).TrimEnd();
                    LRC_value2 = temp + " " + LRC_value2;
                    Mobile_Instruction_table_1.Rows[0][0] = "3A" + " " + LRC_value2 + " " + "0D" + " " + "0A";
                    m_SendData1 = true;
                    MessageBox.Show(Language_Change("timer29_Tick_1"), "warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            counter29++;
        }
        /// <summary>
        /// int/min:組成 hex 00 00 0f a0 存入mobile (10000)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer30_Tick(object sender, EventArgs e)
        {
            // This runs on every tick until timer29 stops it. Row 0 of the second table is
            // refreshed with the current Jog_Speed value and row 1 with the command frame, then
            // m_SendData2 is raised.
            hex_value = Generating_instruction_2014(Jog_Speed.Value.ToString());
            Mobile_Instruction_table_2.Rows[0][0] = hex_value;
            string temp = SW_NUM + " 30 36 32 30 31 45 30 30 30 43";// command for CW inching on
            string LRC_value2 = LRC2(temp);
            LRC_value2 = LRC_value2.ToUpper();
            LRC_value2 = convert16(LRC_value2).TrimEnd();
            LRC_value2 = temp + " " + LRC_value2;
            Mobile_Instruction_table_2.Rows[1][0] = "3A" + " " + LRC_value2 + " " + "0D" + " " + "0A";
            m_SendData2 = true;
        }
        /// <summary>
        /// int/min:組成 hex 00 00 0f a0 存入mobile (-10000)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer31_Tick(object sender, EventArgs e)
        {
            // This works the same as timer30_Tick and differs only in the last command byte.
            hex_value = Generating_instruction_2014(Jog_Speed.Value.ToString());
            Mobile_Instruction_table_2.Rows[0][0] = hex_value;

            string temp = SW_NUM + " 30 36 32 30 31 45 30 30 30 42";// command for CCW inching on
            string LRC_value2 = LRC2(temp);
            LRC_value2 = LRC_value2.ToUpper();
            LRC_value2 = convert16(LRC_value2).TrimEnd();
            LRC_value2 = temp + " " + LRC_value2;
            Mobile_Instruction_table_2.Rows[1][0] = "3A" + " " + LRC_value2 + " " + "0D" + " " + "0A";
            m_SendData2 = true;
        }
        /// <summary>
        /// Point read 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer32_Tick(object sender, EventArgs e)
        {
            // Polling stops only once point_DGV holds exactly 128 rows; then the points are read
            // once and the timer stops.
            if (point_DGV.Rows.Count == 128)
            {
                Read_point_DGV();
                timer32.Enabled = false;
            }
        }
        /// <summary>
        /// Download CPU 檢查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer34_Tick(object sender, EventArgs e)
        {
            // Nothing happens until timer34_switch is true. Then the switch is cleared and the
            // timer stops, so the chosen step runs only once. A function code other than "3" or
            // "5" leaves the timer running.
            if (timer34_switch == true)
            {
                if (timer34_Run_function == "3")
                {
                    timer34_switch = false;
                    timer34.Enabled = false;
                    LEVEL_Out = 0;
                    Perform_value_connection3();
                }
                else if (timer34_Run_function == "5")
                {
                    timer34_switch = false;
                    timer34.Enabled = false;
                    Perform_value_connection5();
                }
            }
        }
        /// <summary>
        /// 軸異常取消第二道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void timer36_Tick(object sender, EventArgs e)
        {
            // counter36 is incremented before the check, so starting from 0 the reset runs on the
            // fifth tick.
            counter36++;
            if (counter36 == 5)
            {
                timer36.Enabled = false;
                SendData2_key = 0;

                // The frame is built the same way as in timer29_Tick and is sent through
                // Mobile_Instruction_table_1.
                string temp = SW_NUM + " 30 36 32 30 31 45 30 30 30 36";
                string LRC_value2 = LRC2(temp);
                LRC_value2 = LRC_value2.ToUpper();
                LRC_value2 = convert16(LRC_value2).TrimEnd();
                LRC_value2 = temp + " " + LRC_value2;
                Mobile_Instruction_table_1.Rows[0][0] = "3A" + " " + LRC_value2 + " " + "0D" + " " + "0A";                
                m_SendData1 = true;

                pictureBox47.Image = LoadResourcImg("警報重置1");
                pictureBox21.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox21.Image =LoadResourcImg("原點復歸");
                pictureBox29.Image = LoadResourcImg("原點復歸");
                // pictureBox22 is re-enabled only when SelCommand is "1". The other two home
                // buttons are always re-enabled.
                if (SelCommand == "1")
                {
                    pictureBox22.Enabled = true;
                    pictureBox22.Image = LoadResourcImg("原點復歸");
                }

                // The root node is shown as ONLINE in green again, and the toolbar is re-enabled.
                treeView1.Nodes[0].Text = trademark + " - (ONLINE)　　";
                treeView1.Nodes[0].ForeColor = System.Drawing.Color.FromArgb(0, 105, 70);

                pic_TB_State_switch(true);

                #region 警報復位還原checkBox 
                // Every input and output check box is cleared, and its mask string is set to
                // "0000" and its key flag to 0.
                in_checkBox1.Checked = false;
                in_checkBox2.Checked = false;
                in_checkBox3.Checked = false;
                in_checkBox4.Checked = false;
                in_checkBox5.Checked = false;
                in_checkBox6.Checked = false;
                in_checkBox7.Checked = false;
                in_checkBox8.Checked = false;
                in_checkBox9.Checked = false;
                in_checkBox10.Checked = false;
                in_checkBox11.Checked = false;
                in_checkBox12.Checked = false;
                in_checkBox13.Checked = false;
                in_checkBox14.Checked = false;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                checkBox7.Checked = false;
                checkBox8.Checked = false;
                checkBox9.Checked = false;
                checkBox10.Checked = false;
                checkBox11.Checked = false;
                checkBox12.Checked = false;
                checkBox14.Checked = false;
                checkBox15.Checked = false;

                checkBox_num1 = "0000";
                checkBox_num2 = "0000";
                checkBox_num3 = "0000";
                checkBox_num4 = "0000";
                checkBox_num5 = "0000";
                checkBox_num6 = "0000";
                checkBox_num7 = "0000";
                checkBox_num8 = "0000";
                checkBox_num9 = "0000";
                checkBox_num10 = "0000";
                checkBox_num11 = "0000";
                checkBox_num12 = "0000";
                checkBox_total = "0000";
                key1 = 0;
                key2 = 0;
                key3 = 0;
                key4 = 0;
                key5 = 0;
                key6 = 0;
                key7 = 0;
                key8 = 0;
                key9 = 0;
                key10 = 0;
                key11 = 0;
                key12 = 0;
                checkBox_ft = 0;
                #endregion
                counter36 = 0;
            }
            else if (counter36 >= 6)
            {
                counter36 = 0;
            }
        }
        /// <summary>
        /// 震動器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Modbus1_time_Tick(object sender, EventArgs e)
        {
            // Ticks are counted until 10. If Modbus1_A1 has not changed since the last snapshot in
            // Modbus1_A2, UpdateUI1 is queued with BeginInvoke to run on the form's thread after
            // this tick returns. If it has changed, the new value is taken as the snapshot and the
            // count starts again.
            Modbus1_time_count = Modbus1_time_count + 1;

            if (Modbus1_time_count == 10)
            {
                // After UpdateUI1 has been queued the count is not reset, so it rises past 10 and
                // this handler does not queue it again.
                if (Modbus1_A1 == Modbus1_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI1);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus1_A2 = Modbus1_A1;
                    Modbus1_time_count = 0;
                }
            }
        }
        /// <summary>
        /// 重力掉電
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Modbus5_time_Tick(object sender, EventArgs e)
        {
            // This uses the same stable-value check as Modbus1_time_Tick, for Modbus5_A1 and
            // UpdateUI5.
            Modbus5_time_count = Modbus5_time_count + 1;

            if (Modbus5_time_count == 10)
            {
                if (Modbus5_A1 == Modbus5_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI5);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus5_A2 = Modbus5_A1;
                    Modbus5_time_count = 0;
                }
            }
        }
        /// <summary>
        /// 風扇
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Modbus6_time_Tick(object sender, EventArgs e)
        {
            // This uses the same stable-value check as Modbus1_time_Tick, for Modbus6_A1 and
            // UpdateUI6.
            Modbus6_time_count = Modbus6_time_count + 1;

            if (Modbus6_time_count == 10)
            {
                if (Modbus6_A1 == Modbus6_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI6);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus6_A2 = Modbus6_A1;
                    Modbus6_time_count = 0;
                }
            }
        }
        /// <summary>
        /// 強制SON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Modbus8_time_Tick(object sender, EventArgs e)
        {
            // This uses the same stable-value check as Modbus1_time_Tick, for Modbus8_A1 and
            // UpdateUI8.
            Modbus8_time_count = Modbus8_time_count + 1;

            if (Modbus8_time_count == 10)
            {
                if (Modbus8_A1 == Modbus8_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI8);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus8_A2 = Modbus8_A1;
                    Modbus8_time_count = 0;
                }
            }
        }
        /// <summary>
        /// 測試運轉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Modbus9_time_Tick(object sender, EventArgs e)
        {
            // This uses the same stable-value check as Modbus1_time_Tick, for Modbus9_A1 and
            // UpdateUI9.
            Modbus9_time_count = Modbus9_time_count + 1;

            if (Modbus9_time_count == 10)
            {
                if (Modbus9_A1 == Modbus9_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI9);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus9_A2 = Modbus9_A1;
                    Modbus9_time_count = 0;
                }
            }
        }
        /// <summary>
        /// This uses the same stable-value check as Modbus1_time_Tick, for Modbus10_A1 and
        /// UpdateUI10.
        /// </summary>
        private void Modbus10_time_Tick(object sender, EventArgs e)
        {
            Modbus10_time_count = Modbus10_time_count + 1;

            if (Modbus10_time_count == 10)
            {
                if (Modbus10_A1 == Modbus10_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI10);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus10_A2 = Modbus10_A1;
                    Modbus10_time_count = 0;
                }
            }
        }
        /// <summary>
        /// This uses the same stable-value check, but it waits 20 ticks instead of 10 before
        /// queuing UpdateUI11.
        /// </summary>
        private void Modbus11_time_Tick(object sender, EventArgs e)
        {
            Modbus11_time_count = Modbus11_time_count + 1;

            if (Modbus11_time_count == 20)
            {
                if (Modbus11_A1 == Modbus11_A2)
                {
                    MethodInvoker MI1 = new MethodInvoker(this.UpdateUI11);
                    BeginInvoke(MI1);
                }
                else
                {
                    Modbus11_A2 = Modbus11_A1;
                    Modbus11_time_count = 0;
                }
            }
        }
        /// <summary>
        /// igbt溫度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer33_Tick(object sender, EventArgs e)
        {
            try
            {
                // The reading in label51 is compared with the previous one to pick the right or
                // left image. Example: 40.5 then 41.0 gives P_right, and equal readings leave the
                // image unchanged.
                timer33_B = float.Parse(label51.Text);
                if (timer33_B > timer33_A)
                {
                    P_num++;
                    pictureBox95.Image = P_right;
                }
                else if (timer33_A > timer33_B)
                {
                    P_num++;
                    pictureBox95.Image = P_left;
                }
                timer33_A = float.Parse(label51.Text);
            }
            catch
            {
                // If label51 cannot be parsed as a number, P_stop is shown and timer33_A keeps its
                // last good reading.
                pictureBox95.Image = P_stop;
            }
        }
        #endregion
        #region mobile_textbox捲軸
        /// <summary>
        /// A NumericUpDown's text can be emptied by the user; restoring "0" on leave keeps its text
        /// non-empty.
        /// </summary>
        private void Jog_Speed_Leave(object sender, EventArgs e)
        {
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
        }

        /// <summary>
        /// The Delete key is marked handled so the control's own handling of it is suppressed.
        /// </summary>
        private void Jog_Speed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void Jog_Speed_ValueChanged(object sender, EventArgs e)
        {
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            // Convert.ToInt32 on the string form needs a whole number, and the scroll bar throws
            // if the value falls outside its Minimum to Maximum range.
            hScrollBar1.Value = System.Convert.ToInt32(Jog_Speed.Value.ToString());
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }

            // Each change queues the new speed in row 0 of the first table and raises m_SendData1.
            hex_value = Generating_instruction_2014(Jog_Speed.Value.ToString());
            Mobile_Instruction_table_1.Rows[0][0] = hex_value;
            m_SendData1 = true;
            #region JOG_bar
            decimal speed_a = 100;
            decimal speed_b = Jog_Speed.Value;
            int jog_narrow = 0;
            if (speed_b == 0)
            {
                jog_narrow = 0;
            }
            else
            {
                // The marker position is 205 * speed / 100. Example: speed 50 gives 100 / 50 = 2,
                // then 205 / 2 = 102.5, which is rounded to two places and cast to 102. A speed of
                // 0 is handled on its own to avoid dividing by zero.
                jog_narrow = (int)Math.Round(Convert.ToDouble(205 / (speed_a / speed_b)), 2, MidpointRounding.AwayFromZero);
            }
            pictureBox103.Left = jog_narrow;
            #endregion
        }


        /// <summary>
        /// This works the same as Jog_Speed_Leave.
        /// </summary>
        private void move_Speed1_Leave(object sender, EventArgs e)
        {
            if (move_Speed1.Text == "")
            {
                move_Speed1.Text = "0";
            }
        }

        /// <summary>
        /// This works the same as Jog_Speed_KeyDown.
        /// </summary>
        private void move_Speed1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void move_Speed1_ValueChanged(object sender, EventArgs e)
        {
            if (move_Speed1.Text == "")
            {
                move_Speed1.Text = "0";
            }
            // This follows the same path as Jog_Speed_ValueChanged, using hScrollBar2 and without
            // moving a marker.
            hScrollBar2.Value = System.Convert.ToInt32(move_Speed1.Value.ToString());
            hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
            Mobile_Instruction_table_1.Rows[0][0] = hex_value;
            m_SendData1 = true;
        }

        private void move_Speed2_Leave(object sender, EventArgs e)
        {
            if (move_Speed2.Text == "")
            {
                move_Speed2.Text = "0";
            }
        }

        private void move_Speed2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void move_Speed2_ValueChanged(object sender, EventArgs e)
        {
            if (move_Speed2.Text == "")
            {
                move_Speed2.Text = "0";
            }
            hScrollBar5.Value = System.Convert.ToInt32(move_Speed2.Value.ToString());
            hex_value = Generating_instruction_2014(move_Speed2.Value.ToString());
            Mobile_Instruction_table_1.Rows[0][0] = hex_value;
            m_SendData1 = true;
            #region JOG_bar
            decimal speed_a = 100;
            decimal speed_b = move_Speed2.Value;
            int jog_narrow = 0;
            if (speed_b == 0)
            {
                jog_narrow = 0;
            }
            else
            {
                // The marker position is 202 * speed / 100, rounded to a whole number away from
                // zero. Example: speed 25 gives 202 / 4 = 50.5, which becomes 51.
                jog_narrow = (int)Math.Round(Convert.ToDouble(202 / (speed_a / speed_b)), 0, MidpointRounding.AwayFromZero);
            }
            pictureBox142.Left = jog_narrow;
            #endregion
        }

        private void move_value1_Leave(object sender, EventArgs e)
        {
            if (move_value1.Text == "")
            {
                move_value1.Text = "0";
            }
        }

        private void move_value1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void move_value1_ValueChanged(object sender, EventArgs e)
        {
            // Changes are ignored unless new_link_key is 1.
            if (new_link_key == 1)
            {
                if (move_value1.Text == "")
                {
                    move_value1.Text = "0";
                }
              
                #region mm
                // Pulse_mm_key chooses the unit. With 1 the text is used as is; with 0 the value
                // goes through Unit_Conversion_1_2, and with 2 through Unit_Conversion_3_2, each
                // truncated to an int. Any other value leaves hex_value as it was before it is
                // queued.
                if (Pulse_mm_key == 1)
                {
                    hex_value = Generating_instruction_2000(move_value1.Text);
                }
                else
                {
                    if (Pulse_mm_key == 0)
                    {
                        decimal x1 = decimal.Parse(move_value1.Value.ToString());
                        string hex_text = ((int)Unit_Conversion_1_2(x1)).ToString();
                        hex_value = Generating_instruction_2000(hex_text);
                    }
                    else if (Pulse_mm_key == 2)
                    {
                        int x1 = int.Parse(move_value1.Value.ToString());
                        string hex_text = ((int)Unit_Conversion_3_2(x1)).ToString();
                        hex_value = Generating_instruction_2000(hex_text);
                    }
                }
                #endregion
                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                m_SendData1 = true;
            }
        }

        private void move_value2_Leave(object sender, EventArgs e)
        {
            if (move_value2.Text == "")
            {
                move_value2.Text = "0";
            }
        }

        private void move_value2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }


        private void move_value2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void INCHING_value_ValueChanged(object sender, EventArgs e)
        {
            // Changes are ignored unless new_link_key is 1. Each branch builds the value with
            // Generating_instruction_2000 and sets hScrollBar4.
            if (new_link_key == 1)
            {
                if (INCHING_value.Text == "")
                {
                    INCHING_value.Text = "0";
                }               
                #region mm
                if (Pulse_mm_key == 1)
                {
                    hex_value = Generating_instruction_2000(INCHING_value.Text);
                    hScrollBar4.Value = (int)INCHING_value.Value;
                }
                else if (Pulse_mm_key == 0)
                {
                    decimal x1 = decimal.Parse(INCHING_value.Value.ToString());
                    string hex_text = ((int)Unit_Conversion_1_2(x1)).ToString();
                    hex_value = Generating_instruction_2000(hex_text);
                    // In mode 0 the scroll bar works in hundredths. Example: 1.25 sets it to 125.
                    hScrollBar4.Value = (int)(INCHING_value.Value * 100);


                }
                else if (Pulse_mm_key == 2)
                {
                    int x1 = int.Parse(INCHING_value.Value.ToString());
                    string hex_text = (Unit_Conversion_2_1(x1)).ToString();
                    // In mode 2 the text is sent without unit conversion, and the scroll bar takes
                    // the value directly.
                    hex_value = Generating_instruction_2000(INCHING_value.Text);
                    hScrollBar4.Value = (int)INCHING_value.Value;
                }
                #endregion
                Mobile_Instruction_table_1.Rows[0][0] = hex_value;                

                #region INCH_bar
                decimal a_speed = 1;
                decimal b_speed = INCHING_value.Value;
                int narrow = 0;
                if (Pulse_mm_key == 0)
                {
                    a_speed = 1;
                    b_speed = INCHING_value.Value;
                    narrow = 0;
                    // In mode 0 the marker position is 205 * value. Example: 0.5 gives 102.5,
                    // which is rounded to two places and cast to 102.
                    narrow = b_speed == 0 ? 0 : (int)Math.Round(Convert.ToDouble(205 / (a_speed / b_speed)), 2, MidpointRounding.AwayFromZero);
                    pictureBox132.Left = narrow;
                }
                else if (Pulse_mm_key == 1)
                {
                    a_speed = 100;
                    b_speed = INCHING_value.Value;
                    narrow = 0;
                    // In mode 1 the marker position is 205 * value / 100. Example: 50 gives 102.5,
                    // which is rounded away from zero to 103.
                    narrow = b_speed == 0 ? 0 : (int)Math.Round(Convert.ToDouble(205 / (a_speed / b_speed)), 0, MidpointRounding.AwayFromZero);
                    pictureBox132.Left = narrow;
                }
                else if (Pulse_mm_key == 2)
                {
                    a_speed = 39;
                    b_speed = INCHING_value.Value;
                    narrow = 0;
                    // In mode 2 the marker position is 205 * value / 39, so a value of 39 places
                    // it at 205.
                    narrow = b_speed == 0 ? 0 : (int)Math.Round(Convert.ToDouble(205 / (a_speed / b_speed)), 0, MidpointRounding.AwayFromZero);
                    pictureBox132.Left = narrow;
                }
                #endregion
                // m_SendData1 is raised only after the marker has been moved, and the value was
                // already stored in row 0.
                m_SendData1 = true;
            }
        }

        private void INCHING_value_Leave(object sender, EventArgs e)
        {
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
        }

        private void INCHING_value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This works the same as Jog_Speed_KeyDown.
        /// </summary>
        private void numericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This works the same as Jog_Speed_Leave.
        /// </summary>
        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            if (numericUpDown1.Text == "")
            {
                numericUpDown1.Text = "0";
            }
        }
        #endregion
    }
}
