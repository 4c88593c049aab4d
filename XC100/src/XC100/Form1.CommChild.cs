/*
 * Writes prepared command frames to a drive over the serial port on a background thread, and reads
 * each reply through a small byte-level state machine. Perform_value_connection6 and
 * Perform_value_connection7 open the port and start SendData6 or SendData7 with it. The worker
 * sends one instruction-table row, then keeps reading until a handler it calls through Invoke sets
 * receiving to false. ModbusRxProcess6 does this after a complete frame, advancing unk and the
 * progress display, and after the last point row it restores the UI and stops the write timers.
 * The fields sending, receiving, RxState, Str_RxBuffer, unk and hex_value are shared between the
 * worker and the UI thread, and UpdateUI6 is the failure path that closes the port and resets the
 * toolbar.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;


namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts a point-table write: it resets the Modbus6 counters, starts Modbus6_time,
        /// prepares the port and hands it to SendData6 on a background thread. If a send is still
        /// running or the port does not open, no thread is started and UpdateUI6 is queued to the
        /// UI thread instead.
        /// </summary>
        private void Perform_value_connection6()
        {
            #region Serial Port
            Modbus6_A1 = 0;//發送次數
            Modbus6_A2 = 0;//接收次數
            Modbus6_time_count = 0;
            // Modbus6_time stays enabled until ModbusRxProcess6 stops it after the last point
            // reply, or until UpdateUI6 stops it on failure.
            Modbus6_time.Enabled = true;
            // The returned port replaces the field. The same object is later passed to SendData6
            // as its argument and read there through comport.
            comport = CreateComport(comport);     //如果Com port需要選好這一句比較好
            comport.ReadTimeout = 2000;
            // The && short-circuits, so when sending is still true from an earlier worker,
            // OpenComport is never called and the else branch reports the failure.
            if (!sending && OpenComport(comport))
            {
                comport.DiscardInBuffer();        //清除缓冲区，準備開始新的通信
                Thread t = new Thread(new ParameterizedThreadStart(SendData6));
                receiving = true;
                // A background thread does not keep the process alive, so closing the application
                // also ends a worker still polling in its receive loop.
                t.IsBackground = true;
                // The port goes in as the thread argument. SendData6 writes through that argument
                // but reads through the comport field, and here both refer to the same object.
                t.Start(comport);
                System.Threading.Thread.Sleep(100);
            }
            else                                  //通信異常顯示
            {
                // BeginInvoke queues UpdateUI6 on the form's thread and returns at once, instead
                // of running it inline.
                MethodInvoker mi = new MethodInvoker(UpdateUI6);
                this.BeginInvoke(mi);
            }
            #endregion
        }
        /// <summary>
        /// Worker-thread body. For each row of point_change_Instruction_table it turns the column-0
        /// hex text into bytes, writes them, and polls for the reply until receiving is cleared.
        /// Each row waits for its own reply before the next is sent, so rows go out in table order.
        /// Any exception ends the whole run and queues UpdateUI6, and the finally block clears
        /// sending so a later Perform_value_connection6 can start.
        /// </summary>
        private void SendData6(object port)
        {
            // A null argument makes the method return without touching sending or receiving.
            if (port != null)
            {
                try
                {
                    // Rows are indexed 0 through Count - 1. An empty table sends nothing, and the
                    // thread ends with sending false.
                    for (int part_count = 0; part_count <= point_change_Instruction_table.Rows.Count - 1; part_count++)
                    {
                        hex_value = point_change_Instruction_table.Rows[part_count][0].ToString();//發送給驅動器的值
                        string a = hex_value;
                        // Spaces are stripped before conversion, so text such as "AB CD" reaches
                        // StringToByteArray as "ABCD".
                        string b = a.Replace(" ", "");
                        byte[] buffer = StringToByteArray(b);
                        // sending is set true for every row, and only the finally block sets it
                        // back. It therefore stays true for the whole run, which makes
                        // Perform_value_connection6 refuse a second start.
                        sending = true;
                        (port as SerialPort).Write(buffer, 0, buffer.Length);
                        // receiving is set true again after each write. The loop below keeps
                        // polling until the UI-thread handler sets it false once a full frame has
                        // been seen.
                        receiving = true;
                        //接受數值用 Serialport 
                        byte[] response = new byte[1024];
                        // Polls BytesToRead without pausing. When nothing is buffered, the empty
                        // else branch loops straight back to the condition.
                        while (receiving)
                        {
                            if (comport.BytesToRead > 0)
                            {
                                // Read returns however many bytes are buffered, up to 1024. This
                                // can be part of a frame or more than one frame. RxState and
                                // Str_RxBuffer are fields, so a frame split across two reads
                                // carries on from where the previous read stopped.
                                int count = comport.Read(response, 0, response.Length);
                                // Shrinking the array to count keeps exactly the bytes just read.
                                // It is grown back to 1024 after the handler runs, so the next
                                // Read has full room.
                                Array.Resize(ref response, count);

                                // Framing state machine for each byte. State 0 waits for ':'
                                // (0x3A), state 1 collects the body until CR (0x0D), state 2
                                // expects LF (0x0A), and state 3 marks a complete frame. For
                                // example, the bytes ':', '0', '1', CR, LF go 0→1, collect two
                                // bytes, then →2 and →3.
                                for (int i = 0; i < count; i++)
                                {
                                    if (RxState == 0)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            // A ':' starts a new frame and empties the buffer. Any
                                            // other byte while idle is discarded.
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                    }
                                    else if (RxState == 1)
                                    {
                                        // A second ':' before CR restarts the frame and throws
                                        // away what had been collected.
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (response[i] == 0x0D)
                                        {
                                            RxState = 2;
                                        }
                                        else
                                        {
                                            // Each body byte is appended as its decimal value in
                                            // text, not as a character. Byte 0x30 adds "48" and
                                            // byte 0x41 adds "65".
                                            Str_RxBuffer = Str_RxBuffer + response[i].ToString();
                                        }
                                    }
                                    else if (RxState == 2)
                                    {
                                        // After CR, a ':' restarts the frame and LF completes it.
                                        // Any other byte drops back to idle, and the collected
                                        // frame is abandoned.
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (response[i] == 0x0A)
                                        {
                                            // ModbusRxProcess6 resets state 3 to 0. Until then,
                                            // the empty else branch below ignores any further
                                            // bytes, even those in the same read.
                                            RxState = 3;
                                        }
                                        else
                                        {
                                            RxState = 0;
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                // Invoke runs ModbusRxProcess6 on the UI thread and blocks this
                                // worker until it returns, so RxState and receiving are settled
                                // before the while condition is checked again. It is called after
                                // every read and does nothing while no complete frame has arrived.
                                PacketProcess b1 = new PacketProcess(ModbusRxProcess6);
                                this.Invoke(b1);
                                Array.Resize(ref response, 1024);
                            }
                            else
                            {

                            }
                        }
                    }
                }
                catch //通信異常顯示
                {
                    // Exceptions from conversion, Write, Read, or the Invoke'd handler
                    // (Control.Invoke rethrows them on this thread) all land here and report
                    // failure through UpdateUI6.
                    MethodInvoker mi = new MethodInvoker(UpdateUI6);
                    this.BeginInvoke(mi);
                }
                finally
                {
                    // Runs on both success and failure, so a new write can be started afterwards.
                    // receiving is not reset here.
                    sending = false;
                }
            }
        }
        /// <summary>
        /// Failure handler that runs on the UI thread. It stops Modbus6_time, closes the port, and
        /// shows exception 2 with error code 0x18. It then resets the toolbar images and enabled
        /// flags, the tree selection, the point grid and several panels.
        /// </summary>
        private void UpdateUI6()
        {
            Modbus6_time.Enabled = false;
            CloseComport(comport);
            label87.Text = "UpdateUI6";
            error_Code = "Error Codes：0x18";

            Exception_Show(2);//通訊逾時

            // TB1 and TB2 are left usable. TB3, TB5, TB6 and TB13 are disabled and given the image
            // names ending in 1, which this method always pairs with Enabled = false.
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");
            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");
            pic_TB_State_switch(false);
            // Pulse_mm_key picks the image variant: 1 gives P, 2 gives L, and 0 gives M. Any other
            // value leaves pic_TB12 as it was at this point.
            if (Pulse_mm_key == 1)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
            }
            else if (Pulse_mm_key == 2)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
            }
            else if (Pulse_mm_key == 0)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            }
            pic_TB13.Enabled = false;
            pic_TB13.Image = LoadResourcImg("TB_連線終止1");
            splitContainer5.Visible = true;
            panel16.Visible = false;
            動作ToolStripMenuItem.Enabled = false;
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;
            // Requires at least one root node with a child, or this throws. Selecting the root
            // first and then its first child makes the second assignment a real change even when
            // that child was already selected.
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            // Setting ColumnHeader and then Fill makes the Fill assignment a change of value, so
            // the grid lays out its columns again.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            splitContainer3.Panel1Collapsed = true;
            panel22.Visible = false;
            switch_POINT_PAGE(false);
            pictureBox93.Visible = false;
            label95.Visible = false;
            // pic_TB12 is set a second time, and this setting is the one that stays. Software_Mode
            // 2 keeps it disabled with the M1 image. Any other mode re-enables it with the image
            // for Pulse_mm_key that has no 1 suffix; for example, key 2 gives the L image.
            if (Software_Mode == 2)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            }
            else
            {
                if (Pulse_mm_key == 1)
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                }
                else if (Pulse_mm_key == 2)
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                }
                else if (Pulse_mm_key == 0)
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                }
            }
            // new_data_key is read before it is forced to 1 below. Only when it was already 1 does
            // pic_TB_State_switch(true) undo the earlier false and clear both exception keys.
            if (new_data_key == 1)
            {
                pic_TB_State_switch(true);
                Exception_message_key = 0;
                error_link_key = 0;
            }
            // Both keys are set on every failure, so the next run sees new_data_key as 1 and
            // new_link_key as 0.
            new_data_key = 1;//讀取模式的flag
            new_link_key = 0;//讀取模式的flag
        }
        /// <summary>
        /// UI-thread handler called after every read in SendData6 and in the point phase of
        /// SendData7. It acts only when RxState is 3. It then counts the reply, advances unk and
        /// the progress text, and on the reply to the last row finishes the write: it converts grid
        /// values back, resets the indicators, stops timers and closes FM6. Finally it returns
        /// RxState to 0 and clears receiving, which lets the worker send the next row.
        /// </summary>
        private void ModbusRxProcess6()
        {
            if (RxState == 3)
            {
                // Modbus6_A1 increases once for each complete frame received.
                Modbus6_A1++;
                // unk holds the index of the last acknowledged row, and once it equals Count - 1,
                // further replies no longer advance it. With 5 rows, Count - 1 is 4, and the reply
                // that takes unk from 3 to 4 runs the finishing block below.
                if (unk != point_change_Instruction_table.Rows.Count - 1)
                {
                    unk++;
                    backgroundWorker1.ReportProgress(unk);    //負責缺口巡邏
                    // The same formatted text goes to the State label and to the FM6 window. It
                    // shows progressBar1.Value out of Count - 1.
                    State.Text = String.Format(Language_Change("DisplayText6_1"), progressBar1.Value, (point_change_Instruction_table.Rows.Count - 1).ToString());
                    FM6.FM6_text(String.Format(Language_Change("DisplayText6_1"), progressBar1.Value, (point_change_Instruction_table.Rows.Count - 1).ToString()));

                    // counter13 restarts at 0 on each reply. timer13 is switched on only when this
                    // increment brings unk to 0, which means unk came in as -1.
                    counter13 = 0;
                    if (unk == 0)
                    {
                        timer13.Enabled = true;
                    }
                    if (unk == point_change_Instruction_table.Rows.Count - 1)
                    {
                        // Modbus6_time is stopped once the last row has been acknowledged.
                        Modbus6_time.Enabled = false;
                        if (All_Point_Write_key == 1)//針對Part1 裡部分位置參數從脈波或Mm值轉換成EP脈波後 回來在把數值換算出來
                        {
                            // Pulse_mm_key 0 converts with Unit_Conversion_1_1 and writes two
                            // decimals, 2 uses Unit_Conversion_2_2 as returned, and 1 leaves the
                            // cells unchanged. Rows 0 through TC_d00 inclusive are converted, and
                            // each cell must hold integer text. Otherwise int.Parse throws, the
                            // exception surfaces from Invoke in the worker, and the run ends
                            // through the catch there.
                            if (Pulse_mm_key == 0)
                            {
                                for (int z = 0; z <= TC_d00; z++)
                                {
                                    point_DGV.Rows[z].Cells[Point_move_add].Value = Unit_Conversion_1_1(int.Parse(point_DGV.Rows[z].Cells[Point_move_add].Value.ToString())).ToString("f2");
                                    point_DGV.Rows[z].Cells[Point_rh_add].Value = Unit_Conversion_1_1(int.Parse(point_DGV.Rows[z].Cells[Point_rh_add].Value.ToString())).ToString("f2");
                                    point_DGV.Rows[z].Cells[Point_rl_add].Value = Unit_Conversion_1_1(int.Parse(point_DGV.Rows[z].Cells[Point_rl_add].Value.ToString())).ToString("f2");
                                }
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                for (int z = 0; z <= TC_d00; z++)
                                {
                                    point_DGV.Rows[z].Cells[Point_move_add].Value = Unit_Conversion_2_2(int.Parse(point_DGV.Rows[z].Cells[Point_move_add].Value.ToString()));
                                    point_DGV.Rows[z].Cells[Point_rh_add].Value = Unit_Conversion_2_2(int.Parse(point_DGV.Rows[z].Cells[Point_rh_add].Value.ToString()));
                                    point_DGV.Rows[z].Cells[Point_rl_add].Value = Unit_Conversion_2_2(int.Parse(point_DGV.Rows[z].Cells[Point_rl_add].Value.ToString()));
                                }
                            }
                        }
                        // Taken for a new-data write, or for an all-written run with new_data_key
                        // 0. Every other combination goes to the else branch, which repeats the
                        // same reset but has no Yellow_Excep_key split.
                        if (new_data_key == 1 || (All_written_key == 1 && new_data_key == 0))
                        {
                            // Clears point_change_table and the status labels, shows the first
                            // picture box of each pair and hides the second, and disables
                            // hScrollBar3.
                            point_change_table.Rows.Clear();
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            label75.Text = "";
                            label77.Text = "";
                            label35.Text = "";
                            label36.Text = "";
                            label37.Text = "";
                            label38.Text = "";
                            label39.Text = "";
                            label40.Text = "";
                            label41.Text = "";
                            label42.Text = "";
                            label43.Text = "";
                            label46.Text = "";
                            label47.Text = "";
                            label48.Text = "";
                            label49.Text = "";
                            label50.Text = "";
                            label51.Text = "";
                            label65.Text = "";
                            label72.Text = "";
                            label72.BackColor = Color.Transparent;
                            pictureBox1.Visible = true;
                            pictureBox2.Visible = false;
                            pictureBox3.Visible = true;
                            pictureBox4.Visible = false;
                            pictureBox5.Visible = true;
                            pictureBox6.Visible = false;
                            pictureBox7.Visible = true;
                            pictureBox8.Visible = false;
                            pictureBox9.Visible = true;
                            pictureBox10.Visible = false;
                            pictureBox11.Visible = true;
                            pictureBox12.Visible = false;
                            pictureBox13.Visible = true;
                            pictureBox14.Visible = false;
                            pictureBox15.Visible = true;
                            pictureBox16.Visible = false;
                            pictureBox17.Visible = true;
                            pictureBox18.Visible = false;
                            pictureBox19.Visible = true;
                            pictureBox20.Visible = false;
                            pictureBox40.Visible = true;
                            pictureBox58.Visible = false;
                            pictureBox55.Visible = true;
                            pictureBox66.Visible = false;
                            pictureBox52.Visible = true;
                            pictureBox60.Visible = false;
                            pictureBox53.Visible = true;
                            pictureBox65.Visible = false;
                            pictureBox56.Visible = true;
                            pictureBox64.Visible = false;
                            pictureBox59.Visible = true;
                            pictureBox63.Visible = false;
                            pictureBox57.Visible = true;
                            pictureBox62.Visible = false;
                            pictureBox54.Visible = true;
                            pictureBox61.Visible = false;
                            pictureBox48.Visible = true;
                            pictureBox51.Visible = false;
                            pictureBox49.Visible = true;
                            pictureBox50.Visible = false;
                            hScrollBar3.Enabled = false;
                            // Only modes 0 and 1 have panel images to swap. In other modes, panels
                            // 2, 4 and 5 are left as they are.
                            if (Software_Mode == 0)//PLS模式
                            {
                                pictureBox68.Image = XC100.Properties.Resources.拉霸底圖1;
                                pictureBox69.Image = XC100.Properties.Resources.拉霸1;
                                pictureBox71.Image = XC100.Properties.Resources.拉霸底圖底1;
                                panel2.Enabled = false;
                            }
                            else if (Software_Mode == 1)
                            {
                                pictureBox85.Image = XC100.Properties.Resources.無作用全底圖;
                                pictureBox86.Image = XC100.Properties.Resources.無作用夾爪左;
                                pictureBox88.Image = XC100.Properties.Resources.無作用夾爪右;
                                pictureBox87.Image = XC100.Properties.Resources.無作用滑動處左;
                                pictureBox89.Image = XC100.Properties.Resources.無作用滑動處右;
                                panel4.Enabled = false;
                                panel5.Enabled = false;
                            }
                            // Without the yellow exception, timer2_2 starts and timers 13, 10, 6,
                            // 8 and 17 stop, with no message shown. With it, the same timers stop,
                            // a message appears unless every parameter was written, and timer3 or
                            // timer15 starts depending on new_data_key.
                            if (Yellow_Excep_key == false)
                            {
                                timer2_2.Enabled = true;
                                timer13.Enabled = false;
                                TopMost = true;
                                timer10.Enabled = false;
                                timer6.Enabled = false;
                                timer8.Enabled = false;
                                Counter_Stop3();
                                timer17.Enabled = false;
                                TopMost = false;
                            }
                            else if (Yellow_Excep_key == true)
                            {
                                timer13.Enabled = false;
                                timer10.Enabled = false;
                                timer6.Enabled = false;
                                timer8.Enabled = false;
                                Counter_Stop3();
                                timer17.Enabled = false;
                                // TopMost keeps the form above other windows while the modal
                                // message is up. MessageBox.Show blocks this handler, and with it
                                // the worker waiting in Invoke, until the user closes the message.
                                TopMost = true;
                                if (!(All_written_key == 1))
                                {
                                    MessageBox.Show(Language_Change("DisplayText5_4"));
                                }
                                TopMost = false;
                                if (new_data_key == 1)
                                {
                                    timer3.Enabled = true; //顯示警告標誌 新增檔案  關閉檔案              
                                }
                                else
                                {
                                    timer15.Enabled = true; //顯示警告標誌 開啟檔案            
                                }
                            }
                        }
                        else
                        {
                            // Same indicator reset as the first branch. Here only timer13 is
                            // stopped; timers 10, 6, 8 and 17 and Counter_Stop3 are not touched.
                            point_change_table.Rows.Clear();
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            label75.Text = "";
                            label77.Text = "";
                            label35.Text = "";
                            label36.Text = "";
                            label37.Text = "";
                            label38.Text = "";
                            label39.Text = "";
                            label40.Text = "";
                            label41.Text = "";
                            label42.Text = "";
                            label43.Text = "";
                            label46.Text = "";
                            label47.Text = "";
                            label48.Text = "";
                            label49.Text = "";
                            label50.Text = "";
                            label51.Text = "";
                            label65.Text = "";
                            label72.Text = "";
                            label72.BackColor = Color.Transparent;
                            pictureBox1.Visible = true;
                            pictureBox2.Visible = false;
                            pictureBox3.Visible = true;
                            pictureBox4.Visible = false;
                            pictureBox5.Visible = true;
                            pictureBox6.Visible = false;
                            pictureBox7.Visible = true;
                            pictureBox8.Visible = false;
                            pictureBox9.Visible = true;
                            pictureBox10.Visible = false;
                            pictureBox11.Visible = true;
                            pictureBox12.Visible = false;
                            pictureBox13.Visible = true;
                            pictureBox14.Visible = false;
                            pictureBox15.Visible = true;
                            pictureBox16.Visible = false;
                            pictureBox17.Visible = true;
                            pictureBox18.Visible = false;
                            pictureBox19.Visible = true;
                            pictureBox20.Visible = false;
                            pictureBox40.Visible = true;
                            pictureBox58.Visible = false;
                            pictureBox55.Visible = true;
                            pictureBox66.Visible = false;
                            pictureBox52.Visible = true;
                            pictureBox60.Visible = false;
                            pictureBox53.Visible = true;
                            pictureBox65.Visible = false;
                            pictureBox56.Visible = true;
                            pictureBox64.Visible = false;
                            pictureBox59.Visible = true;
                            pictureBox63.Visible = false;
                            pictureBox57.Visible = true;
                            pictureBox62.Visible = false;
                            pictureBox54.Visible = true;
                            pictureBox61.Visible = false;
                            pictureBox48.Visible = true;
                            pictureBox51.Visible = false;
                            pictureBox49.Visible = true;
                            pictureBox50.Visible = false;
                            hScrollBar3.Enabled = false;
                            if (Software_Mode == 0)//PLS模式
                            {
                                pictureBox68.Image = XC100.Properties.Resources.拉霸底圖1;
                                pictureBox69.Image = XC100.Properties.Resources.拉霸1;
                                pictureBox71.Image = XC100.Properties.Resources.拉霸底圖底1;
                                panel2.Enabled = false;
                            }
                            else if (Software_Mode == 1)
                            {
                                pictureBox85.Image = XC100.Properties.Resources.無作用全底圖;
                                pictureBox86.Image = XC100.Properties.Resources.無作用夾爪左;
                                pictureBox88.Image = XC100.Properties.Resources.無作用夾爪右;
                                pictureBox87.Image = XC100.Properties.Resources.無作用滑動處左;
                                pictureBox89.Image = XC100.Properties.Resources.無作用滑動處右;
                                panel4.Enabled = false;
                                panel5.Enabled = false;
                            }
                            timer13.Enabled = false;
                            TopMost = true;
                            // The message and the timer choice match the yellow-exception path
                            // above.
                            if (!(All_written_key == 1))
                            {
                                MessageBox.Show(Language_Change("DisplayText5_4"));
                            }
                            TopMost = false;
                            if (new_data_key == 1)
                            {
                                timer3.Enabled = true; //顯示警告標誌 新增檔案  關閉檔案              
                            }
                            else
                            {
                                timer15.Enabled = true; //顯示警告標誌 開啟檔案            
                            }
                        }
                        // FM6 is closed and the progress is reset whichever branch ran.
                        FM6.Close();
                        backgroundWorker1.ReportProgress(0);    //負責缺口巡邏
                        State.Text = "";
                        Button_Servo_OFF();//手動寫完參數後 SOO/RD01清空 確保沒有連動到其他機構
                        // Only an all-written run starts timer37 here.
                        if (All_written_key == 1)
                        {
                            timer37.Enabled = true;//時刻檢查輪詢繼電器
                        }
                    }
                }
                // Runs for every complete frame, whether or not it is the last. RxState returns to
                // idle and receiving becomes false, which ends the worker's while loop for this
                // row. A partial frame leaves both untouched, so the worker keeps reading.
                RxState = 0;//接受閒置中
                receiving = false;
            }
        }
        /// <summary>
        /// Starts a combined part-then-point write through SendData7. It uses the same sending
        /// guard and failure path as Perform_value_connection6 but reports through UpdateUI7.
        /// Unlike Perform_value_connection6, it does not reset the Modbus6 counters or enable
        /// Modbus6_time.
        /// </summary>
        private void Perform_value_connection7()
        {
            #region Serial Port
            comport = CreateComport(comport);     //如果Com port需要選好這一句比較好
            comport.ReadTimeout = 2000;
            if (!sending && OpenComport(comport))
            {
                comport.DiscardInBuffer();        //清除缓冲区，準備開始新的通信
                Thread t = new Thread(new ParameterizedThreadStart(SendData7));
                receiving = true;
                t.IsBackground = true;
                t.Start(comport);
                System.Threading.Thread.Sleep(100);
            }
            else                                  //通信異常顯示
            {
                MethodInvoker mi = new MethodInvoker(UpdateUI7);
                this.BeginInvoke(mi);
            }
            #endregion
        }
        /// <summary>
        /// Builds the part write-back table, then sends every part row followed by every point row,
        /// with each row waiting for its reply. Part replies go to ModbusRxProcess5 and point
        /// replies to ModbusRxProcess6, and each row's wait ends only when receiving becomes false.
        /// point_change_Instruction_table is read only after the part phase ends, so it holds
        /// whatever that phase leaves in it.
        /// </summary>
        private void SendData7(object port)
        {
            if (port != null)
            {
                try
                {
                    // The table is built here on the worker thread, before the first row of
                    // part_change_Instruction_table is read.
                    Parameters_Writeback_MakeDataTable();//寫回Part參數用
                    for (int part_count = 0; part_count <= part_change_Instruction_table.Rows.Count - 1; part_count++)
                    {
                        // Part rows go through the same hex-text-to-bytes path as in SendData6.
                        hex_value = part_change_Instruction_table.Rows[part_count][0].ToString();//發送給驅動器的值
                        string a = hex_value;
                        string b = a.Replace(" ", "");
                        byte[] buffer = StringToByteArray(b);
                        sending = true;
                        (port as SerialPort).Write(buffer, 0, buffer.Length);
                        receiving = true;
                        //接受數值用 Serialport 
                        byte[] response = new byte[1024];
                        // The framing below is the same state machine as in SendData6 and shares
                        // RxState and Str_RxBuffer with it.
                        while (receiving)
                        {
                            if (comport.BytesToRead > 0)
                            {
                                int count = comport.Read(response, 0, response.Length);
                                Array.Resize(ref response, count);

                                for (int i = 0; i < count; i++)
                                {
                                    if (RxState == 0)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                    }
                                    else if (RxState == 1)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (response[i] == 0x0D)
                                        {
                                            RxState = 2;
                                        }
                                        else
                                        {
                                            Str_RxBuffer = Str_RxBuffer + response[i].ToString();
                                        }
                                    }
                                    else if (RxState == 2)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (response[i] == 0x0A)
                                        {
                                            RxState = 3;
                                        }
                                        else
                                        {
                                            RxState = 0;
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                // Part-phase reads are passed to ModbusRxProcess5 through Invoke,
                                // which blocks until it returns. The loop keeps polling for as
                                // long as receiving stays true.
                                PacketProcess b2 = new PacketProcess(ModbusRxProcess5);
                                this.Invoke(b2);
                                Array.Resize(ref response, 1024);
                            }
                            else
                            {

                            }
                        }
                    }
                    // Point phase: it starts only after every part row's wait has ended, and its
                    // replies are handled by ModbusRxProcess6 as in SendData6.
                    for (int point_count = 0; point_count <= point_change_Instruction_table.Rows.Count - 1; point_count++)
                    {
                        hex_value = point_change_Instruction_table.Rows[point_count][0].ToString();//發送給驅動器的值
                        string a = hex_value;
                        string b = a.Replace(" ", "");
                        byte[] buffer = StringToByteArray(b);
                        sending = true;
                        (port as SerialPort).Write(buffer, 0, buffer.Length);
                        receiving = true;
                        //接受數值用 Serialport 
                        byte[] response = new byte[1024];
                        while (receiving)
                        {
                            if (comport.BytesToRead > 0)
                            {
                                int count = comport.Read(response, 0, response.Length);
                                Array.Resize(ref response, count);

                                for (int i = 0; i < count; i++)
                                {
                                    if (RxState == 0)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                    }
                                    else if (RxState == 1)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (response[i] == 0x0D)
                                        {
                                            RxState = 2;
                                        }
                                        else
                                        {
                                            Str_RxBuffer = Str_RxBuffer + response[i].ToString();
                                        }
                                    }
                                    else if (RxState == 2)
                                    {
                                        if (response[i] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (response[i] == 0x0A)
                                        {
                                            RxState = 3;
                                        }
                                        else
                                        {
                                            RxState = 0;
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                                // On the last point reply, ModbusRxProcess6 runs its finishing
                                // block, closing FM6 and resetting the indicators while this
                                // worker is still blocked in Invoke.
                                PacketProcess b2 = new PacketProcess(ModbusRxProcess6);
                                this.Invoke(b2);
                                Array.Resize(ref response, 1024);
                            }
                            else
                            {

                            }
                        }
                    }
                }
                catch //通信異常顯示
                {
                    // Failures in either phase report through UpdateUI7 rather than UpdateUI6.
                    MethodInvoker mi = new MethodInvoker(UpdateUI7);
                    this.BeginInvoke(mi);
                }
                finally
                {
                    // Cleared after both phases, or after an error in either one.
                    sending = false;
                }
            }
        }
    }
}
