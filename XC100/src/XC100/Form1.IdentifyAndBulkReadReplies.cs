/*
 * Handles replies from the controller inside the main form, and starts a session that writes
 * values. ModbusRxProcess1 runs once per complete frame, when RxState is 3. It rebuilds the frame
 * bytes from Str_RxBuffer into the hex text back_value, then advances one of two counters.
 * PVC_key_Form4 steps through an identification handshake (version, model, mode, parameter level,
 * type) that ends in a Form4 dialog and a release check. PVC_key_Form1, together with the index
 * unk, walks a bulk read that fills dt00 to dt10 and the TOP_Model fields range by range. Replies
 * are matched to items only by their position, so requests must follow the order these counters
 * expect. Perform_value_connection2 opens the port and hands it to SendData2 on a background
 * thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Acts only when RxState is 3, and clears RxState and receiving at the end. If
        /// PVC_key_Form4 and PVC_key_Form1 are both set, the same frame is handled first by the
        /// identification stage and then by the bulk read.
        /// </summary>
        private void ModbusRxProcess1()  //讀值
        {
            byte data1 ;

            if (RxState == 3)
            {
                // Modbus1_A1 is raised once for every frame handled here.
                Modbus1_A1++;

                // Str_RxBuffer holds the frame body as text, and every two characters become one
                // byte. Its length must be even, or charArray[i + 1] falls past the end on the
                // last pass.
                char[] charArray = Str_RxBuffer.ToCharArray();
                // The array has room for the header, Length / 2 data bytes and two terminators. A
                // 10-character buffer gives 1 + 5 + 2 = 8 bytes.
                byte[] datas2 = new byte[charArray.Length / 2 + 3];
                datas2[0] = 0x3a; //Header
                datas2[charArray.Length / 2 + 1] = 0x0D; //Terminator 1
                datas2[charArray.Length / 2 + 2] = 0x0A; //Terminator 2

                // j starts at 1, so the data bytes land after the header byte at index 0.
                for (int i = 0, j = 1; i < charArray.Length; i += 2, j++)
                {
                    // byte.Parse reads each pair as a decimal number from 0 to 99, not as hex. For
                    // example "58" becomes 58, which is 0x3A.
                    data1 = byte.Parse(charArray[i].ToString() + charArray[i + 1].ToString());
                    datas2[j] = data1;
                }

                back_value = "";
                // BitConverter.ToString writes each byte as two hex digits joined by '-', so
                // back_value looks like "3A-...-0D-0A" followed by a line break. The stages below
                // split this text, and it is also handed to hex_back_value, hex_back_point2 and
                // LRC.
                back_value += String.Format("{0}{1}", BitConverter.ToString(datas2), "\r\n");
                // counter11 is cleared whenever a frame reaches this point.
                counter11 = 0;

                // Identification stage 0 reads the version digits.
                if (PVC_key_Form4 == 0)
                {
                    kon = "";
                    // Every element except the last one ("0A" plus the line break) yields one
                    // character. So kon[k] lines up with datas2[k], and kon[0] comes from the
                    // header byte.
                    string[] a = back_value.Split('-');
                    for (int i = 0; i <= a.Length - 2; i++)
                    {
                        char c = HexToChar(a[i]);
                        kon = kon + c;
                    }
                    // Characters 7 to 10 of kon are received bytes 7 to 10. Their four characters
                    // are split in two with a dot, so "0102" becomes strVer "01.02". Stage 2
                    // relies on strVer being set here first.
                    strWork = kon.Substring(7, 4);
                    strVer = strWork.Substring(0, 2) + "." + strWork.Substring(2, 2);

                    PVC_key_Form4++;
                }
                else if (PVC_key_Form4 == 1)
                {
                    // Stage 1 rebuilds kon the same way as stage 0.
                    kon = "";
                    string[] a = back_value.Split('-');
                    for (int i = 0; i <= a.Length - 2; i++)
                    {
                        char c = HexToChar(a[i]);
                        kon = kon + c;
                    }
                    // Sixty-four characters from the same offset go through ChgRecStr to produce
                    // strModel. strModel later forms Release_XC100.
                    strWork = kon.Substring(7, 64);
                    ChgRecStr(strWork, out strModel);
                    PVC_key_Form4++;
                }
                else if (PVC_key_Form4 == 2)
                {
                    // Stage 2 moves on only when "XC100_" plus strVer equals Ver1 or Ver2.
                    // Otherwise PVC_key_Form4 stays at 2, so the next frame lands in this branch
                    // again after Exception_Show(8).
                    if (("XC100_" + strVer) == Ver1 || ("XC100_" + strVer) == Ver2)
                    {
                        // Software_Mode_new is compared with Software_Mode in stage 5. int.Parse
                        // throws a FormatException if hex_back_value returns non-numeric text such
                        // as "Error".
                        Software_Mode_new = int.Parse(hex_back_value(back_value));

                        PVC_key_Form4++;
                    }
                    else
                    {
                        Exception_Show(8);
                    }
                }
                else if (PVC_key_Form4 == 3)
                {
                    // Stage 3 keeps the parameter level as text.
                    Parameter_Level = hex_back_value(back_value);
                    PVC_key_Form4++;
                }
                else if (PVC_key_Form4 == 4)
                {
                    // Stage 4 stores TOP_Model_1. The bulk read overwrites it later and then uses
                    // it as a row index into the PRX table.
                    TOP_Model_1 = hex_back_value(back_value);
                    PVC_key_Form4++;
                }
                else if (PVC_key_Form4 == 5)
                {
                    // Stage 5 decodes the reply like stages 0 and 1.
                    kon = "";
                    string[] a = back_value.Split('-');
                    for (int i = 0; i <= a.Length - 2; i++)
                    {
                        char c = HexToChar(a[i]);
                        kon = kon + c;
                    }
                    // The type string comes from the same 64-character slice and goes through
                    // ChgRecStr.
                    strWork = kon.Substring(7, 64);
                    ChgRecStr(strWork, out strType);

                                          // Polling stops before the dialog opens. Form4 receives
                                          // this form, Comport1, SW_NUM, strModel, strVer and
                                          // strType through its fields.
                                          Modbus1_time.Enabled = false;
                        Form4 fm3 = new Form4();
                        fm3.FM1 = this;
                        fm3.s1 = Comport1;
                        fm3.s2 = SW_NUM;
                        fm3.s3 = strModel;
                        fm3.s4 = strVer;
                        fm3.s6 = strType;

                        // When the device mode differs from the current Software_Mode, the dialog
                        // is skipped. SendData1_Form1_key becomes 2, which routes to the reset
                        // branch below.
                        if (Software_Mode_new != Software_Mode)
                        {
                            Modbus1_time.Enabled = false;

                            SendData1_Form1_key = 2;
                            MessageBox.Show(Language_Change("ModbusRxProcess1_1"));
                        }
                        else
                        {
                                // ShowDialog blocks until Form4 closes, and its yesorno becomes
                                // SendData1_Form1_key. A value of 2 leads to the reset branch. Any
                                // other value restarts Modbus1_time and opens the progress window.
                                fm3.ShowDialog();


                            SendData1_Form1_key = fm3.yesorno;
                    }
                    // Release_XC100 joins model and version. It is checked against Ver1/Ver2
                    // below, and it also names the folder of the PRX file read when the bulk read
                    // finishes.
                    Release_XC100 = strModel + "_" + strVer;

                    // Layout and parameter settings are rebuilt for the new release before the
                    // grids are reseeded, so the seeds use the new settings.
                    Point_location_Row_Adjustment();
                    Initial_Parameter2();

                        switch_DataGridViewComboBoxColumn();

                        Par_Num();

                        // Each line clears the grid rows, resets its o counter, and runs the
                        // matching seed method followed by seed().
                        point_DGV.Rows.Clear(); o0 = 0; seed0(); seed();
                        part_DGV.Rows.Clear(); o1 = 0; seed1(); seed();
                        part_DGV.Rows.Clear(); o2 = 0; seed2(); seed();
                        part_DGV.Rows.Clear(); o3 = 0; seed3(); seed();
                        part_DGV.Rows.Clear(); o4 = 0; seed4(); seed();
                        part_DGV.Rows.Clear(); o5 = 0; seed5(); seed();
                        part_DGV.Rows.Clear(); o6 = 0; seed6(); seed();
                        part_DGV.Rows.Clear(); o7 = 0; seed7(); seed();
                        part_DGV.Rows.Clear(); o8 = 0; seed8(); seed();
                        part_DGV.Rows.Clear(); o9 = 0; seed9(); seed();
                        part_DGV.Rows.Clear(); o10 = 0; seed10(); seed();
                        part_DGV.Rows.Clear(); o15 = 0; seed15(); seed();

                        // A supported release moves PVC_key_Form4 to 6. No stage handles 6, so
                        // later frames skip the identification block until it is reset.
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            PVC_key_Form4++;

                            // Key 2 (from the mode mismatch or from Form4's yesorno) stops polling
                            // and starts timer9. It also resets PVC_key_Form4 and new_link_key and
                            // re-enables the first two toolbar buttons.
                            if (SendData1_Form1_key == 2)
                            {
                                Modbus1_time.Enabled = false;

                                timer9.Enabled = true;
                                PVC_key_Form4 = 0;
                                new_link_key = 0;

                                pic_TB1.Enabled = true; pic_TB1.Image = LoadResourcImg("TB_新增連線");
                                pic_TB2.Enabled = true; pic_TB2.Image = LoadResourcImg("TB_新增資料");
                            }
                            else
                            {
                                Modbus1_time.Enabled = true;

                                pic_TB13.Enabled = true; pic_TB13.Image = LoadResourcImg("TB_連線終止");
                                stop_link_key = 1;

                                // TC_d10_2 + 128 + 18 is both the progress maximum and the unk
                                // value at which the bulk read below ends. For example, a TC_d10_2
                                // of 300 gives 446.
                                progressBar1.Maximum = TC_d10_2 + 128 + 18;
                                FM6 = new Form6();
                                FM6.Show(this);

                                FM6.FM6_Bar_max(TC_d10_2 + 128 + 18);

                                // SW_ID_name takes Form4's s5 only when the session goes on.
                                SW_ID_name = fm3.s5;
                            }
                        }
                        else  //Version error
                        {
                            // An unsupported release resets the link counters and shows the
                            // version message. It then restores Release_XC100 to Release_XC100_now
                            // and rebuilds the parameters for it, undoing the assignment made
                            // above.
                            Software_Version_Error = 1;

                            Modbus1_time.Enabled = false;

                            timer9.Enabled = true;
                            PVC_key_Form4 = 0;
                            new_link_key = 0;

                            pic_TB1.Enabled = true; pic_TB1.Image = LoadResourcImg("TB_新增連線");
                            pic_TB2.Enabled = true; pic_TB2.Image = LoadResourcImg("TB_新增資料");

                            MessageBox.Show(Language_Change("Software_Version_Error_1"));
                            SendData1_Form1_key = 2;
                            Release_XC100 = Release_XC100_now;
                            Initial_Parameter2();
                        }
                    }

                // In the bulk read, unk is the index of the expected reply. Each index range below
                // writes to one table, and unk rises by one only when the index falls inside a
                // range.
                if (PVC_key_Form1 == 1)
                {
                    if (back_value != null)
                    {
                        string ORG1 = back_value;

                        // LRC returns "1" or "0" for the frame. "1" means the reply is used. "0"
                        // calls Exception_Show(6) and leaves unk unchanged, so the same index is
                        // expected again. Any other result is ignored.
                        string result = LRC(ORG1);
                        if ((result == "1"))
                        {
                            // Progress is reported with unk before it is incremented. The text
                            // shows progressBar1.Value against the same total that was used as the
                            // maximum.
                            backgroundWorker1.ReportProgress(unk);
                            FM6.FM6_text(String.Format(Language_Change("DisplayText1_1"), progressBar1.Value, TC_d10_2 + 128 + 18));
                            State.Text = String.Format(Language_Change("DisplayText1_1"), progressBar1.Value, TC_d10_2 + 128 + 18);

                            // timer11 starts with the first reply and is switched off when the
                            // read completes.
                            if (unk == 0)
                            {
                                timer11.Enabled = true;
                            }
                            else { }

                            // Indexes 0 to TC_d01 map straight onto dt01 rows. Later ranges
                            // subtract their first index, so row 0 holds the first reply of that
                            // range. Column 4 receives the value in every table.
                            if (unk >= 0 && unk <= TC_d01)
                            {
                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    // label87 and error_Code record which range failed before
                                    // Exception_Show(4) is called. Each range sets its own pair of
                                    // values.
                                    label87.Text = "PVC_key_Form1_1_01";
                                    error_Code = "Error Codes：0x05";
                                    Exception_Show(4);
                                }

                                dt01.Rows[unk][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d04_1 && unk <= TC_d04_2)
                            {
                                // The first reply of the dt04 range fills row 0.
                                int u4 = unk - TC_d04_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_04";
                                    error_Code = "Error Codes：0x06";
                                    Exception_Show(4);
                                }

                                dt04.Rows[u4][4] = acc.ToString();

                                if (u4 == 0)
                                {
                                    // The first two dt04 values also drive hScrollBar6 and
                                    // hScrollBar7. int.Parse needs a number here. The ScrollBar
                                    // Value setter throws ArgumentOutOfRangeException when the
                                    // value lies outside Minimum to Maximum.
                                    hScrollBar6.Value = int.Parse(acc.ToString());
                                    label105.Text = acc.ToString();
                                }
                                else if (u4 == 1)
                                {
                                    hScrollBar7.Value = int.Parse(acc.ToString());
                                    label108.Text = acc.ToString();
                                }

                                unk++;
                            }
                            else if (unk >= TC_d05_1 && unk <= TC_d05_2)
                            {
                                int u5 = unk - TC_d05_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_05";
                                    error_Code = "Error Codes：0x07";
                                    Exception_Show(4);
                                }

                                dt05.Rows[u5][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d06_1 && unk <= TC_d06_2)
                            {
                                int u6 = unk - TC_d06_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_06";
                                    error_Code = "Error Codes：0x08";
                                    Exception_Show(4);
                                }

                                dt06.Rows[u6][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d07_1 && unk <= TC_d07_2)
                            {
                                int u7 = unk - TC_d07_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_07";
                                    error_Code = "Error Codes：0x09";
                                    Exception_Show(4);
                                }

                                dt07.Rows[u7][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d08_1 && unk <= TC_d08_1_1)
                            {
                                // The first dt08 range fills rows from 0 upward.
                                int u8 = unk - TC_d08_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_08";
                                    error_Code = "Error Codes：0x10";
                                    Exception_Show(4);
                                }

                                dt08.Rows[u8][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d08_2 && unk <= TC_d08_2_2)
                            {
                                int u8_2 = unk - TC_d08_2 ;
                                // The second dt08 range starts at row 2. So TC_d08_2 writes row 2,
                                // and TC_d08_2 + 1 writes row 3.
                                u8_2 = u8_2 + 2;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_08-2";
                                    error_Code = "Error Codes：0x11";
                                    Exception_Show(4);
                                }

                                dt08.Rows[u8_2][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d09_1 && unk <= TC_d09_2)
                            {
                                int u9 = unk - TC_d09_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_09";
                                    error_Code = "Error Codes：0x12";
                                    Exception_Show(4);
                                }

                                dt09.Rows[u9][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d10_1 && unk <= TC_d10_2)
                            {
                                // The dt10 range is the last table range. The extra items follow
                                // directly after TC_d10_2.
                                int u10 = unk - TC_d10_1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_10";
                                    error_Code = "Error Codes：0x13";
                                    Exception_Show(4);
                                }

                                dt10.Rows[u10][4] = acc.ToString();

                                unk++;
                            }
                            else if (unk >= TC_d10_2 + 1 && unk <= TC_d10_2 + 9)
                            {
                                // Nine indexes after dt10 carry high words of 32-bit values, a
                                // sign flag at + 7, and two maintenance-cycle words at + 8 and +
                                // 9.
                                int u15 = unk - TC_d10_2 + 1;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_11";
                                    error_Code = "Error Codes：0x13";
                                    Exception_Show(4);
                                }

                                string Ch1 = "";
                                string Ch2 = "";
                                string Ch3 = "";

                                // Initial_Parameter is called before the H fields are read here,
                                // and called again before Encoder_num is derived.
                                Initial_Parameter();

                                // acc is the high word and the stored H field is the low word.
                                // Each is written as 16 binary digits, and the two are joined and
                                // parsed as one number. For example, acc 1 with H0108 2 gives
                                // 65536 + 2 = 65538.
                                if (unk == TC_d10_2 + 1)  //0108h
                                {
                                    Ch1 = H0108;
                                    // Each word must lie in 0 to 65535 so that its piece is
                                    // exactly 16 digits. A joined value with the top bit set comes
                                    // back negative from Convert.ToInt32.
                                    Ch1 = Convert.ToString((int.Parse(Ch1)), 2).PadLeft(16, '0');
                                    Ch2 = acc.ToString();
                                    Ch2 = Convert.ToString((int.Parse(Ch2)), 2).PadLeft(16, '0');
                                    Ch3 = Ch2 + Ch1;
                                    Ch3 = Convert.ToInt32(Ch3, 2).ToString();
                                    dt01.Rows[Search_par_location("1", "0108h")][4] = Ch3;
                                }
                                else if (unk == TC_d10_2 + 2)  //0800h
                                {
                                    Ch1 = H0800;
                                    Ch1 = Convert.ToString((int.Parse(Ch1)), 2).PadLeft(16, '0');
                                    Ch2 = acc.ToString();
                                    Ch2 = Convert.ToString((int.Parse(Ch2)), 2).PadLeft(16, '0');
                                    Ch3 = Ch2 + Ch1;
                                    Ch3 = Convert.ToInt32(Ch3, 2).ToString();
                                    // A decimal point is inserted before the last digit. 1234
                                    // becomes "123.4", and a one-digit result such as 5 becomes
                                    // ".5".
                                    Ch3 = Ch3.Insert(Ch3.Length - 1, ".");
                                    dt08.Rows[Search_par_location("8", "0800h")][4] = Ch3;
                                }
                                else if (unk == TC_d10_2 + 3)  //0802h
                                {
                                    Ch1 = H0802;
                                    Ch1 = Convert.ToString((int.Parse(Ch1)), 2).PadLeft(16, '0');
                                    Ch2 = acc.ToString();
                                    Ch2 = Convert.ToString((int.Parse(Ch2)), 2).PadLeft(16, '0');
                                    Ch3 = Ch2 + Ch1;
                                    Ch3 = Convert.ToInt32(Ch3, 2).ToString();
                                    Ch3 = Ch3.Insert(Ch3.Length - 1, ".");
                                    dt08.Rows[Search_par_location("8", "0802h")][4] = Ch3;
                                }
                                else if (unk == TC_d10_2 + 4)  //0813h
                                {
                                    Ch1 = H0813;
                                    Ch1 = Convert.ToString((int.Parse(Ch1)), 2).PadLeft(16, '0');
                                    Ch2 = acc.ToString();
                                    Ch2 = Convert.ToString((int.Parse(Ch2)), 2).PadLeft(16, '0');
                                    Ch3 = Ch2 + Ch1;
                                    Ch3 = Convert.ToInt32(Ch3, 2).ToString();
                                    // Unit_Conversion_1_1 scales the combined value, and "f2"
                                    // keeps two decimals.
                                    Ch3 = Unit_Conversion_1_1(decimal.Parse(Ch3)).ToString("f2");
                                    dt08.Rows[Search_par_location("8", "0813h")][4] = Ch3;
                                }
                                else if (unk == TC_d10_2 + 5)  //0815h
                                {
                                    Ch1 = H0815;
                                    // H0815 is reduced to its magnitude. When IsPlusFloat returns
                                    // false, the value is multiplied by -1, so -25 becomes 25. The
                                    // sign is applied later by the flag at TC_d10_2 + 7.
                                    bool Drift = IsPlusFloat(Ch1);
                                    if (Drift == true)  //Plus
                                    {
                                    }
                                    else  //Minus
                                    {
                                        Ch1 = (int.Parse(Ch1) * -1).ToString();
                                    }
                                    Ch1 = Convert.ToString(int.Parse(Ch1), 2).PadLeft(16, '0');
                                    Ch2 = acc.ToString();
                                    Ch2 = Convert.ToString((int.Parse(Ch2)), 2).PadLeft(16, '0');
                                    Ch3 = Ch2 + Ch1;
                                    Ch3 = Convert.ToInt32(Ch3, 2).ToString();
                                    Ch3 = Unit_Conversion_1_1(decimal.Parse(Ch3)).ToString("f2");
                                    dt08.Rows[Search_par_location("8", "0815h")][4] = Ch3;
                                }
                                else if (unk == TC_d10_2 + 6)  //0905h
                                {
                                    Ch1 = H0905;
                                    Ch1 = Convert.ToString((int.Parse(Ch1)), 2).PadLeft(16, '0');
                                    Ch2 = acc.ToString();
                                    Ch2 = Convert.ToString((int.Parse(Ch2)), 2).PadLeft(16, '0');
                                    Ch3 = Ch2 + Ch1;
                                    Ch3 = Convert.ToInt32(Ch3, 2).ToString();
                                    // The 0905h value is stored in dt09, where OrgData1 reads it
                                    // when the read completes.
                                    Ch3 = Unit_Conversion_1_1(decimal.Parse(Ch3)).ToString("f2");
                                    dt09.Rows[Search_par_location("9", "0905h")][4] = Ch3;
                                }
                                else if (unk == TC_d10_2 + 7)  //Regulatory_Command_current_flow_direction
                                {
                                    // For a supported release, an acc of "1" negates the 0815h
                                    // value already stored in dt08. This only works because index
                                    // + 5 is handled before + 7. The cell then holds a decimal
                                    // rather than a string.
                                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                                    {
                                        if (acc == "1")
                                        {
                                            dt08.Rows[Search_par_location("8", "0815h")][4] = (decimal.Parse(dt08.Rows[Search_par_location("8", "0815h")][4].ToString())) * -1;
                                        }
                                        else
                                        {
                                        }
                                    }
                                    else
                                    {
                                    }
                                }
                                else if (unk == TC_d10_2 + 8)  //Maintenance_cycles_1
                                {
                                    // MC1 is only kept here. The combined count is built when the
                                    // second word arrives.
                                    MC1 = acc;
                                }
                                else if (unk == TC_d10_2 + 9)  //Maintenance_cycles_2
                                {
                                    MC2 = acc;
                                    // The two words are joined as hex text, with the low word
                                    // padded to four digits. For example MC1=1 and MC2=0x0010
                                    // give "10010", which is 0x10010.
                                    Maintenance_cycles = Convert.ToInt32((Convert.ToString((int.Parse(MC1)), 16)) + (Convert.ToString((int.Parse(MC2)), 16)).PadLeft(4, '0'), 16).ToString();
                                }

                                Initial_Parameter();
                                // This runs after each of the nine replies. When H0514 is "0",
                                // Encoder_num is H010B times 10 (250 gives "2500"). When it is
                                // "1", Encoder_num is H080D unchanged. For any other value,
                                // Encoder_num keeps its previous value.
                                if (H0514 == "0")  //直立型
                                {
                                    Encoder_num = ((int.Parse(H010B)) * 10).ToString();
                                }
                                else if (H0514 == "1")  //雙柱型
                                {
                                    Encoder_num = (int.Parse(H080D)).ToString();
                                }

                                unk++;
                            }
                            else if (unk >= TC_d10_2 + 10 && unk <= TC_d10_2 + 128 + 9)
                            {
                                // There are 128 point records. u15 runs from 0 to 127 and selects
                                // the dt00 row.
                                int u15 = unk - TC_d10_2 - 10;

                                //id
                                string acc = "";

                                // hex_back_point2 yields comma-separated fields. Putting the row
                                // number in front places it at split[0], so each Point_*_add index
                                // addresses the same position in split and in the dt00 columns.
                                acc = hex_back_point2(ORG1);
                                acc = u15 + "," + acc;

                                string orgA1 = acc;
                                string[] split = orgA1.Split(',');

                                //mode
                                string AcdType = "";

                                // Mode text comes from select_ComboBox_point for Software_Mode 0
                                // and 2. Mode 1 uses select_ComboBox_point2, which also takes
                                // move, rh and rl. For any other mode, AcdType stays empty.
                                if (Software_Mode == 0)
                                {
                                    AcdType = select_ComboBox_point(split[Point_mode_add]);
                                }
                                else if (Software_Mode == 1)
                                {
                                    AcdType = select_ComboBox_point2(split[Point_mode_add], split[Point_move_add], split[Point_rh_add], split[Point_rl_add]);
                                }
                                else if (Software_Mode == 2)
                                {
                                    AcdType = select_ComboBox_point(split[Point_mode_add]);
                                }

                                dt00.Rows[u15][Point_mode_add] = AcdType;

                                //move
                                dt00.Rows[u15][Point_move_add] = split[Point_move_add];

                                //speed
                                dt00.Rows[u15][Point_speed_add] = split[Point_speed_add];

                                //torque
                                dt00.Rows[u15][Point_torque_add] = split[Point_torque_add];

                                //port
                                dt00.Rows[u15][Point_Port_add] = split[Point_Port_add];

                                //rh
                                dt00.Rows[u15][Point_rh_add] = split[Point_rh_add];

                                //rl
                                dt00.Rows[u15][Point_rl_add] = split[Point_rl_add];

                                //acc
                                dt00.Rows[u15][Point_Acc_add] = split[Point_Acc_add];

                                //dec
                                dt00.Rows[u15][Point_Dec_add] = split[Point_Dec_add];

                                //wait
                                dt00.Rows[u15][Point_wait_add] = split[Point_wait_add];

                                //next
                                string AcdNext = Negative_point(split[Point_next_add]);

                                // The next field goes through Negative_point before it is stored,
                                // while move through wait are copied as received.
                                dt00.Rows[u15][Point_next_add] = AcdNext;

                                unk++;
                            }
                            else if (unk >= TC_d10_2 + 128 + 10 && unk <= TC_d10_2 + 128 + 17)
                            {
                                // Eight final registers fill TOP_Model_1 to TOP_Model_8 in order,
                                // with u15 running from 0 to 7.
                                int u15 = unk - TC_d10_2 - 128 - 10;

                                string acc = hex_back_value(ORG1);
                                if (acc == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_OUT_IO";
                                    error_Code = "Error Codes：0x13";
                                    Exception_Show(4);
                                }

                                if (u15 == 0)
                                {
                                    // This replaces the value read in identification stage 4.
                                    TOP_Model_1 = acc;
                                }
                                else if (u15 == 1)
                                {
                                    TOP_Model_2 = acc;
                                }
                                else if (u15 == 2)
                                {
                                    TOP_Model_3 = acc;
                                }
                                else if (u15 == 3)
                                {
                                    TOP_Model_4 = acc;
                                }
                                else if (u15 == 4)
                                {
                                    TOP_Model_5 = acc;
                                }
                                else if (u15 == 5)
                                {
                                    TOP_Model_6 = acc;
                                }
                                else if (u15 == 6)
                                {
                                    TOP_Model_7 = acc;
                                }
                                else if (u15 == 7)
                                {
                                    TOP_Model_8 = acc;
                                }

                                unk++;
                            }

                            // unk reaches this value only after the last model register, so this
                            // block runs once per bulk read.
                            if ((unk == TC_d10_2 + 128 + 18))
                            {
                                Modbus1_time.Enabled = false;

                                //solution   
                                string SoftwarePath = "";
                                // Software_Mode 0, 1 or 2 selects Apollo1, Apollo2 or Apollo3.prx
                                // inside the Release_XC100 folder. For any other mode,
                                // SoftwarePath stays empty, and bb1[1] below would be out of
                                // range.
                                if (Software_Mode == 0)
                                {
                                    StringRead(("./XC100/PRX/Apollo/" + Release_XC100 + "/Apollo1.prx"), ref SoftwarePath);
                                }
                                else if (Software_Mode == 1)
                                {
                                    StringRead(("./XC100/PRX/Apollo/" + Release_XC100 + "/Apollo2.prx"), ref SoftwarePath);
                                }
                                else if (Software_Mode == 2)
                                {
                                    StringRead(("./XC100/PRX/Apollo/" + Release_XC100 + "/Apollo3.prx"), ref SoftwarePath);
                                }

                                // Line breaks are turned into '=', so lines and key=value pairs
                                // split alike into one flat array. bb1[1] and bb1[3] are read as
                                // numbers, and from bb1[5] on the entries are indexed as rows of
                                // RowCol items.
                                bb1 = SoftwarePath.Replace("\r\n", "=").Split('=');
                                string[] TOPTenAry = new string[int.Parse(bb1[1])];
                                int RowCol = int.Parse(bb1[3]);
                                int Row = int.Parse(TOP_Model_1);

                                // With RowCol 4 and a register value of 2, the name comes from
                                // bb1[2 * 4 + 5] = bb1[13]. TOP_Model_4 is then padded to two
                                // digits, so "7" becomes "07".
                                TOP_Model_1 = bb1[((Row) * RowCol + 5)];
                                TOP_Model_4 = TOP_Model_4.PadLeft(2, '0');

                                // Codes 0 to 5 become letter codes. Any other value stays as
                                // digits.
                                if (TOP_Model_5 == "0")
                                {
                                    TOP_Model_5 = "BC";
                                }
                                else if (TOP_Model_5 == "1")
                                {
                                    TOP_Model_5 = "M";
                                }
                                else if (TOP_Model_5 == "2")
                                {
                                    TOP_Model_5 = "BL";
                                }
                                else if (TOP_Model_5 == "3")
                                {
                                    TOP_Model_5 = "BR";
                                }
                                else if (TOP_Model_5 == "4")
                                {
                                    TOP_Model_5 = "BM";
                                }
                                else if (TOP_Model_5 == "5")
                                {
                                    TOP_Model_5 = "BW";
                                }

                                // Codes 0 and 1 become product names. Other values stay as digits.
                                if (TOP_Model_6 == "0")
                                {
                                    TOP_Model_6 = "XC100";
                                }
                                else if (TOP_Model_6 == "1")
                                {
                                    TOP_Model_6 = "TC200";
                                }

                                // A non-zero TOP_Model_7 is a character code: 65 gives "A".
                                // TOP_Model_8 is then padded to three characters and upper-cased.
                                // Zero prints "Null" with no suffix.
                                if (TOP_Model_7 != "0")
                                {
                                    TOP_Model_7 = char.ConvertFromUtf32(int.Parse(TOP_Model_7));

                                    TOP_Model_8 = TOP_Model_8.PadLeft(3, '0').ToUpper();
                                }
                                else
                                {
                                    TOP_Model_7 = "Null";
                                    TOP_Model_8 = "";
                                }

                                // TOP_Model_2 is divided by 100, so 1250 becomes "12.5".
                                TOP_Model_2 = (decimal.Parse(TOP_Model_2) / 100).ToString();

                                // Modes 0 and 2 print the same layout, with "L" and TOP_Model_2.
                                // Mode 1 uses "S" and leaves TOP_Model_2 out.
                                if (Software_Mode == 0)
                                {
                                    label95.Text = TOP_Model_1 + " - L" + TOP_Model_2 + " - " + TOP_Model_3 + "."+ TOP_Model_4 + " - " + TOP_Model_5 + " - "+ TOP_Model_6 + " - "+ TOP_Model_7 + TOP_Model_8;
                                }
                                else if (Software_Mode == 1)
                                {
                                    label95.Text = TOP_Model_1 + " - S" + TOP_Model_3 + "." + TOP_Model_4 + " - " + TOP_Model_5 + " - " + TOP_Model_6 + " - " + TOP_Model_7 + TOP_Model_8;
                                }
                                else if (Software_Mode == 2)
                                {
                                    label95.Text = TOP_Model_1 + " - L" + TOP_Model_2 + " - " + TOP_Model_3 + "." + TOP_Model_4 + " - " + TOP_Model_5 + " - " + TOP_Model_6 + " - " + TOP_Model_7 + TOP_Model_8;
                                }

                                // Lead keeps the scaled TOP_Model_2 even in mode 1, where it is
                                // not displayed.
                                Lead = TOP_Model_2;

                                label95.Visible = true;

                                FM6.FM6_text(Language_Change("DisplayText1_2"));
                                State.Text = Language_Change("DisplayText1_2");

                                timer11.Enabled = false;
                                stop_link_key = 2;

                                // OrgData1 is the displayed 0905h value times 100, so "12.5" gives
                                // "1250".
                                OrgData1 = ((double.Parse(dt09.Rows[Search_par_location("9", "0905h")][4].ToString())) * 100).ToString();

                                pic_TB1.Enabled = true; pic_TB1.Image = LoadResourcImg("TB_新增連線");
                                pic_TB2.Enabled = true; pic_TB2.Image = LoadResourcImg("TB_新增資料");

                                // The progress window opened at the end of identification is
                                // closed only here.
                                FM6.Close();

                                backgroundWorker1.ReportProgress(0);

                                splitContainer5.Visible = true;

                                treeView1.SelectedNode = treeView1.Nodes[0];

                                timer2.Enabled = true;

                                State.Text = "";

                                pic_TB5.Enabled = false; pic_TB5.Image = LoadResourcImg("TB_複製1");
                                pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");

                                // All three keys return to 0, so the next frame is treated as
                                // identification stage 0 again.
                                PVC_key_Form1 = 0;
                                PVC_key_Form4 = 0;
                                SendData1_Form1_key = 0;

                                if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                                {
                                    // SelCommand copies the 0514h value only for a supported
                                    // release.
                                    SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();
                                }
                                else
                                {
                                }

                                // After seed0 and Read_point_DGV, rows 0 to TC_d00 of
                                // dataGridView2 have move, rh and rl converted with
                                // Unit_Conversion_1_1 and shown with two decimals. Those cells
                                // must hold numbers, or decimal.Parse throws.
                                seed0();

                                Read_point_DGV();

                                for (int i = 0; i <= TC_d00; i++)
                                {
                                    dataGridView2.Rows[i].Cells[Point_move_add].Value = Unit_Conversion_1_1(decimal.Parse(dataGridView2.Rows[i].Cells[Point_move_add].Value.ToString())).ToString("f2");
                                    dataGridView2.Rows[i].Cells[Point_rh_add].Value = Unit_Conversion_1_1(decimal.Parse(dataGridView2.Rows[i].Cells[Point_rh_add].Value.ToString())).ToString("f2");
                                    dataGridView2.Rows[i].Cells[Point_rl_add].Value = Unit_Conversion_1_1(decimal.Parse(dataGridView2.Rows[i].Cells[Point_rl_add].Value.ToString())).ToString("f2");
                                }
                            }
                        }
                        else if (result == "0")
                        {
                            label87.Text = "PVC_key_Form1_abc == 0";
                            error_Code = "Error Codes：0x14";
                            Exception_Show(6);
                        }
                        else { }
                    }
                }

                // Clearing RxState and receiving lets the next frame be processed. This also
                // happens when the LRC result is "0".
                RxState = 0;
                receiving = false;
            }
        }

        /// <summary>
        /// Opens the port and runs SendData2 on a background thread. Nothing is started if sending
        /// is already set or the port does not open.
        /// </summary>
        private void Perform_value_connection2()  //存值
        {
            comport = CreateComport(comport);
            // Reads on this port time out after 2000 ms.
            comport.ReadTimeout = 2000;

            // Mobile_Out and SendData2_key are set before the thread is started.
            Mobile_Out = 1;
            SendData2_key = 0;

            if (!sending && OpenComport(comport))
            {
                // Bytes already waiting in the input buffer are dropped, so they are not read as
                // the first reply.
                comport.DiscardInBuffer();

                Thread thread = new Thread(new ParameterizedThreadStart(SendData2));
                // receiving is set before Start, so it is already true when SendData2 begins.
                // IsBackground lets the process exit without waiting for this thread.
                receiving = true;
                thread.IsBackground = true;
                thread.Start(comport);

                // The caller is blocked for 100 ms after the thread starts.
                Thread.Sleep(100);
            }
        }
    }


}
