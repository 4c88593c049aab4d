/*
 * Turns a raw device response held in bb1 into parameter values for the running software's layout
 * and records which values changed. part_read works out the response's version from bb1[0] and
 * calls Point_data_conversion, which uses the shared fields Release_TC100_now and TC_d01..TC_d10
 * to re-index the response into that layout. part_read then compares one value with the matching
 * row of dt01/dt04..dt10, logs a difference in part_change_table and writes the new value back.
 * Table_color_hide hides part_DGV rows by version and group. The remaining methods are helpers for
 * resource lookup, frame checking, LRC text and hex formatting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// d1, d4, d5, d6, d7, d8, d9, d10參數讀取
        /// </summary>
        /// <param name="i">參數表格的列index</param>
        /// <param name="g">參數群組</param>
        /// <param name="z">回應資料的index</param>
        private void part_read(int i, int g, int z)
        {
            #region read_input

            // All four start empty, so a g outside 1..8 leaves them empty and the later comparison
            // runs against an empty title.
            string MB = "";
            string par_symbol = "";
            string par = "";            
            string title = "";
            
            // Group g selects the table: 1→dt01, 2→dt04, 3→dt05, 4→dt06, 5→dt07, 6→dt08, 7→dt09,
            // 8→dt10. Column 0 is the key matched against part_change_table, columns 1 and 2 are
            // passed on when a change row is created, and column 4 is the current value that gets
            // compared and overwritten.
            if (g == 1)
            {
                MB = dt01.Rows[i][0].ToString();
                par_symbol = dt01.Rows[i][1].ToString();
                par = dt01.Rows[i][2].ToString();
                title = dt01.Rows[i][4].ToString();
            }
            else if (g == 2)
            {
                MB = dt04.Rows[i][0].ToString();
                par_symbol = dt04.Rows[i][1].ToString();
                par = dt04.Rows[i][2].ToString();
                title = dt04.Rows[i][4].ToString();
            }
            else if (g == 3)
            {
                MB = dt05.Rows[i][0].ToString();
                par_symbol = dt05.Rows[i][1].ToString();
                par = dt05.Rows[i][2].ToString();
                title = dt05.Rows[i][4].ToString();
            }
            else if (g == 4)
            {
                MB = dt06.Rows[i][0].ToString();
                par_symbol = dt06.Rows[i][1].ToString();
                par = dt06.Rows[i][2].ToString();
                title = dt06.Rows[i][4].ToString();
            }
            else if (g == 5)
            {
                MB = dt07.Rows[i][0].ToString();
                par_symbol = dt07.Rows[i][1].ToString();
                par = dt07.Rows[i][2].ToString();
                title = dt07.Rows[i][4].ToString();
            }
            else if (g == 6)
            {
                MB = dt08.Rows[i][0].ToString();
                par_symbol = dt08.Rows[i][1].ToString();
                par = dt08.Rows[i][2].ToString();
                title = dt08.Rows[i][4].ToString();
            }
            else if (g == 7)
            {
                MB = dt09.Rows[i][0].ToString();
                par_symbol = dt09.Rows[i][1].ToString();
                par = dt09.Rows[i][2].ToString();
                title = dt09.Rows[i][4].ToString();
            }
            else if (g == 8)
            {
                MB = dt10.Rows[i][0].ToString();
                par_symbol = dt10.Rows[i][1].ToString();
                par = dt10.Rows[i][2].ToString();
                title = dt10.Rows[i][4].ToString();
            }

            #endregion

            #region calculation           

            // Builds a version string from bb1[0] that must equal one of Ver1..Ver4, or
            // Point_data_conversion finds no lengths. For a 16-character "ABCDEFGHIJKLMNOP",
            // Remove(5,9) gives "ABCDEOP", and Substring(7).Remove(5,2) gives "HIJKLOP", so the
            // result is "ABCDEOP_HIJKLOP". Both calls need bb1[0] to be at least 14 characters
            // long, or they throw ArgumentOutOfRangeException.
            string Release_TC100_data = bb1[0].Remove(5, 9) + "_" + bb1[0].Substring(7).Remove(5, 2);

            string[] _bb;
            _bb = new string[0];
            // The whole response is re-parsed on every call, so reading several rows repeats this
            // conversion each time.
            _bb = Point_data_conversion(Release_TC100_data);

            string t1;

            // Because && binds tighter than ||, this matches exactly three (group, row) pairs:
            // group 6 at Par_0813h_add or Par_0815h_add, and group 7 at Par_0905h_add. For these,
            // the value must parse as an int or int.Parse throws. It is passed through
            // Unit_Conversion_1_1 and formatted with two decimals, so 5 would become text such as
            // "5.00" if the conversion left it unchanged.
            if (g == 6 && i == Par_0813h_add || g == 6 && i == Par_0815h_add || g == 7 && i == Par_0905h_add)
            {
                t1 = (Unit_Conversion_1_1(int.Parse(_bb[z]))).ToString("f2");
            }
            else
            {
                t1 = _bb[z].ToString();
            }

            #endregion

            // The row count decides the path: an empty change table appends directly, and a
            // non-empty one is searched first.
            int x = part_change_table.Rows.Count;
            // This is a plain string comparison, so "5" and "5.0" count as different. When the
            // values differ, part_change_table receives t1 (possibly unit-converted), but column 4
            // of the source table always receives the unconverted _bb[z].
            if (title != t1)
            {
                if (x != 0)
                {
                    int z1 = 0;
                    // The scan does not stop at the first match. Every row whose column 0 equals
                    // MB gets t1, and z1 records that at least one row was found.
                    for (int s = 0; s <= x - 1; s++)
                    {
                        if (MB == part_change_table.Rows[s][0].ToString())
                        {
                            part_change_table.Rows[s][4] = t1;
                            z1 = 1;

                            if (g == 1)
                            {
                                dt01.Rows[i][4] = _bb[z];
                            }
                            else if (g == 2)
                            {
                                dt04.Rows[i][4] = _bb[z];
                            }
                            else if (g == 3)
                            {
                                dt05.Rows[i][4] = _bb[z];
                            }
                            else if (g == 4)
                            {
                                dt06.Rows[i][4] = _bb[z];
                            }
                            else if (g == 5)
                            {
                                dt07.Rows[i][4] = _bb[z];
                            }
                            else if (g == 6)
                            {
                                dt08.Rows[i][4] = _bb[z];
                            }
                            else if (g == 7)
                            {
                                dt09.Rows[i][4] = _bb[z];
                            }
                            else if (g == 8)
                            {
                                dt10.Rows[i][4] = _bb[z];
                            }
                        }
                    }

                    // No existing change row for this key, so a new one is appended with the old
                    // title and the new value t1.
                    if (z1 != 1)
                    {
                        part_change_MakeDataTable(MB, par_symbol, par, title, t1);

                        if (g == 1)
                        {
                            dt01.Rows[i][4] = _bb[z];
                        }
                        else if (g == 2)
                        {
                            dt04.Rows[i][4] = _bb[z];
                        }
                        else if (g == 3)
                        {
                            dt05.Rows[i][4] = _bb[z];
                        }
                        else if (g == 4)
                        {
                            dt06.Rows[i][4] = _bb[z];
                        }
                        else if (g == 5)
                        {
                            dt07.Rows[i][4] = _bb[z];
                        }
                        else if (g == 6)
                        {
                            dt08.Rows[i][4] = _bb[z];
                        }
                        else if (g == 7)
                        {
                            dt09.Rows[i][4] = _bb[z];
                        }
                        else if (g == 8)
                        {
                            dt10.Rows[i][4] = _bb[z];
                        }
                    }
                }
                else
                {
                    // Same effect as the not-found branch above: the first change ever seen
                    // creates the table's first row.
                    part_change_MakeDataTable(MB, par_symbol, par, title, t1);

                    if (g == 1)
                    {
                        dt01.Rows[i][4] = _bb[z];
                    }
                    else if (g == 2)
                    {
                        dt04.Rows[i][4] = _bb[z];
                    }
                    else if (g == 3)
                    {
                        dt05.Rows[i][4] = _bb[z];
                    }
                    else if (g == 4)
                    {
                        dt06.Rows[i][4] = _bb[z];
                    }
                    else if (g == 5)
                    {
                        dt07.Rows[i][4] = _bb[z];
                    }
                    else if (g == 6)
                    {
                        dt08.Rows[i][4] = _bb[z];
                    }
                    else if (g == 7)
                    {
                        dt09.Rows[i][4] = _bb[z];
                    }
                    else if (g == 8)
                    {
                        dt10.Rows[i][4] = _bb[z];
                    }
                }
            }
        }

        /// <summary>
        /// 10進位 轉 16進位
        /// </summary>
        /// <param name="dec">10進位數字</param>
        /// <returns>16進位數字</returns>
        public static string ToHexString(decimal dec)//10進位轉16進位
        {
            // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to the
            // even neighbour, and throws OverflowException outside the int range. "X" gives
            // uppercase hex with no padding. For example, 10 → "A", 255.5 → 256 → "100", and -1 →
            // "FFFFFFFF".
            int intValue = System.Convert.ToInt32(dec);
            string hexText = string.Format("{0:X}", intValue);
            return hexText;
        }

        /// <summary>
        /// 從語言資源檔取得對應的字串
        /// </summary>
        /// <param name="n">資源名稱</param>
        /// <returns>輸出的字串</returns>
        private string Language_Change(string n)
        {
            // A new ResourceManager is created on each call. Lookup uses the current UI culture,
            // and GetString returns null when the name is not in the resources.
            ResourceManager rm = new ResourceManager("TC100.LanguagePack", Assembly.GetExecutingAssembly());
            n = rm.GetString(n);
            return n;
        }

        /// <summary>
        /// 從語言資源檔載入圖片
        /// </summary>
        /// <param name="strIMGID">資源名稱</param>
        /// <returns>圖片</returns>
        private Image LoadResourcImg(string strIMGID)
        {
            Image imgRes;
            ResourceManager rm = new ResourceManager("TC100.LanguagePack", Assembly.GetExecutingAssembly());
            // The result is null when no resource has this name. A resource that is not an Image
            // makes the cast throw InvalidCastException.
            imgRes = (Image)rm.GetObject(strIMGID);
            return imgRes;
        }

        //判斷錄碼正確性
        private string hex_Verification(string n)
        {
            string hex_SOI;
            // This keeps only the first two characters, so n needs at least two characters.
            hex_SOI = n.Remove(2, n.Length - 2);
            string hex_EOI;
            // The last two characters of n are dropped, and the five before them are compared. For
            // "3A-11-0D-0AXY", the head is "3A", and after removing "XY" the tail is "0D-0A", so
            // the result is "true". n must be at least seven characters long, or Substring throws.
            hex_EOI = n.Remove(n.Length - 2, 2);
            hex_EOI = hex_EOI.Substring(hex_EOI.Length - 5, 5);

            if (hex_SOI == "3A" && hex_EOI == "0D-0A")
            {
                n = "true";
            }
            else
            {
                n = "false";
            }

            // The result is the text "true" or "false", not a bool, so callers compare strings.
            return n;
        }

        //錯誤碼LRC轉換
        private string Error_code_LRC_conversion(string n)
        {
            // After the LRC2 and convert16 steps and trimming trailing whitespace, the character
            // at position 2 is replaced by "-". For example, "AB C" becomes "ABC" and then "AB-C".
            // The trimmed text needs at least three characters.
            n = LRC2(n);
            n = n.ToUpper();
            n = convert16(n).TrimEnd();
            n = n.Remove(2, 1);
            n = n.Insert(2, "-");

            return n;
        }

        /// <summary>
        /// 依Release_TC100版本隱藏參數表格的列
        /// </summary>
        /// <param name="n">參數群組編號</param>
        /// <returns>參數群組編號</returns>
        private int Table_color_hide(int n)
        {
            // The outer branch picks the version in Release_TC100, and n is the group. Cases 1, 3,
            // 4 and 5 look rows up with Search_par_location under group strings "1", "5", "6" and
            // "7". Case 6 uses fixed row positions for Ver1/Ver2 and group "8" for Ver3/Ver4. No
            // case handles n == 2, so it changes nothing. Rows are only set hidden here, except
            // 010Bh/010Ch in Ver2–Ver4. The n passed in is returned unchanged.
            if (Release_TC100 == Ver1)
            {
                switch (n)
                {
                    case 1:
                        if (part_hide_key == 0)
                        {
                            // The index returned by Search_par_location is used directly as a
                            // part_DGV row index, so the grid rows must stay in the same order as
                            // the lookup's table.
                            foreach (string MB in new string[] { "0100h", "0101h", "0102h", "0103h", "0104h", "0105h", "0106h", "0107h", "010Bh", "010Ch" })
                            {
                                part_DGV.Rows[Search_par_location("1", MB)].Visible = false;
                            }
                        }
                        break;
                    case 3:
                        if (part_hide_key == 0)
                        {
                            foreach (string MB in new string[] { "0503h", "0506h", "0507h", "050Ah", "050Eh", "0513h", "0514h" })
                            {
                                part_DGV.Rows[Search_par_location("5", MB)].Visible = false;
                            }
                        }
                        // This row is hidden in every Ver1 group-3 call, whatever part_hide_key
                        // is.
                        part_DGV.Rows[Search_par_location("5", "0502h")].Visible = false;
                        break;
                    case 4:
                        if (part_hide_key == 0)
                        {
                            foreach (string MB in new string[] { "0600h", "0605h", "0606h", "0608h", "0609h", "060Ah", "060Bh", "060Ch", "060Dh" })
                            {
                                part_DGV.Rows[Search_par_location("6", MB)].Visible = false;
                            }
                            // In Software_Mode 2, one more row of group "6" is hidden, but only
                            // when part_hide_key is 0.
                            if (Software_Mode == 2)
                            {
                                part_DGV.Rows[Search_par_location("6", "0611h")].Visible = false;
                            }
                        }
                        break;
                    case 5:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("7", "0704h")].Visible = false;
                        }
                        break;
                    case 6:
                        if (part_hide_key == 0)
                        {
                            // These are hard-coded grid positions, not register keys. Reordering
                            // the group-6 grid rows for Ver1 would hide different parameters.
                            foreach (int row in new int[] { 5, 7, 8 })
                            {
                                part_DGV.Rows[row].Visible = false;
                            }
                        }
                        break;
                }
            }
            else if (Release_TC100 == Ver2)
            {
                switch (n)
                {
                    case 1:
                        if (part_hide_key == 0)
                        {
                            foreach (string MB in new string[] { "0100h", "0101h", "0102h", "0103h", "0104h", "0105h", "0106h", "0107h", "010Dh", "010Fh", "0110h", "0111h", "0112h", "0113h", "0117h", "0118h", "0119h", "011Ch" })
                            {
                                part_DGV.Rows[Search_par_location("1", MB)].Visible = false;
                            }
                        }
                        // The value is read from column 4 of dt05 at the 0514h row, which
                        // part_read keeps updated. It is read even when part_hide_key is not 0.
                        SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();
                        // "0" shows both rows and "1" hides them. Any other value leaves their
                        // visibility as it was.
                        if (SelCommand == "0")
                        {
                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = true;
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = true;
                        }
                        else if (SelCommand == "1")
                        {
                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = false;
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = false;
                        }
                        break;
                    case 3:
                        if (part_hide_key == 0)
                        {
                            // In Ver2 the list is longer than in Ver1 and includes 0500h, 0501h
                            // and the 0517h–051Ah range.
                            foreach (string MB in new string[] { "0500h", "0501h", "0503h", "0505h", "0506h", "0507h", "050Eh", "0513h", "0514h", "0517h", "0518h", "0519h", "051Ah" })
                            {
                                part_DGV.Rows[Search_par_location("5", MB)].Visible = false;
                            }
                        }
                        part_DGV.Rows[Search_par_location("5", "0502h")].Visible = false;
                        break;
                    case 4:
                        if (part_hide_key == 0)
                        {
                            foreach (string MB in new string[] { "0600h", "0605h", "0606h", "0608h", "060Ah", "060Bh", "060Ch", "060Dh" })
                            {
                                part_DGV.Rows[Search_par_location("6", MB)].Visible = false;
                            }
                            if (Software_Mode == 2)
                            {
                                part_DGV.Rows[Search_par_location("6", "0611h")].Visible = false;
                            }
                        }
                        break;
                    case 5:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("7", "0704h")].Visible = false;
                        }
                        break;
                    case 6:
                        if (part_hide_key == 0)
                        {
                            // Ver2 uses the positions 4, 6, 8 and 9, which differ from Ver1's 5, 7
                            // and 8.
                            foreach (int row in new int[] { 4, 6, 8, 9 })
                            {
                                part_DGV.Rows[row].Visible = false;
                            }
                        }
                        break;
                }
            }
            else if (Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                switch (n)
                {
                    case 1:
                        if (part_hide_key == 0)
                        {
                            foreach (string MB in new string[] { "0100h", "0101h", "0102h", "0103h", "0104h", "0105h", "0106h", "0107h", "010Dh", "010Fh", "0110h", "0111h", "0112h", "0113h" })
                            {
                                part_DGV.Rows[Search_par_location("1", MB)].Visible = false;
                            }
                        }
                        // This uses the same SelCommand rule as Ver2. The value comes from the
                        // dt05 row for 0514h, and "0"/"1" show or hide 010Bh and 010Ch.
                        SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();
                        if (SelCommand == "0")
                        {
                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = true;
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = true;
                        }
                        else if (SelCommand == "1")
                        {
                            part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = false;
                            part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = false;
                        }
                        break;
                    case 3:
                        if (part_hide_key == 0)
                        {
                            string[] hide_MB;
                            // Ver4 hides fewer group-5 rows than Ver3: 0500h, 0501h, 0503h and
                            // 051Eh stay visible.
                            if (Release_TC100 == Ver3)
                            {
                                hide_MB = new string[] { "0500h", "0501h", "0503h", "0505h", "0506h", "0507h", "0508h", "0509h", "050Eh", "0513h", "0514h", "0517h", "0518h", "0519h", "051Ah", "051Ch", "051Dh", "051Eh" };
                            }
                            else
                            {
                                hide_MB = new string[] { "0505h", "0506h", "0507h", "0508h", "0509h", "050Eh", "0513h", "0514h", "0517h", "0518h", "0519h", "051Ah", "051Ch", "051Dh" };
                            }
                            foreach (string MB in hide_MB)
                            {
                                part_DGV.Rows[Search_par_location("5", MB)].Visible = false;
                            }
                        }
                        part_DGV.Rows[Search_par_location("5", "0502h")].Visible = false;
                        break;
                    case 4:
                        if (part_hide_key == 0)
                        {
                            foreach (string MB in new string[] { "0600h", "0605h", "0606h", "0608h", "060Ah", "060Bh", "060Ch", "060Dh" })
                            {
                                part_DGV.Rows[Search_par_location("6", MB)].Visible = false;
                            }
                            if (Software_Mode == 2)
                            {
                                part_DGV.Rows[Search_par_location("6", "0611h")].Visible = false;
                            }
                        }
                        break;
                    case 5:
                        if (part_hide_key == 0)
                        {
                            part_DGV.Rows[Search_par_location("7", "0704h")].Visible = false;
                        }
                        break;
                    case 6:
                        if (part_hide_key == 0)
                        {
                            // For Ver3/Ver4, group 6 hides rows by key in group "8" instead of by
                            // fixed position.
                            foreach (string MB in new string[] { "0806h", "0809h", "080Bh", "080Dh" })
                            {
                                part_DGV.Rows[Search_par_location("8", MB)].Visible = false;
                            }
                        }
                        break;
                }
            }
            return n;
        }
        
        /// <summary>
        /// 依各種版本將硬體回應資料做調整，組裝成目前軟體版本的parameter陣列
        /// </summary>
        /// <param name="Release_TC100_data">儀器實際版本</param>
        /// <returns>回應資料調整後的陣列</returns>
        private string[] Point_data_conversion(string Release_TC100_data)
        {
            //var=第X個版本之回應資料的第g個parameter的長度
            int TC_d01_Ver1 = 0;
            // These stay 0 when the version string matches none of Ver1..Ver4. In that case the
            // response length sum is 8, and max_index_Number is (8+1)*2 = 18.
            int TC_d04_Ver1 = 0;
            int TC_d05_Ver1 = 0;
            int TC_d06_Ver1 = 0;
            int TC_d07_Ver1 = 0;
            int TC_d08_Ver1 = 0;
            int TC_d09_Ver1 = 0;
            int TC_d10_Ver1 = 0;

            //判斷目前執行的軟體是哪個版本
            if (Release_TC100_data == Ver1)
            {
                // Ver1 totals 85 + 8 = 93 values, so max_index_Number is 94*2 = 188. Reading index
                // 4, 6, …, 188 takes exactly 93 values.
                TC_d01_Ver1 = 13;
                TC_d04_Ver1 = 2;
                TC_d05_Ver1 = 11;
                TC_d06_Ver1 = 18;
                TC_d07_Ver1 = 18;
                TC_d08_Ver1 = 13;
                TC_d09_Ver1 = 6;
                TC_d10_Ver1 = 4;
            }
            else if (Release_TC100_data == Ver2)
            {
                // Ver2 totals 108 + 8 = 116 values, so max_index_Number is 234.
                TC_d01_Ver1 = 24;
                TC_d04_Ver1 = 4;
                TC_d05_Ver1 = 14;
                TC_d06_Ver1 = 19;
                TC_d07_Ver1 = 20;
                TC_d08_Ver1 = 14;
                TC_d09_Ver1 = 9;
                TC_d10_Ver1 = 4;
            }
            else if (Release_TC100_data == Ver3)
            {
                // Ver3 totals 110 + 8 = 118 values, so max_index_Number is 238.
                TC_d01_Ver1 = 20;
                TC_d04_Ver1 = 4;
                TC_d05_Ver1 = 20;
                TC_d06_Ver1 = 19;
                TC_d07_Ver1 = 20;
                TC_d08_Ver1 = 14;
                TC_d09_Ver1 = 9;
                TC_d10_Ver1 = 4;
            }
            else if (Release_TC100_data == Ver4)
            {
                // Ver4 differs from Ver3 only in d06 (18 instead of 19). That gives 117 values and
                // max_index_Number 236.
                TC_d01_Ver1 = 20;
                TC_d04_Ver1 = 4;
                TC_d05_Ver1 = 20;
                TC_d06_Ver1 = 18;
                TC_d07_Ver1 = 20;
                TC_d08_Ver1 = 14;
                TC_d09_Ver1 = 9;
                TC_d10_Ver1 = 4;
            }

            //給後續字陣列(_bb)的大小
            int _bb_Number = TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10 + 8;

            //d01到d10的長度
            int character_number_Ver1 = TC_d01_Ver1 + TC_d04_Ver1 + TC_d05_Ver1 + TC_d06_Ver1 + TC_d07_Ver1 + TC_d08_Ver1 + TC_d09_Ver1 + TC_d10_Ver1 + 8;

            //最大index
            int max_index_Number = (character_number_Ver1 + 1) * 2;

            //使用_bb_Number作為應有的資料長度，陣列為回應資料
            string[] _bb = new string[_bb_Number];

            // The outer branch is the software's own layout, and the inner branch is the
            // response's version. Response values sit at every second bb1 slot from index 4, so
            // "index += k" skips k/2 response values. Writing defaults into _bb[i] and advancing i
            // fills output slots the response lacks. The current response value then lands in the
            // slot after the filled ones.
            if (Release_TC100_now == Ver1)
            {
                if (Release_TC100_data == Ver1)
                {
                    // When the versions match, this is a straight copy. For Ver1, index 4..188
                    // fills _bb[0]..[92].
                    for (int index = 4, i = 0; index <= max_index_Number; index += 2, i++)
                    {
                        _bb[i] = bb1[index];
                    }
                }
                else if (Release_TC100_data == Ver2)
                {
                    for (int index = 4, i = 0; index <= max_index_Number; index += 2, i++)
                    {
                        // When i reaches 12, index has reached 28. Adding 12 jumps to 40, so the
                        // six values at 28..38 are dropped and _bb[12] gets bb1[40]. The other
                        // index jumps work the same way.
                        if (i == 12)
                        {
                            index += 12;
                        }
                        else if (i == 14)
                        {
                            index += 10;
                        }
                        else if (i == 17)
                        {
                            index += 4;
                        }
                        else if (i == 24)
                        {
                            // Slot 24 gets "0", and the response value at this index moves to slot
                            // 25.
                            _bb[i] = "0";
                            i++;
                        }
                        else if (i == 29)
                        {
                            index += 8;
                        }
                        else if (i == 48)
                        {
                            index += 2;
                        }
                        else if (i == 67)
                        {
                            index += 4;
                        }
                        else if (i == 70)
                        {
                            index += 2;
                        }
                        else if (i == 88)
                        {
                            index += 6;
                        }
                        _bb[i] = bb1[index];
                    }
                }
                else if (Release_TC100_data == Ver3 || Release_TC100_data == Ver4)
                {
                    // This loop stops when the output is full rather than at the end of the
                    // response. Response values past that point are ignored.
                    for (int index = 4, i = 0; i <= _bb_Number - 1; index += 2, i++)
                    {
                        if (i == 12)
                        {
                            index += 12;
                        }
                        else if (i == 14)
                        {
                            index += 2;
                        }
                        else if (i == 17)
                        {
                            index += 4;
                        }
                        else if (i == 24)
                        {
                            // This writes "0" into the shared bb1 buffer itself, so _bb[24] reads
                            // "0". Later readers of bb1 also see "0" at that position.
                            bb1[index] = "0";
                        }
                        else if (i == 25)
                        {
                            index += 2;
                        }
                        else if (i == 29)
                        {
                            index += 16;
                        }
                        else if (i == 48)
                        {
                            index += 2;
                        }
                        else if (i == 67)
                        {
                            index += 4;
                        }
                        else if (i == 70)
                        {
                            index += 2;
                        }
                        else if (i == 88)
                        {
                            index += 6;
                        }
                        _bb[i] = bb1[index];
                    }
                }
            }
            else if (Release_TC100_now == Ver2)
            {
                if (Release_TC100_data == Ver1)
                {
                    // Here the Ver1 response is shorter than the Ver2 layout, so filled slots do
                    // not advance index. The loop runs until every output slot is set.
                    for (int index = 4, i = 0; i <= _bb_Number - 1; index += 2, i++)
                    {
                        if (i == 12)
                        {
                            // Slots 12–17 get the six defaults, and i jumps to 18. The response
                            // value that would have gone to slot 12 goes to slot 18 instead.
                            _bb[i] = "0";
                            _bb[i + 1] = "0";
                            _bb[i + 2] = "500";
                            _bb[i + 3] = "1000";
                            _bb[i + 4] = "1000";
                            _bb[i + 5] = "100";
                            i += 6;
                        }
                        else if (i == 20)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "75";
                            _bb[i + 2] = "0";
                            _bb[i + 3] = "100";
                            _bb[i + 4] = "4";
                            i += 5;
                        }
                        else if (i == 28)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "10";
                            i += 2;
                        }
                        else if (i == 37)
                        {
                            // Skips one response value.
                            index += 2;
                        }
                        else if (i == 41)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "1";
                            _bb[i + 2] = "0";
                            _bb[i + 3] = "0";
                            i += 4;
                        }
                        else if (i == 64)
                        {
                            _bb[i] = "0";
                            i++;
                        }
                        else if (i == 84)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "0";
                            i += 2;
                        }
                        else if (i == 89)
                        {
                            _bb[i] = "300";
                            i++;
                        }
                        else if (i == 108)
                        {
                            _bb[i] = "100";
                            _bb[i + 1] = "3";
                            _bb[i + 2] = "3";
                            i += 3;
                        }
                        // The response value at the current index goes to slot i, which may have
                        // been moved past filled slots above.
                        _bb[i] = bb1[index];
                    }
                }
                else if (Release_TC100_data == Ver2)
                {
                    // When the versions match, this is a straight copy. For Ver2, index 4..234
                    // fills 116 slots.
                    for (int index = 4, i = 0; index <= max_index_Number; index += 2, i++)
                    {
                        _bb[i] = bb1[index];
                    }
                }
                else if (Release_TC100_data == Ver3 || Release_TC100_data == Ver4)
                {
                    for (int index = 4, i = 0; index <= max_index_Number; index += 2, i++)
                    {
                        // Slots 20–23 get defaults, and the current response value goes to slot
                        // 24.
                        if (i == 20)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "75";
                            _bb[i + 2] = "0";
                            _bb[i + 3] = "100";
                            i += 4;
                        }
                        else if (i == 37)
                        {
                            // At i == 37 this skips two response values, and at i == 45 it skips
                            // four.
                            index += 4;
                        }
                        else if (i == 45)
                        {
                            index += 8;
                        }
                        _bb[i] = bb1[index];
                    }
                }
            }
            else if (Release_TC100_now == Ver3 || Release_TC100_now == Ver4)
            {
                if (Release_TC100_data == Ver1)
                {
                    // The Ver1 response is mapped into the Ver3/Ver4 layout. This loop is bounded
                    // by the output length, and each fill block shifts the remaining response
                    // values to later slots.
                    for (int index = 4, i = 0; i <= _bb_Number - 1; index += 2, i++)
                    {
                        if (i == 12)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "0";
                            _bb[i + 2] = "500";
                            _bb[i + 3] = "1000";
                            _bb[i + 4] = "1000";
                            _bb[i + 5] = "100";
                            i += 6;
                        }
                        else if (i == 20)
                        {
                            _bb[i] = "4";
                            i++;
                        }
                        else if (i == 24)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "10";
                            i += 2;
                        }
                        else if (i == 33)
                        {
                            _bb[i] = "0";
                            i++;
                        }
                        else if (i == 34)
                        {
                            index += 2;
                        }
                        else if (i == 39)
                        {
                            // This block fills slots 39–46 with eight defaults. i moves to 47, and
                            // that slot gets the current response value.
                            _bb[i] = "0";
                            _bb[i + 1] = "1";
                            _bb[i + 2] = "0";
                            _bb[i + 3] = "0";
                            _bb[i + 4] = "1";
                            _bb[i + 5] = "950";
                            _bb[i + 6] = "5000";
                            _bb[i + 7] = "1";
                            i += 8;
                        }
                        else if (i == 66)
                        {
                            _bb[i] = "0";
                            i++;
                        }
                        else if (i == 86)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "0";
                            i += 2;
                        }
                        else if (i == 91)
                        {
                            _bb[i] = "300";
                            i++;
                        }
                        else if (i == 110)
                        {
                            _bb[i] = "100";
                            _bb[i + 1] = "3";
                            _bb[i + 2] = "3";
                            i += 3;
                        }
                        _bb[i] = bb1[index];
                    }
                }
                else if (Release_TC100_data == Ver2)
                {
                    for (int index = 4, i = 0; index <= max_index_Number; index += 2, i++)
                    {
                        // Skips four response values. The later blocks fill two slots at 33–34 and
                        // four slots at 43–46.
                        if (i == 20)
                        {
                            index += 8;
                        }
                        else if (i == 33)
                        {
                            _bb[i] = "0";
                            _bb[i + 1] = "0";
                            i += 2;
                        }
                        else if (i == 43)
                        {
                            _bb[i] = "1";
                            _bb[i + 1] = "950";
                            _bb[i + 2] = "5000";
                            _bb[i + 3] = "1";
                            i += 4;
                        }
                        _bb[i] = bb1[index];
                    }
                }
                else if (Release_TC100_data == Ver3 || Release_TC100_data == Ver4)
                {
                    // When the software and response versions both fall in Ver3/Ver4, this copies
                    // values one-for-one up to the response's own max_index_Number.
                    for (int index = 4, i = 0; index <= max_index_Number; index += 2, i++)
                    {
                        _bb[i] = bb1[index];
                    }
                }
            }
            // Slots not written stay null. This covers every slot when Release_TC100_now matches
            // no version. part_read then fails when it calls ToString on such a slot.
            return _bb;
        }
    }
}
