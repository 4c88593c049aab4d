/*
 * Runs monitor polling on a worker thread, one Modbus ASCII request at a time. SendData2 loops
 * over the read frames while Mobile_Out is 1 and slips in the queued frames whenever m_SendData1
 * is set. SendData2_frame writes each request, then assembles the reply in Str_RxBuffer through
 * the RxState machine. It waits until ModbusRxProcess2_2, invoked on the UI thread, completes the
 * reply and clears receiving. A failure while monitoring is still meant to run hands over to
 * UpdateUI2, which puts the form back into the disconnected state.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The monitor exchange, on its own thread: while Mobile_Out is 1 it reads the monitor
        /// registers of Mobile_Instruction_table one after the other and, after any read while
        /// m_SendData1 is set, sends the frames of Mobile_Instruction_table_1 once. TC100 shows no
        /// monitor values, so each reply only completes its exchange (ModbusRxProcess2_2).
        /// </summary>
        private void SendData2(Object port)
        {
            if (port != null)
            {
                try
                {
                    // Both frame tables are rebuilt on each start, so they use the SW_NUM in
                    // effect at that time.
                    Mobile_Instruction_MakeDataTable3();
                    Mobile_Instruction_MakeDataTable_1();
                    while (Mobile_Out == 1)
                    {
                        for (int i = 0; i <= Mobile_Instruction_table.Rows.Count - 1; i++)
                        {
                            // Break ends only this pass, and the while loop starts again at row 0.
                            // While SendData2_key stays 1, no frame goes out but the loop keeps
                            // turning.
                            if (SendData2_key == 1)
                            {
                                break;
                            }
                            SendData2_frame((SerialPort)port, Mobile_Instruction_table.Rows[i][0].ToString());
                            // The flag is checked after every monitor read, so the queued frames
                            // go out between two reads, once per setting of the flag.
                            if (m_SendData1)
                            {
                                for (int k = 0; k <= Mobile_Instruction_table_1.Rows.Count - 1; k++)
                                {
                                    SendData2_frame((SerialPort)port, Mobile_Instruction_table_1.Rows[k][0].ToString());
                                }
                                m_SendData1 = false;
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure in the exchange ends the loop. The UI is reset only when
                    // monitoring was still meant to run, and through BeginInvoke because this code
                    // runs on the worker thread.
                    if (Mobile_Out == 1)
                    {
                        BeginInvoke(new MethodInvoker(UpdateUI2));
                    }
                }
                finally
                {
                    // Runs on every exit from the try, so sending is false once the thread ends.
                    sending = false;
                }
            }
        }

        /// <summary>
        /// Sends one frame (spaced hex text) and waits until ModbusRxProcess2_2 has taken the
        /// reply. Frame state: 0 waits for ':', 1 collects, 2 has CR and waits for LF, 3 is done.
        /// </summary>
        private void SendData2_frame(SerialPort port, string frame)
        {
            hex_value = frame;
            // Spaces are removed first, so "3A 30 31" becomes "3A3031" before the text is turned
            // into bytes.
            byte[] byteValue = StringToByteArray(frame.Replace(" ", ""));
            sending = true;
            port.Write(byteValue, 0, byteValue.Length);
            // Set only after the write. This loop has no timeout of its own and ends only when
            // ModbusRxProcess2_2 clears receiving.
            receiving = true;
            byte[] data = new byte[1024];
            while (receiving)
            {
                if (port.BytesToRead > 0)
                {
                    // Takes whatever has arrived, up to 1024 bytes. A reply may span several
                    // reads, so RxState and Str_RxBuffer carry over between them.
                    int length = port.Read(data, 0, data.Length);
                    for (int j = 0; j < length; j++)
                    {
                        if (RxState == 0)
                        {
                            if (data[j] == ':')
                            {
                                RxState = 1;
                                Str_RxBuffer = "";
                            }
                        }
                        else if (RxState == 1)
                        {
                            if (data[j] == ':')
                            {
                                Str_RxBuffer = "";
                            }
                            else if (data[j] == 13)
                            {
                                RxState = 2;
                            }
                            else
                            {
                                // Appends the byte's decimal value, not its character: '0' (48)
                                // and '1' (49) give "4849". ModbusRxProcess2_2 reads the buffer
                                // back two digits at a time.
                                Str_RxBuffer += data[j].ToString();
                            }
                        }
                        else if (RxState == 2)
                        {
                            // After CR only LF completes the frame. A ':' restarts collecting, and
                            // any other byte drops back to waiting for ':'.
                            if (data[j] == ':')
                            {
                                RxState = 1;
                                Str_RxBuffer = "";
                            }
                            else if (data[j] == 10)
                            {
                                RxState = 3;
                            }
                            else
                            {
                                RxState = 0;
                            }
                        }
                    }
                    // Invoke blocks until the UI thread has run ModbusRxProcess2_2, which acts
                    // only at RxState 3; the while condition then sees whether receiving was
                    // cleared.
                    Invoke(new PacketProcess(ModbusRxProcess2_2));
                }
            }
        }

        /// <summary>
        /// The monitor reads: 100C servo, 1000 run state, 1001 inputs, 1004 outputs, 1005 alarm,
        /// 1006 speed, 1007, 1008 and 100A position (2 words), 1020, 100D, 100E point, 100F, 2040
        /// virtual inputs, 1040, 10F2 count (2 words).
        /// </summary>
        private void Mobile_Instruction_MakeDataTable3()
        {
            Mobile_Instruction_table.Rows.Clear();
            // Polled in this order, giving 16 frames; 1008, 100A and 10F2 are read as two words
            // and the rest as one.
            foreach (string adr in "100C 1000 1001 1004 1005 1006 1007 1008 100A 1020 100D 100E 100F 2040 1040 10F2".Split(' '))
            {
                Mobile_Instruction_table.Rows.Add(hex_frame(adr, (adr == "1008" || adr == "100A" || adr == "10F2") ? 2 : 1));
            }
        }

        /// <summary>
        /// One frame (read 0800, 2 words); its row is replaced by the speed write the caller sets.
        /// </summary>
        private void Mobile_Instruction_MakeDataTable_1()
        {
            Mobile_Instruction_table_1.Rows.Clear();
            // Row 0 is the only row SendData2 sends when m_SendData1 is set.
            Mobile_Instruction_table_1.Rows.Add(hex_frame("0800", 2));
        }

        /// <summary>
        /// Rebuilds the reply as bytes: ':' first, then one byte per two buffered digits, then CR
        /// LF. For the buffer "4849" the packet is 3A 30 31 0D 0A, and back_value becomes
        /// "3A-30-31-0D-0A" plus CRLF. It then resets the receive state and clears receiving, which
        /// releases SendData2_frame.
        /// </summary>
        private void ModbusRxProcess2_2()
        {
            if (RxState == 3)
            {
                char[] rxChars = Str_RxBuffer.ToCharArray();
                byte[] packet = new byte[rxChars.Length / 2 + 3];
                packet[0] = 58;
                packet[rxChars.Length / 2 + 1] = 13;
                packet[rxChars.Length / 2 + 2] = 10;

                for (int i = 0, k = 1; i < rxChars.Length; i += 2, k++)
                {
                    byte value = byte.Parse(rxChars[i].ToString() + rxChars[i + 1].ToString());
                    packet[k] = value;
                }

                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(packet), "\r\n");
                RxState = 0;
                counter10 = 0;
                receiving = false;
            }
        }

        /// <summary>
        /// Puts the form into the disconnected state after a failed exchange. It closes the port,
        /// reports error 0x15 and sets the toolbar buttons' enabled state and images. It also
        /// disables monitoring and returns the tree to the first point page.
        /// </summary>
        private void UpdateUI2()
        {
            CloseComport(comport);//強制關閉串列埠
            new_data_key = 1;//狀態恢復為無新資料
            new_link_key = 0;//連線中斷


            label87.Text = "UpdateUI2";
            error_Code = "Error Codes：0x15";
            Exception_Show(2);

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


            // pic_TB12 is first shown disabled with the image of the current unit mode; the block
            // at the end enables it again except in Software_Mode 2.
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


            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;//監測去鎖定

            // Selecting the root first makes the next assignment a real change, even if the first
            // point page was already selected.
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];

            // Switching the autosize mode away and back makes the grid lay out its columns again.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            splitContainer3.Panel1Collapsed = true;//變數爬蟲清空
            panel22.Visible = false;
            switch_POINT_PAGE(false);
            pictureBox93.Visible = false;
            label95.Visible = false;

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
    }
}
