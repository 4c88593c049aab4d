/*
 * Decodes one complete serial reply per call and uses two step counters kept in form fields to
 * decide what the reply means. While PVC_key_Form4 runs from 0 to 5, the replies identify the
 * connected unit: version, model, software mode, parameter level, top model and model name. Stage
 * 5 then shows the Form4 dialog, rebuilds the parameter grids and either arms the parameter read
 * or drops the link. While PVC_key_Form1 is 1, the counter unk gives each reply a place: rows of
 * dt01 to dt10, nine derived 32-bit values, 128 point rows and eight I/O fields, followed by a
 * final screen update. Perform_value_connection2 opens the port and hands it to SendData2 on a
 * background thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works only when RxState is 3, meaning a full reply sits in Str_RxBuffer. Each call
        /// consumes exactly one reply. It then sets RxState back to 0 and clears receiving, so the
        /// next reply can be collected.
        /// </summary>
        private void ModbusRxProcess1()
        {
            if (RxState == 3)
            {
                // Modbus1_A1 counts the replies that reach this method.
                Modbus1_A1 += 1;
                byte inputchar;
                // Str_RxBuffer is read two characters at a time, so it must hold an even number of
                // characters. With an odd length, cvalue[k + 1] runs past the end on the last
                // pass.
                char[] cvalue = Str_RxBuffer.ToCharArray();
                // RespBuffer holds ':' at index 0, one byte per character pair at indexes 1 to n,
                // then CR at n + 1 and LF at n + 2. For example, 6 characters give 3 payload bytes
                // in a 6-byte buffer.
                byte[] RespBuffer = new byte[cvalue.Length / 2 + 3];
                RespBuffer[0] = (byte)':';
                RespBuffer[cvalue.Length / 2 + 1] = (byte)'\r';
                RespBuffer[cvalue.Length / 2 + 2] = (byte)'\n';
                int k = 0;
                int l = 1;
                while (k < cvalue.Length)
                {
                    // byte.Parse reads each two-character pair as a decimal number, so the pair
                    // "42" becomes the byte 42. A pair that is not all digits throws.
                    inputchar = byte.Parse(cvalue[k].ToString() + cvalue[k + 1].ToString());
                    RespBuffer[l] = inputchar;
                    k += 2;
                    l++;
                }
                back_value = "";
                // BitConverter.ToString writes the bytes as uppercase pairs joined by '-', like
                // "3A-30-31". the CR LF ends up on the last pair after a Split('-').
                back_value += string.Format("{0}{1}", BitConverter.ToString(RespBuffer), "\r\n");
                // counter11 is cleared on every complete reply, whatever stage the counters are
                // in.
                counter11 = 0;

                // Stage 0 reads the version. A stage only moves on when its reply has been
                // handled, so each later request gets the next stage.
                if (PVC_key_Form4 == 0)
                {
                    kon = "";
                    // Splitting on '-' gives one hex pair per element. The loop stops one short of
                    // the end, so the last element, which also carries the appended CR LF, is left
                    // out of kon.
                    string[] back = back_value.Split('-');
                    for (int i = 0; i <= back.Length - 2; i++)
                    {
                        char back_value = this.HexToChar(back[i]);

                        kon = kon + back_value;
                    }
                    // kon keeps the leading ':' as its first character. The version is taken from
                    // characters 7 to 10 and shown as two pairs, so "0102" becomes "01.02".
                    strWork = kon.Substring(7, 4);
                    strVer = strWork.Substring(0, 2) + "." + strWork.Substring(2, 2);
                    PVC_key_Form4 += 1;
                }
                else if (PVC_key_Form4 == 1)
                {
                    kon = "";
                    string[] back2 = back_value.Split('-');
                    for (int i = 0; i <= back2.Length - 2; i++)
                    {
                        char back_value2 = this.HexToChar(back2[i]);

                        kon = kon + back_value2;
                    }
                    // Takes 64 characters starting at index 7 and hands them to ChgRecStr. The
                    // third character of the result is then removed before it is stored as
                    // strModel.
                    strWork = kon.Substring(7, 64);
                    ChgRecStr(strWork, out strModel);
                    strModel = strModel.Remove(2, 1);
                    PVC_key_Form4 += 1;
                }
                else if (PVC_key_Form4 == 2)														//---Software_Mode
                {
                    // The support check here uses the fixed "TC100_" prefix, because strModel is
                    // only joined with strVer in stage 5. Ver1 adds 2 and skips stage 3, so
                    // Parameter_Level is never read for it. Ver2 to Ver4 add 1. Any other version
                    // shows error 8 and leaves the stage at 2.
                    if (("TC100_" + strVer) == Ver1)
                    {
                        // hex_back_value must return a decimal integer string here, or int.Parse
                        // throws.
                        Software_Mode_new = int.Parse(hex_back_value(back_value));
                        PVC_key_Form4 += 2;
                    }
                    else if (("TC100_" + strVer) == Ver2 || ("TC100_" + strVer) == Ver3 || ("TC100_" + strVer) == Ver4)
                    {
                        Software_Mode_new = int.Parse(hex_back_value(back_value));
                        PVC_key_Form4 += 1;
                    }
                    else
                    {
                        Exception_Show(8);
                    }
                }
                else if (PVC_key_Form4 == 3)														//---Parameter_Level
                {
                    Parameter_Level = hex_back_value(back_value);
                    PVC_key_Form4 += 1;
                }
                else if (PVC_key_Form4 == 4)														//---TOP_Model_1
                {
                    TOP_Model_1 = hex_back_value(back_value);
                    PVC_key_Form4 += 1;
                }
                else if (PVC_key_Form4 == 5)
                {
                    // Decodes the model name the same way stage 1 decoded the model. The polling
                    // timer stops before the modal dialog opens, so no reply arrives while the
                    // dialog is up.
                    kon = "";
                    string[] back3 = back_value.Split('-');
                    for (int i = 0; i <= back3.Length - 2; i++)
                    {
                        char back_value3 = this.HexToChar(back3[i]);

                        kon = kon + back_value3;
                    }
                    strWork = kon.Substring(7, 64);
                    ChgRecStr(strWork, out strType);
                    Modbus1_time.Enabled = false;
                    Form4 FilterOper = new Form4();
                    FilterOper.FM1 = this;
                    FilterOper.s1 = Comport1;											//COM port
                    FilterOper.s2 = SW_NUM;												//syssw
                    FilterOper.s3 = strModel;											//model
                    FilterOper.s4 = strVer;												//version
                    FilterOper.s6 = strType;											//model_name

                    // If the software mode read from the unit differs from the current
                    // Software_Mode, the dialog is skipped and SendData1_Form1_key is forced to 2.
                    // The value 2 is later taken as "do not read parameters".
                    if ((Software_Mode_new != Software_Mode))							//---Software_Mode
                    {
                        Modbus1_time.Enabled = false;
                        SendData1_Form1_key = 2;
                        MessageBox.Show(Language_Change("ModbusRxProcess1_1"));
                    }
                    else
                    {
                        FilterOper.ShowDialog();
                        // The dialog's yesorno result decides below whether the parameter read
                        // starts.
                        SendData1_Form1_key = FilterOper.yesorno;
                    }

                    // Release_TC100 is set before the grid setup calls below, so anything they
                    // read from it sees the newly connected model. panel10 is shown only for Ver2,
                    // Ver3 and Ver4.
                    Release_TC100 = strModel + "_" + strVer;
                    if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                    {
                        panel10.Visible = true;
                    }
                    else
                    {
                        panel10.Visible = false;
                    }

                    Point_location_Row_Adjustment();

                    Initial_Parameter2();

                    switch_DataGridViewComboBoxColumn();

                    Par_Num();

                    // Each group follows the same three steps: clear the grid, reset its o counter
                    // to 0, then call seedN and seed. Groups 1 to 10 and 15 share part_DGV, so it
                    // is cleared before every group. Only group 0 uses point_DGV.
                    point_DGV.Rows.Clear();
                    o0 = 0;
                    seed0();
                    seed();

                    part_DGV.Rows.Clear();
                    o1 = 0;
                    seed1();
                    seed();

                    part_DGV.Rows.Clear();
                    o2 = 0;
                    seed2();
                    seed();

                    part_DGV.Rows.Clear();
                    o3 = 0;
                    seed3();
                    seed();

                    part_DGV.Rows.Clear();
                    o4 = 0;
                    seed4();
                    seed();

                    part_DGV.Rows.Clear();
                    o5 = 0;
                    seed5();
                    seed();

                    part_DGV.Rows.Clear();
                    o6 = 0;
                    seed6();
                    seed();

                    part_DGV.Rows.Clear();
                    o7 = 0;
                    seed7();
                    seed();

                    part_DGV.Rows.Clear();
                    o8 = 0;
                    seed8();
                    seed();

                    part_DGV.Rows.Clear();
                    o9 = 0;
                    seed9();
                    seed();

                    part_DGV.Rows.Clear();
                    o10 = 0;
                    seed10();
                    seed();

                    part_DGV.Rows.Clear();
                    o15 = 0;
                    seed15();
                    seed();
                    // The release is checked again, this time with the model read from the unit. A
                    // match moves PVC_key_Form4 on to 6. A mismatch restores the previous release.
                    if (Release_TC100 == Ver1 || Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                    {
                        PVC_key_Form4 += 1;														//---連線確定，讀取參數
                        // A SendData1_Form1_key of 2 comes from the mode mismatch or from the
                        // dialog. Polling stops, timer9 starts, the identification stage goes back
                        // to 0, and the connect and data buttons are enabled again.
                        if (SendData1_Form1_key == 2)
                        {
                            Modbus1_time.Enabled = false;
                            timer9.Enabled = true;
                            PVC_key_Form4 = 0;
                            new_link_key = 0;
                            pic_TB1.Enabled = true;
                            pic_TB1.Image = LoadResourcImg("TB_新增連線");
                            pic_TB2.Enabled = true;
                            pic_TB2.Image = LoadResourcImg("TB_新增資料");
                        }
                        else
                        {
                            // Polling stays on for the parameter read. The stop button becomes
                            // available, and stop_link_key 1 marks the read as running.
                            Modbus1_time.Enabled = true;
                            pic_TB13.Enabled = true;
                            pic_TB13.Image = LoadResourcImg("TB_連線終止");
                            stop_link_key = 1;

                            // TC_d10_2 + 128 + 18 is the value unk reaches after the last reply.
                            // The read covers replies 0 to TC_d10_2, then 9 derived values, 128
                            // points and 8 I/O fields. Both the form's bar and FM6 use this value
                            // as their maximum.
                            progressBar1.Maximum = (int)TC_d10_2 + 128 + 18;      //參數資料區
                            FM6 = new Form6();
                            FM6.Show(this);
                            FM6.FM6_Bar_max((int)TC_d10_2 + 128 + 18);
                            SW_ID_name = FilterOper.s5;
                        }
                    }
                    else
                    {
                        // An unsupported release sets the error flag, restores the toolbar and
                        // puts Release_TC100 back to Release_TC100_now. Initial_Parameter2 then
                        // runs again against the restored release.
                        Software_Version_Error = 1;
                        Modbus1_time.Enabled = false;
                        timer9.Enabled = true;
                        PVC_key_Form4 = 0;
                        new_link_key = 0;
                        pic_TB1.Enabled = true;
                        pic_TB1.Image = LoadResourcImg("TB_新增連線");
                        pic_TB2.Enabled = true;
                        pic_TB2.Image = LoadResourcImg("TB_新增資料");
                        MessageBox.Show(Language_Change("Software_Version_Error_1"));
                        SendData1_Form1_key = 2;
                        Release_TC100 = Release_TC100_now;
                        Initial_Parameter2();
                    }//---檢查是否為support版本
                }
                // Parameter read phase. unk is the position of the current reply in the read
                // order. Each branch below stores the reply and adds 1 to unk, and the first range
                // that matches wins.
                if (PVC_key_Form1 == 1)
                {
                    if (back_value != null)
                    {
                        string back = back_value;
                        // LRC returns "1" for a reply that passes its check and "0" for one that
                        // fails. For any other result, nothing is stored, but RxState is still
                        // reset.
                        string checkLRC = LRC(back);
                        if (checkLRC == "1")
                        {
                            // Reports unk before it is incremented, so the progress value equals
                            // the number of replies already stored.
                            backgroundWorker1.ReportProgress(unk);
                            FM6.FM6_text(string.Format(Language_Change("DisplayText1_1"), progressBar1.Value, (int)TC_d10_2 + 128 + 18));
                            State.Text = string.Format(Language_Change("DisplayText1_1"), progressBar1.Value, (int)TC_d10_2 + 128 + 18);

                            if (unk == 0)
                            {
                                // timer11 starts on the first reply of the read and is stopped in
                                // the final step.
                                timer11.Enabled = true;
                            }

                            // dt01 starts at unk 0, so unk is used directly as the row index.
                            // Column 4 of every parameter table holds the value read from the
                            // unit.
                            if (unk >= 0 && unk <= TC_d01)
                            {
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_01";
                                    error_Code = "Error Codes：0x05";
                                    Exception_Show(4);
                                }
                                dt01.Rows[unk][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d04_1 && unk <= TC_d04_2)										//---修改session輸出組的值對應上去
                            {
                                // Each later table turns unk into a row index by subtracting its
                                // first index. For example, unk = TC_d04_1 + 1 gives row 1.
                                int a = unk - TC_d04_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_04";
                                    error_Code = "Error Codes：0x06";
                                    Exception_Show(4);
                                }
                                dt04.Rows[a][4] = value1.ToString();
                                // The first two dt04 rows also drive the two scroll bars and their
                                // labels. int.Parse needs a numeric string here.
                                if (a == 0)
                                {
                                    hScrollBar6.Value = int.Parse(value1.ToString());
                                    label105.Text = value1.ToString();
                                }
                                else if (a == 1)
                                {
                                    hScrollBar7.Value = int.Parse(value1.ToString());
                                    label108.Text = value1.ToString();
                                }
                                unk += 1;
                            }
                            else if (unk >= TC_d05_1 && unk <= TC_d05_2)										//---修改輸入組的值對應上去
                            {
                                int a = unk - TC_d05_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_05";
                                    error_Code = "Error Codes：0x07";
                                    Exception_Show(4);
                                }
                                dt05.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d06_1 && unk <= TC_d06_2)											//---修改編碼器顯示組的值對應上去
                            {
                                int a = unk - TC_d06_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_06";
                                    error_Code = "Error Codes：0x08";
                                    Exception_Show(4);
                                }
                                dt06.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d07_1 && unk <= TC_d07_2)											//---修改模擬輸入組的值對應上去
                            {
                                int a = unk - TC_d07_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_07";
                                    error_Code = "Error Codes：0x09";
                                    Exception_Show(4);
                                }
                                dt07.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d08_1 && unk <= TC_d08_1_1)											//---修改故障回歸點類型的值對應上去
                            {
                                int a = unk - TC_d08_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_08";
                                    error_Code = "Error Codes：0x10";
                                    Exception_Show(4);
                                }
                                dt08.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d08_2 && unk <= TC_d08_2_2)                                //---修改故障回歸點類型的值對應上去
                            {
                                // The second dt08 range is written from row 2 onwards. For
                                // example, unk = TC_d08_2 gives row 2.
                                int a = unk - TC_d08_2;
                                a += 2;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_08-2";
                                    error_Code = "Error Codes：0x11";
                                    Exception_Show(4);
                                }
                                dt08.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d09_1 && unk <= TC_d09_2)
                            {
                                int a = unk - TC_d09_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_09";
                                    error_Code = "Error Codes：0x12";
                                    Exception_Show(4);
                                }
                                dt09.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d10_1 && unk <= TC_d10_2)
                            {
                                int a = unk - TC_d10_1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_10";
                                    error_Code = "Error Codes：0x13";
                                    Exception_Show(4);
                                }
                                dt10.Rows[a][4] = value1.ToString();
                                unk += 1;
                            }
                            else if (unk >= TC_d10_2 + 1 && unk <= TC_d10_2 + 9)
                            {
                                // Nine replies follow the table ranges. Each one is the high
                                // 16-bit word of a value whose low word is already in a table and
                                // is read back through an H field.
                                int a = unk - TC_d10_2 + 1;
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_1_11";
                                    error_Code = "Error Codes：0x13";
                                    Exception_Show(4);
                                }
                                string String_to_Binary1_1 = "";
                                string String_to_Binary1_2 = "";
                                string String_to_Binary1_3 = "";

                                // Initial_Parameter runs before the H fields are read in the
                                // branches below.
                                Initial_Parameter();

                                if (unk == (TC_d10_2 + 1))
                                {
                                    String_to_Binary1_1 = H0108;
                                    // Both words are written as 16-digit binary strings, joined
                                    // high word first and parsed as one number. Each word must lie
                                    // in 0 to 65535 for the strings to be exactly 16 digits. For
                                    // example, high "1" and low "5" give 65541.
                                    String_to_Binary1_1 = Convert.ToString((int.Parse(String_to_Binary1_1)), 2).PadLeft(16, '0');
                                    String_to_Binary1_2 = value1.ToString();
                                    String_to_Binary1_2 = Convert.ToString((int.Parse(String_to_Binary1_2)), 2).PadLeft(16, '0');
                                    String_to_Binary1_3 = String_to_Binary1_2 + String_to_Binary1_1;
                                    String_to_Binary1_3 = Convert.ToInt32(String_to_Binary1_3, 2).ToString();
                                    dt01.Rows[Search_par_location("1", "0108h")][4] = String_to_Binary1_3;
                                }
                                else if (unk == (TC_d10_2 + 2))
                                {
                                    String_to_Binary1_1 = H0800;
                                    String_to_Binary1_1 = Convert.ToString((int.Parse(String_to_Binary1_1)), 2).PadLeft(16, '0');
                                    String_to_Binary1_2 = value1.ToString();
                                    String_to_Binary1_2 = Convert.ToString((int.Parse(String_to_Binary1_2)), 2).PadLeft(16, '0');
                                    String_to_Binary1_3 = String_to_Binary1_2 + String_to_Binary1_1;
                                    String_to_Binary1_3 = Convert.ToInt32(String_to_Binary1_3, 2).ToString();
                                    // A decimal point is inserted before the last digit, so 65541
                                    // becomes "6554.1".
                                    String_to_Binary1_3 = String_to_Binary1_3.Insert(String_to_Binary1_3.Length - 1, ".");
                                    dt08.Rows[Search_par_location("8", "0800h")][4] = String_to_Binary1_3;
                                }
                                else if (unk == (TC_d10_2 + 3))
                                {
                                    String_to_Binary1_1 = H0802;
                                    String_to_Binary1_1 = Convert.ToString((int.Parse(String_to_Binary1_1)), 2).PadLeft(16, '0');
                                    String_to_Binary1_2 = value1.ToString();
                                    String_to_Binary1_2 = Convert.ToString((int.Parse(String_to_Binary1_2)), 2).PadLeft(16, '0');
                                    String_to_Binary1_3 = String_to_Binary1_2 + String_to_Binary1_1;
                                    String_to_Binary1_3 = Convert.ToInt32(String_to_Binary1_3, 2).ToString();
                                    String_to_Binary1_3 = String_to_Binary1_3.Insert(String_to_Binary1_3.Length - 1, ".");
                                    dt08.Rows[Search_par_location("8", "0802h")][4] = String_to_Binary1_3;
                                }
                                else if (unk == (TC_d10_2 + 4))
                                {
                                    String_to_Binary1_1 = H0813;
                                    String_to_Binary1_1 = Convert.ToString((int.Parse(String_to_Binary1_1)), 2).PadLeft(16, '0');
                                    String_to_Binary1_2 = value1.ToString();
                                    String_to_Binary1_2 = Convert.ToString((int.Parse(String_to_Binary1_2)), 2).PadLeft(16, '0');
                                    String_to_Binary1_3 = String_to_Binary1_2 + String_to_Binary1_1;
                                    String_to_Binary1_3 = Convert.ToInt32(String_to_Binary1_3, 2).ToString();
                                    // The combined value goes through Unit_Conversion_1_1 and is
                                    // shown with two decimals.
                                    String_to_Binary1_3 = Unit_Conversion_1_1(decimal.Parse(String_to_Binary1_3)).ToString("f2");
                                    dt08.Rows[Search_par_location("8", "0813h")][4] = String_to_Binary1_3;
                                }
                                else if (unk == (TC_d10_2 + 5))
                                {
                                    String_to_Binary1_1 = H0815;
                                    // A low word that IsPlusFloat rejects is made positive before
                                    // it is combined. The sign is restored by the reply at
                                    // TC_d10_2 + 7.
                                    bool result = IsPlusFloat(String_to_Binary1_1);
                                    if (result == true)
                                    {
                                    }
                                    else
                                    {
                                        int a1 = int.Parse(String_to_Binary1_1) * -1;
                                        String_to_Binary1_1 = a1.ToString();
                                    }
                                    String_to_Binary1_1 = Convert.ToString((int.Parse(String_to_Binary1_1)), 2).PadLeft(16, '0');
                                    String_to_Binary1_2 = value1.ToString();
                                    String_to_Binary1_2 = Convert.ToString((int.Parse(String_to_Binary1_2)), 2).PadLeft(16, '0');
                                    String_to_Binary1_3 = String_to_Binary1_2 + String_to_Binary1_1;
                                    String_to_Binary1_3 = Convert.ToInt32(String_to_Binary1_3, 2).ToString();
                                    String_to_Binary1_3 = Unit_Conversion_1_1(decimal.Parse(String_to_Binary1_3)).ToString("f2");
                                    dt08.Rows[Search_par_location("8", "0815h")][4] = String_to_Binary1_3;
                                }
                                else if (unk == (TC_d10_2 + 6))
                                {
                                    String_to_Binary1_1 = H0905;
                                    String_to_Binary1_1 = Convert.ToString((int.Parse(String_to_Binary1_1)), 2).PadLeft(16, '0');
                                    String_to_Binary1_2 = value1.ToString();
                                    String_to_Binary1_2 = Convert.ToString((int.Parse(String_to_Binary1_2)), 2).PadLeft(16, '0');
                                    String_to_Binary1_3 = String_to_Binary1_2 + String_to_Binary1_1;
                                    String_to_Binary1_3 = Convert.ToInt32(String_to_Binary1_3, 2).ToString();
                                    String_to_Binary1_3 = Unit_Conversion_1_1(decimal.Parse(String_to_Binary1_3)).ToString("f2");
                                    dt09.Rows[Search_par_location("9", "0905h")][4] = String_to_Binary1_3;
                                }
                                else if (unk == (TC_d10_2 + 7))
                                {
                                    // A value of "1" negates the 0815h value stored two replies
                                    // earlier. For example, 12.50 becomes -12.50.
                                    if (value1 == "1")
                                    {
                                        dt08.Rows[Search_par_location("8", "0815h")][4] = decimal.Parse(dt08.Rows[Search_par_location("8", "0815h")][4].ToString()) * (-1);
                                    }
                                }
                                else if (unk == (TC_d10_2 + 8))
                                {
                                    // Ver1 stores nothing for the two maintenance-cycle replies,
                                    // but unk still advances past them.
                                    if (Release_TC100 == Ver1)
                                    {
                                    }
                                    else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                                    {
                                        MC1 = value1;
                                    }
                                }
                                else if (unk == (TC_d10_2 + 9))
                                {
                                    if (Release_TC100 == Ver1)
                                    {
                                    }
                                    else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                                    {
                                        MC2 = value1;
                                        // The hex digits of MC1 and MC2, with MC2 padded to four,
                                        // are joined and read as one hex number. For example, 1 and
                                        // 255 give "100ff", which is 65791.
                                        Maintenance_cycles = Convert.ToInt32(Convert.ToString((int.Parse(MC1)), 16) + Convert.ToString((int.Parse(MC2)), 16).PadLeft(4, '0'), 16).ToString();
                                    }
                                }
                                // Runs again after the table writes, so H0514, H010B and H080D are
                                // read after this reply's value has been stored.
                                Initial_Parameter();
                                if (H0514 == "0")
                                {
                                    // H0514 "0" takes the encoder count from H010B times 10, so
                                    // "25" gives "250". H0514 "1" uses H080D. Any other value
                                    // leaves Encoder_num unchanged.
                                    Encoder_num = (int.Parse(H010B) * 10).ToString();
                                }
                                else if (H0514 == "1")
                                {
                                    Encoder_num = int.Parse(H080D).ToString();
                                }
                                unk += 1;
                            }
                            else if (unk >= TC_d10_2 + 10 && unk <= TC_d10_2 + 128 + 9)
                            {
                                // The 128 point replies fill dt00 rows 0 to 127. Ver1 replies are
                                // decoded by hex_back_point and Ver2 to Ver4 by hex_back_point2.
                                // Any other release leaves point_data empty.
                                int a = unk - (TC_d10_2 + 10);
                                string point_data = "";
                                if (Release_TC100 == Ver1)
                                {
                                    point_data = hex_back_point(back);
                                }
                                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                                {
                                    point_data = hex_back_point2(back);
                                }
                                // The row number is put in front, so each Point_*_add constant
                                // indexes both the split fields and the dt00 column of the same
                                // name.
                                point_data = a.ToString() + "," + point_data;
                                string[] poi = point_data.Split(',');

                                string value1 = "";
                                // Software modes 0 and 2 turn the mode code into its combo-box
                                // text from the mode field alone. Mode 1 also passes the move and
                                // range fields. Any other mode stores an empty string.
                                if (Software_Mode == 0)
                                {
                                    value1 = select_ComboBox_point(poi[Point_mode_add]);
                                }
                                else if (Software_Mode == 1)
                                {
                                    value1 = select_ComboBox_point2(poi[Point_mode_add], poi[Point_move_add], poi[Point_rh_add], poi[Point_rl_add]);
                                }
                                else if (Software_Mode == 2)
                                {
                                    value1 = select_ComboBox_point(poi[Point_mode_add]);
                                }
                                
                                dt00.Rows[a][Point_mode_add] = value1;
                                dt00.Rows[a][Point_move_add] = poi[Point_move_add];
                                dt00.Rows[a][Point_speed_add] = poi[Point_speed_add];
                                dt00.Rows[a][Point_torque_add] = poi[Point_torque_add];
                                dt00.Rows[a][Point_Port_add] = poi[Point_Port_add];
                                dt00.Rows[a][Point_rh_add] = poi[Point_rh_add];
                                dt00.Rows[a][Point_rl_add] = poi[Point_rl_add];
                                // Only Ver2 to Ver4 point replies fill the acceleration and
                                // deceleration columns.
                                if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                                {
                                    dt00.Rows[a][Point_Acc_add] = poi[Point_Acc_add];
                                    dt00.Rows[a][Point_Dec_add] = poi[Point_Dec_add];
                                }
                                dt00.Rows[a][Point_wait_add] = poi[Point_wait_add];
                                string value2 = Negative_point(poi[Point_next_add]);	//原始數值*-1輸出
                                dt00.Rows[a][Point_next_add] = value2;
                                unk += 1;
                            }
                            else if (unk >= TC_d10_2 + 128 + 10 && unk <= TC_d10_2 + 128 + 17)              //---基本參數 In-OUT I/O 配置
                            {
                                // The last eight replies fill TOP_Model_1 to TOP_Model_8 in order.
                                // They overwrite the TOP_Model_1 value stored in stage 4.
                                int a = unk - (TC_d10_2 + 128 + 10);
                                string value1 = hex_back_value(back);
                                if (value1 == "Error")
                                {
                                    label87.Text = "PVC_key_Form1_OUT_IO";
                                    error_Code = "Error Codes：0x13";
                                    Exception_Show(4);
                                }

                                if (a == 0)
                                {
                                    TOP_Model_1 = value1;
                                }
                                else if (a == 1)
                                {
                                    TOP_Model_2 = value1;
                                }
                                else if (a == 2)
                                {
                                    TOP_Model_3 = value1;
                                }
                                else if (a == 3)
                                {
                                    TOP_Model_4 = value1;
                                }
                                else if (a == 4)
                                {
                                    TOP_Model_5 = value1;
                                }
                                else if (a == 5)
                                {
                                    TOP_Model_6 = value1;
                                }
                                else if (a == 6)
                                {
                                    TOP_Model_7 = value1;
                                }
                                else if (a == 7)
                                {
                                    TOP_Model_8 = value1;
                                }
                                unk += 1;
                            }

                            // Checked after the increment, so the final step runs in the same call
                            // that stores the last I/O reply.
                            if (unk == TC_d10_2 + 128 + 18)
                            {
                                Modbus1_time.Enabled = false;

                                string Treeview_address = "";
                                if (Software_Mode == 0)
                                {
                                    // The .prx file is chosen by release and software mode. Any
                                    // other mode leaves Treeview_address empty.
                                    StringRead("./TC100/PRX/Apollo/" + Release_TC100 + "/Apollo1.prx", ref Treeview_address);
                                }
                                else if (Software_Mode == 1)
                                {
                                    StringRead("./TC100/PRX/Apollo/" + Release_TC100 + "/Apollo2.prx", ref Treeview_address);
                                }
                                else if (Software_Mode == 2)
                                {
                                    StringRead("./TC100/PRX/Apollo/" + Release_TC100 + "/Apollo3.prx", ref Treeview_address);
                                }
                                // Line breaks become '=' before the split, so every key and every
                                // value ends up as its own element of bb1.
                                bb1 = Treeview_address.Replace("\r\n", "=").Split('=');

                                string[] abc = new string[int.Parse(bb1[1])];
                                // bb1[3] gives the stride of the model list, and TOP_Model_1 is
                                // used as an index into it. For example, a stride of 4 and index 2
                                // pick bb1[13].
                                int j = int.Parse(bb1[3]);
                                int abb = int.Parse(this.TOP_Model_1);
                                this.TOP_Model_1 = bb1[(abb * j) + 5];
                                // The fourth part is padded to two digits, so "5" becomes "05".
                                this.TOP_Model_4 = TOP_Model_4.PadLeft(2, '0');
                                // Code values 0 to 5 map to letter codes. Any other value stays as
                                // its digit.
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
                                if (TOP_Model_6 == "0")
                                {
                                    TOP_Model_6 = "TC100";
                                }
                                else if (TOP_Model_6 == "1")
                                {
                                    TOP_Model_6 = "TC200";
                                }
                                if (TOP_Model_7 != "0")
                                {
                                    // A non-zero seventh part is taken as a Unicode code point, so
                                    // 65 gives "A". The eighth part is padded to three characters
                                    // and upper-cased.
                                    TOP_Model_7 = Char.ConvertFromUtf32(int.Parse(TOP_Model_7));
                                    TOP_Model_8 = TOP_Model_8.PadLeft(3, '0').ToUpper();
                                }
                                else
                                {
                                    TOP_Model_7 = "Null";
                                    TOP_Model_8 = "";
                                }
                                // The lead is stored in hundredths, so "1000" becomes "10" and
                                // "250" becomes "2.5".
                                TOP_Model_2 = (decimal.Parse(TOP_Model_2) / 100).ToString();
                                if (Software_Mode == 0)
                                {
                                    label95.Text = TOP_Model_1 + " - L" + TOP_Model_2 + " - " + TOP_Model_3 + "." + TOP_Model_4 + " - " + TOP_Model_5 + " - " + TOP_Model_6 + " - " + TOP_Model_7 + TOP_Model_8;
                                }
                                else if (Software_Mode == 1)
                                {
                                    string Axis_S = TOP_Model_1;
                                    int checkHyphen = Axis_S.IndexOf('-');
                                    if (checkHyphen != -1)
                                    {
                                        // In mode 1 only the text before the first '-' of
                                        // TOP_Model_1 is kept, so "XY-1" shows as "XY". The label
                                        // then uses the S form without the lead.
                                        Axis_S = Axis_S.Substring(0, checkHyphen);
                                    }
                                    label95.Text = Axis_S + " - S" + TOP_Model_3 + "." + TOP_Model_4 + " - " + TOP_Model_5 + " - " + TOP_Model_6 + " - " + TOP_Model_7 + TOP_Model_8;
                                }
                                else if (Software_Mode == 2)
                                {
                                    label95.Text = TOP_Model_1 + " - L" + TOP_Model_2 + " - " + TOP_Model_3 + "." + TOP_Model_4 + " - " + TOP_Model_5 + " - " + TOP_Model_6 + " - " + TOP_Model_7 + TOP_Model_8;
                                }
                                // Lead keeps the divided value, not the raw hundredths.
                                Lead = TOP_Model_2;
                                label95.Visible = true;
                                FM6.FM6_text(Language_Change("DisplayText1_2"));
                                State.Text = Language_Change("DisplayText1_2");
                                timer11.Enabled = false;
                                stop_link_key = 2;
                                // OrgData1 is the 0905h value times 100, so "12.34" gives "1234".
                                OrgData1 = ((double.Parse(dt09.Rows[Search_par_location("9", "0905h")][4].ToString()) * 100)).ToString();
                                pic_TB1.Enabled = true;
                                pic_TB1.Image = LoadResourcImg("TB_新增連線");
                                pic_TB2.Enabled = true;
                                pic_TB2.Image = LoadResourcImg("TB_新增資料");
                                // The progress window closes before the progress is reset to 0.
                                FM6.Close();
                                backgroundWorker1.ReportProgress(0);
                                splitContainer5.Visible = true;
                                treeView1.SelectedNode = treeView1.Nodes[0];
                                timer2.Enabled = true;
                                State.Text = "";
                                pic_TB5.Enabled = false;
                                pic_TB5.Image = LoadResourcImg("TB_複製1");
                                pic_TB6.Enabled = false;
                                pic_TB6.Image = LoadResourcImg("TB_貼上1");
                                // Clearing both step counters and SendData1_Form1_key ends the
                                // read. Later replies no longer enter this block until a new
                                // connection sets them again.
                                PVC_key_Form1 = 0;
                                PVC_key_Form4 = 0;
                                SendData1_Form1_key = 0;
                                // SelCommand takes the 0514h value from dt05.
                                SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();
                                seed0();
                                Read_point_DGV();
                                // Rows 0 to TC_d00 inclusive are converted, so dataGridView2 must
                                // have at least TC_d00 + 1 rows. Each move, upper range and lower
                                // range cell goes through Unit_Conversion_1_1 and is written back
                                // with two decimals.
                                for (int i = 0; i <= TC_d00; i++)
                                {
                                    dataGridView2.Rows[i].Cells[Point_move_add].Value = Unit_Conversion_1_1(decimal.Parse(dataGridView2.Rows[i].Cells[Point_move_add].Value.ToString())).ToString("f2");
                                    dataGridView2.Rows[i].Cells[Point_rh_add].Value = Unit_Conversion_1_1(decimal.Parse(dataGridView2.Rows[i].Cells[Point_rh_add].Value.ToString())).ToString("f2");
                                    dataGridView2.Rows[i].Cells[Point_rl_add].Value = Unit_Conversion_1_1(decimal.Parse(dataGridView2.Rows[i].Cells[Point_rl_add].Value.ToString())).ToString("f2");
                                }
                            }
                        }
                        else if (checkLRC == "0")
                        {
                            // On a failed check, error 6 is shown. unk does not advance, so the
                            // same position receives the next reply.
                            label87.Text = "PVC_key_Form1_abc == 0";
                            error_Code = "Error Codes：0x14";
                            Exception_Show(6);
                        }
                    }
                }
                // Reached for every handled reply, so receiving is cleared here rather than by the
                // reader.
                RxState = 0;
                receiving = false;
            }
        }

        /// <summary>
        /// Creates the port through CreateComport and starts a background thread running SendData2.
        /// ReadTimeout is in milliseconds, so reads wait 2 seconds. Mobile_Out and SendData2_key
        /// are set even when the port is not opened.
        /// </summary>
        private void Perform_value_connection2()
        {
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            Mobile_Out = 1;
            SendData2_key = 0;
            // Nothing starts while a send is in progress or when OpenComport fails.
            if (!sending && OpenComport(comport))
            {
                comport.DiscardInBuffer();				//    Ensure that you don’t have any garbage in the input buffer before writing to it.
                //　create thread　send data for read 讀取名稱或16字的讀取設定
                Thread thrRead = new Thread(new ParameterizedThreadStart(SendData2));
                // receiving is set before the thread starts, so it is already true while SendData2
                // runs. ModbusRxProcess1 clears it once a reply is handled.
                receiving = true;
                // A background thread does not keep the process running after the forms close.
                thrRead.IsBackground = true;
                thrRead.Start(comport);
                // The calling thread waits 100 ms after the start.
                Thread.Sleep(100);
            }
        }
    }
}
