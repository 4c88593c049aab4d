/*
 * Reads data from a drive over a serial port and stores it in the form's point table dt00 and in
 * column 4 of the parameter tables dt01 to dt10. Replies are ASCII frames that start with ':' and
 * end with CR LF. Perform_value_connection10 and 11 open the port and start a background SendData
 * thread. That thread writes one command per table row and runs a byte-level framing state
 * machine, then calls a handler on the UI thread through Invoke after every chunk it reads. The
 * ModbusRxProcess handlers act only once RxState reaches 3: they rebuild the frame, check it with
 * LRC, store the value at the slot chosen by the shared counter unk, and clear receiving so the
 * sender's wait ends. RxState, Str_RxBuffer, receiving, sending, hex_value and unk are shared
 * between the worker thread and the UI thread. After the last expected reply the handler shows a
 * message, restores the toolbar and starts timer3 or timer2; the UpdateUI methods return the form
 * to its idle state after a failure.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace XC100
{
    public partial class Form1 : Form
    {

        /*更新UI9()*/
        private void UpdateUI9()
        {

            // Returns the form to its idle state after a failed exchange. The Modbus9_time timer
            // is stopped and the port closed before error 0x24 is shown, and only the
            // new-connection and new-data buttons are left enabled.
            Modbus9_time.Enabled = false;
            CloseComport(comport); //中斷連線

            // label87 receives the name of the routine that failed and error_Code its code, both
            // set before Exception_Show is called.
            label87.Text = "SendData9";
            error_Code = "Error Codes：0x24";
            Exception_Show(2);  //亂碼

            // Throughout this file, image names ending in 1 go with Enabled = false and the others
            // with Enabled = true; keep the image and the flag in step when changing a button.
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

            // Shows the disabled unit-conversion image for Pulse_mm_key 1, 2 or 0, and leaves
            // pic_TB12 alone for any other value. The point-mode block further down rewrites
            // pic_TB12 in every case where this block applies, so that later block sets its final
            // state.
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

            // Shows the split view and hides panel16, the action menu and the monitor button, so
            // no monitoring can start from the reset form.
            splitContainer5.Visible = true;
            panel16.Visible = false;
            動作ToolStripMenuItem.Enabled = false;
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;

            // Puts the form into new-data layout with no active link. Because new_data_key is set
            // to 1 here, the check at the end of this method always passes.
            new_data_key = 1;
            new_link_key = 0;

            // Selecting the root first makes the next assignment a real selection change, even
            // when the first child was already the selected node.
            treeView1.SelectedNode = treeView1.Nodes[0];  //set the node to initial
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];

            // Passing through ColumnHeader before Fill means the property really changes, so the
            // grid lays out its column widths again even if it was already in Fill mode.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Collapses the left panel, hides panel22 and closes the point page through
            // switch_POINT_PAGE(false).
            splitContainer3.Panel1Collapsed = true;
            panel22.Visible = false;
            switch_POINT_PAGE(false);

            pictureBox93.Visible = false;
            label95.Visible = false;

            /*point mode*/
            if (Software_Mode == 2)
            {
                // In Software_Mode 2 the unit button stays disabled with the M image. Other modes
                // enable it with the image for Pulse_mm_key, again leaving it untouched for values
                // outside 0 to 2.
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
            /*point mode*/

            if (new_data_key == 1)
            {
                // Clears the exception and link-error flags. Since new_data_key was set to 1
                // above, this happens on every call.
                Exception_message_key = 0;
                error_link_key = 0;
            }

        }
        /*更新UI9()*/

        /*接收解析副程式block9*/             
        private void ModbusRxProcess9()
        {

                // Runs on the UI thread after each chunk the receive loop reads. Everything here,
                // including the reset of RxState and receiving at the end, happens only once the
                // framing state machine has reached 3, so a partial frame leaves the sender
                // waiting for more bytes.
                if (RxState == 3)
                {
                    // Counts each complete frame that reaches this handler.
                    Modbus9_A1++;
                    byte tem_str;
                    // Str_RxBuffer holds each received byte as its decimal text, so two characters
                    // make one byte. The ASCII hex digits '0' to '9' and 'A' to 'F' have codes 48
                    // to 57 and 65 to 70, which always take two decimal digits. For example,
                    // payload bytes 0x30 0x31 arrive as "4849" and come back here as 48 and 49.
                    // Codes with one or three digits, or an odd-length string, break this pairing.
                    char[] array = Str_RxBuffer.ToCharArray();
                    // The buffer holds one slot per decoded byte plus three. Index 0 gets ':' and
                    // the last two get CR and LF, rebuilding the full frame that the state machine
                    // stripped. Example: a 20-character Str_RxBuffer gives 10 data bytes at
                    // indexes 1 to 10 and 13 bytes in all.
                    byte[] RxBuffer = new byte[(array.Length / 2) + 3];

                    RxBuffer[0] = 0x3A;
                    RxBuffer[(array.Length / 2) + 1] = 0x0D;
                    RxBuffer[(array.Length / 2) + 2] = 0x0A;

                    // i walks the text two characters at a time, while j fills the slots between
                    // the leading ':' and the trailing CR LF.
                    for (int i = 0, j = 1; i < array.Length; i += 2, j++)
                    {
                        // byte.Parse reads the pair as a decimal number, not as hex. This
                        // conversion runs before the try below, so an exception here is not
                        // handled by this method's catch.
                        tem_str = byte.Parse(array[i].ToString() + array[i + 1].ToString());
                        RxBuffer[j] = tem_str;

                    }
                    back_value = "";

                    // BitConverter.ToString writes the frame as dash-separated upper-case hex
                    // pairs such as 3A-30-31-...-0D-0A, and a CR LF is appended. This text is what
                    // LRC and hex_back_point2 receive.
                    back_value += string.Format("{0}{1}", BitConverter.ToString(RxBuffer), "\r\n");

                try
                {
                    if (back_value != null)
                    {

                        //判斷通訊是否錯誤
                        string recdata = back_value;
                        // Only the strings "1" and "0" from LRC are acted on: "1" stores the point
                        // and "0" reports error 0x25. For any other result nothing is stored and
                        // unk does not move, but RxState and receiving are still reset below.
                        string ERR = LRC(recdata);

                        if (ERR == "1") 
                        {

                            /*進度條設置*/
                            backgroundWorker1.ReportProgress(unk);
                            // Progress is reported with unk before it is incremented, so the bar
                            // shows the number of points stored before this frame. The FM6 and
                            // State texts are formatted from progressBar1.Value at this moment.
                            FM6.FM6_text(string.Format(Language_Change("DisplayText9_1"), progressBar1.Value));

                            State.Text = string.Format(Language_Change("DisplayText9_1"), progressBar1.Value);
                            /*進度條設置*/

                            /*存入[add]point參數dt00*/

                            if ((unk >= 0) && (unk <= 127))
                            {
                                // unk is both the number of the point being read and its dt00 row,
                                // 0 to 127. A frame arriving while unk is outside that range
                                // stores nothing and does not advance it.
                                int i = unk;
                                string data = "";
                                // hex_back_point2 turns the frame text into comma-separated
                                // fields. Prefixing the row index shifts every reply field one
                                // place to the right in arr, and each Point_*_add value then
                                // serves as both the arr index and the dt00 column index.
                                data = hex_back_point2(recdata);

                                data = i + "," + data;
                                string[] arr = data.Split(',');
                                string sel_str = "";

                                // Translates the mode field into the text the grid shows. Modes 0
                                // and 2 pass the mode field alone to select_ComboBox_point; mode 1
                                // also passes the move, rh and rl fields to
                                // select_ComboBox_point2. Any other Software_Mode stores an empty
                                // string.
                                if (Software_Mode == 0)
                                {
                                    sel_str = select_ComboBox_point(arr[Point_mode_add]);
                                }
                                else if (Software_Mode == 1)
                                {
                                    sel_str = select_ComboBox_point2(arr[Point_mode_add], arr[Point_move_add], arr[Point_rh_add], arr[Point_rl_add]);
                                }
                                else if (Software_Mode == 2)
                                {
                                    sel_str = select_ComboBox_point(arr[Point_mode_add]);
                                }

                                dt00.Rows[i][Point_mode_add] = sel_str;

                                // The remaining fields are copied as received strings, with no
                                // unit conversion at this point.
                                dt00.Rows[i][Point_move_add] = arr[Point_move_add];
                                dt00.Rows[i][Point_speed_add] = arr[Point_speed_add];
                                dt00.Rows[i][Point_torque_add] = arr[Point_torque_add];
                                dt00.Rows[i][Point_Port_add] = arr[Point_Port_add];
                                dt00.Rows[i][Point_rh_add] = arr[Point_rh_add];
                                dt00.Rows[i][Point_rl_add] = arr[Point_rl_add];
                                dt00.Rows[i][Point_Acc_add] = arr[Point_Acc_add];
                                dt00.Rows[i][Point_Dec_add] = arr[Point_Dec_add];
                                dt00.Rows[i][Point_wait_add] = arr[Point_wait_add];

                                // Only the next-point field goes through Negative_point before it
                                // is stored.
                                string next_str = Negative_point(arr[Point_next_add]);
                                dt00.Rows[i][Point_next_add] = next_str;

              
                                // Moves to the next row for the next reply. Storing point 127
                                // makes unk 128, which triggers the finish block below in the same
                                // call.
                                unk++;
                            }
                            /*存入[add]point參數dt00*/

                            if (unk == 128)
                            {
      
                                // Finish after all 128 points: stops Modbus9_time and timer11,
                                // tells the user, sets stop_link_key to 2, restores the toolbar,
                                // closes FM6 and reports progress 0.
                                Modbus9_time.Enabled = false;
                                FM6.FM6_text(Language_Change("DisplayText9_2"));
                                State.Text = Language_Change("DisplayText9_2"); //放在迴圈中

                                timer11.Enabled = false;

                                // TopMost is raised around the modal MessageBox so the box appears
                                // above other windows, then lowered once the user closes it.
                                TopMost = true;
                                MessageBox.Show(Language_Change("DisplayText9_3"));
                                TopMost = false; //放在迴圈中

                                stop_link_key = 2; //force stop

                                pic_TB1.Enabled = true;
                                pic_TB1.Image = LoadResourcImg("TB_新增連線");
                                pic_TB2.Enabled = true;
                                pic_TB2.Image = LoadResourcImg("TB_新增資料");
                    
                                FM6.Close(); //放在迴圈中
                                backgroundWorker1.ReportProgress(0);//放在迴圈中

                                treeView1.SelectedNode = treeView1.Nodes[0]; //放在迴圈中
                                State.Text = ""; //放在迴圈中

                                pic_TB5.Enabled = false;
                                pic_TB5.Image = LoadResourcImg("TB_複製1");
                                pic_TB6.Enabled = false;
                                pic_TB6.Image = LoadResourcImg("TB_貼上1");
                                // The points page shows what was read, converted to mm, before timer32 copies it for the writes.
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];

                                // These three keys are cleared together at the end of every
                                // completed read in this file.
                                PVC_key_Form1 = 0;
                                PVC_key_Form4 = 0;
                                SendData1_Form1_key = 0;

                                /*===讀背面===*/
                                /*若一開始為新資料版型,則由timer3為起始點進入讀背面程序,否則可利用背面程序,先行diable,表示不重讀一次,改直接讀了新進入的data,再進入迴圈*/
                                if (new_data_key == 1)
                                {
                                    // timer32 is started on both branches below. The finish of
                                    // ModbusRxProcess10 starts only timer3 or timer2.
                                    timer3.Enabled = true;
                               
                                }
                                else
                                {
                                    /*1.(若有進行新連線)-*/

                                    splitContainer5.Visible = true;
      
                                    timer2.Enabled = true;
                                }

                                timer32.Enabled = true;

                            }

                        }
                        else if (ERR == "0")
                        {
                            //「加入switch顯示通訊異常安全機制：逾時處理」
                            Modbus9_time.Enabled = false;

                            // A rejected frame stops Modbus9_time and shows error 0x25 through
                            // Exception_Show(6). unk is not advanced, so the next frame that
                            // passes LRC fills the same row.
                            label87.Text = "DisplayText9";
                            error_Code = "Error Codes：0x25";
                            Exception_Show(6);

                        }

                    }
                }
                catch
                {
                    //「加入switch顯示通訊異常安全機制：逾時處理」
                    Modbus9_time.Enabled = false;

                    // Any exception inside the try lands here with code 0x26, for example an arr
                    // with fewer fields than a Point_*_add index or a missing dt00 row.
                    label87.Text = "DisplayText9-catch";
                    error_Code = "Error Codes：0x26";
                    Exception_Show(7);

                }
                /*ERR for link catch*/

                RxState = 0;
                // Clearing receiving ends a while (receiving) receive loop such as the one in
                // SendData10, and RxState 0 makes the state machine wait for the next ':'.
                receiving = false;
            }
        }
        /*接收解析副程式block9*/

        /*連線執行緒副程式block10*/
        private void Perform_value_connection10()
        {

            // Clears the block 10 counters and starts Modbus10_time before the port is opened. In
            // this file, only ModbusRxProcess10 and UpdateUI10 turn that timer off.
            Modbus10_A1 = 0;
            Modbus10_A2 = 0;
            Modbus10_time_count=0;
            Modbus10_time.Enabled = true;

            // CreateComport's result is stored back into the comport field, which the worker
            // thread also reads from directly. The 2000 ms ReadTimeout bounds each Read call on
            // it.
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;

            // If a send is already running (sending is true) or the port fails to open, no thread
            // is started and UpdateUI10 is queued on the UI thread instead.
            if ((sending == false) && (OpenComport(comport)==true))
            {
                // Drops bytes already in the input buffer so they are not parsed as the reply to
                // the first command.
                comport.DiscardInBuffer();
                Thread thread = new Thread(new ParameterizedThreadStart(SendData10));
                // receiving is set before the thread starts; the thread sets it again before each
                // command, and ModbusRxProcess10 clears it.
                receiving = true;
                // As a background thread, the worker does not keep the process running when the
                // application exits.
                thread.IsBackground = true;
                thread.Start(comport);

                Thread.Sleep(100);
 
            }
            else
            {
                MethodInvoker UI = new MethodInvoker(UpdateUI10);
                BeginInvoke(UI);

            }
        }
        /*連線執行緒副程式block10*/

        /*連線主程式10 block10*/
        private void SendData10(Object port)
        {
            // Worker thread: for each row of hex_table4 it sends column 0 as a command, then spins
            // until a complete reply has been handled on the UI thread.
            if (port != null)
            {
                try
                {
                    // Sends exactly one command per row and waits for one reply per command.
                    // ModbusRxProcess10 finishes the run when unk reaches the same row count.
                    for (int i = 0; i <= hex_table4.Rows.Count - 1; i++)
                    {

                        #region 傳送命令主程式
                        // hex_value is a form field written from this thread. Spaces are removed
                        // before conversion, so "01 03" becomes "0103" for StringToByteArray.
                        hex_value = hex_table4.Rows[i][0].ToString();
                        //刪除傳送字串內空格
                        String str = hex_value;
                        str = str.Replace(" ", "");
                        //String轉成16進位制HEX格式  
                        byte[] byscommand = StringToByteArray(str);
                        //通訊已連線才發送指令
                        sending = true;
                                      

                        ((SerialPort)port).Write(byscommand, 0, byscommand.Length);
                       
                        #endregion

                        #region 接收命令

                        // Set for each command. The inner loop below runs until ModbusRxProcess10
                        // clears it after a full frame.
                        receiving = true;
                        // Allocated at 1024 bytes for each command. After each read it is shrunk
                        // to the bytes read, so the framing loop sees only new data, then grown
                        // back to 1024 for the next Read.
                        byte[] RxBuffer = new byte[1024];  //最後接收整串的buffer

                        // With no bytes waiting, the loop spins without sleeping. It leaves only
                        // when receiving turns false or a call throws.
                        while (receiving)
                        {
                            // Reads through the comport field, which holds the same object that
                            // Perform_value_connection10 passed in as port.
                            if (comport.BytesToRead > 0)
                            {
                                // Read the response
                                int bytesRead = comport.Read(RxBuffer, 0, RxBuffer.Length);
                                //暫存

                                Array.Resize(ref RxBuffer, bytesRead);

                                // Framing state machine kept in RxState. State 0 waits for ':'
                                // (0x3A); state 1 collects payload until CR (0x0D); state 2
                                // expects LF (0x0A) and moves to 3. Any ':' restarts the frame
                                // with an empty buffer, and any other byte after CR drops back to
                                // 0. In state 3, the rest of the chunk is ignored until the
                                // handler resets RxState.
                                for (int k = 0; k < bytesRead; k++)
                                {

                                    if (RxState == 0)
                                    {
                                        if (RxBuffer[k] == 0x3A)//Start
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                    }
                                    else if (RxState == 1)
                                    {
                                        if (RxBuffer[k] == 0x3A)//Start
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (RxBuffer[k] == 0x0D)
                                        {
                                            RxState = 2;
                                        }
                                        else
                                        {
                                            // Appends the byte's decimal value as text, not the
                                            // character itself: ASCII '0' (0x30) adds "48", which
                                            // the handler reads back two digits at a time.
                                            Str_RxBuffer += RxBuffer[k];
                                        }
                                    }
                                    else if (RxState == 2)
                                    {
                                        if (RxBuffer[k] == 0x3A)
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (RxBuffer[k] == 0x0A)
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




                                // Invoke runs the handler synchronously on the UI thread after
                                // every chunk, whether or not the frame is complete. An exception
                                // thrown in the handler is raised again here and reaches the catch
                                // below.
                                PacketProcess del = new PacketProcess(ModbusRxProcess10);
                                Invoke(del);

                                //暫存
                                Array.Resize(ref RxBuffer, 1024);
                            }
                            else
                            {
                            }
                        }

                        #endregion

                    }


                }


                catch
                {

                    // Any failure while writing, reading or handling a reply ends the whole run:
                    // the remaining rows are not sent and UpdateUI10 is queued on the UI thread.
                    MethodInvoker UI = new MethodInvoker(UpdateUI10);
                    BeginInvoke(UI);
                }
                finally
                {
                    //inSending to Stop
                    sending = false;

                }

            }
        }
        /*連線主程式10*/


        /*更新UI10()*/
        private void UpdateUI10()
        {

                // Same reset as UpdateUI9, with code 0x27. The difference is that new_data_key and
                // new_link_key are set only at the end.
                Modbus10_time.Enabled = false;
                CloseComport(comport); //中斷連線

                label87.Text = "UpdateUI10";
                error_Code = "Error Codes：0x27";
                Exception_Show(2);  //亂碼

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

                // Disabled unit-conversion image per Pulse_mm_key; the point-mode block below
                // decides the final state of pic_TB12.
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

                // Root then child, so the child selection counts as a change.
                treeView1.SelectedNode = treeView1.Nodes[0];  //set the node to initial
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];

                // Toggling through ColumnHeader forces the grid to apply Fill again.
                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                splitContainer3.Panel1Collapsed = true;
                panel22.Visible = false;
                switch_POINT_PAGE(false);

                pictureBox93.Visible = false;
                label95.Visible = false;

                /*point mode*/
                if (Software_Mode == 2)
                {
                    // Software_Mode 2 keeps the unit button disabled; other modes enable it for
                    // Pulse_mm_key 0 to 2.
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
                /*point mode*/

                if (new_data_key == 1)
                {
                    // Runs only if new_data_key was already 1 when this method started, because it
                    // is set to 1 just below.
                    Exception_message_key = 0;
                    error_link_key = 0;
                }


                // Leaves the form in new-data layout with no link. The finish of ModbusRxProcess10
                // later reads new_data_key to choose between timer3 and timer2.
                new_data_key = 1;
                new_link_key = 0;


        }
        /*更新UI10()*/

        /*接收解析副程式block10*/
        private void ModbusRxProcess10()
        {
                // Decodes the frame the same way as ModbusRxProcess9 but has no try. A bad digit
                // pair, a missing row or a failing parse throws back through Invoke into
                // SendData10, whose catch queues UpdateUI10.
                if (RxState == 3)
                {
                    Modbus10_A1++;
                    byte tem_str;
                    char[] array = Str_RxBuffer.ToCharArray();
                    // One slot per decoded byte plus ':' in front and CR LF at the end, as in
                    // block 9.
                    byte[] RxBuffer = new byte[(array.Length / 2) + 3];

                    RxBuffer[0] = 0x3A;
                    RxBuffer[(array.Length / 2) + 1] = 0x0D;
                    RxBuffer[(array.Length / 2) + 2] = 0x0A;

                    for (int i = 0, j = 1; i < array.Length; i += 2, j++)
                    {
                        tem_str = byte.Parse(array[i].ToString() + array[i + 1].ToString());
                        RxBuffer[j] = tem_str;

                    }
                    back_value = "";

                    // Dash-separated hex of the rebuilt frame, followed by CR LF.
                    back_value += string.Format("{0}{1}", BitConverter.ToString(RxBuffer), "\r\n");
                

                if (back_value != null)
                    {

                        //判斷通訊是否錯誤
                        string recdata = back_value;
                        // Only "1" and "0" are acted on. For any other value nothing is stored and
                        // unk stays put, but receiving is still cleared below, so SendData10 sends
                        // its next command and that command's reply lands in this slot.
                        string ERR = LRC(recdata);
                        string x = "";


                        if (ERR == "1")
                        {



                            /*進度條設置*/
                            backgroundWorker1.ReportProgress(unk);
                            // The progress text is formatted with the bar value and the total
                            // number of commands in hex_table4.
                            FM6.FM6_text(string.Format(Language_Change("DisplayText10_1"), progressBar1.Value,hex_table4.Rows.Count));

                            State.Text = string.Format(Language_Change("DisplayText10_1"), progressBar1.Value, hex_table4.Rows.Count);
                            /*進度條設置*/

                            if (unk >= 0 && unk <= TC_d01)
                            {                                                                           
                                // unk follows the commands in hex_table4 order, and each range
                                // below maps a run of replies onto one table, always into column
                                // 4. Replies 0 to TC_d01 go to dt01 row unk; later ranges subtract
                                // their start, so unk = TC_d04_1 + 3 writes dt04 row 3. The first
                                // matching range wins.
                                x = hex_back_value(recdata);

                                // An "Error" result is reported with Exception_Show(4), but it is
                                // still written to the table and unk still advances.
                                if(x == "Error" )
                                {
                                   label87.Text = "DisplayText10-01";
                                    error_Code = "Error Codes：0x28";
                                    Exception_Show(4);
                                }


                                dt01.Rows[unk][4] = x.ToString();
                            
                                unk++;
                                            

                            }
                            else if (unk >= TC_d04_1 && unk <= TC_d04_2)
                            {

                                // Row within dt04: the reply number minus the first command of
                                // this range.
                                int j = unk - TC_d04_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-04";
                                    error_Code = "Error Codes：0x29";
                                    Exception_Show(4);
                                }

                                dt04.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d05_1 && unk <= TC_d05_2)
                            {

                                int j = unk - TC_d05_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-05";
                                    error_Code = "Error Codes：0x30";
                                    Exception_Show(4);
                                }

                                dt05.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d06_1 && unk <= TC_d06_2)
                            {

                                int j = unk - TC_d06_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-06";
                                    error_Code = "Error Codes：0x31";
                                    Exception_Show(4);
                                }

                                dt06.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d07_1 && unk <= TC_d07_2)
                            {

                                int j = unk - TC_d07_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-07";
                                    error_Code = "Error Codes：0x32";
                                    Exception_Show(4);
                                }

                                dt07.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d08_1 && unk <= TC_d08_1_1)
                            {

                                int j = unk - TC_d08_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-08";
                                    error_Code = "Error Codes：0x33";
                                    Exception_Show(4);
                                }

                                dt08.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d08_2 && unk <= TC_d08_2_2)
                            {

                                int j = unk - TC_d08_2;
                                // Example: unk = TC_d08_2 writes dt08 row 2 rather than row 0.
                                j = j + 2; //0800h,0802h為0.1，後面為0.01 //因參數位置差2個，因此需把j補回來

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-08-2";
                                    error_Code = "Error Codes：0x34";
                                    Exception_Show(4);
                                }

                                dt08.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d09_1 && unk <= TC_d09_2)
                            {

                                int j = unk - TC_d09_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-09";
                                    error_Code = "Error Codes：0x35";
                                    Exception_Show(4);
                                }

                                dt09.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if (unk >= TC_d10_1 && unk <= TC_d10_2)
                            {

                                int j = unk - TC_d10_1;

                                x = hex_back_value(recdata);

                                if (x == "Error")
                                {
                                    label87.Text = "DisplayText10-10";
                                    error_Code = "Error Codes：0x36";
                                    Exception_Show(4);
                                }

                                dt10.Rows[j][4] = x.ToString();

                                unk++;


                            }
                            else if(unk >= (TC_d10_2 + 1) && unk <= (TC_d10_2 + 8)) 
                            {//若是istrobe的資料

                                int j = unk - TC_d10_2 + 1; //此為計算用

                                // The eight replies after TC_d10_2 are extra values. Replies +1 to
                                // +6 are the high 16 bits of 32-bit parameters, joined with a
                                // stored low word. Reply +7 carries the sign of 0815h. Reply +8 is
                                // stored in Lead as x / 100, so "250" gives "2.5".
                                x = hex_back_value(recdata);

                                // After an "Error" reply, the int.Parse or float.Parse below
                                // throws in every case except +7, which only compares x with "1".
                                if (x == "Error")
                                {

                                    label87.Text = "DisplayText10-out";
                                    error_Code = "Error Codes：0x36";

                                    Exception_Show(4);
                                }

                                string  binary_string = "", binary_string_2 = "", binary_all = "";
                                // Initial_Parameter runs before the H fields are read here, and
                                // again after the stores below, before H0514, H010B and H080D are
                                // used.
                                Initial_Parameter(); //先初始化參數

                                bool check;
                              
                                
                                if (unk == (TC_d10_2 + 1)) 
                                {
                                    //(TC_d10_2 + 1)，這個值一定為0108

                                    /*參數01檢查暨存在*/
                                    //x=0108，此參數需要合成
                                    binary_string = H0108;
                                    // Joining rule used for 0108h, 0800h, 0802h, 0813h, 0815h and
                                    // 0905h. The stored low word and the reply x are each written
                                    // as 16 binary digits, with x placed first as the high half,
                                    // and the 32 digits are read back as an int. Example: x = "1"
                                    // and H0108 = "500" give 65536 + 500 = 66036. Both halves must
                                    // be non-negative and fit in 16 bits; a high half of 0x8000 or
                                    // more yields a negative int.
                                    binary_string = Convert.ToString(int.Parse(binary_string), 2);
                                    binary_string = binary_string.PadLeft(16, '0');

                                    binary_string_2 = x.ToString();
                                    binary_string_2 = Convert.ToString(int.Parse(binary_string_2), 2);
                                    binary_string_2 = binary_string_2.PadLeft(16, '0');

                                    binary_all = binary_string_2 + binary_string;

                                    binary_all = Convert.ToInt32(binary_all, 2).ToString();

                                    // Search_par_location returns the dt01 row used for address
                                    // 0108h, and the joined decimal text goes into its column 4.
                                    dt01.Rows[Search_par_location("1", "0108h")][4] = binary_all;

                                    /*參數01檢查暨存在*/
                                }
                                else if (unk == (TC_d10_2 + 2))
                                {
                                    //(TC_d10_2 + 2)，這個值一定為0800

                                    /*參數08 maxcurrent檢查暨存在*/
                                    //x=0800，此參數需要合成
                                    binary_string = H0800;
                                    binary_string = Convert.ToString(int.Parse(binary_string), 2);
                                    binary_string = binary_string.PadLeft(16, '0');

                                    binary_string_2 = x.ToString();
                                    binary_string_2 = Convert.ToString(int.Parse(binary_string_2), 2);
                                    binary_string_2 = binary_string_2.PadLeft(16, '0');

                                    binary_all = binary_string_2 + binary_string;
                                    binary_all = Convert.ToInt32(binary_all, 2).ToString();
                                    // The last digit is the single decimal place: 66036 becomes
                                    // "6603.6", and a one-digit result such as "5" becomes ".5".
                                    binary_all = binary_all.Insert(binary_all.Length - 1, "."); //最末位為小數位，因此要+上"."

                                    dt08.Rows[Search_par_location("8", "0800h")][4] = binary_all;

                                    /*參數08 maxcurrent檢查暨存在*/
                                }
                                else if (unk == (TC_d10_2 + 3))
                                {
                                    //(TC_d10_2 + 3)，這個值一定為0802

                                    /*參數08 OL檢查暨存在*/
                                    //x=0802，此參數需要合成
                                    binary_string = H0802;
                                    binary_string = Convert.ToString(int.Parse(binary_string), 2);
                                    binary_string = binary_string.PadLeft(16, '0');

                                    binary_string_2 = x.ToString();
                                    binary_string_2 = Convert.ToString(int.Parse(binary_string_2), 2);
                                    binary_string_2 = binary_string_2.PadLeft(16, '0');

                                    binary_all = binary_string_2 + binary_string;

                                    binary_all = Convert.ToInt32(binary_all, 2).ToString();
                                    // Same one-decimal formatting as 0800h, stored in the dt08 row
                                    // for 0802h.
                                    binary_all = binary_all.Insert(binary_all.Length - 1, "."); //最末位為小數位，因此要+上"."

                                    dt08.Rows[Search_par_location("8", "0802h")][4] = binary_all;

                                    /*參數08 OL檢查暨存在*/
                                }
                                else if (unk == (TC_d10_2 + 4))
                                {
                                    //(TC_d10_2 + 4)，這個值一定為0813

                                    /*參數08 ACCTIME檢查暨存在*/
                                    //x=0813，此參數需要合成
                                    binary_string = H0813;
                                    binary_string = Convert.ToString(int.Parse(binary_string), 2);
                                    binary_string = binary_string.PadLeft(16, '0');

                                    binary_string_2 = x.ToString();
                                    binary_string_2 = Convert.ToString(int.Parse(binary_string_2), 2);
                                    binary_string_2 = binary_string_2.PadLeft(16, '0');

                                    binary_all = binary_string_2 + binary_string;

                                    binary_all = Convert.ToInt32(binary_all, 2).ToString();
                                    // The joined count is passed through Unit_Conversion_1_1 and
                                    // stored with two decimals ("f2"), for example "1.25".
                                    binary_all = Unit_Conversion_1_1(decimal.Parse(binary_all)).ToString("f2");

                                    dt08.Rows[Search_par_location("8", "0813h")][4] = binary_all;

                                    /*參數08 ACCTIME檢查暨存在*/
                                }
                                else if (unk == (TC_d10_2 + 5))
                                {
                                    //(TC_d10_2 + 5)，這個值一定為0815

                                    /*參數08 DECDTIME檢查暨存在*/
                                    //x=0815，此參數需要合成
                                    binary_string = H0815;
                                    // When IsPlusFloat rejects H0815, the value is negated so the
                                    // binary conversion gets a non-negative number. The stored
                                    // result is therefore unsigned here, and only the reply at
                                    // TC_d10_2 + 7 can make it negative again.
                                    check = IsPlusFloat(binary_string);
                                    if (check == true)											    // 正數或零直接能夠轉換
                                    {
                                    }
                                    else                                                            //負數是不能直接轉換的
                                    {
                                        binary_string = (int.Parse(binary_string) * (-1)).ToString();
                                    }

                                    binary_string = Convert.ToString(int.Parse(binary_string), 2);
                                    binary_string = binary_string.PadLeft(16, '0');

                                    binary_string_2 = x.ToString();
                                    binary_string_2 = Convert.ToString(int.Parse(binary_string_2), 2);
                                    binary_string_2 = binary_string_2.PadLeft(16, '0');

                                    binary_all = binary_string_2 + binary_string;

                                    binary_all = Convert.ToInt32(binary_all, 2).ToString();

                                   
                                    binary_all = Unit_Conversion_1_1(decimal.Parse(binary_all)).ToString("f2");

                                    dt08.Rows[Search_par_location("8", "0815h")][4] = binary_all;

                                    /*參數08 DECDTIME檢查暨存在*/
                                }
                                else if (unk == (TC_d10_2 + 6))
                                {
                                    //(TC_d10_2 + 6)，這個值一定為0905

                                    /*參數09 ALARMDELAY檢查暨存在*/
                                    //x=0905，此參數需要合成
                                    binary_string = H0905;
                                    binary_string = Convert.ToString(int.Parse(binary_string), 2);
                                    binary_string = binary_string.PadLeft(16, '0');

                                    binary_string_2 = x.ToString();
                                    binary_string_2 = Convert.ToString(int.Parse(binary_string_2), 2);
                                    binary_string_2 = binary_string_2.PadLeft(16, '0');

                                    binary_all = binary_string_2 + binary_string;

                                    binary_all = Convert.ToInt32(binary_all, 2).ToString();
                                    // Same conversion and two-decimal format as 0813h, written to
                                    // the dt09 row for 0905h.
                                    binary_all = Unit_Conversion_1_1(decimal.Parse(binary_all)).ToString("f2");

                                    dt09.Rows[Search_par_location("9", "0905h")][4] = binary_all;

                                    /*參數09 ALARMDELAY檢查暨存在*/
                                }
                                else if (unk == (TC_d10_2 + 7))
                                {
                                    //(TC_d10_2 + 7)，這個值一定為0815的正負號

                                    /*有07號才加 0815h = 0815h*(-1)*/
                                    if(x == "1")
                                    {                              

                                        // When the sign reply is "1", the stored 0815h value is
                                        // parsed and negated in place, so "12.50" becomes -12.50
                                        // and the cell then holds a decimal rather than a string.
                                        // This depends on reply TC_d10_2 + 5 having been stored
                                        // earlier in the same run.
                                        dt08.Rows[Search_par_location("8", "0815h")][4] = decimal.Parse(dt08.Rows[Search_par_location("8", "0815h")][4].ToString())* (-1);

                                    }

                                    /*有07號才加 0815h = 0815h*(-1)*/
                                }
                                else if (unk == (TC_d10_2 + 8))
                                {
                                    //(TC_d10_2 + 8)，這個值一定為滾珠螺桿的導程PULSEREV

                                    /*2023/03/25 add 滾珠螺桿的導程PULSEREV*/                              
                                    Lead = (float.Parse(x) / 100).ToString();//讀回來的是這數值/100，是螺桿與馬達的減速比(ex. 2:1、3:1或等比小數)

                                    /*2023/03/25 add 滾珠螺桿的導程PULSEREV*/
                                }

                                Initial_Parameter(); //先初始化參數

                                /*2023/04/12 add Mot14需將pulse值轉rps，會需要使用到編碼器的位數LYENCNO */
                                if (H0514 == "0")
                                {
                                    // H0514 selects the source of Encoder_num: "0" takes H010B
                                    // times 10 (so "250" gives "2500") and "1" takes H080D as it
                                    // is. Any other value leaves Encoder_num unchanged.
                                    Encoder_num = (int.Parse(H010B) * 10).ToString();

                                }
                                else if (H0514 == "1")
                                {
                                    Encoder_num = int.Parse(H080D).ToString();

                                }
                                /*2023/04/12 add Mot14需將pulse值轉rps，會需要使用到編碼器的位數LYENCNO */

                                unk++; //先+再存檔，要不然又會因為if而最後+2

                            }


                        // The run finishes only when unk equals the number of commands, so every
                        // row of hex_table4 must fall into one of the ranges above. A reply whose
                        // unk matches no range stores nothing and does not advance.
                        if (unk == hex_table4.Rows.Count)//全部送完==>則關閉連線、並恢復ComBox1、Bar後恢復
                        {

                                // Finish sequence like block 9's, but the message text is
                                // DisplayText5_4 and timer32 is not started.
                                Modbus10_time.Enabled = false;
                                FM6.FM6_text(Language_Change("DisplayText10_2"));
                                State.Text = Language_Change("DisplayText10_2"); //放在迴圈中
                                

                                timer11.Enabled = false;

                                TopMost = true;
                                // TopMost is raised so the modal message appears above other
                                // windows, then lowered once it is closed.
                                MessageBox.Show(Language_Change("DisplayText5_4"));
                                TopMost = false; //放在迴圈中
                               
                                stop_link_key = 2; //force stop

                                pic_TB1.Enabled = true;
                                pic_TB1.Image = LoadResourcImg("TB_新增連線");
                                pic_TB2.Enabled = true;
                                pic_TB2.Image = LoadResourcImg("TB_新增資料");
                                FM6.Close(); //放在迴圈中
                                backgroundWorker1.ReportProgress(0);//放在迴圈中

                                treeView1.SelectedNode = treeView1.Nodes[0]; //放在迴圈中
                                State.Text = ""; //放在迴圈中

                                pic_TB5.Enabled = false;
                                pic_TB5.Image = LoadResourcImg("TB_複製1");
                                pic_TB6.Enabled = false;
                                pic_TB6.Image = LoadResourcImg("TB_貼上1");

                                // The same three keys are cleared as at the end of
                                // ModbusRxProcess9.
                                PVC_key_Form1 = 0;
                                PVC_key_Form4 = 0;
                                SendData1_Form1_key = 0;

                                 /*若一開始為新資料版型,則由timer3為起始點進入讀背面程序,否則可利用背面程序,先行diable,表示不重讀一次,改直接讀了新進入的data,再進入迴圈*/
                                    if (new_data_key == 1)
                                    {
                                        timer3.Enabled = true;
                                  
                                    }
                                    else
                                    {
                                        /*1.(若有進行新連線)-*/

                                        splitContainer5.Visible = true;

                                        timer2.Enabled = true;
                                    }

                        }
                    }
                    else if (ERR == "0")
                    {
                        //「加入switch顯示通訊異常安全機制：逾時處理」
                        Modbus10_time.Enabled = false;

                        // A rejected frame stops Modbus10_time and shows error 0x37. unk stays
                        // where it is, and receiving is still cleared below, so SendData10 goes on
                        // to its next command.
                        label87.Text = "DisplayText10";
                        error_Code = "Error Codes：0x37";
                        Exception_Show(6);

                    }


                }

                // These resets sit inside the RxState 3 branch, so SendData10 keeps waiting while
                // a frame is still incomplete.
                RxState = 0;
   
                receiving = false;
            }

        }
        /*接收解析副程式block10*/

        /*連線執行緒副程式block11*/
        private void Perform_value_connection11()
        {

            // Same start-up as block 10, using the Modbus11 counters and timer and SendData11 as
            // the worker.
            Modbus11_A1 = 0;
            Modbus11_A2 = 0;
            Modbus11_time_count = 0;
            Modbus11_time.Enabled = true;

            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;

            // A running send or a port that fails to open queues UpdateUI11 instead of starting
            // the thread.
            if ((sending == false) && (OpenComport(comport) == true))
            {
                // Drops stale input before the first command of the pass.
                comport.DiscardInBuffer();
                Thread thread = new Thread(new ParameterizedThreadStart(SendData11));
                receiving = true;
                thread.IsBackground = true;
                thread.Start(comport);

                Thread.Sleep(100);

            }
            else
            {
                MethodInvoker UI = new MethodInvoker(UpdateUI11);
                BeginInvoke(UI);

            }
        }
        /*連線執行緒副程式block11*/

        /*連線主程式11 block11*/
        private void SendData11(Object port)
        {
            // Worker for block 11: makes repeated passes over Motor_Database until
            // Motor_Database_Out becomes nonzero, sending column 0 of each row and waiting a fixed
            // time after each write.
            if (port != null)
            {
                try
                {
                    // Motor_Database_Out is checked only between full passes, so a change to it
                    // takes effect after the current pass ends.
                    while (Motor_Database_Out == 0)
                    {        
                        // i is also changed inside the body to send a row again, so a pass does
                        // not always visit each row exactly once.
                        for (int i = 0; i <= Motor_Database.Rows.Count - 1; i++)
                        {

                            // The same space stripping and conversion as in SendData10 apply to
                            // this row's command.
                            hex_value = Motor_Database.Rows[i][0].ToString();//0.1.2.3.....13

                            // Publishes the index of the row being sent in a form field.
                            Motor_Database_loding = i;
                            

                            #region 傳送命令主程式
                            //刪除傳送字串內空格
                            String str = hex_value;
                            str = str.Replace(" ", "");
                            //String轉成16進位制HEX格式  
                            byte[] byscommand = StringToByteArray(str);
                            //通訊已連線才發送指令
                            sending = true;




                            ((SerialPort)port).Write(byscommand, 0, byscommand.Length);

                            #endregion

                            #region 接收命令

                            receiving = true;

                            // The wait after each write gives the reply time to arrive before
                            // BytesToRead is checked: 1000 ms after row 1, 1500 ms after row 3 and
                            // 50 ms otherwise.
                            if (i == 1) //初始化
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            else if (i == 3) //CLEAR
                            {
                                System.Threading.Thread.Sleep(1500);
                            }
                            else //最少等待時間
                            {
                                System.Threading.Thread.Sleep(50);
                            }

                            byte[] RxBuffer = new byte[1024];  //最後接收整串的buffer

                            /*換成兩個Read Motor 比較快*/
                            if (i <= 10) //丟舊的
                            {
                                // Rows 0 to 10 are read here and every chunk is handed to
                                // DisplayText11. Row 11 is written without any read, and rows
                                // above 11 use ModbusRxProcess11 below.
                                while (receiving)
                                {
                                    if (comport.BytesToRead > 0)
                                    {
                                        // Read the response
                                        int bytesRead = comport.Read(RxBuffer, 0, RxBuffer.Length);
                                        //暫存

                                        Array.Resize(ref RxBuffer, bytesRead);

                                        for (int k = 0; k < bytesRead; k++)
                                        {

                                            if (RxState == 0)
                                            {
                                                if (RxBuffer[k] == 0x3A)//Start
                                                {
                                                    RxState = 1;
                                                    Str_RxBuffer = "";
                                                }
                                            }
                                            else if (RxState == 1)
                                            {
                                                if (RxBuffer[k] == 0x3A)//Start
                                                {
                                                    RxState = 1;
                                                    Str_RxBuffer = "";
                                                }
                                                else if (RxBuffer[k] == 0x0D)
                                                {
                                                    RxState = 2;
                                                }
                                                else
                                                {
                                                    // Stores the byte's decimal digits, as in
                                                    // SendData10.
                                                    Str_RxBuffer += RxBuffer[k];
                                                }
                                            }
                                            else if (RxState == 2)
                                            {
                                                if (RxBuffer[k] == 0x3A)
                                                {
                                                    RxState = 1;
                                                    Str_RxBuffer = "";
                                                }
                                                else if (RxBuffer[k] == 0x0A)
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

                                        // A chunk that leaves RxState short of 3 lowers i by one.
                                        // When this loop later ends, the for increment brings i
                                        // back to this row, or to an earlier one after several
                                        // partial chunks, and that row is sent again.
                                        if (RxState == 3)
                                        {
                                            // Invoke passes RxBuffer, already shrunk to the bytes
                                            // read, to DisplayText11 on the UI thread.
                                            Display del = new Display(DisplayText11);
                                            Invoke(del, RxBuffer);

                                            //暫存
                                            Array.Resize(ref RxBuffer, 1024);
                                        }
                                        else
                                        {
                                            if (i != 0)
                                            {
                                                i = i - 1;
                                            }

                                            Display del = new Display(DisplayText11);
                                            Invoke(del, RxBuffer);


                                            Array.Resize(ref RxBuffer, 1024);
                                        }

                                    }
                                    else //如果回應失敗:直接由上一次的i值呼叫，重新驗證
                                    {

                                        // No bytes after the wait: i is stepped back and the loop
                                        // is left, so the for increment sends the same row again.
                                        // Row 0 is not stepped back, so a silent row 0 is passed
                                        // over and row 1 follows.
                                        if (i != 0)
                                        {
                                            i = i - 1;
                                        }

                                        break;

                                    }
                                }
                            }
                            /*換成兩個Read Motor 比較快*/


                            if (i > 11)
                            {
                                // For rows above 11 the loop reads until receiving is cleared.
                                // With no bytes waiting it spins, because this branch has no
                                // break.
                                while (receiving)
                                {
                                    if (comport.BytesToRead > 0)
                                    {
                                        // Read the response
                                        int bytesRead = comport.Read(RxBuffer, 0, RxBuffer.Length);
                                        //暫存

                                        Array.Resize(ref RxBuffer, bytesRead);

                                        for (int k = 0; k < bytesRead; k++)
                                        {

                                            if (RxState == 0)
                                            {
                                                if (RxBuffer[k] == 0x3A)//Start
                                                {
                                                    RxState = 1;
                                                    Str_RxBuffer = "";
                                                }
                                            }
                                            else if (RxState == 1)
                                            {
                                                if (RxBuffer[k] == 0x3A)//Start
                                                {
                                                    RxState = 1;
                                                    Str_RxBuffer = "";
                                                }
                                                else if (RxBuffer[k] == 0x0D)
                                                {
                                                    RxState = 2;
                                                }
                                                else
                                                {
                                                    Str_RxBuffer += RxBuffer[k];
                                                }
                                            }
                                            else if (RxState == 2)
                                            {
                                                if (RxBuffer[k] == 0x3A)
                                                {
                                                    RxState = 1;
                                                    Str_RxBuffer = "";
                                                }
                                                else if (RxBuffer[k] == 0x0A)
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

                                        // Called after every chunk, whether or not RxState has
                                        // reached 3, as in SendData10.
                                        PacketProcess del = new PacketProcess(ModbusRxProcess11);
                                        Invoke(del);
                                        
                                        //暫存
                                        Array.Resize(ref RxBuffer, 1024);

                                    }
                                }
                            }

                        
                            #endregion

                        }



                    }

                }
                catch
                {
                    // Any exception ends all passes, not only the current row, and queues
                    // UpdateUI11. The finally block then clears sending, so a later
                    // Perform_value_connection11 call passes its sending check.
                    MethodInvoker UI = new MethodInvoker(UpdateUI11);
                    BeginInvoke(UI);
                }
                finally
                {
                    //inSending to Stop
                    sending = false;

                }

            }
        }
    }
}
