/*
 * Talks to a drive over a serial port using Modbus ASCII frames. A background thread sends either
 * six fixed request frames or the frames held in hex_table, and parses the reply bytes into
 * Str_RxBuffer with the RxState machine. Each received chunk is passed to the UI thread.
 * Point_data_conversion takes every second entry of bb1 into a per-parameter array; part_read
 * compares that array with the stored tables dt01 to dt10 and records changes in
 * part_change_table. Communication faults end in Exception_Show, which stops timers, resets
 * toolbar buttons and shows one localized message while Exception_message_key is 0. Other helpers
 * convert counts through the gear ratios, load strings and images from the LanguagePack resources,
 * hide parameter rows by release, and write dataGridView2 into the text G.
 */
using System;
using System.Data;
using System.Threading;
using System.IO.Ports;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace XC100
{
    public partial class Form1 : Form
    {
#region 單位轉換程式碼

        // 馬達電子齒輪比 -- 軸
        double Unit_Conversion_6_2(int n)
        {
            // Scales a count by the motor gear ratio parsed from H010B over H010C.
            // Initial_Parameter is called first, so whatever it sets is in place before those
            // fields are parsed.
            Initial_Parameter();

            // int.Parse throws FormatException on a non-numeric field, and each value must fit an
            // Int32. The ratio is then computed in decimal, so a zero in H010C makes the division
            // throw DivideByZeroException.
            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母
                  
            double Conversion = 0;
            // Example: n = 1000 with H010B = 1 and H010C = 4 gives 1000 × 0.25 = 250.
            Conversion = (double)((decimal)n * (dec_0x010B / dec_0x010C));
            // Rounds to a whole number with midpoints away from zero, so 2.5 becomes 3 and -2.5
            // becomes -3, not the banker's 2 and -2.
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);                   
            return Conversion;
        }

        // 滾珠螺桿 pitch -- 滾珠
        double Unit_Conversion_4_3(decimal n)
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母
                  
            double Conversion = 0;
            // n divided by Lead gives turns, times Encoder_num gives encoder counts, and the
            // result is then scaled by the inverted motor ratio (H010C / H010B) and by H080B /
            // H080D. Example: n = 10, Lead = 5, Encoder_num = 10000 and both ratios 1/1 give 10 /
            // 5 × 10000 = 20000. A Lead of zero throws DivideByZeroException.
            Conversion = (double)((n / (decimal.Parse(Lead))) * decimal.Parse(Encoder_num) * (dec_0x010C / dec_0x010B) * (dec_0x0404 / dec_0x0406));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);            
            return Conversion;
        }

        // pulse -- 減速機
        double Unit_Conversion_5_3(int n) 
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母
                  
            double Conversion = 0;
            // Computes n × (H010C / H010B) × (H080B / H080D). Example: n = 250 with H010B = 1,
            // H010C = 4 and H080B = H080D gives 250 × 4 = 1000, which is the input of the
            // Unit_Conversion_6_2 example recovered.
            Conversion = (double)((decimal)n * (dec_0x010C / dec_0x010B) * (dec_0x0404 / dec_0x0406));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);
            return Conversion;
        }

        // pulse -- 軸
        double Unit_Conversion_6_3(int n)
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母     

            double Conversion = 0;
            // Computes n × (H010B / H010C) × (H080D / H080B), the inverse of Unit_Conversion_5_3.
            // With the settings above, 1000 returns 250. Because each direction rounds to a whole
            // number, a round trip can differ by the rounding.
            Conversion = (double)((decimal)n * (dec_0x010B / dec_0x010C) * (dec_0x0406 / dec_0x0404));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);
            return Conversion;
        }

        #endregion

        #region 數值
            //---------------------------------------------------------------
            // 檢查數字替換
            string double_cut_zero(string n)
            {
                string strCheck = n;
                Int64 Int64_answer = 0;
                int Int32_answer = 0;
                double Double_answer = 0.0;
                bool ok_Int64 = Int64.TryParse(strCheck, out Int64_answer);
                bool ok_Int32 = Int32.TryParse(strCheck, out Int32_answer);
                bool ok_Double = Double.TryParse(strCheck, out Double_answer);
                return n;
            }
        #endregion

        #region 轉 DataTable
        // DataGridView 轉資料表
        public static DataTable ToDataTable(DataGridView dataGridView, String tableName)
        {
            DataGridView view = dataGridView;
            // Each column is added by name only, so every column gets the default string DataType.
            DataTable dt = new DataTable(tableName); // table name       
                       
            // Columns are taken in the grid's index order, not its on-screen display order, so
            // table column i always matches cell i of each row.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                dt.Columns.Add(view.Columns[i].Name); // 新增欄位
            }

            // Rows enumerates every grid row, including the blank new-row placeholder when the
            // grid allows users to add rows, so that row is copied too.
            foreach (DataGridViewRow vr in view.Rows)
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    dr[i] = vr.Cells[i].Value;
                }
                dt.Rows.Add(dr);
            }
            // An empty grid yields a table that has its columns and no rows.
            return dt;
        }

        #endregion

        #region 錯誤通訊異常
        // 通訊異常   
        private int Exception_Show(int Exception_Show_key)
        {
            // Each key selects one failure case, and the key is returned unchanged; a key outside
            // 1 to 8 changes nothing. Keys 1, 2, 3, 5 and 7 show a localized error text, key 8
            // shows a model and version text, and keys 4 and 6 show no message.
            if (Exception_Show_key == 1) //接收逾時
            {
                // Every case except key 8 sets error_link_key and stops timer10, timer6, timer8,
                // timer17 and the third counter. Key 1 also restores the enabled images of pic_TB1
                // and pic_TB2 and clears new_link_key.
                error_link_key = 1;
                pic_TB1.Enabled = true;
                pic_TB1.Image = LoadResourcImg("TB_新增連線");

                pic_TB2.Enabled = true;
                pic_TB2.Image = LoadResourcImg("TB_新增資料");

                new_link_key = 0;
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;
                // Exception_message_key works as a one-shot gate. The first failure sets it to 1,
                // starts timer9, closes FM6 and shows the message. Later failures skip all of that
                // while the key stays 1.
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    // The empty catch means no exception from FM6.Close, such as FM6 being null,
                    // can keep the message from showing.
                    try { FM6.Close(); }
                    catch { }
                    // error_Code is appended on its own line, so callers set it before this call;
                    // UpdateUI1 does this with its 0x04 code.
                    MessageBox.Show(Language_Change("Exception_Show_1") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Exception_Show_key == 2) //接收同位元檢查錯誤
            {
                // Key 2 uses the same shutdown as key 1, but it leaves pic_TB1 and pic_TB2 as they
                // are.
                error_link_key = 1;
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    MessageBox.Show(Language_Change("Exception_Show_2") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Exception_Show_key == 3) //接收同位元數目不正確
            {
                // Key 3 matches key 2 and differs only in using the Exception_Show_3 text.
                error_link_key = 1;
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    MessageBox.Show(Language_Change("Exception_Show_3") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Exception_Show_key == 4) // 讀R電流逾時
            {
                // Key 4 calls Action_stop before stopping the timers. It closes FM6 behind the
                // gate but shows no message.
                error_link_key = 1;
                Action_stop();
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                }
            }
            else if (Exception_Show_key == 5) //馬達參數檢查錯誤
            {
                // Key 5 is the only case that clears sending and closes comport before restoring
                // pic_TB1 and pic_TB2. Its message uses the Exception_Show_4 resource string.
                error_link_key = 1;
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;
                sending = false;
                CloseComport(comport);
                pic_TB1.Enabled = true;
                pic_TB1.Image = LoadResourcImg("TB_新增連線");

                pic_TB2.Enabled = true;
                pic_TB2.Image = LoadResourcImg("TB_新增資料");
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    MessageBox.Show(Language_Change("Exception_Show_4") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Exception_Show_key == 6) //完成
            {
                // Key 6 stops like key 4, reports progress 0 to backgroundWorker1 and blanks
                // State.
                error_link_key = 1;
                Action_stop();
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;                
                backgroundWorker1.ReportProgress(0);
                State.Text = "";
                // This case does not set Exception_message_key, so a later failure can still show
                // its message.
                if (Exception_message_key == 0)
                {
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                }
            }
            else if (Exception_Show_key == 7) // 監測  log異常結束
            {
                error_link_key = 1;               
                timer10.Enabled = false;
                timer6.Enabled = false;
                timer8.Enabled = false;               
                Counter_Stop3(); //停止第3個Counter計時
                timer17.Enabled = false;

                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    // Key 7 shows the Exception_Show_5 text, then resets the window title, menu
                    // and toolbar.
                    MessageBox.Show(Language_Change("Exception_Show_5") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
                動作ToolStripMenuItem.Enabled = false;
                pictureBox72.Image = LoadResourcImg("監測1"); //停止按鈕
                pictureBox72.Enabled = false;
                // Mobile_Out, SendData2_key, new_data_key and new_link_key are set to 0, 1, 1 and
                // 0, followed by a stop through Action_stop.
                Mobile_Out = 0;
                SendData2_key = 1;
                new_data_key = 1;
                new_link_key = 0;
                Action_stop();
                // pic_TB1 and pic_TB2 are greyed out only when link_timeout_key is 1; otherwise
                // they keep their current state.
                if (link_timeout_key == 1)
                {
                    pic_TB1.Enabled = false;
                    pic_TB1.Image = LoadResourcImg("TB_新增連線1");
                    pic_TB2.Enabled = false;
                    pic_TB2.Image = LoadResourcImg("TB_新增資料1");
                }
                pic_TB3.Enabled = false;
                pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");

                pic_TB4.Enabled = true;
                pic_TB4.Image = LoadResourcImg("TB_儲存");

                pic_TB5.Enabled = true;
                pic_TB5.Image = LoadResourcImg("TB_複製");

                pic_TB6.Enabled = true;
                pic_TB6.Image = LoadResourcImg("TB_貼上");

                pic_TB_State_switch(false);

                // pic_TB12 is disabled in Software_Mode 2. In any other mode its image follows
                // Pulse_mm_key 1, 2 or 0, and any other Pulse_mm_key leaves it unchanged.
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

                pic_TB13.Enabled = false;
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");

                panel16.Visible = false;
                // treeView1 must hold at least one node, or Nodes[0] throws
                // ArgumentOutOfRangeException.
                treeView1.SelectedNode = treeView1.Nodes[0];
                timer3.Enabled = true;
            }
            else if (Exception_Show_key == 8) //  SN錯誤       
            {
                // Key 8 touches no timers or buttons. Behind the same gate, it only shows a text
                // built around strModel and strVer joined by an underscore, with the default
                // caption and icon.
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    MessageBox.Show(Language_Change("timer22_Tick_1") + strModel + "_" + strVer + Language_Change("timer22_Tick_2"));
                }
            }
            return Exception_Show_key;
        }

        #endregion

        #region 
        // 參數異常檢查
        private void part_read(int jkj, int i, int p)
        {
            // Checks one parameter read back from the device against its stored value. jkj is the
            // row within a parameter table, i picks the table (1 dt01, 2 dt04, 3 dt05, 4 dt06, 5
            // dt07, 6 dt08, 7 dt09, 8 dt10) and p indexes the array from Point_data_conversion.
            // For any other i the four strings stay empty and no stored table is written.
            string part_Int = "";
            string part_Host = "";
            string part_check = "";
            string data_front = "";

            if (i == 1)
            {
                // Column 0 identifies the parameter and is matched against column 0 of
                // part_change_table. Columns 1 and 2 are passed on to the change log, and column 4
                // holds the value last accepted.
                part_Int = dt01.Rows[jkj][0].ToString();
                part_Host = dt01.Rows[jkj][1].ToString();
                part_check = dt01.Rows[jkj][2].ToString();
                data_front = dt01.Rows[jkj][4].ToString();
            }
            else if (i == 2)
            {
                part_Int = dt04.Rows[jkj][0].ToString();
                part_Host = dt04.Rows[jkj][1].ToString();
                part_check = dt04.Rows[jkj][2].ToString();
                data_front = dt04.Rows[jkj][4].ToString();
            }
            else if (i == 3)
            {
                part_Int = dt05.Rows[jkj][0].ToString();
                part_Host = dt05.Rows[jkj][1].ToString();
                part_check = dt05.Rows[jkj][2].ToString();
                data_front = dt05.Rows[jkj][4].ToString();
            }
            else if (i == 4)
            {
                part_Int = dt06.Rows[jkj][0].ToString();
                part_Host = dt06.Rows[jkj][1].ToString();
                part_check = dt06.Rows[jkj][2].ToString();
                data_front = dt06.Rows[jkj][4].ToString();
            }
            else if (i == 5)
            {
                part_Int = dt07.Rows[jkj][0].ToString();
                part_Host = dt07.Rows[jkj][1].ToString();
                part_check = dt07.Rows[jkj][2].ToString();
                data_front = dt07.Rows[jkj][4].ToString();
            }
            else if (i == 6)
            {
                part_Int = dt08.Rows[jkj][0].ToString();
                part_Host = dt08.Rows[jkj][1].ToString();
                part_check = dt08.Rows[jkj][2].ToString();
                data_front = dt08.Rows[jkj][4].ToString();
            }
            else if (i == 7)
            {
                part_Int = dt09.Rows[jkj][0].ToString();
                part_Host = dt09.Rows[jkj][1].ToString();
                part_check = dt09.Rows[jkj][2].ToString();
                data_front = dt09.Rows[jkj][4].ToString();
            }
            else if (i == 8)
            {
                part_Int = dt10.Rows[jkj][0].ToString();
                part_Host = dt10.Rows[jkj][1].ToString();
                part_check = dt10.Rows[jkj][2].ToString();
                data_front = dt10.Rows[jkj][4].ToString();
            }

            // The release key for Point_data_conversion is cut from bb1[0]. For a 14-character
            // 'ABCDEFGHIJKLMN', Remove(5, 9) keeps 'ABCDE' and Substring(7).Remove(5, 2) keeps
            // 'HIJKL', giving 'ABCDE_HIJKL'. bb1[0] needs at least 14 characters or Remove throws
            // ArgumentOutOfRangeException.
            string dataForm1 = bb1[0].Remove(5, 9) + "_" + bb1[0].Substring(7).Remove(5, 2);
            string[] TwoByteArray = new string[0];
            // The whole reply is split again on every call, so p always indexes the full array.
            TwoByteArray = Point_data_conversion(dataForm1);

            string part_set;
            // Three positions are compared in converted form with two decimals, for example
            // '12.50': Par_0813h_add or Par_0815h_add with i = 6, and Par_0905h_add with i = 7.
            // Every other parameter is compared as the raw string.
            if ((i == 6 && jkj == Par_0813h_add) || (i == 6 && jkj == Par_0815h_add) || (i == 7 && jkj == Par_0905h_add))
            {
                part_set = Unit_Conversion_1_1(int.Parse(TwoByteArray[p])).ToString("f2");
            }
            else
            {
                part_set = TwoByteArray[p].ToString();
            }

            int trace_table_rows = part_change_table.Rows.Count;
            // Nothing happens when the read value equals column 4. The comparison is an exact
            // string match, so '5' and '05' count as different.
            if (data_front != part_set)
            {
                // When part_change_table already has rows, an existing entry for this parameter is
                // updated instead of a second one being added.
                if (trace_table_rows != 0)
                {
                    int break_key = 0;
                    // The loop does not stop at the first match. Every row whose column 0 equals
                    // part_Int gets the new value in column 4, and break_key only records that at
                    // least one match was found.
                    for (int part_table_i = 0; part_table_i <= trace_table_rows - 1; part_table_i++)
                    {
                        if (part_Int == part_change_table.Rows[part_table_i][0].ToString())
                        {
                            // Only column 4 of the logged entry changes; its other columns are not
                            // touched.
                            part_change_table.Rows[part_table_i][4] = part_set;
                            break_key = 1;
                            // The stored table always takes the raw TwoByteArray[p], even for the
                            // three converted parameters whose log entry holds the formatted
                            // part_set.
                            if (i == 1)
                            {
                                dt01.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 2)
                            {
                                dt04.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 3)
                            {
                                dt05.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 4)
                            {
                                dt06.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 5)
                            {
                                dt07.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 6)
                            {
                                dt08.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 7)
                            {
                                dt09.Rows[jkj][4] = TwoByteArray[p];
                            }
                            else if (i == 8)
                            {
                                dt10.Rows[jkj][4] = TwoByteArray[p];
                            }
                        }
                    }
                    // With no existing entry, one is created from part_Int, part_Host, part_check,
                    // the previous value and the new one, and the stored table is then updated.
                    // Example: if column 4 holds '100' and '120' is read, an entry is made from
                    // 100 and 120. A later read of '130' only rewrites that entry's column 4 to
                    // 130.
                    if (!(break_key == 1))
                    {
                        part_change_MakeDataTable(part_Int, part_Host, part_check, data_front, part_set);
                        if (i == 1)
                        {
                            dt01.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 2)
                        {
                            dt04.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 3)
                        {
                            dt05.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 4)
                        {
                            dt06.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 5)
                        {
                            dt07.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 6)
                        {
                            dt08.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 7)
                        {
                            dt09.Rows[jkj][4] = TwoByteArray[p];
                        }
                        else if (i == 8)
                        {
                            dt10.Rows[jkj][4] = TwoByteArray[p];
                        }
                    }
                }
                else
                {
                    // When the log is empty, the entry is added without searching, and the stored
                    // table is updated the same way.
                    part_change_MakeDataTable(part_Int, part_Host, part_check, data_front, part_set);
                    if (i == 1)
                    {
                        dt01.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 2)
                    {
                        dt04.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 3)
                    {
                        dt05.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 4)
                    {
                        dt06.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 5)
                    {
                        dt07.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 6)
                    {
                        dt08.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 7)
                    {
                        dt09.Rows[jkj][4] = TwoByteArray[p];
                    }
                    else if (i == 8)
                    {
                        dt10.Rows[jkj][4] = TwoByteArray[p];
                    }
                }              
            }
        }
        #endregion

        #region 其它副程式

        // 10進位轉16進位
        public static string ToHexString(decimal dec)
        {
            // Convert.ToInt32 rounds a fractional decimal to the nearest integer with ties to
            // even, and throws OverflowException outside the Int32 range. {0:X} prints uppercase
            // hex with no padding. Examples: 255 gives 'FF', 10.5 rounds to 10 and gives 'A', and
            // -1 gives 'FFFFFFFF' in two's complement.
            int intValue = Convert.ToInt32(dec);
            string result = string.Format("{0:X}", intValue);
            return result;
        }

        // 語言切換
        private string Language_Change(string n)
        {
            // A new ResourceManager is built on every call and looks the key up for the current UI
            // culture. A missing key returns null, which the string concatenations in
            // Exception_Show treat as empty.
            ResourceManager rm = new ResourceManager("XC100.LanguagePack", Assembly.GetExecutingAssembly());
            n = rm.GetString(n);
            return n;
        }
        // 圖片切換
        private Image LoadResourcImg(string strIMGID)
        {
            // Images come from the same LanguagePack resource set. A missing name yields null, and
            // an entry that is not an Image makes the cast throw InvalidCastException.
            ResourceManager resmanager = new ResourceManager("XC100.LanguagePack", Assembly.GetExecutingAssembly());
            return (Image)resmanager.GetObject(strIMGID);
        }
        // PM00-08的驗證檢查
        private string hex_Verification(string n)
        {
            // Takes frame text in the back_value form (BitConverter.ToString plus CR LF) and
            // returns the string 'true' or 'false', not a bool. The input needs at least 7
            // characters: 2 for front, and 2 more plus 5 for the end check.
            string front = n.Remove(2, n.Length - 2);
            // Dropping the last two characters strips the CR LF. The last 5
            // remaining characters must then be "0D-0A".
            string end = n.Remove(n.Length - 2, 2);
            end = end.Substring(end.Length - 5, 5);
            // Example: '3A-30-31-0D-0A' followed by CR LF gives front '3A' and end '0D-0A', so the
            // result is 'true'. Text that does not start with 3A gives 'false'.
            if (front == "3A" && end == "0D-0A")
            {
                n = "true";
            }
            else
            {
                n = "false";
            }
            return n;
        }

        // 異常代碼及LRC計算
        private string Error_code_LRC_conversion(string n)
        {
            // The LRC of n from LRC2 is upper-cased and passed through convert16. The character at
            // index 2 of the trimmed result is then replaced by '-': for a result shaped 'AB CD',
            // Remove(2, 1) gives 'ABCD' and Insert gives 'AB-CD', the dash style of
            // BitConverter.ToString. A result shorter than 3 characters makes Remove throw.
            string strValue = LRC2(n);
            strValue = strValue.ToUpper();
            strValue = convert16(strValue).TrimEnd(); // 10進位轉16進位
            strValue = strValue.Remove(2, 1);
            n = strValue.Insert(2, "-");
            return n;
        }

        // 隱藏參數列
        private int Table_color_hide(int table_hide_key)
        {
            // Hides rows of part_DGV only when Release_XC100 equals Ver1 or Ver2; for any other
            // release it does nothing. Each case covers one parameter group: case 1 group '1', 2
            // '4', 3 '5', 4 '6', 5 '7', 6 '8'. Cases 7 and 8 hide nothing, and the key is returned
            // unchanged.
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2) //V1.0.00及V2.0.00
            {
                switch (table_hide_key)
                {
                    case 1:
                        // A part_hide_key of 0 hides the listed rows; with any other value they
                        // keep their current visibility.
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("1", "0100h")].Visible = false; //串口站號設定
                            part_DGV.Rows[Search_par_location("1", "0101h")].Visible = false; //串口通訊速率
                            part_DGV.Rows[Search_par_location("1", "0102h")].Visible = false; // 串口資料位元設定
                            part_DGV.Rows[Search_par_location("1", "0103h")].Visible = false; // 串口同位檢查設定
                            part_DGV.Rows[Search_par_location("1", "0104h")].Visible = false; // 串口停止位元設定
                            part_DGV.Rows[Search_par_location("1", "0105h")].Visible = false; // 串口逾時偵測時間設定
                            part_DGV.Rows[Search_par_location("1", "0106h")].Visible = false; // 通訊斷線保護設定
                            part_DGV.Rows[Search_par_location("1", "0107h")].Visible = false; // 故障群組設定

                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = false; // 馬達每轉脈波數
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = false; // 馬達每轉脈波數[10000]
                        }

                        // This check runs after the hiding above, so the value of 0514h in column
                        // 4 of dt05 decides 010Bh and 010Ch last. '0' shows them even if
                        // part_hide_key just hid them, '1' hides them, and anything else leaves
                        // them as they are.
                        SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString(); // 脈波命令來源設定
                        if (SelCommand == "0")
                        {
                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = true; // 馬達每轉脈波數
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = true; // 馬達每轉脈波數[10000]
                        }
                        else if (SelCommand == "1")
                        {
                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = false; // 馬達每轉脈波數
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = false; // 馬達每轉脈波數[10000]
                        }

                        break;
                    case 2:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("4", "0402h")].Visible = false; // 反轉產生確認機械位置
                        }
                        break;
                    case 3:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("5", "0506h")].Visible = false; // 電子箱使用環境設定
                            part_DGV.Rows[Search_par_location("5", "0507h")].Visible = false; // 速度控制與伺服on連續指令模式
                            part_DGV.Rows[Search_par_location("5", "0508h")].Visible = false; // 滾珠螺桿機械模式 立式負載平衡使用
                            part_DGV.Rows[Search_par_location("5", "0509h")].Visible = false; // 鉸鏈機構速度等化器模式(馬達後級)
                            part_DGV.Rows[Search_par_location("5", "050Ah")].Visible = false; // 鉸鏈機構速度等化器型態選擇
                            part_DGV.Rows[Search_par_location("5", "050Bh")].Visible = false; // 強制減速運轉類型選擇
                            part_DGV.Rows[Search_par_location("5", "0513h")].Visible = false; // 負載侷限P速度模式
                            part_DGV.Rows[Search_par_location("5", "0514h")].Visible = false; // 脈波命令來源設定
                            part_DGV.Rows[Search_par_location("5", "0517h")].Visible = false; // CANopen個案設定
                            part_DGV.Rows[Search_par_location("5", "0518h")].Visible = false; // 滾珠螺桿 pitch
                            part_DGV.Rows[Search_par_location("5", "0519h")].Visible = false; // 編碼器種類
                            part_DGV.Rows[Search_par_location("5", "051Ah")].Visible = false; // 編碼器使用模式
                            part_DGV.Rows[Search_par_location("5", "051Bh")].Visible = false; // 編碼器線數
                            part_DGV.Rows[Search_par_location("5", "051Ch")].Visible = false; // 絕對型量測分圈數
                            part_DGV.Rows[Search_par_location("5", "051Dh")].Visible = false; // 模擬數位控制模式
                            part_DGV.Rows[Search_par_location("5", "051Eh")].Visible = false; // M轉矩值更改參數
                            part_DGV.Rows[Search_par_location("5", "051Fh")].Visible = false; //  速度參數調整
                        }
                        // 0502h is hidden in group 5 whatever part_hide_key is.
                        part_DGV.Rows[Search_par_location("5", "0502h")].Visible = false; // 投入動力線時自動磁極特定對策設定
                        break;
                    case 4:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("6", "0600h")].Visible = false; //  電流迴路gain
                            part_DGV.Rows[Search_par_location("6", "0605h")].Visible = false; // 控制程式中斷模式選擇
                            part_DGV.Rows[Search_par_location("6", "0606h")].Visible = false; // 控制程式間歇式中斷同步設定
                            part_DGV.Rows[Search_par_location("6", "0608h")].Visible = false; // 弱磁控制
                            part_DGV.Rows[Search_par_location("6", "060Ah")].Visible = false; // 電流追隨控制
                            part_DGV.Rows[Search_par_location("6", "060Bh")].Visible = false; // 線性霍爾電流值補償設定
                            part_DGV.Rows[Search_par_location("6", "060Ch")].Visible = false; // 絕對編碼器零位補償設定
                            part_DGV.Rows[Search_par_location("6", "060Dh")].Visible = false; // 反電壓常數更改參數
                            // 0611h is hidden only in Software_Mode 2.
                            if (Software_Mode == 2)
                            {
                                part_DGV.Rows[Search_par_location("6", "0611h")].Visible = false; // Z相訊號使用 類型
                            }
                        }
                        break;
                    case 5:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("7", "0704h")].Visible = false; // 系統識別
                        }
                        break;
                    case 6:
                        if (part_hide_key == 0) // 偵錯模式               
                        {
                            part_DGV.Rows[Search_par_location("8", "0806h")].Visible = false; // PMSM磁通密度調整功能
                            part_DGV.Rows[Search_par_location("8", "0809h")].Visible = false; // 停頓補償模式
                            part_DGV.Rows[Search_par_location("8", "080Bh")].Visible = false; // 外部APS鎖住選擇
                            part_DGV.Rows[Search_par_location("8", "080Dh")].Visible = false; // 閂鎖功能輸入輸出模式
                        }
                        break;
                    case 7:
                        break;
                    case 8:
                        break;
                }
            }
            return table_hide_key;
        }

        // 分析這次接收到的資料   
        private string[] Point_data_conversion(string Release_XC100_data)
        {
            // Copies the parameter values of the latest reply out of bb1. Release_XC100_data
            // selects the per-group counts, and Ver1 and Ver2 differ only in group 05 (19 against
            // 18).
            int Par_00_num = 0, Par_01_num = 0, Par_04_num = 0, Par_05_num = 0, Par_06_num = 0, Par_07_num = 0, Par_08_num = 0, Par_09_num = 0;

            if (Release_XC100_data == Ver1)
            {
                Par_00_num = 13; Par_01_num = 2; Par_04_num = 21; Par_05_num = 19; Par_06_num = 20; Par_07_num = 14; Par_08_num = 9; Par_09_num = 4;
            }
            else if (Release_XC100_data == Ver2)
            {
                Par_00_num = 13; Par_01_num = 2; Par_04_num = 21; Par_05_num = 18; Par_06_num = 20; Par_07_num = 14; Par_08_num = 9; Par_09_num = 4;
            }
            // The array size comes from the TC_d table counts plus 8, not from the counts above,
            // so it must be at least the number of entries the loop copies.
            int all_para_num = TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10 + 8; //含DO
            // This is the last bb1 index read. For Ver1 the counts sum to 102; adding 8 and 1
            // gives 111, and doubling gives 222. Ver2 sums to 101 and gives 220.
            int ARFCN_numN1 = (Par_00_num + Par_01_num + Par_04_num + Par_05_num + Par_06_num + Par_07_num + Par_08_num + Par_09_num + 8 + 1) * 2;
            string[] TwoByteArray = new string[all_para_num];

            // Both the connected release and the data release must be Ver1 or Ver2; otherwise
            // every entry of the returned array is null.
            if (Release_XC100_now == Ver1 || Release_XC100_now == Ver2)
            {
                if (Release_XC100_data == Ver1 || Release_XC100_data == Ver2)
                {
                    // Values sit at every second bb1 index from 4: bb1[4] goes to entry 0, bb1[6]
                    // to entry 1, and so on. Ver1 copies (222 − 4) / 2 + 1 = 110 entries and Ver2
                    // copies 109, so bb1 must reach index 222 or 220.
                    for (int j = 4, jkj = 0; j <= ARFCN_numN1; j = j + 2, jkj++)
                    {
                        TwoByteArray[jkj] = bb1[j];
                    }
                }
            }

            return TwoByteArray;
        }

        #endregion     

        #region modbus

        // Receive from the other device.
        private void ModbusRxProcessXX()
        {
            // Acts only when the receive state machine has reached state 3, a complete frame
            // between ':' and CR LF.
            if (RxState == 3)
            {
                byte b;
                // Str_RxBuffer holds each received byte as its decimal text. The ASCII codes of
                // hex digits (48 to 57 and 65 to 70) all have two digits, so each pair of
                // characters is one byte: '4849' becomes 48 and 49, that is 0x30 and 0x31.
                char[] c = Str_RxBuffer.ToCharArray();
                // Room is left for the ':' at index 0 and for CR LF at the end, so the full frame
                // is rebuilt.
                byte[] ByteArray = new byte[c.Length / 2 + 3];
                ByteArray[0] = 0x3A;
                ByteArray[c.Length / 2 + 1] = 0x0D;
                ByteArray[c.Length / 2 + 2] = 0x0A;
                for (int i = 0, j = 1; i < c.Length; i += 2, j++)
                {
                    b = byte.Parse(c[i].ToString() + c[i + 1].ToString());
                    ByteArray[j] = b;
                }
                back_value = "";
                // Example: Str_RxBuffer '4849' gives back_value '3A-30-31-0D-0A' followed by CR
                // LF, the form hex_Verification checks.
                back_value += String.Format("{0}{1}", BitConverter.ToString(ByteArray), "\r\n");
                // Resetting RxState to 0 lets the next ':' start a frame, and clearing receiving
                // ends the wait loops in SendData1.
                RxState = 0;
                receiving = false;
            }
        }

        // 儲存讀取值
        private void Save_point_data()
        {
            // Writes dataGridView2 into the text field G. The header line holds strModel, ' V',
            // Release_XC100 from index 6 on, '-' and Software_Mode, followed by one CR
            // LF-terminated line per grid row. Release_XC100 needs at least 6 characters.
            G = strModel + " V" + Release_XC100.Substring(6) + "-" + Software_Mode + "\r\n";
            // Rows 0 through TC_d00 inclusive are written, so the grid needs TC_d00 + 1 rows.
            for (int i = 0; i <= TC_d00; i++)
            {
                // Columns 1 through Point_Rows inclusive are written, separated by commas with no
                // trailing comma; column 0 is skipped. Every cell in that range needs a non-null
                // Value, or ToString throws.
                for (int j = 0; j <= Point_Rows; j++)
                {
                    if (j != 0)
                    {
                        string Value1 = dataGridView2.Rows[i].Cells[j].Value.ToString();
                        
                        if (j == Point_mode_add)
                        {
                            // The mode column is saved as the value that change_ComboBox_toValue
                            // maps the displayed text to.
                            string Value2 = change_ComboBox_toValue(Value1);
                            G = G + Value2;
                        }
                        else if (j == Point_move_add)
                        {
                            // The move, rh and rl columns go through Unit_Conversion_1_2, and the
                            // cast to int drops any fraction toward zero, so 12.9 saves as 12 and
                            // -12.9 as -12.
                            Value1 = ((int)Unit_Conversion_1_2(decimal.Parse(Value1))).ToString();
                            G = G + Value1;
                        }
                        else if (j == Point_rh_add)
                        {
                            Value1 = ((int)Unit_Conversion_1_2(decimal.Parse(Value1))).ToString();
                            G = G + Value1;
                        }
                        else if (j == Point_rl_add)
                        {
                            Value1 = ((int)Unit_Conversion_1_2(decimal.Parse(Value1))).ToString();
                            G = G + Value1;
                        }
                        else
                        {
                            G = G + Value1;
                        }
                       
                        if (j != Point_Rows)
                        {
                            G = G + ",";
                        }
                    }
                }
                G = G + "\r\n";
            }
        }

        //---------------------------------------------------------------
        // 周邊命令

        // PC與伺服驅動器線路通訊
        private void Perform_value_connection1()
        {
            // Clears Modbus1_A1, Modbus1_A2 and the time counter and starts Modbus1_time before
            // any frame is sent.
            Modbus1_A1 = 0;
            Modbus1_A2 = 0;
            Modbus1_time_count = 0; //計時計數器
            Modbus1_time.Enabled = true;
            // INCHING_value_ValueChanged writes row 0 when the first page opens, before SendData2 builds it.
            Mobile_Instruction_MakeDataTable_1();

            // comport is replaced by whatever CreateComport returns, and reads on it time out
            // after 2 s.
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;//超時時間設定為2000毫秒=2秒         

            //PC與伺服驅動器線路通訊
            if (!sending && OpenComport(comport))
            {
                // This runs only when no send is in progress and OpenComport succeeds. Stale input
                // is discarded so that the first reply parsed belongs to the first request.
                comport.DiscardInBuffer();
                Thread t = new Thread(SendData1);
                // receiving is set before the thread starts, so SendData1 begins in the waiting
                // state. As a background thread, it does not keep the process alive at exit.
                receiving = true;
                t.IsBackground = true;
                t.Start(comport);
                System.Threading.Thread.Sleep(100);
            }
        }
        // 傳輸資料
        private void SendData1(object port)
        {
            // Runs on the worker thread. Writes go through the port argument and reads through the
            // comport field; Perform_value_connection1 passes comport, so both are the same
            // object.
            if (port != null)
            {
                try
                {
                    string value = "";
                    string lrc_value = "";

                    // With SendData1_Form1_key 0, six fixed requests are sent in turn, and each
                    // waits for its reply before the next is built.
                    if (SendData1_Form1_key == 0)
                    {
                        for (int b = 0; b <= 5; b++)
                        {
                            if (b == 0)
                            {
                                // Each request is SW_NUM plus a fixed payload and its LRC from
                                // LRC2 and convert16. It is framed as Modbus ASCII, with 3A at the
                                // start and 0D 0A at the end.
                                value = SW_NUM + " 30 33 31 30 46 30 30 30 30 31";   // 51副值
                                lrc_value = LRC2(value);                             //轉10進位
                                lrc_value = lrc_value.ToUpper();
                                lrc_value = convert16(lrc_value).TrimEnd(); // 10進位轉16進位
                                lrc_value = value + " " + lrc_value;//LRC欄位

                                hex_value = "3A" + " " + lrc_value + " 0D" + " " + "0A";
                            }
                            else if (b == 1)
                            {
                                value = SW_NUM + " 30 33 31 30 45 30 30 30 31 30";    //回讀機種
                                lrc_value = LRC2(value);                             //轉10進位
                                lrc_value = lrc_value.ToUpper();
                                lrc_value = convert16(lrc_value).TrimEnd(); // 10進位轉16進位
                                lrc_value = value + " " + lrc_value;//LRC欄位

                                hex_value = "3A" + " " + lrc_value + " 0D" + " " + "0A";
                            }
                            else if (b == 2)
                            {
                                value = SW_NUM + " 30 33 30 43 30 45 30 30 30 32";   //SN
                                lrc_value = LRC2(value);                             //轉10進位
                                lrc_value = lrc_value.ToUpper();
                                lrc_value = convert16(lrc_value).TrimEnd(); // 10進位轉16進位
                                lrc_value = value + " " + lrc_value;//LRC欄位

                                hex_value = "3A" + " " + lrc_value + " 0D" + " " + "0A";
                            }
                            else if (b == 3)
                            {
                                value = SW_NUM + " 30 33 39 39 39 41 30 30 30 31";    //哪種交握法
                                lrc_value = LRC2(value);                             //轉10進位
                                lrc_value = lrc_value.ToUpper();
                                lrc_value = convert16(lrc_value).TrimEnd(); // 10進位轉16進位
                                lrc_value = value + " " + lrc_value;//LRC欄位
                                hex_value = "3A" + " " + lrc_value + " 0D" + " " + "0A";
                            }
                            else if (b == 4)
                            {
                                value = SW_NUM + " 30 33 30 42 30 36 30 30 30 32";    //0B06-02
                                lrc_value = LRC2(value);                             //轉10進位
                                lrc_value = lrc_value.ToUpper();
                                lrc_value = convert16(lrc_value).TrimEnd(); // 10進位轉16進位
                                lrc_value = value + " " + lrc_value;//LRC欄位                                                                        
                                hex_value = "3A" + " " + lrc_value + " 0D" + " " + "0A";
                            }
                            else if (b == 5)
                            {
                                value = SW_NUM + " 30 33 31 30 44 30 30 30 31 30";   //回讀韌體
                                lrc_value = LRC2(value);                             //轉10進位
                                lrc_value = lrc_value.ToUpper();
                                lrc_value = convert16(lrc_value).TrimEnd(); // 10進位轉16進位
                                lrc_value = value + " " + lrc_value;//LRC欄位
                                hex_value = "3A" + " " + lrc_value + " 0D" + " " + "0A";
                            }

                            value = hex_value;
                            // Spaces are removed so StringToByteArray receives one continuous hex
                            // string.
                            string hexValuesSplit = value.Replace(" ", "");
                            byte[] buffer = StringToByteArray(hexValuesSplit);

                            // sending stays true until the finally block, which keeps
                            // Perform_value_connection1 from starting a second sender.
                            sending = true;
                            (port as SerialPort).Write(buffer, 0, buffer.Length);

                            receiving = true;
                            // 接著等待回應。
                            byte[] buffer2 = new byte[1024]; // 設定緩衝區容量
                            // The loop polls BytesToRead without delay and ends only when
                            // receiving is set to false; nothing in this method clears it.
                            while (receiving)
                            {
                                if (comport.BytesToRead > 0)
                                { // 取得port上的接收緩衝區中有幾個byte
                                    // Read returns only what is already buffered, up to 1024
                                    // bytes. The buffer is shrunk to that count for the scan and
                                    // grown back to 1024 after the chunk is handled.
                                    int ByteNum = comport.Read(buffer2, 0, buffer2.Length);
                                    Array.Resize(ref buffer2, ByteNum); // Resize之後，便只剩下所取得的Byte了
                                    for (int j = 0; j < ByteNum; ++j)
                                    {
                                        // States: 0 waits for ':'. 1 collects bytes as decimal
                                        // text until CR, and a new ':' restarts the frame. 2
                                        // expects LF to reach 3, restarts on ':' and drops to 0 on
                                        // anything else. 3 ignores further bytes until it is
                                        // reset.
                                        if (RxState == 0)
                                        {
                                            if (buffer2[j] == 0x3A)
                                            {
                                                RxState = 1; Str_RxBuffer = "";
                                            }
                                        }
                                        else if (RxState == 1)
                                        {
                                            if (buffer2[j] == 0x3A)
                                            {
                                                RxState = 1; Str_RxBuffer = "";
                                            }
                                            else if (buffer2[j] == 0x0D)
                                            {
                                                RxState = 2;
                                            }
                                            else
                                            {
                                                // ToString appends the byte's decimal value, so 0x41
                                                // appends '65'; ModbusRxProcessXX relies on this
                                                // two-digit form.
                                                Str_RxBuffer += buffer2[j].ToString();
                                            }
                                        }
                                        else if (RxState == 2)
                                        {
                                            if (buffer2[j] == 0x3A)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (buffer2[j] == 0x0A)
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
                                            // do nothing.
                                        }
                                    }
                                    // Each chunk, whether it completes a frame or not, goes to
                                    // ModbusRxProcess1 on the UI thread. Invoke blocks this thread
                                    // until that call returns.
                                    PacketProcess modBusRxEvent = new PacketProcess(ModbusRxProcess1);
                                    this.Invoke(modBusRxEvent);
                                    Array.Resize(ref buffer2, 1024);
                                }
                                else
                                {
                                    // do nothing.
                                }
                            }
                        }
                    }

                    // This is a separate if, not an else, so if SendData1_Form1_key becomes 1
                    // while the six requests run, the table frames follow on the same thread.
                    if (SendData1_Form1_key == 1)
                    {
                        PVC_key_Form1 = 1;

                        // 將參數資料儲存至暫存資料表                       
                        hex_MakeDataTable();

                        // Each hex_table row holds a complete frame as spaced hex text in column
                        // 0. The frames are sent in order, and each waits for its reply like the
                        // requests above.
                        for (int b = 0; b <= hex_table.Rows.Count - 1; b++)
                        {
                            // A SendData1_key of 1 stops the run before the next frame and is
                            // cleared, so a later run starts unaffected.
                            if (SendData1_key == 1)
                            {
                                SendData1_key = 0;
                                break;
                            }
                            hex_value = hex_table.Rows[b][0].ToString();
                            string hexValuesSplit = hex_value.Replace(" ", "");
                            byte[] buffer = StringToByteArray(hexValuesSplit);

                            sending = true;
                            (port as SerialPort).Write(buffer, 0, buffer.Length);
                            // 接著等待回應。
                            receiving = true;
                            byte[] buffer2 = new byte[1024]; // 設定緩衝區容量
                            while (receiving)
                            {
                                if (comport.BytesToRead > 0)
                                { // 取得port上的接收緩衝區中有幾個byte
                                    int ByteNum = comport.Read(buffer2, 0, buffer2.Length);
                                    Array.Resize(ref buffer2, ByteNum); // Resize之後，便只剩下所取得的Byte了
                                    for (int j = 0; j < ByteNum; ++j)
                                    {
                                        if (RxState == 0)
                                        {
                                            if (buffer2[j] == 0x3A)
                                            {
                                                RxState = 1; Str_RxBuffer = "";
                                            }
                                        }
                                        else if (RxState == 1)
                                        {
                                            if (buffer2[j] == 0x3A)
                                            {
                                                RxState = 1; Str_RxBuffer = "";
                                            }
                                            else if (buffer2[j] == 0x0D)
                                            {
                                                RxState = 2;
                                            }
                                            else
                                            {
                                                Str_RxBuffer += buffer2[j].ToString();
                                            }
                                        }
                                        else if (RxState == 2)
                                        {
                                            if (buffer2[j] == 0x3A)
                                            {
                                                RxState = 1;
                                                Str_RxBuffer = "";
                                            }
                                            else if (buffer2[j] == 0x0A)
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
                                            // do nothing.
                                        }
                                    }
                                    PacketProcess modBusRxEvent = new PacketProcess(ModbusRxProcess1);
                                    this.Invoke(modBusRxEvent);
                                    Array.Resize(ref buffer2, 1024);
                                }
                                else
                                {
                                    // do nothing.
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception while sending or receiving lands here. BeginInvoke queues
                    // UpdateUI1 on the UI thread, so this worker does not wait for it.
                    MethodInvoker mi = new MethodInvoker(UpdateUI1);
                    this.BeginInvoke(mi); // 非同步執行
                }
                finally
                {
                    // sending is cleared on every exit, which can happen before the queued
                    // UpdateUI1 has run.
                    sending = false;
                }
            }
        }

        // 通訊失敗處理
        private void UpdateUI1()
        {
            // Stops Modbus1_time and closes the port before pic_TB1 and pic_TB2 are re-enabled.
            Modbus1_time.Enabled = false;
            CloseComport(comport); // 關閉COM Port  
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");

            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");

            label87.Text = "UpdateUI1";
            // error_Code is set before Exception_Show(2) because that case appends it to the
            // message; label87 records that this handler ran.
            error_Code = "Error Codes：0x04";
            Exception_Show(2);
        }
        #endregion
    }
}
