/*
 * Polls a device over a serial port by sending, one at a time, the hex instructions in
 * Mobile_Instruction_table. After each one it waits for an ASCII reply framed by ':' and CR LF,
 * and between rows it also sends any of three extra instruction tables whose m_SendData flag is
 * set. Received bytes go through a state machine kept in the shared fields RxState and
 * Str_RxBuffer, and after every read a handler is run on the UI thread with Invoke.
 * ModbusRxProcess2_2 turns a finished frame into back_value and clears receiving, which releases
 * the wait. An exception while Mobile_Out is 1 schedules UpdateUI2, which closes the port and
 * returns the toolbar and panels to their disconnected layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;
using System.CodeDom;
using System.Drawing.Printing;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs while Mobile_Out is 1 and returns at once for a null port. Writes go through port
        /// cast to SerialPort, but replies are read from the comport field, so both must refer to
        /// the same open connection. If port is not a SerialPort, the cast yields null and the
        /// first Write throws, which lands in the catch block below.
        /// </summary>
        private void SendData2(Object port)
        {
            if (port != null)
            {
                try
                {
                    // Each table builder runs once per call, before polling starts. The main loop
                    // then reads Mobile_Instruction_table, and the flagged sequences read tables
                    // _3, _2 and _1.
                    Mobile_Instruction_MakeDataTable3();
                    Mobile_Instruction_MakeDataTable_1();
                    Mobile_Instruction_MakeDataTable_2();
                    Mobile_Instruction_MakeDataTable_3();
                    // Each pass of this loop walks the main table again from row 0. It is left
                    // only when Mobile_Out stops being 1 or something throws.
                    while (Mobile_Out == 1)
                    {
                        // Rows are strictly sequential. The next row is not written until the
                        // reply to this one has been handled, or until Mobile_Out leaves 1.
                        for (int i = 0; i <= Mobile_Instruction_table.Rows.Count - 1; i++)
                        {
                            //  Example Label和Textbox for program流程操作
                            dispcont = i;
                            //
                            if (SendData2_key == 1)
                            {
                                // This break leaves only the for loop. While SendData2_key stays 1
                                // and Mobile_Out stays 1, the outer while keeps restarting at row
                                // 0 without sending anything and without any delay.
                                break;
                            }

                            // Column 0 holds the instruction as hex text. Spaces are stripped
                            // before StringToByteArray, so "01 03" is passed on as "0103".
                            hex_value = Mobile_Instruction_table.Rows[i][0].ToString();
                            string hexValue = hex_value;
                            string hexValueWithoutSpaces = hexValue.Replace(" ", "");
                            byte[] byteValue = StringToByteArray(hexValueWithoutSpaces);

                            // sending is raised before every write and is lowered only in the
                            // finally block, so it stays true for the whole polling run.
                            sending = true;
                            (port as SerialPort).Write(byteValue, 0, byteValue.Length);
                            // receiving is set after the write and is cleared only by the handler
                            // invoked below, once a complete frame has been parsed.
                            receiving = true;
                            // One Read can return at most 1024 bytes here. A longer burst is taken
                            // in by later passes of the wait loop, and the parser state carries
                            // over between them.
                            byte[] data = new byte[1024];
                            // This spins without a timeout or sleep. It exits when the handler
                            // invoked below sets receiving to false, or when Mobile_Out leaves 1.
                            while (receiving && Mobile_Out == 1)
                            {
                                // Calling Read only when BytesToRead is positive keeps Read from
                                // blocking on an empty port, so the loop condition is re-tested
                                // continually.
                                if (comport.BytesToRead > 0)
                                {
                                    // Because BytesToRead was positive, length is at least 1 and
                                    // at most 1024.
                                    int length = comport.Read(data, 0, data.Length);
                                    // The array is shrunk to the bytes actually read and widened
                                    // back to 1024 after parsing, so the next Read again has the
                                    // full buffer. Array.Resize keeps the leading bytes.
                                    Array.Resize(ref data, length); // 將陣列調整為實際讀取的長度

                                    for (int j = 0; j < length; j++)
                                    {
                                        // RxState is a field, not a local, so a frame split across
                                        // several reads resumes where the previous chunk stopped.
                                        // State 0 ignores every byte until a ':' appears.
                                        if (RxState == 0)
                                        {
                                            if (data[j] == ':')
                                            {
                                                RxState = 1;
                                                // The buffer is emptied at each ':' so that text
                                                // left from an earlier or broken frame never joins
                                                // the new one.
                                                Str_RxBuffer = "";
                                            }
                                        }
                                        else if (RxState == 1)
                                        {
                                            // A ':' in the middle of a payload throws away what
                                            // was collected and starts a fresh frame. Only the
                                            // text after the last ':' survives.
                                            if (data[j] == ':')
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (data[j] == 13)
                                            {
                                                // CR (13) ends the payload, and state 2 then expects
                                                // LF.
                                                RxState = 2;
                                            }
                                            else
                                            {
                                                // Each byte is appended as its decimal value, not as
                                                // a character: the digit '1' (49) adds "49" and 'A'
                                                // (65) adds "65". ModbusRxProcess2_2 reads these
                                                // back two digits at a time, so each payload byte
                                                // must have a two-digit value. This holds for
                                                // '0'-'9' (48-57) and 'A'-'F' (65-70).
                                                Str_RxBuffer += data[j].ToString();
                                            }
                                        }
                                        else if (RxState == 2)
                                        {
                                            // After CR, a ':' still restarts the frame rather than
                                            // being treated as an error.
                                            if (data[j] == ':')
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (data[j] == 10)
                                            {
                                                // State 3 has no branch of its own, so any bytes
                                                // after LF in the same chunk are skipped until the
                                                // handler resets RxState to 0.
                                                RxState = 3;
                                            }
                                            else
                                            {
                                                // Any byte other than LF or ':' after CR drops the
                                                // frame, and parsing waits for the next ':'.
                                                RxState = 0;
                                            }
                                        }
                                    }
                                    // The handler runs once per chunk, after all its bytes are
                                    // parsed. Invoke waits for it on the UI thread, so receiving
                                    // already holds its new value when the while condition is next
                                    // tested. The main table uses ModbusRxProcess2 here, while the
                                    // extra tables use ModbusRxProcess2_2.
                                    PacketProcess ModbusRxProcess;
                                    ModbusRxProcess = ModbusRxProcess2;
                                    this.Invoke(ModbusRxProcess);

                                    // 讀取完成後，將陣列調整回原本的大小
                                    Array.Resize(ref data, 1024);

                                    // SendData2_ex_no is reset to 0 whenever any bytes arrive,
                                    // whether or not they complete a frame.
                                    SendData2_ex_no = 0; //立即ex無次數接收

                                }
                            }
                            // If the wait ended because Mobile_Out changed, polling stops here and
                            // the flagged sequences below are not sent.
                            if (Mobile_Out != 1)
                            {
                                break;
                            }

                            // on / off state
                            if (m_SendData3)
                            {
                                // Every row of table_3 is sent and answered in turn before the
                                // main cycle goes on to its next row. The flags are checked once
                                // per main row, so a request is served only after the current main
                                // instruction has been answered.
                                for (int k = 0; k <= Mobile_Instruction_table_3.Rows.Count - 1; k++)
                                {
                                    hex_value = Mobile_Instruction_table_3.Rows[k][0].ToString();
                                    string hexValue_on = hex_value;
                                    string hexValueWithoutSpaces_on = hexValue_on.Replace(" ", "");
                                    byte[] byteValue_on = StringToByteArray(hexValueWithoutSpaces_on);

                                    sending = true;
                                    (port as SerialPort).Write(byteValue_on, 0, byteValue_on.Length);
                                    receiving = true;
                                    byte[] data_on = new byte[1024];
                                    // Unlike the main wait, this loop tests only receiving. It
                                    // keeps spinning until ModbusRxProcess2_2 sees a complete
                                    // frame, even if Mobile_Out changes meanwhile.
                                    while (receiving)
                                    {
                                        if (comport.BytesToRead > 0)
                                        {
                                            int length = comport.Read(data_on, 0, data_on.Length);
                                            Array.Resize(ref data_on, length); // 將陣列調整為實際讀取的長度

                                            for (int j = 0; j < length; j++)
                                            {
                                                // The framing rules are the same as in the main
                                                // wait: ':' starts a frame, CR then LF ends it, and
                                                // RxState carries over between reads.
                                                if (RxState == 0)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                }
                                                else if (RxState == 1)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                    else if (data_on[j] == 13)
                                                    {
                                                        RxState = 2;
                                                    }
                                                    else
                                                    {
                                                        Str_RxBuffer += data_on[j].ToString();
                                                    }
                                                }
                                                else if (RxState == 2)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                    else if (data_on[j] == 10)
                                                    {
                                                        RxState = 3;
                                                    }
                                                    else
                                                    {
                                                        RxState = 0;
                                                    }
                                                }
                                            }
                                            PacketProcess ModbusRxProcess;
                                            ModbusRxProcess = ModbusRxProcess2_2;
                                            // Replies to the extra tables go to
                                            // ModbusRxProcess2_2, which stores each finished frame
                                            // in back_value, replacing the previous one.
                                            this.Invoke(ModbusRxProcess);

                                            // 讀取完成後，將陣列調整回原本的大小
                                            Array.Resize(ref data_on, 1024);
                                        }

                                    }
                                }
                                // The flag is cleared only after the last row of the table has
                                // been answered, so one request sends the whole table once.
                                m_SendData3 = false;
                            }

                            // button例程
                            if (m_SendData2)
                            {
                                // This uses the same send-and-wait steps as table_3. When both
                                // flags are set in one pass, table_3 goes first and this table
                                // second.
                                for (int k = 0; k <= Mobile_Instruction_table_2.Rows.Count - 1; k++)
                                {
                                    hex_value = Mobile_Instruction_table_2.Rows[k][0].ToString();
                                    string hexValue_on = hex_value;
                                    string hexValueWithoutSpaces_on = hexValue_on.Replace(" ", "");
                                    byte[] byteValue_on = StringToByteArray(hexValueWithoutSpaces_on);

                                    sending = true;
                                    (port as SerialPort).Write(byteValue_on, 0, byteValue_on.Length);
                                    receiving = true;
                                    byte[] data_on = new byte[1024];
                                    // As above, this wait ends only when a complete frame clears
                                    // receiving.
                                    while (receiving)
                                    {
                                        if (comport.BytesToRead > 0)
                                        {
                                            int length = comport.Read(data_on, 0, data_on.Length);
                                            Array.Resize(ref data_on, length); // 將陣列調整為實際讀取的長度

                                            for (int j = 0; j < length; j++)
                                            {
                                                if (RxState == 0)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                }
                                                else if (RxState == 1)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                    else if (data_on[j] == 13)
                                                    {
                                                        RxState = 2;
                                                    }
                                                    else
                                                    {
                                                        Str_RxBuffer += data_on[j].ToString();
                                                    }
                                                }
                                                else if (RxState == 2)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                    else if (data_on[j] == 10)
                                                    {
                                                        RxState = 3;
                                                    }
                                                    else
                                                    {
                                                        RxState = 0;
                                                    }
                                                }
                                            }
                                            PacketProcess ModbusRxProcess;
                                            ModbusRxProcess = ModbusRxProcess2_2;
                                            this.Invoke(ModbusRxProcess);

                                            // 讀取完成後，將陣列調整回原本的大小
                                            Array.Resize(ref data_on, 1024);
                                        }

                                    }
                                }
                                m_SendData2 = false;
                            }

                            // This is the last of the three flagged sequences. Within one pass the
                            // order is always table_3, then table_2, then table_1.
                            if (m_SendData1)
                            {
                                for (int k = 0; k <= Mobile_Instruction_table_1.Rows.Count - 1; k++)
                                {
                                    hex_value = Mobile_Instruction_table_1.Rows[k][0].ToString();
                                    string hexValue_on = hex_value;
                                    string hexValueWithoutSpaces_on = hexValue_on.Replace(" ", "");
                                    byte[] byteValue_on = StringToByteArray(hexValueWithoutSpaces_on);

                                    sending = true;
                                    (port as SerialPort).Write(byteValue_on, 0, byteValue_on.Length);
                                    receiving = true;
                                    byte[] data_on = new byte[1024];
                                    // This wait likewise tests only receiving, not Mobile_Out.
                                    while (receiving)
                                    {
                                        if (comport.BytesToRead > 0)
                                        {
                                            int length = comport.Read(data_on, 0, data_on.Length);
                                            Array.Resize(ref data_on, length); // 將陣列調整為實際讀取的長度

                                            for (int j = 0; j < length; j++)
                                            {
                                                if (RxState == 0)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                }
                                                else if (RxState == 1)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                    else if (data_on[j] == 13)
                                                    {
                                                        RxState = 2;
                                                    }
                                                    else
                                                    {
                                                        Str_RxBuffer += data_on[j].ToString();
                                                    }
                                                }
                                                else if (RxState == 2)
                                                {
                                                    if (data_on[j] == ':')
                                                    {
                                                        RxState = 1;
                                                        Str_RxBuffer = "";
                                                    }
                                                    else if (data_on[j] == 10)
                                                    {
                                                        RxState = 3;
                                                    }
                                                    else
                                                    {
                                                        RxState = 0;
                                                    }
                                                }
                                            }
                                            PacketProcess ModbusRxProcess;
                                            ModbusRxProcess = ModbusRxProcess2_2;
                                            this.Invoke(ModbusRxProcess);

                                            // 讀取完成後，將陣列調整回原本的大小
                                            Array.Resize(ref data_on, 1024);
                                        }

                                    }
                                }
                                // Cleared after the final row, as with the other two flags.
                                m_SendData1 = false;
                            }
                        }
                    }
                }
                catch
                {
                    // Every failure in the polling loop ends up here. The UI is reset only while
                    // Mobile_Out is still 1, so an exception raised after polling was switched off
                    // produces no visible change.
                    if (Mobile_Out == 1)
                    {
                        // UpdateUI2 changes controls, so it is queued on the UI thread with
                        // BeginInvoke, which does not wait for it to run.
                        MethodInvoker invoker = new MethodInvoker(UpdateUI2);
                        this.BeginInvoke(invoker);
                    }
                }
                finally
                {
                    // Runs on every exit, normal or by exception, so sending never stays true once
                    // the method returns.
                    sending = false;
                }
            }
        }

        /// <summary>
        /// Returns the form to its disconnected layout after a polling failure. It closes comport,
        /// resets the data and link flags, shows the error through Exception_Show(2), and sets each
        /// toolbar image, menu and panel for working without a connection. It must run on the UI
        /// thread because it only touches controls.
        /// </summary>
        private void UpdateUI2()
        {
            CloseComport(comport);//強制關閉串列埠
            new_data_key = 1;//狀態恢復為無新資料
            new_link_key = 0;//連線中斷


            label87.Text = "UpdateUI2";
            error_Code = "Error Codes：0x15";
            Exception_Show(2);

            // After a failure only TB1 and TB2 stay usable. TB3, TB5 and TB6 are disabled and
            // given their alternate images.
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


            // pic_TB12 is first disabled, with the image chosen by Pulse_mm_key (1, 2 or 0). The
            // Software_Mode block at the end of this method decides the state it is left in.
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
            // splitContainer5 is shown and panel16 hidden, so the split view is the visible area
            // while disconnected.
            splitContainer5.Visible = true;
            panel16.Visible = false;

            動作ToolStripMenuItem.Enabled = false;//動作

            // The monitor picture box is given its alternate image and disabled until a link
            // exists again.
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;//監測去鎖定

            // The root node is selected first and then its first child. The tree must have at
            // least one root with at least one child, or the Nodes[0] indexer throws.
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];

            // Setting ColumnHeader first makes the Fill assignment a real change of mode, even
            // when the grid was already in Fill.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Collapsing Panel1 hides the left pane of splitContainer3, and panel22 plus the point
            // page controls are hidden with it.
            splitContainer3.Panel1Collapsed = true;//變數爬蟲清空
            panel22.Visible = false;
            switch_POINT_PAGE(false);
            pictureBox93.Visible = false;
            label95.Visible = false;

            // This decides pic_TB12's final state. In Software_Mode 2 it stays disabled with the
            // M1 image. Otherwise it is enabled with the image for Pulse_mm_key, so key 2 gives
            // the L image. A key outside 0-2 leaves the disabled state set above.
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

        }

        /// <summary>
        /// Called through Invoke after every chunk read for the extra tables, and does nothing
        /// until the parser has reached state 3. It then rebuilds the received bytes from their
        /// decimal digit pairs, wraps them in ':' and CR LF, and stores them as dash-separated hex
        /// in back_value. Finally it resets RxState and receiving so the sender's wait loop ends.
        /// </summary>
        private void ModbusRxProcess2_2()
        {
            if (RxState == 3)
            {
                // Str_RxBuffer must have even length. On an odd length the last pass of the loop
                // below reads rxChars[i + 1] past the end.
                char[] rxChars = Str_RxBuffer.ToCharArray();
                // Two buffer digits make one byte, plus three bytes for ':', CR and LF. A buffer
                // of "4849" (length 4) gives 4 / 2 + 3 = 5 bytes.
                byte[] packet = new byte[rxChars.Length / 2 + 3];
                // Index 0 gets ':' (58), and the two last indexes get CR (13) and LF (10). The
                // loop below fills the slots in between.
                packet[0] = 58;
                packet[rxChars.Length / 2 + 1] = 13;
                packet[rxChars.Length / 2 + 2] = 10;

                // i walks the digit pairs and k walks the packet slots after ':'. For "4849" the
                // loop stores 48 at index 1 and 49 at index 2, so the packet is 58, 48, 49, 13,
                // 10.
                for (int i = 0, k = 1; i < rxChars.Length; i += 2, k++)
                {
                    // byte.Parse reads each pair as decimal, which reverses the digit-appending
                    // done by the parser in SendData2.
                    byte value = byte.Parse(rxChars[i].ToString() + rxChars[i + 1].ToString());
                    packet[k] = value;
                }

                // back_value is replaced, not appended to. BitConverter.ToString renders the
                // example packet as "3A-30-31-0D-0A", followed here by CR LF.
                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(packet), "\r\n");
                // Resetting RxState lets the next ':' start a new frame. Clearing receiving ends
                // the sender's wait loop as soon as Invoke returns.
                RxState = 0;
                receiving = false;
            }
        }
    }
}
