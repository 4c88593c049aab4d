/*
 * Exchanges Modbus ASCII frames with the controller over a serial port, and turns the point grid
 * into the text that gets saved. Perform_value_connection1 opens the port and starts SendData1 on
 * a background thread. SendData1 sends either six fixed read requests or every frame in hex_table,
 * and after each send waits on the shared fields receiving, RxState and Str_RxBuffer while a
 * byte-level state machine collects one reply frame. Each chunk it reads is passed to
 * ModbusRxProcess1 on the UI thread through Invoke. The sending flag keeps a second exchange from
 * starting until the thread's finally block clears it, and any exception goes to UpdateUI1, which
 * closes the port and resets the toolbar.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Maps a numeric code to a model string, then sorts that string into one of two groups.
        /// For example, "3" becomes its model and then "Type1", and "2" becomes "Type2". Each code
        /// from "0" to "13" ends as "Type1" or "Type2", seven codes in each group. A string that is
        /// already one of the listed model strings is grouped directly. Any other input comes back
        /// unchanged.
        /// </summary>
        public string Check_Gripper_direction(string n)     //來自Form9
        {
            // No default case is needed, because an unmatched code keeps its value and also falls
            // through both group checks below.
            switch (n)
            {
                case "0": n = "CHZ20"; break;
                case "1": n = "CHZ25"; break;
                case "2": n = "CHS2012"; break;
                case "3": n = "CHB20"; break;
                case "4": n = "CHB25"; break;
                case "5": n = "CHS20"; break;
                case "6": n = "CHS25"; break;
                case "7": n = "CHS35"; break;
                case "8": n = "CHS2-20.00"; break;
                case "9": n = "CHS2-40.00"; break;
                case "10": n = "CHS2-68.00"; break;
                case "11": n = "CHB6-11.00"; break;
                case "12": n = "CHB6-14.00"; break;
                case "13": n = "CHB2-14.00"; break;
            }

            if (n == "CHZ20" || n == "CHZ25" || n == "CHB20" || n == "CHB25" || n == "CHS20" || n == "CHS35" || n == "CHB2-14.00")
            {
                n = "Type1";
            }
            else if (n == "CHS2012" || n == "CHS25" || n == "CHS2-20.00" || n == "CHS2-40.00" || n == "CHS2-68.00" || n == "CHB6-11.00" || n == "CHB6-14.00")
            {
                n = "Type2";
            }
            // The result is "Type1", "Type2" or the untouched input, so a caller must handle a
            // value that is neither group.
            return n;
        }

        #region Protocol
        /// <summary>
        /// Runs only once RxState has reached 3, meaning a full frame ended by CR then LF has
        /// arrived. It rebuilds the frame's bytes from Str_RxBuffer, stores them as
        /// hyphen-separated hex text in back_value, and resets the receive state.
        /// </summary>
        private void ModbusRxProcessXX()
        {
            if (RxState == 3)
            {
                byte b;
                // Str_RxBuffer holds each received byte as decimal text, so 0x30 is stored as
                // "48". Every pair of characters therefore stands for one byte, which assumes each
                // buffered byte printed as exactly two digits.
                char[] a = Str_RxBuffer.ToCharArray();
                // The array holds one byte per character pair, plus the 0x3A start byte and the CR
                // LF end. For example, a buffer of "4849" gives 2 + 3 = 5 bytes.
                byte[] c = new byte[a.Length / 2 + 3];
                c[0] = 0x3a;
                c[a.Length / 2 + 1] = 0x0d;
                c[a.Length / 2 + 2] = 0x0a;
                for (int j = 0, k = 1; j < a.Length; j = j + 2, k++)
                {
                    // byte.Parse reads the pair as decimal, which reverses the ToString call that
                    // filled the buffer. "48" becomes 48 (0x30), so "4849" is shown as
                    // 3A-30-31-0D-0A.
                    b = byte.Parse(a[j].ToString() + a[j + 1].ToString());
                    c[k] = b;
                }
                back_value = "";
                //--------------接收顯示區----------------
                back_value += string.Format("{0}{1}", BitConverter.ToString(c), "\r\n");
                // Clearing receiving lets SendData1 leave its wait loop and send the next request.
                // Setting RxState back to 0 makes the parser look for a new 0x3A.
                RxState = 0;
                receiving = false;
            }
        }
        #endregion

        #region Save_point_data
        /// <summary>
        /// 編輯輸出格式
        /// </summary>
        private void Save_point_data()              //來自Save_Data
        {
            // The first line is the model, " V", the version text from its seventh character
            // onward, "-", and the software mode.
            G = strModel + " V" + Release_TC100.Substring(6) + "-" + Software_Mode + "\r\n";
            // Both bounds are inclusive. dataGridView2 must have at least TC_d00 + 1 rows and
            // Point_Rows + 1 columns, or the indexer throws. Column 0 is skipped.
            for (int i = 0; i <= TC_d00; i++)
            {
                for (int j = 0; j <= Point_Rows; j++)
                {
                    if (j != 0)                                           //不為0
                    {
                        string q = dataGridView2.Rows[i].Cells[j].Value.ToString();
                        // The mode text shown in the combo box is stored as the value that
                        // change_ComboBox_toValue returns, not as the displayed label.
                        if (j == Point_mode_add)                              //mode數值轉換   
                        {
                            string f = change_ComboBox_toValue(q);                    //from Point Layout
                            G += f;
                        }
                        else if (j == Point_move_add)
                        {
                            // The cell text is parsed as a decimal in the current culture and
                            // passed through Unit_Conversion_1_2. The int cast then cuts the
                            // result toward zero, so 12.7 is saved as 12 and -3.9 as -3.
                            int g = (int)(Unit_Conversion_1_2(decimal.Parse(q)));          //from Point Layout
                            q = g.ToString();
                            G += q;
                        }
                        else if (j == Point_rh_add)
                        {
                            int g = (int)(Unit_Conversion_1_2(decimal.Parse(q)));          //from Point Layout
                            q = g.ToString();
                            G += q;
                        }
                        else if (j == Point_rl_add)
                        {
                            int g = (int)(Unit_Conversion_1_2(decimal.Parse(q)));          //from Point Layout
                            q = g.ToString();
                            G += q;
                        }
                        else
                        {
                            G += q;
                        }

                        // Commas go only between columns. With Point_Rows = 3 a row becomes
                        // "a,b,c" with no comma at the end.
                        if (j != Point_Rows)                             //格式需求逗點
                        {
                            G += ",";
                        }
                    }
                }

                // Each grid row becomes one CRLF-terminated line of G, after the header line.
                G += "\r\n";
            }
            
        }
        #endregion

        #region Perform_value_connection1
        //---------------------Perform value connection for Modbus 1------------------
        private void Perform_value_connection1()
        {
            // The counters and the poll timer (500 ms) are reset and started before the port
            // opens. So the timer runs even if OpenComport then fails.
            Modbus1_A1 = 0;
            Modbus1_A2 = 0;
            Modbus1_time_count = 0;
            Modbus1_time.Enabled = true;
            // A 2000 ms read timeout is set, but SendData1 only calls Read when BytesToRead is
            // above zero.
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            // While an earlier SendData1 thread is still inside its try block, sending is true and
            // no second thread is started on the same port.
            if (sending == false)
            {
                if (OpenComport(comport))
                {
                    // Dropping stale input means the first 0x3A the parser sees belongs to a reply
                    // in this exchange.
                    comport.DiscardInBuffer();  //先清空緩衝區資料
                    Thread comthread = new Thread(SendData1);
                    // receiving is set on the UI thread before the worker starts, so the worker's
                    // first wait loop cannot see an old false value.
                    receiving = true;
                    // As a background thread, the exchange does not keep the process alive after
                    // the form closes.
                    comthread.IsBackground = true;
                    comthread.Start(comport);
                    // Blocks the UI thread for 100 ms, giving the worker time to send its first
                    // request.
                    Thread.Sleep(100);
                }
            }
        }
        #endregion

        #region SendData1
        /// <summary>
        /// TC設定
        ///     SendData1_Form1_key==0:讀取TC資料
        ///     SendData1_Form1_key==1:傳送hex_table資料
        /// </summary>
        /// <param name="port"></param>
        private void SendData1(object port)
        {
            // SendData1_Form1_key picks the job: 0 sends six fixed read requests in order, and 1
            // sends every frame in hex_table. Both are checked with plain if statements.
            if (port != null)
            {
                try
                {
                    if (SendData1_Form1_key == 0)
                    {
                        for (int n = 0; n <= 5; n++)
                        {

                            // Each request is SW_NUM plus fixed ASCII-hex payload bytes. LRC2's
                            // result is upper-cased, passed through convert16, trimmed and
                            // appended. The whole frame is then wrapped in the 0x3A start byte and
                            // CR LF.
                            if (n == 0)                         //define the format of the ASCII Hex Data of TC100
                            {
                                string order = SW_NUM + " 30 33 31 30 46 30 30 30 30 31";
                                string l_order = LRC2(order);
                                l_order = l_order.ToUpper();
                                l_order = convert16(l_order).TrimEnd();
                                order = order + " " + l_order;
                                hex_value = "3A " + order + " 0D 0A";       //----------------0
                            }
                            else if (n == 1)
                            {
                                string order = SW_NUM + " 30 33 31 30 45 30 30 30 31 30";
                                string l_order = LRC2(order);
                                l_order = l_order.ToUpper();
                                l_order = convert16(l_order).TrimEnd();
                                order = order + " " + l_order;
                                hex_value = "3A " + order + " 0D 0A";       //----------------1
                            }
                            else if (n == 2)
                            {
                                string order = SW_NUM + " 30 33 30 43 30 45 30 30 30 32";
                                string l_order = LRC2(order);
                                l_order = l_order.ToUpper();
                                l_order = convert16(l_order).TrimEnd();
                                order = order + " " + l_order;
                                hex_value = "3A " + order + " 0D 0A";       //----------------2
                                // When the version matches, n is raised here and the loop's own
                                // n++ raises it again. For example, n = 2 leads next to n = 4, so
                                // request 3 is never sent.
                                if ("TC100_" + strVer == Ver1)
                                {
                                    n++;
                                }
                            }
                            else if (n == 3)
                            {
                                string order = SW_NUM + " 30 33 39 39 39 41 30 30 30 31";
                                string l_order = LRC2(order);
                                l_order = l_order.ToUpper();
                                l_order = convert16(l_order).TrimEnd();
                                order = order + " " + l_order;
                                hex_value = "3A " + order + " 0D 0A";       //----------------3
                            }
                            else if (n == 4)
                            {
                                string order = SW_NUM + " 30 33 30 42 30 36 30 30 30 32";
                                string l_order = LRC2(order);
                                l_order = l_order.ToUpper();
                                l_order = convert16(l_order).TrimEnd();
                                order = order + " " + l_order;
                                hex_value = "3A " + order + " 0D 0A";       //----------------4
                            }
                            else if (n == 5)
                            {
                                string order = SW_NUM + " 30 33 31 30 44 30 30 30 31 30";
                                string l_order = LRC2(order);
                                l_order = l_order.ToUpper();
                                l_order = convert16(l_order).TrimEnd();
                                order = order + " " + l_order;
                                hex_value = "3A " + order + " 0D 0A";       //----------------5
                            }
                            string send_hex = hex_value;
                            // Spaces are removed so StringToByteArray gets an unbroken hex string,
                            // such as "3A...0D0A".
                            string send_hex_1 = send_hex.Replace(" ", "");
                            byte[] send_array = StringToByteArray(send_hex_1);
                            sending = true;
                            ((SerialPort)port).Write(send_array, 0, send_array.Length);
                            // The flag is raised again after the write. The wait loop below then
                            // ends only when another method clears it, as ModbusRxProcessXX does
                            // after a complete frame.
                            receiving = true;
                            byte[] temp_recivePacket;
                            temp_recivePacket = new byte[1024];
                            // This loop polls the port with no sleep and no time limit. A reply
                            // that never completes keeps the thread here.
                            while (receiving)
                            {
                                if (comport.BytesToRead > 0)
                                {
                                    int array = comport.Read(temp_recivePacket, 0, temp_recivePacket.Length);

                                    // The buffer is shrunk to the number of bytes actually read,
                                    // so the code handles only this chunk.
                                    Array.Resize(ref temp_recivePacket, array);

                                    // 連續傳遞串流缺陷排除，傳遞資料好像有缺陷
                                    for (int counter = 0; counter < array; counter++)
                                    {
                                        // The parser is a state machine. State 0 waits for 0x3A,
                                        // state 1 collects payload until 0x0D, state 2 expects
                                        // 0x0A, and state 3 means a complete frame. In state 3 any
                                        // further bytes in the chunk are ignored.
                                        if (RxState == 0)
                                        {
                                            if (temp_recivePacket[counter] == 0x3a)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                        }
                                        else if (RxState == 1)
                                        {
                                            // A new 0x3A in the middle of a frame drops the
                                            // partial payload and starts collecting again.
                                            if (temp_recivePacket[counter] == 0x3a)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (temp_recivePacket[counter] == 0x0d)
                                            {
                                                RxState = 2;
                                            }
                                            else
                                            {
                                                // Bytes are stored as decimal text. For example,
                                                // 0x41 adds "65", which the reply processor later
                                                // reads back in pairs.
                                                Str_RxBuffer += temp_recivePacket[counter].ToString();
                                            }
                                        }
                                        else if (RxState == 2)
                                        {
                                            if (temp_recivePacket[counter] == 0x3a)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (temp_recivePacket[counter] == 0x0a)
                                            {
                                                RxState = 3;
                                            }
                                            else
                                            {
                                                // Any byte other than LF after CR throws the frame
                                                // away, and the parser waits for the next 0x3A.
                                                RxState = 0;
                                            }
                                        }
                                        else
                                        {
                                        }
                                    }
                                    // Invoke is synchronous. The worker does not read more bytes
                                    // until the UI thread has handled the current parser state.
                                    PacketProcess x = new PacketProcess(ModbusRxProcess1);
                                    Invoke(x);
                                    // Restoring the full 1024 bytes matters because the earlier
                                    // Resize left the buffer at the last chunk's length. Without
                                    // it, the next Read would be capped at that smaller size.
                                    Array.Resize(ref temp_recivePacket, 1024);
                                }
                            }

                        }


                    }
                    // Sets PVC_key_Form1 and rebuilds hex_table, then sends each row's column 0 as
                    // a ready-made frame. It uses the same wait and parse steps as the read
                    // requests.
                    if (SendData1_Form1_key == 1)
                    {
                        PVC_key_Form1 = 1;      //顯示曲線圖
                        hex_MakeDataTable();        //".pvc to .dat"
                        for (int i = 0; i <= hex_table.Rows.Count - 1; i++)
                        {
                            // The cancel flag is checked only between frames, and it is cleared
                            // here so that the next run does not stop at once.
                            if (SendData1_key == 1)
                            {
                                SendData1_key = 0;
                                break;
                            }
                            // Each row of hex_table holds a complete frame as spaced hex text in
                            // column 0.
                            hex_value = hex_table.Rows[i][0].ToString();
                            string send_hex = hex_value;
                            string send_hex_1 = send_hex.Replace(" ", "");
                            byte[] send_array = StringToByteArray(send_hex_1);
                            sending = true;
                            ((SerialPort)port).Write(send_array, 0, send_array.Length);
                            receiving = true;
                            byte[] temp_recivePacket;
                            temp_recivePacket = new byte[1024];
                            while (receiving)
                            {
                                if (comport.BytesToRead > 0)
                                {
                                    int array = comport.Read(temp_recivePacket, 0, temp_recivePacket.Length);

                                    Array.Resize(ref temp_recivePacket, array);

                                    // 連續傳遞串流缺陷排除，傳遞資料好像有缺陷
                                    for (int counter = 0; counter < array; counter++)
                                    {
                                        if (RxState == 0)
                                        {
                                            if (temp_recivePacket[counter] == 0x3a)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                        }
                                        else if (RxState == 1)
                                        {
                                            if (temp_recivePacket[counter] == 0x3a)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (temp_recivePacket[counter] == 0x0d)
                                            {
                                                RxState = 2;
                                            }
                                            else
                                            {
                                                Str_RxBuffer += temp_recivePacket[counter].ToString();
                                            }
                                        }
                                        else if (RxState == 2)
                                        {
                                            if (temp_recivePacket[counter] == 0x3a)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (temp_recivePacket[counter] == 0x0a)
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
                                    PacketProcess x = new PacketProcess(ModbusRxProcess1);
                                    Invoke(x);
                                    Array.Resize(ref temp_recivePacket, 1024);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure in a send, read, parse or Invoke lands here. BeginInvoke queues
                    // UpdateUI1 on the UI thread without waiting for it, because the cleanup
                    // touches controls.
                    MethodInvoker mi = new MethodInvoker(UpdateUI1);
                    BeginInvoke(mi);
                }
                finally
                {
                    // Clearing sending lets Perform_value_connection1 start a new exchange,
                    // whether this one finished, was cancelled or failed.
                    sending = false;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after a communication failure. It stops the poll timer, closes the
        /// port, re-enables the Connect and New buttons with their images, records error code 0x04
        /// and shows it through Exception_Show(2).
        /// </summary>
        private void UpdateUI1()
        {
            // The timer is stopped first so that its ticks do not act on a port that is about to
            // close.
            Modbus1_time.Enabled = false;
            CloseComport(comport);                                      //closing
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");
            label87.Text = "UpdateUI1";
            error_Code = "Error Codes：0x04";
            Exception_Show(2);
        }
        #endregion
    }
}
