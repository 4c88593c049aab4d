/*
 * Reloads a saved parameter (.par) or command-point (.prg) file into the form's grids and data
 * tables. The toolbar handler reads the chosen file's text through StringRead, flattens it into
 * the shared bb1 array, and reads a software-mode digit and a version tag from the header in
 * bb1[0]. For .prg files it picks a record width and column layout from the pair of running
 * release and file tag, fills point_DGV, hands the rows to Read_point_DGV, then redraws the grid
 * in the unit chosen by Pulse_mm_key. For .par files it walks eight parameter groups in a fixed
 * order through part_read. Every outcome, including a caught failure, ends by reselecting tree
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on the UI thread as a click handler, and the whole body sits in one try, so a
        /// malformed file, a short header or a missing field ends in the warning at the bottom
        /// instead of an unhandled exception. Work already done before a failure, such as cleared
        /// grids or rows already added, is left as it stands.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Origin_zero_key and Move_Status are cleared before the dialog opens, so this
                // reset also happens when the user cancels.
                Origin_zero_key = 0;
                Move_Status = 0;
                // label91 goes back to its default localized caption with black text on white;
                // this runs whether or not a file is loaded afterwards.
                label91.Text = Language_Change("label91_Text_2");//"歸零進度條";
                label91.BackColor = Color.White;
                label91.ForeColor = Color.Black;
                // EndEdit commits any cell still in edit mode on both grids, so no open editor
                // holds a value while the rows beneath it are cleared and rebuilt from the file.
                part_DGV.EndEdit();
                point_DGV.EndEdit();
                // When new_data_key is 1, panel16 is hidden before the dialog appears, even if the
                // dialog is then cancelled.
                if (new_data_key == 1)
                {
                    panel16.Visible = false;//隱藏歸零完成對話框
                }
                // The using block disposes the dialog when the handler leaves it, including when
                // an exception jumps to the catch; open1.FileName and SafeFileName are read only
                // inside this block.
                using (OpenFileDialog open1 = new OpenFileDialog())
                {
                    // The filter shows both extensions in one entry; its visible label comes from
                    // Language_Change and the pattern after the bar is fixed text.
                    open1.Filter = Language_Change("toolStripButton3_Click_1") + "(*.par,*.prg)|*.par;*.prg";//開啟參數資料(.par,.prg)
                    // Only an OK result loads anything; Cancel goes to the else branch near the
                    // end, which reselects tree nodes without calling Open_top_left_mean2.
                    if (open1.ShowDialog() == DialogResult.OK)
                    {
                        // The tree root is selected before the file is read; assigning
                        // SelectedNode raises the tree's selection events whenever the node
                        // actually changes.
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        // SafeFileName is the name without its folder, and GetExtension keeps the
                        // leading dot. The two comparisons below are exact and case-sensitive, so
                        // a name ending in .PRG or .Par matches neither branch and nothing is
                        // loaded.
                        string EXTENSION = Path.GetExtension(open1.SafeFileName);
                        string STR_txt = "";
                        // StringRead fills STR_txt through the ref parameter with the file's text;
                        // every later parse step works on that one string.
                        StringRead(open1.FileName, ref STR_txt);//讀參數
                        // The .prg branch treats the file as a header followed by fixed-width
                        // records whose fields are picked by position only.
                        if (EXTENSION == ".prg")//*.prg
                        {
                            // Array.Clear zeroes the first TC_d00_2 entries of point_table_num,
                            // then the loop sets indexes 0 through 127, 128 entries, to 1. Both
                            // steps run before the records are parsed, so the array is reset even
                            // if parsing later fails.
                            Array.Clear(point_table_num, 0, TC_d00_2);
                            for (int i = 0; i <= 127; i++)
                            {
                                point_table_num[i] = 1;
                            }//載檔前重置point_table_num陣列

                            // Each pair of seed() and part_DGV.Rows.Clear() comes before one of
                            // seed0, seed1 and seed4 through seed10, in that fixed order, so the
                            // part grid is empty before every one of those calls.
                            seed();
                            part_DGV.Rows.Clear();
                            seed0();

                            seed();
                            part_DGV.Rows.Clear();
                            seed1();

                            seed();
                            part_DGV.Rows.Clear();
                            seed4();

                            seed();
                            part_DGV.Rows.Clear();
                            seed5();

                            seed();
                            part_DGV.Rows.Clear();
                            seed6();

                            seed();
                            part_DGV.Rows.Clear();
                            seed7();

                            seed();
                            part_DGV.Rows.Clear();
                            seed8();

                            seed();
                            part_DGV.Rows.Clear();
                            seed9();

                            seed();
                            part_DGV.Rows.Clear();
                            seed10();

                            seed();
                            part_DGV.Rows.Clear();
                            // point_DGV is emptied because the loops below only append rows and
                            // number them from 0 in the first cell.
                            point_DGV.Rows.Clear();
                            // Replacing every CRLF with a comma and splitting on commas flattens
                            // the whole file into one array, so record fields are addressed only
                            // by offset. bb1[0] is the header and record data starts at bb1[1]. A
                            // blank line or a trailing CRLF adds an empty entry.
                            bb1 = STR_txt.Replace("\r\n", ",").Split(',');//讀到的資料 以 , 分割進陣列
                            // Substring(13) takes everything from index 13 of the header, so for a
                            // 14-character header it is the single mode character. A mismatch with
                            // Software_Mode shows a notice only for 0 or 1; any other value is
                            // silent, and in every case loading continues in the current mode. A
                            // header shorter than 13 characters throws and lands in the catch.
                            if (bb1[0].Substring(13) != Software_Mode.ToString())
                            {
                                if (bb1[0].Substring(13) == "0")
                                {
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_6"));//強制指令模式讀取指令碼模式資料
                                }
                                else if (bb1[0].Substring(13) == "1")
                                {
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_7"));//強制指令碼模式讀取指令模式資料
                                }
                            }
                            // Veerrr is built from two slices of the header. For a 14-character
                            // header ABCDEFGHIJKLMN, Remove(5, 9) keeps ABCDE, and Substring(7)
                            // gives HIJKLMN whose Remove(5, 2) keeps HIJKL, giving ABCDE_HIJKL:
                            // characters 0 to 4 and 7 to 11 joined by an underscore. A header
                            // shorter than 14 characters throws here.
                            string Veerrr = bb1[0].Remove(5, 9) + "_" + (bb1[0].Substring(7)).Remove(5, 2);
                            // progressBar1 gets Point_Rows * TC_d00 as its maximum, while the
                            // loops below report the raw field offset i rather than a record
                            // count.
                            progressBar1.Maximum = Point_Rows * TC_d00;
                            // A new Form6 is created on every .prg load and shown as an owned
                            // window of this form; it stays open until the completion message is
                            // dismissed, and the FM6 field keeps the reference the catch also
                            // uses.
                            FM6 = new Form6();
                            FM6.Show(this);
                            // FM6_Bar_max gives the progress window the same maximum as
                            // progressBar1, so both bars share one scale.
                            FM6.FM6_Bar_max(Point_Rows * TC_d00);

                            // Release_TC100 selects the grid layout the running program builds,
                            // and Veerrr selects how the file's records are laid out. Under
                            // release Ver1 every row has ten cells: row number, command text and
                            // eight values.
                            if (Release_TC100 == Ver1)
                            {
                                // Ver1 files store nine fields per record: field 1 is the command
                                // code, fields 2, 6 and 7 are numbers converted for display, and
                                // fields 3, 4, 5, 8 and 9 are copied as text.
                                if (Veerrr == Ver1)
                                {
                                    int u2 = 0;
                                    // The loop advances nine fields per pass, i += 8 in the body
                                    // plus the loop's own increment. Record k starts at i = 9k and
                                    // uses bb1[9k+1] to bb1[9k+9]; record 2, for example, reads
                                    // bb1[19] to bb1[27]. The bound is inclusive, so records 0
                                    // through TC_d00 are read, TC_d00 + 1 in all, and bb1 needs at
                                    // least 9 * TC_d00 + 10 entries or an index error ends in the
                                    // catch.
                                    for (int i = 0; i <= (TC_d00 * 9); i++)
                                    {
                                        // ReportProgress hands the current field offset to
                                        // backgroundWorker1's progress handler once per record.
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            // Mode 0 parses the command field as an integer and
                                            // turns it back into a string, so text such as 07 or
                                            // +7 reaches select_ComboBox_point as 7; a non-numeric
                                            // field throws.
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // Fields 2, 6 and 7 go through float.Parse, which uses
                                            // the current culture, then a cast to int that drops
                                            // the fraction toward zero, then Unit_Conversion_1_1,
                                            // and are shown with two decimals. For example
                                            // "1234.7" becomes 1234 before conversion and "-3.9"
                                            // becomes -3.
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), bb1[i + 8], bb1[i + 9]);
                                            
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            // Mode 1 does not parse the command field;
                                            // select_ComboBox_point2 builds the command cell from
                                            // the raw command field together with fields 4, 5 and
                                            // 6. Fields 4 and 5 still get their own cells, and
                                            // field 6 is still converted as a number in the
                                            // seventh cell.
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination, 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), bb1[i + 8], bb1[i + 9]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            // Mode 2 builds the same row as mode 0. A
                                            // Software_Mode other than 0, 1 or 2 adds no row for
                                            // the record, while u2 and i still advance.
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), bb1[i + 8], bb1[i + 9]);
                                        }
                                        // u2 is the row number written into the first cell,
                                        // counting records from 0 apart from the field offset.
                                        u2 += 1;
                                        // Adding 8 here, plus the loop's own increment, moves i to
                                        // the next record's start; the record width lives in both
                                        // this step and the loop bound, so the two change
                                        // together.
                                        i += 8;

                                    }//把指令資料塞回point_DGV
                                    // Read_point_DGV runs after the first fill, while the grid
                                    // still holds the values converted by Unit_Conversion_1_1; the
                                    // rebuilds below only change what is displayed and are not
                                    // read back in this handler.
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        // With Pulse_mm_key 1 the grid is emptied and refilled
                                        // from the same records with values copied as stored in
                                        // the file. The command cell always goes through
                                        // select_ComboBox_point here, whatever Software_Mode is,
                                        // so in mode 1 the command cell differs from the first
                                        // fill.
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 9); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // Cells 2 to 9 take fields 2 to 9 as the file's text,
                                            // so this view shows the stored numbers without f2
                                            // formatting.
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7], bb1[i + 8], bb1[i + 9]);
                                            u4 += 1;
                                            i += 8;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        // With Pulse_mm_key 2 the grid is refilled with fields 2,
                                        // 6 and 7 truncated to int and passed to
                                        // Unit_Conversion_2_2, whose result is added as the cell
                                        // value without f2 formatting; command cells follow the
                                        // same per-mode rule as the first fill. Any other
                                        // Pulse_mm_key leaves the first fill on screen.
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 9); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination, 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9]);
                                            }
                                            u4 += 1;
                                            i += 8;
                                        }
                                    }
                                    //**********************************************************************
                                }
                                else if (Veerrr == Ver2 || Veerrr == Ver3 || Veerrr == Ver4)
                                {
                                    // Ver2, Ver3 and Ver4 files store eleven fields per record.
                                    // Under release Ver1 the grid still has ten cells, so fields 8
                                    // and 9 are skipped and the row takes fields 10 and 11 in
                                    // their place.
                                    int u2 = 0;
                                    // The step is eleven fields: i += 10 plus the loop increment.
                                    // Record k starts at i = 11k and reads bb1[11k+1] to
                                    // bb1[11k+11]; record 3, for example, reads bb1[34] to
                                    // bb1[44]. The inclusive bound TC_d00 * 11 again gives TC_d00
                                    // + 1 records.
                                    for (int i = 0; i <= (TC_d00 * 11); i++)
                                    {
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // The row's last two cells take bb1[i + 10] and bb1[i
                                            // + 11]; bb1[i + 8] and bb1[i + 9] have no place in
                                            // this ten-cell layout.
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination, 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), bb1[i + 10], bb1[i + 11]);
                                        }
                                        u2 += 1;
                                        i += 10;

                                    }//把指令資料塞回point_DGV
                                    // For the eleven-field layout the table is likewise read here,
                                    // before any unit rebuild.
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        // The pulse rebuild keeps raw text for fields 2 to 7 and
                                        // 10 to 11, again leaving out fields 8 and 9 to keep ten
                                        // cells.
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 11); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7],
                                                bb1[i + 10], bb1[i + 11]);
                                            u4 += 1;
                                            i += 10;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        // The mm rebuild mirrors the nine-field one but takes the
                                        // last two cells from fields 10 and 11.
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 11); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                // Values pass through float.Parse and an int cast,
                                                // as in the first fill, before Unit_Conversion_2_2.
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])),
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 10], bb1[i + 11]);
                                            }
                                            u4 += 1;
                                            i += 10;
                                        }
                                    }
                                    //**********************************************************************
                                }
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3)
                            {
                                // Release Ver2 and Ver3 build twelve-cell rows. A Ver1 file has
                                // only nine fields, so each row gets the literal text 300 in the
                                // two cells after field 7, and fields 8 and 9 move to the last two
                                // cells.
                                if (Veerrr == Ver1)
                                {
                                    int u2 = 0;
                                    for (int i = 0; i <= (TC_d00 * 9); i++)
                                    {
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // The two "300" strings are fixed text placed as cells
                                            // 8 and 9, not values from the file; every row of a
                                            // Ver1 file gets the same pair.
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), "300", "300", bb1[i + 8], bb1[i + 9]);
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination, 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), "300", "300", bb1[i + 8], bb1[i + 9]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), "300", "300", bb1[i + 8], bb1[i + 9]);
                                        }
                                        u2 += 1;
                                        i += 8;

                                    }//把指令資料塞回point_DGV
                                    // Read_point_DGV here receives the padded twelve-cell rows.
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 9); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // The pulse rebuild pads with the same two 300 cells
                                            // so the row shape matches the first fill.
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7], "300", "300", bb1[i + 8], bb1[i + 9]);
                                            u4 += 1;
                                            i += 8;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 9); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                // The mm rebuild for Ver1 files under release Ver2
                                                // or Ver3 puts converted fields 2, 6 and 7, the
                                                // padding, then fields 8 and 9.
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), "300", "300", bb1[i + 8], bb1[i + 9]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])),
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), "300", "300", bb1[i + 8], bb1[i + 9]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), "300", "300", bb1[i + 8], bb1[i + 9]);
                                            }
                                            u4 += 1;
                                            i += 8;
                                        }
                                    }
                                    //**********************************************************************
                                }
                                else if (Veerrr == Ver2 || Veerrr == Ver3 || Veerrr == Ver4)
                                {
                                    // Eleven-field files fit the twelve-cell rows directly: fields
                                    // 1 to 11 map in order, with the command field shown as its
                                    // display text.
                                    int u2 = 0;
                                    for (int i = 0; i <= (TC_d00 * 11); i++)
                                    {
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // The same per-value conversion applies, and fields 8
                                            // to 11 are copied as text into the last four cells.
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination,
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"),
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"),
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        u2 += 1;
                                        i += 10;

                                    }//把指令資料塞回point_DGV
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 11); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // The pulse rebuild keeps all eleven fields as stored.
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7],
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            u4 += 1;
                                            i += 10;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 11); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                // The mm rebuild converts fields 2, 6 and 7 with
                                                // Unit_Conversion_2_2 and copies the rest.
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])),
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i +9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            u4 += 1;
                                            i += 10;
                                        }
                                    }
                                    //**********************************************************************
                                }
                            }
                            else if (Release_TC100 == Ver4)
                            {
                                // Release Ver4 also builds twelve-cell rows, and for Ver1, Ver2
                                // and Ver3 files it renumbers command codes 0 and 1 before lookup;
                                // Ver4 files are taken as stored.
                                if (Veerrr == Ver1)
                                {
                                    int u2 = 0;
                                    for (int i = 0; i <= (TC_d00 * 9); i++)
                                    {
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            // Command code 0 becomes 15 and 1 becomes 16; every
                                            // other code passes unchanged. A stored 1, for
                                            // example, is looked up as "16" in
                                            // select_ComboBox_point.
                                            if (Converted_value == 0)
                                            {
                                                Converted_value = 15;
                                            }
                                            else if (Converted_value == 1)
                                            {
                                                Converted_value = 16;
                                            }
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), "300", "300", bb1[i + 8], bb1[i + 9]);
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            // Mode 1 gets no renumbering: select_ComboBox_point2
                                            // still receives the raw command field.
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination, 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), "300", "300", bb1[i + 8], bb1[i + 9]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            // Mode 2 applies the same mapping of 0 to 15 and 1 to
                                            // 16 as mode 0.
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            if (Converted_value == 0)
                                            {
                                                Converted_value = 15;
                                            }
                                            else if (Converted_value == 1)
                                            {
                                                Converted_value = 16;
                                            }
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), "300", "300", bb1[i + 8], bb1[i + 9]);
                                        }
                                        u2 += 1;
                                        i += 8;

                                    }//把指令資料塞回point_DGV
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 9); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            // The pulse rebuild renumbers in every mode, since it
                                            // always goes through select_ComboBox_point, so a mode
                                            // 1 row shows different command text here than in the
                                            // first fill.
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            if (Converted_value == 0)
                                            {
                                                Converted_value = 15;
                                            }
                                            else if (Converted_value == 1)
                                            {
                                                Converted_value = 16;
                                            }
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7], "300", "300", bb1[i + 8], bb1[i + 9]);
                                            u4 += 1;
                                            i += 8;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 9); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                // The mm rebuild renumbers only in modes 0 and 2,
                                                // matching the first fill.
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                if (Converted_value == 0)
                                                {
                                                    Converted_value = 15;
                                                }
                                                else if (Converted_value == 1)
                                                {
                                                    Converted_value = 16;
                                                }
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), "300", "300", bb1[i + 8], bb1[i + 9]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])),
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), "300", "300", bb1[i + 8], bb1[i + 9]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                if (Converted_value == 0)
                                                {
                                                    Converted_value = 15;
                                                }
                                                else if (Converted_value == 1)
                                                {
                                                    Converted_value = 16;
                                                }
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), "300", "300", bb1[i + 8], bb1[i + 9]);
                                            }
                                            u4 += 1;
                                            i += 8;
                                        }
                                    }
                                    //**********************************************************************
                                }
                                else if (Veerrr == Ver2 || Veerrr == Ver3)
                                {
                                    // Ver2 and Ver3 files under release Ver4 map their eleven
                                    // fields straight into twelve cells, with the 0 and 1
                                    // renumbering in modes 0 and 2; Ver4 files take the next
                                    // branch.
                                    int u2 = 0;
                                    for (int i = 0; i <= (TC_d00 * 11); i++)
                                    {
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            if (Converted_value == 0)
                                            {
                                                Converted_value = 15;
                                            }
                                            else if (Converted_value == 1)
                                            {
                                                Converted_value = 16;
                                            }
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination, 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            if (Converted_value == 0)
                                            {
                                                Converted_value = 15;
                                            }
                                            else if (Converted_value == 1)
                                            {
                                                Converted_value = 16;
                                            }
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        u2 += 1;
                                        i += 10;

                                    }//把指令資料塞回point_DGV
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 11); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            // The pulse rebuild copies raw values and renumbers
                                            // regardless of mode.
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            if (Converted_value == 0)
                                            {
                                                Converted_value = 15;
                                            }
                                            else if (Converted_value == 1)
                                            {
                                                Converted_value = 16;
                                            }
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7],
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            u4 += 1;
                                            i += 10;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        for (int i = 0; i <= (TC_d00 * 11); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                // The mm rebuild renumbers in modes 0 and 2 only.
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                if (Converted_value == 0)
                                                {
                                                    Converted_value = 15;
                                                }
                                                else if (Converted_value == 1)
                                                {
                                                    Converted_value = 16;
                                                }
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])),
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                if (Converted_value == 0)
                                                {
                                                    Converted_value = 15;
                                                }
                                                else if (Converted_value == 1)
                                                {
                                                    Converted_value = 16;
                                                }
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            u4 += 1;
                                            i += 10;
                                        }
                                    }
                                    //**********************************************************************
                                }
                                else if (Veerrr == Ver4)
                                {
                                    // Ver4 files under release Ver4 get no renumbering, and their
                                    // loop bound is Point_Rows * TC_d00 instead of TC_d00 * 11.
                                    int u2 = 0;
                                    // The step is still eleven fields, so records start at 0, 11,
                                    // 22 and so on up to the bound. With Point_Rows = 11 and
                                    // TC_d00 = 5 the bound is 55 and six records are read, the
                                    // same TC_d00 + 1 as the other eleven-field loops; another
                                    // Point_Rows changes the count.
                                    for (int i = 0; i <= (Point_Rows * TC_d00); i++)
                                    {
                                        backgroundWorker1.ReportProgress(i);
                                        if (Software_Mode == 0)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 1)
                                        {
                                            string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                            point_DGV.Rows.Add(u2, Strings_combination, Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        else if (Software_Mode == 2)
                                        {
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u2, select_ComboBox_point(Converted_value.ToString()), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 2]))).ToString("f2"), 
                                                bb1[i + 3], bb1[i + 4], bb1[i + 5], Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 6]))).ToString("f2"), 
                                                Unit_Conversion_1_1((decimal)(int)(float.Parse(bb1[i + 7]))).ToString("f2"), 
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                        }
                                        u2 += 1;
                                        i += 10;

                                    }//把指令資料塞回point_DGV
                                    Read_point_DGV();//將point_DGV資料讀進point_Table
                                                     //************以下為處理使用不同單位時點名面可能重複的情況**********
                                    if (Pulse_mm_key == 1)//pulse
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        // The pulse rebuild uses the same Point_Rows * TC_d00
                                        // bound.
                                        for (int i = 0; i <= (Point_Rows * TC_d00); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7],
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            u4 += 1;
                                            i += 10;
                                        }//把指令資料塞回point_DGV
                                    }
                                    else if (Pulse_mm_key == 2)//mm
                                    {
                                        point_DGV.Rows.Clear();
                                        int u4 = 0;
                                        // The mm rebuild uses the same bound and the same per-mode
                                        // command handling.
                                        for (int i = 0; i <= (Point_Rows * TC_d00); i++)
                                        {
                                            backgroundWorker1.ReportProgress(i);
                                            if (Software_Mode == 0)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string Strings_combination = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(u4, Strings_combination,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4],
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])),
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int Converted_value = Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(u4, select_ComboBox_point(Converted_value.ToString()), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], 
                                                    bb1[i + 5], Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), 
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])), bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            u4 += 1;
                                            i += 10;
                                        }
                                    }
                                    //**********************************************************************
                                }
                            }
                            // TopMost is raised only for the completion message and lowered when
                            // MessageBox.Show returns after the user dismisses it. A release and
                            // file pair matched by none of the branches above still reaches this
                            // message, with point_DGV left empty.
                            TopMost = true;
                            MessageBox.Show(Language_Change("toolStripButton3_Click_2"));
                            TopMost = false;
                            // Form6 is closed only after the message is dismissed, so the progress
                            // window stays open until then.
                            FM6.Close();
                            State.Text = "";
                            // ReportProgress(0) resets the progress value once loading has
                            // finished.
                            backgroundWorker1.ReportProgress(0);
                            t1 = 0;//顯示搜尋status
                            // seed() runs once more here, after point_DGV has been filled.
                            seed();
                            // For new_data_key 1 the split container is shown, label116 gets the
                            // trademark, software version and opened file name, page 4 is
                            // selected, and the tree is selected at its root and fully expanded.
                            if (new_data_key == 1)
                            {
                                splitContainer5.Visible = true;

                                label116.Text = trademark + "-" + Software_Version + " - [" + open1.SafeFileName + Language_Change("this_Text_2");
                                switch_page(4);
                                treeView1.SelectedNode = treeView1.Nodes[0];
                                treeView1.ExpandAll();
                            }
                            // With new_link_key 1 a topmost warning follows the completion
                            // message.
                            if (new_link_key == 1)
                            {
                                TopMost = true;
                                MessageBox.Show(Language_Change("toolStripButton3_Click_3"), "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                TopMost = false;
                            }//提醒模式角度改變
                            // Open_top_left_mean2 runs before the tree is reselected.
                            Open_top_left_mean2();
                            // H0813 and H0815 are compared as strings, and only when both are
                            // exactly "0" does the selection move to the first child of the root's
                            // fourth child with tab_key set to 1; that node has to exist in the
                            // tree.
                            if (H0813 == "0" && H0815 == "0")
                            {
                                // Selecting the root's first child and then the deeper node
                                // changes the selection twice, so the tree raises its selection
                                // events for each, in that order.
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                // Setting ColumnHeader and then Fill makes the grid apply column
                                // sizing anew for the freshly added rows; assigning Fill alone
                                // would be no change if the mode is already Fill.
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                            // These steps repeat the four before them unchanged: the title, page
                            // switch and tree expansion run again, the new_link_key warning
                            // appears a second time, and Open_top_left_mean2 and the tree
                            // reselection run twice.
                            if (new_data_key == 1)
                            {
                                splitContainer5.Visible = true;

                                label116.Text = trademark + "-" + Software_Version + " - [" + open1.SafeFileName + Language_Change("this_Text_2");
                                switch_page(4);
                                treeView1.SelectedNode = treeView1.Nodes[0];
                                treeView1.ExpandAll();
                            }
                            if (new_link_key == 1)
                            {
                                TopMost = true;
                                MessageBox.Show(Language_Change("toolStripButton3_Click_3"), "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                TopMost = false;
                            }//提醒模式角度改變
                            Open_top_left_mean2();
                            if (H0813 == "0" && H0815 == "0")
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                        }
                        else if (EXTENSION == ".par")//*.par
                        {
                            // The .par branch splits the text on = and line breaks; the warning
                            // for new_data_key 1 appears before anything is cleared.
                            if(new_data_key == 1)
                            {
                                MessageBox.Show(Language_Change("toolStripButton3_Click_8"), "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);//選擇的父點已勾選子點，而子點參數可能被更改
                            }

                            // point_DGV is emptied before seed0() is called; part_DGV is cleared
                            // later, once per group.
                            seed();
                            point_DGV.Rows.Clear();
                            seed0();
                            // CRLF is turned into = so line breaks and = signs both separate
                            // entries: a line a=b followed by c=d yields a, b, c, d in order.
                            // bb1[0] is the header text before the first separator.
                            bb1 = STR_txt.Replace("\r\n", "=").Split('=');//讀到的資料 以 = 分割進陣列
                            // The version tag is cut from the header as in the .prg branch,
                            // characters 0 to 4 and 7 to 11 of a 14-character header.
                            string Veerrr = bb1[0].Remove(5, 9) + "_" + (bb1[0].Substring(7)).Remove(5, 2);
                            // The maximum is the sum of the eight group sizes plus 9. Each group
                            // loop runs its size plus one times and reports the running count xc,
                            // so the last value reported is that sum plus 8; with every size 10,
                            // the maximum is 89 and the last report is 88.
                            progressBar1.Maximum = TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10 + 9;
                            FM6 = new Form6();
                            FM6.Show(this);
                            FM6.FM6_Bar_max(TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10 + 9);
                            // Here the mode check comes after Form6 is shown, and it only informs;
                            // loading continues in the current Software_Mode.
                            if (bb1[0].Substring(13) != Software_Mode.ToString())
                            {
                                if (bb1[0].Substring(13) == "0")
                                {
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_6"));//強制指令模式讀取指令碼模式資料
                                }
                                else if (bb1[0].Substring(13) == "1")
                                {
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_7"));//強制指令碼模式讀取指令模式資料
                                }
                            }
                            // Only the four known tags load; any other tag, including one cut from
                            // a header of a different shape, goes to the version message below.
                            if (Veerrr == Ver1 || Veerrr == Ver2 || Veerrr == Ver3 || Veerrr == Ver4)
                            {
                                // Every group follows one order: seed(), clear part_DGV, its
                                // seedN(), seed(), read the rows with part_read, call seedN()
                                // again, then set its oN flag to 1.
                                seed();
                                part_DGV.Rows.Clear();
                                seed1();

                                seed();
                                string[] aa = new string[0];
                                // Point_data_conversion turns the file entries into aa for this
                                // version tag; aa is indexed by the running counter u across all
                                // groups, so each group's values begin where the previous group's
                                // ended.
                                aa = Point_data_conversion(Veerrr);
                                // xc counts rows for progress and u indexes aa; both start at 0
                                // and rise by one on every pass of every loop, so they stay equal.
                                int xc = 0, u = 0;

                                // The bound is inclusive, so group 1 reads rows 0 through TC_d01.
                                // With TC_d01 = 3, rows 0 to 3 use u = 0 to 3 and group 2 starts
                                // at u = 4.
                                for (int i = 0; i <= TC_d01; i++)
                                {
                                    // part_read takes the row index, the group number 1 to 8 and
                                    // the position in the combined data.
                                    part_read(i, 1, u);
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed1();
                                // o1 is set only once the group has loaded; an exception earlier
                                // leaves it unchanged.
                                o1 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed4();

                                seed();
                                for (int i = 0; i <= TC_d04; i++)
                                {
                                    part_read(i, 2, u);
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed4();
                                o4 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed5();

                                seed();
                                for (int i = 0; i <= TC_d05; i++)
                                {
                                    part_read(i, 3, u);
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed5();
                                o5 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed6();

                                seed();
                                for (int i = 0; i <= TC_d06; i++)
                                {
                                    part_read(i, 4, u);
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed6();
                                o6 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed7();

                                seed();
                                for (int i = 0; i <= TC_d07; i++)
                                {
                                    part_read(i, 5, u);
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed7();
                                o7 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed8();

                                seed();
                                for (int i = 0; i <= TC_d08; i++)
                                {
                                    part_read(i, 6, u);
                                    // For group 6, after part_read, column 4 of dt08's row i is
                                    // overwritten from aa[u]. Rows Par_0813h_add and Par_0815h_add
                                    // get the value run through Unit_Conversion_1_1 and shown with
                                    // two decimals; other rows get the raw text.
                                    if (i == Par_0813h_add || i == Par_0815h_add)
                                    {
                                        // int.Parse rejects text with a decimal point or a blank,
                                        // which ends the load in the catch; "250", for example,
                                        // becomes 250 before conversion.
                                        dt08.Rows[i][4] = Unit_Conversion_1_1((decimal)int.Parse(aa[u])).ToString("f2");
                                    }
                                    else
                                    {
                                        dt08.Rows[i][4] = aa[u];
                                    }
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed8();
                                o8 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed9();

                                seed();
                                for (int i = 0; i <= TC_d09; i++)
                                {

                                    // This group passes xc to part_read where the others pass u;
                                    // the two counters are always equal, so the same position is
                                    // read.
                                    part_read(i, 7, xc);
                                    // Row Par_0905h_add of dt09 gets the Unit_Conversion_1_1 value
                                    // with two decimals; other rows get the raw aa[u] text in
                                    // column 4.
                                    if (i == Par_0905h_add)
                                    {
                                        dt09.Rows[i][4] = Unit_Conversion_1_1((decimal)int.Parse(aa[u])).ToString("f2");
                                    }
                                    else
                                    {
                                        dt09.Rows[i][4] = aa[u];
                                    }
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed9();
                                o9 = 1;

                                seed();
                                part_DGV.Rows.Clear();
                                seed10();

                                seed();
                                for (int i = 0; i <= TC_d10; i++)
                                {
                                    // Group 8 reads rows 0 through TC_d10 and is the last of the
                                    // eight.
                                    part_read(i, 8, u);
                                    xc += 1;
                                    u += 1;
                                    backgroundWorker1.ReportProgress(xc);
                                }
                                seed10();
                                o10 = 1;
                                seed();
                                // The final seed() runs after every group flag is set, and then
                                // the completion message is shown while the form is topmost.
                                TopMost = true;
                                MessageBox.Show(Language_Change("toolStripButton3_Click_4"));
                                TopMost = false;
                                FM6.Close();
                                State.Text = "";
                                backgroundWorker1.ReportProgress(0);
                                if (new_data_key == 1)
                                {
                                    splitContainer5.Visible = true;
                                    // Only this .par path stores the opened name in save_name2;
                                    // the .prg path sets the title but not save_name2.
                                    save_name2 = open1.SafeFileName;

                                    label116.Text = trademark + "-" + Software_Version + " - [" + open1.SafeFileName + Language_Change("this_Text_2");
                                    switch_page(4);
                                    treeView1.SelectedNode = treeView1.Nodes[0];
                                    treeView1.ExpandAll();
                                }
                                // The .par path uses its own warning text for new_link_key 1.
                                if (new_link_key == 1)
                                {
                                    TopMost = true;
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_5"), "Warning",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    TopMost = false;
                                }//提醒模式角度改變
                            }
                            else//***非相容版本軟體所製檔案(不讀取)***
                            {
                                // For an unknown tag only bb1, the emptied point_DGV and whatever
                                // seed() and seed0() do have changed; Form6 is closed after the
                                // version message.
                                TopMost = true;
                                MessageBox.Show(Language_Change("Software_Version_Error_2"));
                                TopMost = false;
                                FM6.Close();
                                State.Text = "";
                                backgroundWorker1.ReportProgress(0);
                            }
                            // Both .par outcomes, loaded or rejected, end with the same
                            // Open_top_left_mean2 call and tree reselection as the .prg branch.
                            Open_top_left_mean2();
                            if (H0813 == "0" && H0815 == "0")
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                        }
                    }
                    else
                    {
                        // On cancel no file is read and Open_top_left_mean2 is not called, but the
                        // tree is still reselected from H0813 and H0815, which keep their earlier
                        // values.
                        if (H0813 == "0" && H0815 == "0")
                        {
                            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                            tab_key = 1;
                        }
                        else
                        {
                            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                        }
                    }
                }
            }
            catch
            {
                // The bare catch takes every exception from the try, including bad number text,
                // missing fields and short headers; grids and tables keep whatever had been
                // cleared or added before the failure.
                MessageBox.Show(Language_Change("toolStripButton3_Click_9"), "Warning",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // FM6 is closed through the reference from the latest load.
                FM6.Close();
                State.Text = "";
                backgroundWorker1.ReportProgress(0);
                // The catch finishes like a successful load, with Open_top_left_mean2 followed by
                // the tree reselection from H0813 and H0815.
                Open_top_left_mean2();
                if (H0813 == "0" && H0815 == "0")
                {
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                    tab_key = 1;
                }
                else
                {
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
            }
        }
    }
}
