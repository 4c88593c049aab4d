/*
 * Holds Form1 helpers of two kinds: instance methods that rebuild and lay out the point table grid
 * and switch which split-container panels are shown, and static helpers that parse and check
 * frames held as dash-separated hex byte text, read and write text files, and convert values. The
 * grid methods branch on the shared fields Release_XC100 and Software_Mode, so those must be set
 * before any of these methods is called. Par_Num turns per-release field widths into consecutive
 * start and end positions. The frame helpers read fixed character offsets, where each byte takes
 * two hex digits plus one separator.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Refills the item list of the "mode" combo column from Release_XC100, Software_Mode and
        /// part_hide_key. Software_Mode 1, any other mode, or a release matching neither Ver1 nor
        /// Ver2 leaves the list empty after the clear.
        /// </summary>
        public void switch_DataGridViewComboBoxColumn()
        {
            // Any failure here is swallowed, such as a missing "mode" column or one that is not a
            // combo column; the Add calls below cast the same way and are not guarded.
            try
            {
                ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Clear();
            }
            catch
            {
            }

            // Mode 0 gives the release-specific list; mode 2 gives only INC and ABS.
            if (Software_Mode == 0)
            {
                // The part_hide_key == 1 test has to come before the plain Ver2 test, or that
                // branch would never run. With the key it adds all 17 codes 00 to 16; without it,
                // Ver2 gets 9 items that skip codes 05 to 11 and 14. Ver1 numbers INC-R and ABS-R
                // as 05 and 06.
                if (Release_XC100 == Ver1)
                {
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("02:ORG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("03:+TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("04:-TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("05:INC-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("06:ABS-R");
                }
                else if (Release_XC100 == Ver2 && part_hide_key == 1)
                {
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("02:ORG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("03:+TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("04:-TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("05:+SIG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("06:-SIG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("07:SET");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("08:CLR");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("09:OUTI");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("10:OUTB");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("11:OUTS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("12:INC-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("13:ABS-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("14:JPI");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("15:INC-T");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("16:ABS-T");
                }
                else if (Release_XC100 == Ver2)
                {
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("02:ORG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("03:+TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("04:-TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("12:INC-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("13:ABS-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("15:INC-T");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("16:ABS-T");
                }
            }
            else if (Software_Mode == 2)
            {
                ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
            }
        }

        /// <summary>
        /// Sets the block widths TC_d01 and TC_d04 to TC_d10 for the current release, then chains
        /// them into start (_1) and end (_2) positions. Each block starts one after the previous
        /// block's end. If Release_XC100 matches neither release, the widths keep their earlier
        /// values and only the positions are recomputed.
        /// </summary>
        public void Par_Num()
        {
            // The two releases differ only in TC_d06 (19 versus 18), so every position from
            // TC_d06_2 onward is one lower for Ver2.
            if (Release_XC100 == Ver1)
            {
                TC_d01 = 13;
                TC_d04 = 2;
                TC_d05 = 21;
                TC_d06 = 19;
                TC_d07 = 20;
                TC_d08 = 14;
                TC_d09 = 9;
                TC_d10 = 4;
            }
            else if (Release_XC100 == Ver2)
            {
                TC_d01 = 13;
                TC_d04 = 2;
                TC_d05 = 21;
                TC_d06 = 18;
                TC_d07 = 20;
                TC_d08 = 14;
                TC_d09 = 9;
                TC_d10 = 4;
            }

            // Worked for Ver1: TC_d04_1 = 14, TC_d04_2 = 16, TC_d05_1 = 17, TC_d05_2 = 38,
            // TC_d06_1 = 39, TC_d06_2 = 58, TC_d07_1 = 59, TC_d07_2 = 79.
            TC_d04_1 = TC_d01 + 1;
            TC_d04_2 = TC_d04_1 + TC_d04;

            TC_d05_1 = TC_d04_2 + 1;
            TC_d05_2 = TC_d05_1 + TC_d05;

            TC_d06_1 = TC_d05_2 + 1;
            TC_d06_2 = TC_d06_1 + TC_d06;

            TC_d07_1 = TC_d06_2 + 1;
            TC_d07_2 = TC_d07_1 + TC_d07;

            // The TC_d08 block is laid out differently: two single positions (_1 = 80, _1_1 = 81
            // for Ver1), then a run from _2 = 82 whose end _2_2 = 82 + 14 - 2 = 94. The two single
            // slots count toward the width of 14.
            TC_d08_1 = TC_d07_2 + 1;
            TC_d08_1_1 = TC_d08_1 + 1;
            TC_d08_2 = TC_d08_1_1 + 1;
            TC_d08_2_2 = TC_d08_2 + TC_d08 - 2;

            TC_d09_1 = TC_d08_2_2 + 1;
            TC_d09_2 = TC_d09_1 + TC_d09;

            // Last block for Ver1: TC_d09 spans 95 to 104, then TC_d10 spans 105 to 109. For Ver2
            // the same values are one lower: 94 to 103, then 104 to 108.
            TC_d10_1 = TC_d09_2 + 1;
            TC_d10_2 = TC_d10_1 + TC_d10;
        }

        /// <summary>
        /// Picks a page by expanding Panel1 of one of sp1 to sp4 and showing Panel2 of the other
        /// three. UT 4 shows Panel2 on all four, and any value outside 0 to 4 changes nothing.
        /// </summary>
        public void switch_page(int UT)
        {
            // UT 0 to 3 select sp1 to sp4 in that order.
            if (UT == 0)
            {
                sp1.Panel1Collapsed = false;
                sp1.Panel2Collapsed = true;

                sp2.Panel1Collapsed = true;
                sp2.Panel2Collapsed = false;

                sp3.Panel1Collapsed = true;
                sp3.Panel2Collapsed = false;

                sp4.Panel1Collapsed = true;
                sp4.Panel2Collapsed = false;
            }
            else if (UT == 1)
            {
                sp1.Panel1Collapsed = true;
                sp1.Panel2Collapsed = false;

                sp2.Panel1Collapsed = false;
                sp2.Panel2Collapsed = true;

                sp3.Panel1Collapsed = true;
                sp3.Panel2Collapsed = false;

                sp4.Panel1Collapsed = true;
                sp4.Panel2Collapsed = false;
            }
            else if (UT == 2)
            {

                sp1.Panel1Collapsed = true;
                sp1.Panel2Collapsed = false;

                sp2.Panel1Collapsed = true;
                sp2.Panel2Collapsed = false;

                sp3.Panel1Collapsed = false;
                sp3.Panel2Collapsed = true;

                sp4.Panel1Collapsed = true;
                sp4.Panel2Collapsed = false;
            }
            else if (UT == 3)
            {

                sp1.Panel1Collapsed = true;
                sp1.Panel2Collapsed = false;

                sp2.Panel1Collapsed = true;
                sp2.Panel2Collapsed = false;

                sp3.Panel1Collapsed = true;
                sp3.Panel2Collapsed = false;

                sp4.Panel1Collapsed = false;
                sp4.Panel2Collapsed = true;
            }
            else if (UT == 4)
            {
                // No container shows its Panel1 here.
                sp1.Panel1Collapsed = true;
                sp1.Panel2Collapsed = false;

                sp2.Panel1Collapsed = true;
                sp2.Panel2Collapsed = false;

                sp3.Panel1Collapsed = true;
                sp3.Panel2Collapsed = false;

                sp4.Panel1Collapsed = true;
                sp4.Panel2Collapsed = false;
            }
        }

        /// <summary>
        /// Rebuilds the point grid from scratch, then hides and limits columns for the current
        /// release and mode. The order matters: the button columns and point_change_table columns
        /// are rebuilt before the rows are cleared and reseeded, and the column and row hiding
        /// below needs the seeding to have produced at least one row.
        /// </summary>
        public void Point_location_Row_Adjustment()
        {
            //  形式欄位設定
            CreateUnboundButtonColumn2_1();
            CreateUnboundButtonColumn2_2();

            // Clearing the table's columns before point_change_new and the grid rows before
            // Initial_Parameter2 lets repeated calls start from empty.
            point_change_table.Columns.Clear();
            point_change_new();
            point_DGV.Rows.Clear();

            Initial_Parameter2();
            // o0 is reset to 0 before seed0 and seed run.
            o0 = 0;

            // seed0 runs before seed. Row 0 must exist after these calls, because the next lines
            // index it directly.
            seed0();
            seed();

            // Column 0 and row 0 are hidden, not removed, so index-based access to them still
            // works.
            point_DGV.Columns[0].Visible = false;
            point_DGV.Rows[0].Visible = false;

            // The Ver1 and Ver2 branches do the same hiding and set the same limits. Any other
            // release skips both, leaving all columns visible and unlimited.
            if (Release_XC100 == Ver1)
            {
                // Port is hidden in every listed mode. Mode 1 also hides Acc, Dec and wait. Mode 2
                // also hides torque and the rh and rl columns.
                if (Software_Mode == 0)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;

                }
                else if (Software_Mode == 1)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_Acc_add].Visible = false;
                    point_DGV.Columns[Point_Dec_add].Visible = false;
                    point_DGV.Columns[Point_wait_add].Visible = false;
                }
                else if (Software_Mode == 2)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_torque_add].Visible = false;
                    point_DGV.Columns[Point_rh_add].Visible = false;
                    point_DGV.Columns[Point_rl_add].Visible = false;
                }

                //  設定各行最大輸入值
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_move_add]).MaxInputLength = 11;   //  Move[pulse]

                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_speed_add]).MaxInputLength = 7;    //  Speed
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_torque_add]).MaxInputLength = 7;   //  torque
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Port_add]).MaxInputLength = 7;     //  Port[n]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_rh_add]).MaxInputLength = 11;      //  位置高字組[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_rl_add]).MaxInputLength = 11;      //  位置低字組[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Acc_add]).MaxInputLength = 7;      //  Acc
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Dec_add]).MaxInputLength = 7;      //  Dec
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_wait_add]).MaxInputLength = 7;     //  Wait
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_next_add]).MaxInputLength = 7;     //  next   
            }
            else if (Release_XC100 == Ver2)
            {
                if (Software_Mode == 0)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                }
                else if (Software_Mode == 1)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_Acc_add].Visible = false;
                    point_DGV.Columns[Point_Dec_add].Visible = false;
                    point_DGV.Columns[Point_wait_add].Visible = false;
                }
                else if (Software_Mode == 2)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_torque_add].Visible = false;
                    point_DGV.Columns[Point_rh_add].Visible = false;
                    point_DGV.Columns[Point_rl_add].Visible = false;
                }

                //  設定各行最大輸入值
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_move_add]).MaxInputLength = 11;   //  Move[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_speed_add]).MaxInputLength = 7;    //  Speed
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_torque_add]).MaxInputLength = 7;   //  torque
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Port_add]).MaxInputLength = 7;     //  Port[n]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_rh_add]).MaxInputLength = 11;      //  位置高字組[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_rl_add]).MaxInputLength = 11;      //  位置低字組[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Acc_add]).MaxInputLength = 7;      //  Acc
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Dec_add]).MaxInputLength = 7;      //  Dec
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_wait_add]).MaxInputLength = 7;     //  Wait
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_next_add]).MaxInputLength = 7;     //  next   
            }

            // Sorting is turned off for every column, including the hidden ones.
            for (int i = 0; i < point_DGV.Columns.Count; i++)
            {
                point_DGV.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;//设置为不允许排序
            }

            // The Fill assignment comes last, so Fill is the mode that stays in effect.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;// 欄位自動填滿目前視窗寬
        }

        /// <summary>
        /// Shows Panel1 of splitContainer8 and Panel2 of splitContainer9 and splitContainer10, sets
        /// t3 to 1, shows panel17, and sets the visibility of pictureBox116, 118 and 119 to x.
        /// </summary>
        public void switch_POINT_PAGE(bool x)
        {
            splitContainer8.Panel1Collapsed = false;
            splitContainer8.Panel2Collapsed = true;

            splitContainer9.Panel1Collapsed = true;
            splitContainer9.Panel2Collapsed = false;

            splitContainer10.Panel1Collapsed = true;
            splitContainer10.Panel2Collapsed = false;

            // t3 is set to 1 on every call, whatever x is.
            t3 = 1;
            panel17.Visible = true;

            // For a bool the else-if covers every remaining case, so the three picture boxes
            // always end up matching x.
            if (x == true)
            {
                pictureBox116.Visible = true;
                pictureBox118.Visible = true;
                pictureBox119.Visible = true;
            }
            else if (x == false)
            {
                pictureBox116.Visible = false;
                pictureBox118.Visible = false;
                pictureBox119.Visible = false;
            }
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private string xx2(string n)
        {
            string x = n;
            return x;
        }

        /// <summary>
        /// Static twin of xx2; it also returns its argument unchanged.
        /// </summary>
        public static string xx3(string n)
        {
            string x = n;
            return x;
        }

        /// <summary>
        /// Finds the first row whose column 0 text equals par in the table chosen by dt ("1" to
        /// "10" select dt01 to dt10), and returns its index.
        /// </summary>
        private int Search_par_location(string dt, string par)
        {
            // This 0 is also what comes back when nothing matches or dt is not "1" to "10", so a
            // result of 0 cannot tell a first-row hit from a miss.
            int x = 0;
            if (dt == "1")
            {
                for (int i = 0; i <= dt01.Rows.Count - 1; i++)
                {
                    if (par == dt01.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "2")
            {
                for (int i = 0; i <= dt02.Rows.Count - 1; i++)
                {
                    if (par == dt02.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "3")
            {
                for (int i = 0; i <= dt03.Rows.Count - 1; i++)
                {
                    if (par == dt03.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "4")
            {
                for (int i = 0; i <= dt04.Rows.Count - 1; i++)
                {
                    if (par == dt04.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "5")
            {
                for (int i = 0; i <= dt05.Rows.Count - 1; i++)
                {
                    if (par == dt05.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "6")
            {
                for (int i = 0; i <= dt06.Rows.Count - 1; i++)
                {
                    if (par == dt06.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "7")
            {
                for (int i = 0; i <= dt07.Rows.Count - 1; i++)
                {
                    if (par == dt07.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "8")
            {
                for (int i = 0; i <= dt08.Rows.Count - 1; i++)
                {
                    if (par == dt08.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "9")
            {
                for (int i = 0; i <= dt09.Rows.Count - 1; i++)
                {
                    if (par == dt09.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "10")
            {
                for (int i = 0; i <= dt10.Rows.Count - 1; i++)
                {
                    if (par == dt10.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Copies every grid column and row, hidden ones included, into a new DataTable whose cells
        /// are all strings. Rows.Count also counts the grid's new-row placeholder when user adding
        /// is on.
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Column names come from each grid column's Name, not its header text. DataTable
                // rejects duplicate names.
                DataColumn dtcol = new DataColumn(dgv.Columns[i].Name.ToString());
                dt.Columns.Add(dtcol);
            }
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataRow drtemp = dt.NewRow();
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    // Convert.ToString turns a null cell value into an empty string, so no cell in
                    // the table is DBNull.
                    drtemp[j] = Convert.ToString(dgv.Rows[i].Cells[j].Value);
                }
                dt.Rows.Add(drtemp);
            }

            return dt;
        }

        /// <summary>
        /// Writes InData to the file and replaces any existing content. Returns 1 on success and -1
        /// on any exception.
        /// </summary>
        public static int StringWrite(string SaveFileName, string InData)
        {
            try
            {
                // FileMode.Create truncates an existing file or creates a new one. The
                // StreamWriter uses its default UTF-8 encoding.
                FileStream file = System.IO.File.Open(SaveFileName, FileMode.Create, FileAccess.ReadWrite);    //開啟檔案
                StreamWriter sw = new StreamWriter(file);
                sw.Write(InData);
                sw.Close();
                file.Close();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the whole file into InData and returns 1, or returns -1 on any exception.
        /// </summary>
        public static int StringRead(string OpenFileName, ref string InData)
        {
            try
            {
                // OpenOrCreate creates a missing file, so reading a path that does not exist yet
                // gives InData = "" and a return of 1.
                FileStream file = System.IO.File.Open(OpenFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);    //開啟檔案
                StreamReader sr = new StreamReader(file);
                int Length = Convert.ToInt32(file.Length);
                InData = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Drops the first character: "abc" gives "bc". The string needs at least one character,
        /// since Substring(1) on "" throws.
        /// </summary>
        public string DelFirstString(string str)
        {
            str = str.Substring(1);
            return str;
        }

        /// <summary>
        /// Returns 1 if the text parses as a 32-bit int and 0 otherwise. "12" gives 1, while "1.5"
        /// and "3000000000" give 0. Convert.ToInt32 returns 0 for a null string, so null gives 1.
        /// </summary>
        public static int IsNumeric(string TextBoxValue)
        {
            try
            {
                int NumberTemp = Convert.ToInt32(TextBoxValue);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Maps a numeric mode code in text form to its "NN:NAME" label for the current release.
        /// Unknown codes, or a release matching neither Ver1 nor Ver2, give "".
        /// </summary>
        public string select_ComboBox_point(string n)
        {
            string x = "";
            if (Release_XC100 == Ver1)
            {
                // Under Ver1, codes 12 and 13 map to "05:INC-R" and "06:ABS-R". Those are the
                // labels the Ver1 combo list uses for these two modes.
                if (n == "0") x = "00:INC";
                else if (n == "1") x = "01:ABS";
                else if (n == "2") x = "02:ORG";
                else if (n == "3") x = "03:+TSL";
                else if (n == "4") x = "04:-TSL";
                else if (n == "5") x = "05:+SIG";
                else if (n == "6") x = "06:-SIG";
                else if (n == "7") x = "07:SET";
                else if (n == "8") x = "08:CLR";
                else if (n == "9") x = "09:OUTI";
                else if (n == "10") x = "10:OUTB";
                else if (n == "11") x = "11:OUTS";
                else if (n == "12") x = "05:INC-R";
                else if (n == "13") x = "06:ABS-R";
                else if (n == "14") x = "14:JPI";
            }
            else if (Release_XC100 == Ver2)
            {
                // Under Ver2 the label number equals the code for all of 0 to 16.
                if (n == "0") x = "00:INC";
                else if (n == "1") x = "01:ABS";
                else if (n == "2") x = "02:ORG";
                else if (n == "3") x = "03:+TSL";
                else if (n == "4") x = "04:-TSL";
                else if (n == "5") x = "05:+SIG";
                else if (n == "6") x = "06:-SIG";
                else if (n == "7") x = "07:SET";
                else if (n == "8") x = "08:CLR";
                else if (n == "9") x = "09:OUTI";
                else if (n == "10") x = "10:OUTB";
                else if (n == "11") x = "11:OUTS";
                else if (n == "12") x = "12:INC-R";
                else if (n == "13") x = "13:ABS-R";
                else if (n == "14") x = "14:JPI";

                else if (n == "15") x = "15:INC-T";
                else if (n == "16") x = "16:ABS-T";
            }
            // Empty means no mapping was found.
            return x;
        }

        /// <summary>
        /// Ignores all four arguments and always returns "".
        /// </summary>
        public string select_ComboBox_point2(string n, string k, string o, string c)
        {
            string x = "";
            return x;
        }

        /// <summary>
        /// Maps the text "65535" to "-1" and returns any other text unchanged. It is an exact
        /// string match, so "065535" is not converted.
        /// </summary>
        public static string Negative_point(string n)
        {
            string x = "";
            if (n == "65535")
            {
                x = "-1";
            }
            else
                x = n;

            return x;
        }

        /// <summary>
        /// Turns contiguous hex text with no separators into bytes, two digits per byte: "0A1B"
        /// gives {0x0A, 0x1B}. The length must be even, or the last Substring(x, 2) runs past the
        /// end.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Checks the LRC of a frame given as dash-separated hex byte text. Returns "1" when the
        /// computed LRC matches the one carried in the frame. Returns "0" when it does not match,
        /// when the head or tail bytes differ, or when the text is shorter than 17 characters.
        /// </summary>
        static public string LRC(string n)
        {
            char[] dec_Data;
            string[] hex_Data;
            ushort[] tw_Data;          //16bits
            byte data = 0;
            string LRC_result = null;
            string in_string = n;

            string hp_LRC_data = "";
            string hp_LRC_sum = "";
            string hp_LRC_head = "";
            string hp_LRC_tail = "";

            // Layout, with L = length: chars 0 to 1 are the head byte, data bytes run from 3 to L
            // - 15, the two LRC bytes sit at L - 13 to L - 9, the tail "0D-0A" sits at L - 7 to L
            // - 3, and two more characters follow. 17 is the length with no data bytes.
            if (in_string.Length >= 17)
            {
                hp_LRC_data = in_string.Substring(in_string.Length - 13, 5);
                hp_LRC_sum = in_string.Substring(3, in_string.Length - 17);
                hp_LRC_head = in_string.Substring(0, 2);
                hp_LRC_tail = in_string.Substring(in_string.Length - 7, 5);
            }
            else 
            {
                LRC_result = "0";
                return LRC_result;
            }

       

            // The head token must be "3A" and the tail text "0D-0A", compared as exact strings, so
            // lowercase hex fails here.
            if (hp_LRC_head == "3A" && hp_LRC_tail == "0D-0A")
            {
                string Lrc_Data = hp_LRC_sum;

                // Each data token is the code of one hex-digit character, and pairs of these
                // characters form one payload byte.
                string[] words = Lrc_Data.Split('-');   //分解字串

                dec_Data = new char[words.Length];      //新增dec_Data陣列
                hex_Data = new string[words.Length / 2];//新增hex_Data陣列
                tw_Data = new ushort[words.Length / 2];

                //為每一個字做LRC運算                  
                for (int i = 0; i < words.Length; i++)
                {
                    int j = Convert.ToInt32(words[i], 16);
                    dec_Data[i] = (char)j;          //先把字串轉換成 16進位，再轉換16進位數"值"成 10進位數"字"
                }

                // Tokens are paired, so their count is expected to be even. Example: "30-31-30-33"
                // gives the characters '0','1','0','3', which form the bytes 01 and 03 with a byte
                // sum of 04. Byte addition wraps at 256.
                for (int i = 0, j = 0; i < words.Length; i += 2, j++)
                {
                    hex_Data[j] = dec_Data[i].ToString() + dec_Data[i + 1].ToString();
                    tw_Data[j] = (ushort)Convert.ToInt32(hex_Data[j], 16);
                    data += (byte)tw_Data[j];
                }
                // Two's complement of the sum: ~0x04 = 0xFB, plus 1 gives 0xFC, so A = "fc".
                // Convert.ToString gives lowercase with no leading zero.
                data = (byte)~data;
                data += 1;
                string A = Convert.ToString(data, 16);

                //為Lrc檢查值做轉換
                string sLrc = hp_LRC_data;
                // The two LRC tokens are character codes too: "46-43" gives 'F' and 'C', so HexLrc
                // = "FC".
                string[] words_Lrc = sLrc.Split('-');   //分解字串

                int iLrc1 = Convert.ToInt32(words_Lrc[0], 16);
                char cLrc1 = (char)iLrc1;
                int iLrc2 = Convert.ToInt32(words_Lrc[1], 16);
                char cLrc2 = (char)iLrc2;

                string HexLrc = cLrc1.ToString() + cLrc2.ToString();
                // Padding turns a one-digit result such as "a" into "0a", and ToUpper on both
                // sides makes the comparison case-insensitive.
                A = A.PadLeft(2, '0');

                if (A.ToUpper() == HexLrc.ToUpper())
                {
                    LRC_result = "1";
                }
            else {
                    LRC_result = "0";
                    return LRC_result;
                }                
            }
            else {
                LRC_result = "0";
                return LRC_result;
                }
            return LRC_result;        
        }


        /// <summary>
        /// Computes the LRC the same way as LRC, but from space-separated character-code tokens
        /// with no head, tail or check. It returns two lowercase hex digits: "30 31 30 33" gives
        /// "fc".
        /// </summary>
        static public string LRC2(string n)
        {
            char[] dec_Data;
            string[] hex_Data;
            ushort[] tw_Data;          //16bits
            byte data = 0;
            string LRC_result = "";
            LRC_result = n;

            string Lrc_Data = LRC_result;
            string t = Lrc_Data;
            // Every token is data here, so the token count must be even.
            string[] words = t.Split(' ');   //分解字串

            dec_Data = new char[words.Length];      //新增dec_Data陣列
            hex_Data = new string[words.Length / 2];//新增hex_Data陣列
            tw_Data = new ushort[words.Length / 2];

            //為每一個字做LRC運算                  
            for (int i = 0; i < words.Length; i++)
            {
                int j = Convert.ToInt32(words[i], 16);
                dec_Data[i] = (char)j;          //先把字串轉換成 16進位，再轉換16進位數"值"成 10進位數"字"
            }

            for (int i = 0, j = 0; i < words.Length; i += 2, j++)
            {
                hex_Data[j] = dec_Data[i].ToString() + dec_Data[i + 1].ToString();
                tw_Data[j] = (ushort)Convert.ToInt32(hex_Data[j], 16);
                data += (byte)tw_Data[j];
            }
            // A byte sum of 0 gives ~0 = 0xFF, plus 1, which wraps to 0, so the result is "00".
            data = (byte)~data;
            data += 1;
            string A = Convert.ToString(data, 16);
            // Keeps the result at two digits, for example "0a" instead of "a".
            A = A.PadLeft(2, '0');
            return A;
        }

        /// <summary>
        /// Reads one value from a response frame in dash-separated hex byte text. The token at
        /// offset 18 chooses the width: "32" decodes 4 character tokens as a signed 16-bit value,
        /// "34" decodes 8 tokens as a signed 32-bit value, and anything else returns "Error".
        /// </summary>
        public static string hex_back_value(string n)
        {
            string HexAddr = n;
            // Each byte takes 3 characters, so offset 18 is the token at index 6 and offset 21 is
            // the token right after it.
            string hp_LRC2 = HexAddr.Substring(18, 2);
            string Lrc_Data = "";
            if (hp_LRC2 == "32")
            {
                // 11 characters hold 4 tokens and 23 characters hold 8.
                Lrc_Data = HexAddr.Substring(21, 11);
                Lrc_Data = ASCII_HextoChar_2(Lrc_Data);
            }
            else if (hp_LRC2 == "34")
            {
                Lrc_Data = HexAddr.Substring(21, 23);
                Lrc_Data = ASCII_HextoChar_4(Lrc_Data);
            }
            else
                Lrc_Data = "Error";

            return Lrc_Data.ToString();
        }

        /// <summary>
        /// Decodes nine fixed fields of a point frame into comma-separated decimal text. The widths
        /// are 2, 4, 2, 2, 2, 4, 4, 2, 2, where 2 means four character tokens and 4 means eight.
        /// The text must be at least 164 characters long.
        /// </summary>
        public static string hex_back_point(string n)
        {
            string HexAddr = n;
            // Each field starts 12 characters after a narrow field or 24 after a wide one: 21, 33,
            // 57, 69, 81, 93, 117, 141, 153.
            string tr0 = HexAddr.Substring(21, 11);
            string tr1 = HexAddr.Substring(33, 23);
            string tr2 = HexAddr.Substring(57, 11);
            string tr3 = HexAddr.Substring(69, 11);

            string tr4 = HexAddr.Substring(81, 11);
            string tr5 = HexAddr.Substring(93, 23);
            string tr6 = HexAddr.Substring(117, 23);
            string tr7 = HexAddr.Substring(141, 11);
            string tr8 = HexAddr.Substring(153, 11);

            string Point_1 = ASCII_HextoChar_2(tr0);
            string Point_2 = ASCII_HextoChar_4(tr1);
            string Point_3 = ASCII_HextoChar_2(tr2);
            string Point_4 = ASCII_HextoChar_2(tr3);
            string Point_5 = ASCII_HextoChar_2(tr4);
            string Point_6 = ASCII_HextoChar_4(tr5);
            string Point_7 = ASCII_HextoChar_4(tr6);
            string Point_8 = ASCII_HextoChar_2(tr7);
            string Point_9 = ASCII_HextoChar_2(tr8);

            // The order of the output matches the field order in the frame. Negative values keep
            // their minus sign.
            string ReadBack = Point_1 + "," + Point_2 + "," + Point_3 + "," + Point_4 + "," + Point_5 + "," + Point_6 + "," + Point_7 + "," + Point_8 + "," + Point_9;

            return ReadBack;
        }

        /// <summary>
        /// Same as hex_back_point with two more narrow fields, giving eleven comma-separated
        /// values. The text must be at least 188 characters long.
        /// </summary>
        public static string hex_back_point2(string n)
        {
            string HexAddr = n;
            string tr0 = HexAddr.Substring(21, 11);
            string tr1 = HexAddr.Substring(33, 23);
            string tr2 = HexAddr.Substring(57, 11);
            string tr3 = HexAddr.Substring(69, 11);

            string tr4 = HexAddr.Substring(81, 11);
            string tr5 = HexAddr.Substring(93, 23);
            string tr6 = HexAddr.Substring(117, 23);
            string tr7 = HexAddr.Substring(141, 11);
            string tr8 = HexAddr.Substring(153, 11);
            // The extra fields continue the 12-character step: 165 and 177.
            string tr9 = HexAddr.Substring(165, 11);
            string tr10 = HexAddr.Substring(177, 11);

            string Point_1 = ASCII_HextoChar_2(tr0);
            string Point_2 = ASCII_HextoChar_4(tr1);
            string Point_3 = ASCII_HextoChar_2(tr2);
            string Point_4 = ASCII_HextoChar_2(tr3);
            string Point_5 = ASCII_HextoChar_2(tr4);
            string Point_6 = ASCII_HextoChar_4(tr5);
            string Point_7 = ASCII_HextoChar_4(tr6);
            string Point_8 = ASCII_HextoChar_2(tr7);
            string Point_9 = ASCII_HextoChar_2(tr8);
            string Point_10 = ASCII_HextoChar_2(tr9);
            string Point_11 = ASCII_HextoChar_2(tr10);

            string ReadBack = Point_1 + "," + Point_2 + "," + Point_3 + "," + Point_4 + "," + Point_5 + "," + Point_6 + "," + Point_7 + "," + Point_8 + "," + Point_9 + "," + Point_10 + "," + Point_11;
            return ReadBack;
        }

        /// <summary>
        /// Turns 4 dash-separated character codes into a 4-hex-digit string and parses it as a
        /// signed 16-bit value. "30-30-31-30" gives "0010", which is 16, and "46-46-46-46" gives
        /// "FFFF", which is -1.
        /// </summary>
        public static string ASCII_HextoChar_2(string n)
        {
            int Mergs2 = 0;
            string[] words1 = n.Split('-');
            int info1 = Convert.ToInt32(words1[0], 16);
            char tw_words_1 = (char)info1;
            int info2 = Convert.ToInt32(words1[1], 16);
            char tw_words_2 = (char)info2;
            int info3 = Convert.ToInt32(words1[2], 16);     //word3
            char tw_words_3 = (char)info3;
            int info4 = Convert.ToInt32(words1[3], 16);     //word4
            char tw_words_4 = (char)info4;

            string Merge_2 = tw_words_1.ToString() + tw_words_2.ToString() + tw_words_3.ToString() + tw_words_4.ToString();
            // With base 16, Convert.ToInt16 reads the digits as two's complement, so values from
            // 8000 to FFFF come out negative.
            Mergs2 = Convert.ToInt16(Merge_2, 16);

            return Mergs2.ToString();
        }

        /// <summary>
        /// Turns 8 character codes into an 8-hex-digit string in the given order and parses it as a
        /// signed 32-bit value, so "FFFFFFFF" gives -1.
        /// </summary>
        public static string ASCII_HextoChar_4(string n)
        {
            int Mergs2 = 0;
            string[] words1 = n.Split('-');
            int info1 = Convert.ToInt32(words1[0], 16);
            char tw_words_1 = (char)info1;
            int info2 = Convert.ToInt32(words1[1], 16);
            char tw_words_2 = (char)info2;
            int info3 = Convert.ToInt32(words1[2], 16);     //word3
            char tw_words_3 = (char)info3;
            int info4 = Convert.ToInt32(words1[3], 16);     //word4
            char tw_words_4 = (char)info4;

            int info5 = Convert.ToInt32(words1[4], 16);
            char tw_words_5 = (char)info5;
            int info6 = Convert.ToInt32(words1[5], 16);
            char tw_words_6 = (char)info6;
            int info7 = Convert.ToInt32(words1[6], 16);     //word7
            char tw_words_7 = (char)info7;
            int info8 = Convert.ToInt32(words1[7], 16);     //word8
            char tw_words_8 = (char)info8;

            string Merge_2 = tw_words_1.ToString() + tw_words_2.ToString() + tw_words_3.ToString() + tw_words_4.ToString() + tw_words_5.ToString() + tw_words_6.ToString() + tw_words_7.ToString() + tw_words_8.ToString();
            // Base-16 Convert.ToInt32 is two's complement, so a leading digit of 8 to F gives a
            // negative result.
            Mergs2 = Convert.ToInt32(Merge_2, 16);

            return Mergs2.ToString();
        }

        /// <summary>
        /// Same as ASCII_HextoChar_4, except the first four characters are taken as the low word
        /// and the last four as the high word.
        /// </summary>
        public static string ASCII_HextoChar_4_2(string n)
        {
            int Mergs2 = 0;
            string[] words1 = n.Split('-');
            int info1 = Convert.ToInt32(words1[0], 16);
            char tw_words_1 = (char)info1;
            int info2 = Convert.ToInt32(words1[1], 16);
            char tw_words_2 = (char)info2;
            int info3 = Convert.ToInt32(words1[2], 16);     //word3
            char tw_words_3 = (char)info3;
            int info4 = Convert.ToInt32(words1[3], 16);     //word4
            char tw_words_4 = (char)info4;

            int info5 = Convert.ToInt32(words1[4], 16);
            char tw_words_5 = (char)info5;
            int info6 = Convert.ToInt32(words1[5], 16);
            char tw_words_6 = (char)info6;
            int info7 = Convert.ToInt32(words1[6], 16);     //word7
            char tw_words_7 = (char)info7;
            int info8 = Convert.ToInt32(words1[7], 16);     //word8
            char tw_words_8 = (char)info8;

            // The halves are swapped before parsing: characters "00010000" become "00000001",
            // which gives 1.
            string Merge_2 = tw_words_5.ToString() + tw_words_6.ToString() + tw_words_7.ToString() + tw_words_8.ToString() + tw_words_1.ToString() + tw_words_2.ToString() + tw_words_3.ToString() + tw_words_4.ToString();

            Mergs2 = Convert.ToInt32(Merge_2, 16);

            return Mergs2.ToString();
        }
    }
}
