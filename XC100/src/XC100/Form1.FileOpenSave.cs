/*
 * Loads and saves the point table (.prg) and the parameter tables (.par) as text files for two
 * toolbar buttons. Loading works in stages. StringRead reads the whole file. Repeated
 * seed/Rows.Clear/seed-layout calls empty the grids. The text is split into the shared bb1 array,
 * and the header's mode and version key are checked. The handler then fills point_DGV record by
 * record, or fills dt01 and dt04–dt10 through part_read, while a Form6 window held in FM6 shows
 * progress. Saving builds the whole file text in the shared string G, passes it to StringWrite and
 * empties G again. Both handlers end by calling Open_top_left_mean2 and moving the tree selection
 * according to H0813 and H0815.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.IO;   


namespace XC100
{
    public partial class Form1 : Form
    {
        //----<置於檔案讀取模式內,程式讀取時檔名未知>----置於檔案讀取模式內之Form6.cs->Form6_Load事件裡的程式碼也需同步修改!!!
        //XC100-L1
        int TC_d01;
        /// <summary>
        /// Each TC_dNN is the last row index, inclusive, of the matching dtNN table. Load and save
        /// loops run from 0 to TC_dNN, so a value of 5 means six rows, and each value must stay
        /// below its table's row count. Their sum plus 9 is the .par progress maximum.
        /// </summary>
        int TC_d04;
        int TC_d05;
        int TC_d06;
        int TC_d07;
        int TC_d08;
        int TC_d09;
        int TC_d10;

       

          

        /// <summary>
        /// Filled from the whole file text on every load. The .prg branch splits on commas and the
        /// .par branch on '='. Line breaks are first turned into the same separator, so bb1[0] is
        /// the text before the first separator, the header.
        /// </summary>
        string[] bb1;//儲存位置陣列變換的值
        /// <summary>
        /// Built up in full before StringWrite writes it, and set back to empty after each write,
        /// so one save's text never carries into the next.
        /// </summary>
        string G;//準備寫入的字串
        /// <summary>
        /// Kept as a field so the load handler's catch block can close the window opened before a
        /// failure. It stays null until the first load reaches the progress step, which is why the
        /// catch block checks it.
        /// </summary>
        Form6 FM6;//進度條
        //----<置於檔案讀取模式內,程式讀取時檔名未知>----
  

        private void toolStripButton3_Click(object sender, EventArgs e)//檔案讀取
        {

            // Everything from the dialog through both file branches runs inside this try. A header
            // that is too short, a non-numeric field or an index past the end of bb1 lands in the
            // catch block, which closes the progress window and resets navigation. Rows already
            // added before the failure stay in the grids.
            try
            {
                //編輯當前檔都自動停止
                Origin_zero_key = 0;    //初始------------------------------原點設定模式
                // Both flags are reset before the dialog opens, so they stay cleared even if the
                // user cancels.
                Move_Status = 0;     //關閉運動
                label91.Text = Language_Change("label91_Text_2");
                label91.BackColor = Color.White;
                label91.ForeColor = Color.Black;


                // Commits any cell still in edit mode in either grid before the grids are cleared
                // and refilled below.
                part_DGV.EndEdit();
                point_DGV.EndEdit();
                // With new_data_key at 1, panel16 is hidden before the dialog opens. It stays
                // hidden whether or not a file is chosen.
                if (new_data_key == 1)
                {
                    panel16.Visible = false;//開啟panel16[檔案讀取按鈕]                    
                }
                // The filter offers .par and .prg. The branches below compare the extension
                // ordinally, so a name ending in .PRG or .Par matches neither branch and nothing
                // is loaded.
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog()
                {
                    Filter = Language_Change("toolStripButton3_Click_1")+ "(*.par,*.prg)|*.par;*.prg" 
                })////檔案讀取
                {
                    // Only an OK result reads a file. Cancel goes to the final else, which only
                    // restores the tree selection and the column sizing.
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        //初始 -------------------> 回Home頁面
                        treeView1.SelectedNode = treeView1.Nodes[0];

                        //判斷是顯示Pos或Parm
                        string filetype = System.IO.Path.GetExtension(openFileDialog1.SafeFileName);//取得檔案格式                        


                        string string1 = "";//接收檔案的字串
                        // StringRead hands back the file's text through the ref argument, and both
                        // branches work from this one string.
                        StringRead(openFileDialog1.FileName, ref string1);

                        


                        //擇一執行，欄位有所不同
                        if (filetype == ".prg")
                        {
                            //初始point_table_num

                            Array.Clear(point_table_num, 0, TC_d00_2);
                            // After the clear, indices 0 to 127 are set back to 1, so
                            // point_table_num must hold at least 128 entries. Any cleared entries
                            // past 127 stay 0.
                            for (int i = 0; i <= 127; i++)
                            {
                                point_table_num[i] = 1;
                            }
                            // Each layout call (seed0, seed1, seed4 to seed10) is bracketed by
                            // seed() and part_DGV.Rows.Clear(). The grid is therefore empty again
                            // before the next layout call and after the last one.
                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed0();//part格式

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed1();//part格式
                            
                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed4();//part格式                                                        

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed5();//part格式
                           
                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed6();//part格式

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed7();//part格式

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed8();//part格式

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed9();//part格式

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            seed10();//part格式

                            seed();//防資料重複寫入
                            part_DGV.Rows.Clear();

                            // point_DGV is emptied last, so the loop below numbers its rows from 0
                            // in an empty grid.
                            point_DGV.Rows.Clear();

                            //分割                            
                            bb1 = string1.Replace("\r\n", ",").Split(',');


                            // Everything from index 13 of the header on is taken as the file's
                            // Software_Mode; for a header like ABCDE V12.34-0 that is "0". A
                            // mismatch shows a message only for "0" or "1", and loading continues
                            // either way. A header shorter than 13 characters throws into the
                            // catch.
                            if (bb1[0].Substring(13) != Software_Mode.ToString())
                            {
                                if (bb1[0].Substring(13) == "0") { MessageBox.Show(Language_Change("toolStripButton3_Click_6")); }
                                else if (bb1[0].Substring(13) == "1") { MessageBox.Show(Language_Change("toolStripButton3_Click_7")); }
                            }
                            // Builds the version key from the header. Worked through ABCDE
                            // V12.34-0: Remove(5, 9) leaves ABCDE; Substring(7) gives 12.34-0, and
                            // Remove(5, 2) cuts that to 12.34. The result is ABCDE_12.34. Headers
                            // shorter than 14 characters throw here.
                            string str = bb1[0].Remove(5, 9) + "_" + bb1[0].Substring(7).Remove(5, 2);


                            // Both the form's bar and the Form6 window get Point_Rows * TC_d00 as
                            // their maximum. Form6 is shown non-modal with this form as owner, so
                            // loading goes on while it is visible.
                            progressBar1.Maximum = Point_Rows * TC_d00;
                            FM6 = new Form6();//進度條
                            FM6.Show(this);
                           
                            FM6.FM6_Bar_max(Point_Rows * TC_d00);

                       

                            // Rows are added only when both the running release and the file's
                            // version key are Ver1 or Ver2. The str check after this block is what
                            // alone chooses between the error path and the success path.
                            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)                                                         //TC_d00
                            {


                                if (str == Ver1 || str == Ver2)
                                {
                                    int aa1 = 0;//1~8
                                    // count is the zero-based row number written into the first
                                    // column of each added row.
                                    int count = 0;
                                   
                                      
                                        // Each record is 11 consecutive fields, bb1[i + 1] to
                                        // bb1[i + 11]. The i = i + 10 at the end of the body plus
                                        // the loop's i++ moves i forward by 11. With TC_d00 = 2, i
                                        // takes 0, 11 and 22, giving three rows from bb1[1] to
                                        // bb1[33]. The loop always reads TC_d00 + 1 records, so
                                        // bb1 needs at least 11 * TC_d00 + 12 entries.
                                        for (int i = 0; i <= 11 * TC_d00; i++)//10
                                        {
                                            // The value reported is the field offset i, not the
                                            // number of rows added so far.
                                            backgroundWorker1.ReportProgress(i);//進度條

                                            // Modes 0 and 2 fill a row the same way, and mode 1
                                            // differs only in how the type column is chosen. For
                                            // any other Software_Mode no row is added, but count
                                            // still advances.
                                            if (Software_Mode == 0)
                                            {
                                                // Converting the type field to int and back
                                                // normalises it before the lookup, so "07" becomes
                                                // "7". A non-integer field throws into the catch.
                                                int gg = System.Convert.ToInt32(bb1[i + 1]);
                                                // Fields 2, 6 and 7 are truncated to int, so 12.9
                                                // becomes 12, then passed through
                                                // Unit_Conversion_1_1 and formatted with two
                                                // decimals. Fields 3 to 5 and 8 to 11 are copied as
                                                // text.
                                                point_DGV.Rows.Add(count, select_ComboBox_point(gg.ToString()),
                                                    Unit_Conversion_1_1((int)float.Parse(bb1[i + 2])).ToString("f2"), bb1[i + 3], bb1[i + 4], bb1[i + 5],
                                                    Unit_Conversion_1_1((int)float.Parse(bb1[i + 6])).ToString("f2"), Unit_Conversion_1_1((int)float.Parse(bb1[i + 7])).ToString("f2"),
                                                    bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                // In mode 1 the type column comes from
                                                // select_ComboBox_point2. It receives the raw type
                                                // field together with fields 4, 5 and 6 of the same
                                                // record.
                                                string f = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(count, f,                                                    
                                                    Unit_Conversion_1_1((int)float.Parse(bb1[i + 2])).ToString("f2"),bb1[i + 3], bb1[i + 4], bb1[i + 5],
                                                    Unit_Conversion_1_1((int)float.Parse(bb1[i + 6])).ToString("f2"), Unit_Conversion_1_1((int)float.Parse(bb1[i + 7])).ToString("f2"),
                                                    bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                                int gg = System.Convert.ToInt32(bb1[i + 1]);
                                                point_DGV.Rows.Add(count, select_ComboBox_point(gg.ToString()),
                                                    Unit_Conversion_1_1((int)float.Parse(bb1[i + 2])).ToString("f2"), bb1[i + 3], bb1[i + 4], bb1[i + 5],
                                                    Unit_Conversion_1_1((int)float.Parse(bb1[i + 6])).ToString("f2"), Unit_Conversion_1_1((int)float.Parse(bb1[i + 7])).ToString("f2"),
                                                    bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            count++;
                                            i = i + 10;

                                        }

                                        // Read_point_DGV runs on the rows from this first pass.
                                        // The Pulse_mm_key rebuilds below replace the grid
                                        // contents afterwards, and Read_point_DGV is not called
                                        // again.
                                        Read_point_DGV();


                                    // With Pulse_mm_key at 1, the grid is rebuilt from the same
                                    // bb1 fields with every value copied as text. There is no unit
                                    // conversion or two-decimal formatting, and
                                    // select_ComboBox_point picks the type whatever the
                                    // Software_Mode.
                                    if (Pulse_mm_key == 1)//XC100-L1.fm2多一個判斷式("Pulse_mm_key == 1")
                                    {


                                        point_DGV.Rows.Clear();
                                        // Resetting count makes the rebuilt rows number from 0
                                        // again.
                                        count = 0;
                                        for (int i = 0; i <= 11 * TC_d00; i++)//10
                                        {
                                            backgroundWorker1.ReportProgress(i);//進度條

                                            int gg = System.Convert.ToInt32(bb1[i + 1]);


                                            point_DGV.Rows.Add(count, select_ComboBox_point(gg.ToString()),
                                                bb1[i + 2], bb1[i + 3], bb1[i + 4], bb1[i + 5], bb1[i + 6], bb1[i + 7],
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            count++;
                                            i = i + 10;
                                        }

                                    }
                                    // With Pulse_mm_key at 2, the rebuild follows the first pass
                                    // by mode. Fields 2, 6 and 7 go through Unit_Conversion_2_2
                                    // instead and are added as returned, without "f2" formatting.
                                    if (Pulse_mm_key == 2)
                                    {
                                        point_DGV.Rows.Clear();
                                        count = 0;
                                        for (int i = 0; i <= 11 * TC_d00; i++)//10
                                        {
                                            backgroundWorker1.ReportProgress(i);//進度條

                                            if (Software_Mode == 0)
                                            {
                                            int gg = System.Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(count, select_ComboBox_point(gg.ToString()),
                                                Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], bb1[i + 5],
                                                Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])),
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 1)
                                            {
                                                string f = select_ComboBox_point2(bb1[i + 1], bb1[i + 4], bb1[i + 5], bb1[i + 6]);
                                                point_DGV.Rows.Add(count, f,
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], bb1[i + 5],
                                                    Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])),
                                                    bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            else if (Software_Mode == 2)
                                            {
                                            int gg = System.Convert.ToInt32(bb1[i + 1]);
                                            point_DGV.Rows.Add(count, select_ComboBox_point(gg.ToString()),
                                                Unit_Conversion_2_2((int)float.Parse(bb1[i + 2])), bb1[i + 3], bb1[i + 4], bb1[i + 5],
                                                Unit_Conversion_2_2((int)float.Parse(bb1[i + 6])), Unit_Conversion_2_2((int)float.Parse(bb1[i + 7])),
                                                bb1[i + 8], bb1[i + 9], bb1[i + 10], bb1[i + 11]);
                                            }
                                            count++;
                                            i = i + 10;
                                        }

                                    }

                                }
                            }


                            // A version key other than Ver1 or Ver2 ends the load here. The error
                            // is shown, the progress window is closed and reset, and navigation is
                            // restored before returning, so none of the success steps run. Both
                            // grids stay empty from the clearing above.
                            if (!(str == Ver1 || str == Ver2))
                            {
                                // TopMost is set only while the message box is open and dropped
                                // right after. The form comes to the front for the message without
                                // staying above other windows.
                                TopMost = true;
                                MessageBox.Show(Language_Change("Software_Version_Error_2"));//Software_Version_Error
                                TopMost = false;
                                FM6.Close();
                                State.Text = "";
                                backgroundWorker1.ReportProgress(0);//進度條
                                Open_top_left_mean2();
                                // When H0813 and H0815 are both "0", the root's first child is
                                // selected and then the first child of the root's fourth child,
                                // and tab_key becomes 1. Selecting the first child first means the
                                // final assignment always changes the selection. Otherwise only
                                // the first child is selected and point_DGV's columns are resized.
                                if (H0813 == "0" && H0815 == "0")
                                {
                                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                    tab_key = 1;
                                }
                                else
                                {
                                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                    // Passing through ColumnHeader before Fill sizes the columns
                                    // to their headers and then stretches them across the grid
                                    // width.
                                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                }
                                return;
                            }

                            // On the success path, the message is shown, the progress window
                            // closed and State and the bar reset before any page switch or
                            // navigation.
                            TopMost = true;
                            MessageBox.Show(Language_Change("toolStripButton3_Click_2"));
                            TopMost = false;
                            FM6.Close();
                            State.Text = "";
                            backgroundWorker1.ReportProgress(0);//進度條

                            t1 = 0;//負責將DATA數據轉換為DATAGRIDVIEW格式  
                            seed();//防資料重複寫入



                            // With new_data_key at 1, the file name goes into the title label and
                            // page 4 is shown with the tree expanded. save_name2 is not updated
                            // here, so a later save offers whatever name an earlier .par load
                            // left, or the untitled default.
                            if (new_data_key == 1)
                            {
                                splitContainer5.Visible = true;
                                label116.Text = (trademark + "-" + Software_Version + " - [" + openFileDialog1.SafeFileName + Language_Change("this_Text_2"));//顯示檔名
                                switch_page(4);


                                treeView1.SelectedNode = treeView1.Nodes[0];
                                treeView1.ExpandAll();
                            }
                            if (new_link_key == 1)
                            {
                                TopMost = true;
                                MessageBox.Show(Language_Change("toolStripButton3_Click_3"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);//XC100-L1.fm2多一個條件(new_link_key==1)
                                TopMost = false;
                            }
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


                            if (new_data_key == 1)
                            {
                                splitContainer5.Visible = true;
                                label116.Text = (trademark + "-" + Software_Version + " - [" + openFileDialog1.SafeFileName + Language_Change("this_Text_2"));//顯示檔名
                                switch_page(4);


                                treeView1.SelectedNode = treeView1.Nodes[0];
                                treeView1.ExpandAll();
                            }
                            if (new_link_key == 1)
                            {
                                TopMost = true;
                                MessageBox.Show(Language_Change("toolStripButton3_Click_3"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);//XC100-L1.fm2多一個條件(new_link_key==1)
                                TopMost = false;
                            }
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
                        else if (filetype == ".par")
                        {
                                // With new_data_key at 1, a warning is shown first. The box has
                                // only OK, so loading continues afterwards.
                                if (new_data_key == 1)
                                {
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_8"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                seed();//防資料重複寫入
                                // Clearing point_DGV here means a .par load also leaves the point
                                // grid empty.
                                point_DGV.Rows.Clear();//測試
                                seed0();//防資料重複寫入

                                // Line breaks become '=' as well, so a file written by the save
                                // handler splits into the header, "Comment", "", and then
                                // alternating keys and values.
                                bb1 = string1.Replace("\r\n", "=").Split('=');


                                // Same header parsing as the .prg branch: ABCDE V12.34-0 gives the
                                // key ABCDE_12.34.
                                string str = bb1[0].Remove(5, 9) + "_" + bb1[0].Substring(7).Remove(5, 2);

                                // The maximum is the sum of the eight TC_d values plus 9. The
                                // eight loops below run TC_dNN + 1 times each, so write_new ends
                                // at that sum plus 8. With every TC_d at 10, the maximum is 89 and
                                // write_new reaches 88.
                                progressBar1.Maximum = TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10 + 9;
                                FM6 = new Form6();//進度條
                                FM6.Show(this);
                                FM6.FM6_Bar_max(TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10 + 9);


                                if (bb1[0].Substring(13) != Software_Mode.ToString())
                                {
                                    if (bb1[0].Substring(13) == "0") { MessageBox.Show(Language_Change("toolStripButton3_Click_6")); }
                                    else if (bb1[0].Substring(13) == "1") { MessageBox.Show(Language_Change("toolStripButton3_Click_7")); }
                                }

                                // All table loading depends on the version key. Any other key
                                // shows the error in the else branch, and that branch does not
                                // return, so it still falls through to Open_top_left_mean2 and the
                                // navigation below.
                                if (str == Ver1 || str == Ver2)
                                {

                                    // part_DGV is cleared and given the first group's layout
                                    // before Point_data_conversion is called with the version key.
                                    // Its result, str_AY, is indexed by the running read_rate in
                                    // the loops below.
                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed1();//part格式
                                    seed();//防資料重複寫入
                                    string[] str_AY = new string[0];//
                                    str_AY = Point_data_conversion(str);


                                    // write_new drives the progress bar. read_rate is the position
                                    // in str_AY and the index passed to part_read. Both start at 0
                                    // and rise by one per row across all eight groups, so they
                                    // stay equal. With TC_d01 = 3, group 1 uses read_rate 0 to 3
                                    // and group 2 starts at 4.
                                    int write_new = 0;
                                    int read_rate = 0;
                                    for (int i = 0; i <= TC_d01; i++)
                                    {

                                        // part_read gets the row index within the group, the group
                                        // number 1 to 8, and the running position across all
                                        // groups.
                                        part_read(i, 1, read_rate);


                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }
                                    // Each group ends by calling its layout method again and
                                    // setting its oN flag to 1. The same pattern repeats for
                                    // groups 2 to 8 with dt04 to dt10.
                                    seed1();//part格式 
                                    o1 = 1;//確認pos檔是否有修改
                                    //--


                                    seed();//防資料重複寫入                                                        
                                    part_DGV.Rows.Clear();
                                    seed4();//part格式
                                    seed();//防資料重複寫入

                                    for (int i = 0; i <= TC_d04; i++)
                                    {

                                        part_read(i, 2, read_rate);//
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }
                                    seed4();//part格式 
                                    o4 = 1;//確認pos檔是否有修改
                                    //--




                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed5();//part格式
                                    seed();//防資料重複寫入

                                    for (int i = 0; i <= TC_d05; i++)
                                    {

                                        part_read(i, 3, read_rate);
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }
                                    seed5();//part格式 
                                    o5 = 1;//確認pos檔是否有修改
                                    //--




                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed6();//part格式
                                    seed();//防資料重複寫入
                                    for (int i = 0; i <= TC_d06; i++)
                                    {

                                        part_read(i, 4, read_rate);
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }
                                    seed6();//part格式 
                                    o6 = 1;//確認pos檔是否有修改
                                    //--

                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed7();//part格式
                                    seed();//防資料重複寫入                            
                                    for (int i = 0; i <= TC_d07; i++)
                                    {

                                        part_read(i, 5, read_rate);
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }
                                    seed7();//part格式 
                                    o7 = 1;//確認pos檔是否有修改
                                    //--


                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed8();//part格式
                                    seed();//防資料重複寫入
                                    for (int i = 0; i <= TC_d08; i++)
                                    {

                                        part_read(i, 6, read_rate);
                                        // After part_read, column 4 of dt08 is overwritten from
                                        // str_AY. Only the rows at Par_0813h_add and Par_0815h_add
                                        // are parsed as integers, passed through
                                        // Unit_Conversion_1_1 and given two decimals. A
                                        // non-integer value in those rows throws into the catch.
                                        if (i == Par_0813h_add || i == Par_0815h_add)
                                        {
                                            dt08.Rows[i][4] = Unit_Conversion_1_1(int.Parse(str_AY[read_rate])).ToString("f2");
                                            
                                        }
                                        else{
                                            dt08.Rows[i][4] = str_AY[read_rate];
                                           
                                        }
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }

                                    seed8();//part格式 
                                    o8 = 1;//確認pos檔是否有修改
                                    //--


                                    //--
                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed9();//part格式
                                    seed();//防資料重複寫入
                                    for (int i = 0; i <= TC_d09; i++)
                                    {

                                        // Group 7 passes write_new rather than read_rate to
                                        // part_read. Both counters have moved in step from 0, so
                                        // the value is the same.
                                        part_read(i, 7, write_new);
                                        // In dt09 only the row at Par_0905h_add gets the
                                        // Unit_Conversion_1_1 treatment; the other rows take
                                        // str_AY's text as it is.
                                        if (i == Par_0905h_add)
                                        {
                                            dt09.Rows[i][4] = Unit_Conversion_1_1(int.Parse(str_AY[read_rate])).ToString("f2");                                            
                                        }
                                        else
                                        {
                                            dt09.Rows[i][4] = str_AY[read_rate];
                                        }
                                        
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }

                                    seed9();//part格式 
                                    o9 = 1;//確認pos檔是否有修改
                                    //--

                                    //--
                                    seed();//防資料重複寫入
                                    part_DGV.Rows.Clear();
                                    seed10();//part格式
                                    seed();//防資料重複寫入
                                    for (int i = 0; i <= TC_d10; i++)
                                    {

                                        part_read(i, 8, read_rate);
                                        write_new = write_new + 1;
                                        read_rate = read_rate + 1;
                                        backgroundWorker1.ReportProgress(write_new);//進度條
                                    }

                                    seed10();//part格式 
                                    o10 = 1;//確認pos檔是否有修改
                                    //--
                                    seed();//防資料重複寫入
                                    TopMost = true;
                                    MessageBox.Show(Language_Change("toolStripButton3_Click_4"));
                                    TopMost = false;
                                    FM6.Close();
                                    State.Text = "";
                                    backgroundWorker1.ReportProgress(0);//進度條
                                    if (new_data_key == 1)
                                    {
                                        splitContainer5.Visible = true;
                                        // save_name2 is recorded only by a .par load under
                                        // new_data_key 1, and the save handler then offers it as
                                        // the default file name.
                                        save_name2 = (openFileDialog1.SafeFileName);
                                        label116.Text = (trademark + "-" + Software_Version + " - [" + openFileDialog1.SafeFileName + Language_Change("this_Text_2"));//顯示檔名
                                        switch_page(4);
                                        treeView1.SelectedNode = treeView1.Nodes[0];
                                        treeView1.ExpandAll();
                                    }
                                    if (new_link_key == 1)
                                    {
                                        TopMost = true;
                                        MessageBox.Show(Language_Change("toolStripButton3_Click_5"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);//XC100-L1.fm2多一個條件(new_link_key==1)
                                        TopMost = false;
                                    }
                                }
                                else
                                {
                                    TopMost = true;
                                    MessageBox.Show(Language_Change("Software_Version_Error_2"));//Software_Version_Error
                                    TopMost = false;
                                    FM6.Close();
                                    State.Text = "";
                                    backgroundWorker1.ReportProgress(0);//進度條
                                }
                                // Runs after both success and a version error, whereas in the .prg
                                // branch a version error returns before reaching this point.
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
                        // On cancel no file is read and the grids are untouched. panel16 and the
                        // flags reset at the top stay as they were set.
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









            } //try
            catch
            {

                // Any exception from parsing, indexing or the table calls ends here. Rows already
                // added stay in the grids; only the progress window, the State text, the progress
                // bar and the tree selection are restored.
                MessageBox.Show(Language_Change("toolStripButton3_Click_9"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);//"檔案內部錯誤!", "警告!"
                // On the first load, a failure before the progress step leaves FM6 null. After an
                // earlier load, FM6 still refers to that earlier window.
                if (FM6 != null)
                {
                    FM6.Close();
                }
                State.Text = "";
                backgroundWorker1.ReportProgress(0);//進度條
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
        //檔案存檔

        private void toolStripButton4_Click(object sender, EventArgs e)//檔案存檔
        {
            // Unlike loading, saving resets only Origin_zero_key and leaves Move_Status alone.
            Origin_zero_key = 0;//初始------------------------------原點設定模式
            // Pushes any cell still in edit mode into the grid before its data is written out.
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                // seed() and Initial_Parameter2() run before the page check, whichever branch
                // follows, and even if the dialog is later cancelled.
                seed();//防資料重複寫入  
                Initial_Parameter2();
                //檢查現在在哪一個分頁
                switch (treeView1.SelectedNode.Parent.Index)
                {
                    // The branch is chosen by the index of the selected node's parent: 0 saves
                    // points as .prg and 3 saves parameters as .par. Any other index saves nothing
                    // and shows no dialog. A top-level selection has no parent, so Parent.Index
                    // throws, and this handler has no try.
                    case 0://Position設定
                        saveFileDialog1.Filter = Language_Change("Pos_save") + "|*.prg";

                        // An earlier .par load under new_data_key 1 supplies save_name2 as the
                        // default name. Otherwise the default is the localized untitled text plus
                        // a counter: with count1 = 2, that text followed by 2 is proposed and
                        // count1 becomes 3. The counter advances even if the dialog is cancelled.
                        if (this.new_data_key == 1 && this.save_name2 != "")//從舊檔名進行修改
                        {
                            saveFileDialog1.FileName = save_name2;
                        }
                        else
                        {
                            saveFileDialog1.FileName = Language_Change("toolStripButton4_Click_1") + count1;
                            count1 = count1 + 1;
                        }




                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            //初始 -------------------> 回Home頁面
                            treeView1.SelectedNode = treeView1.Nodes[0];




                            // StringWrite writes whatever G holds once Save_point_data has run. G
                            // is emptied afterwards, so the next save starts from an empty string.
                            Save_point_data();
                            StringWrite(saveFileDialog1.FileName, G);
                            G = "";//清除暫存檔

                            MessageBox.Show(Language_Change("toolStripButton4_Click_2"));//"存檔成功!"
                            Open_top_left_mean2();
                            if (H0813 == "0" && H0815 == "0")
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                this.tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                        }
                        else//選擇取消後，也將分頁切回Home
                        {
                            if (H0813 == "0" && H0815 == "0")
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                this.tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                        }
                        break;

                    case 3://參數設定

                        saveFileDialog1.Filter = Language_Change("Parm_save") + "|*.par";//"Parm參數檔|*.par

                        if (this.new_data_key == 1 && this.save_name2 != "")//從舊檔名進行修改
                        {
                            saveFileDialog1.FileName = save_name2;
                        }
                        else
                        {
                            saveFileDialog1.FileName = Language_Change("toolStripButton4_Click_1") + count2;//"未命名"
                            count2 = count2 + 1;
                        }



                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            //初始 -------------------> 回Home頁面
                            treeView1.SelectedNode = treeView1.Nodes[0];


                            // The header is strModel, " V", Release_XC100 from index 6, "-" and
                            // then Software_Mode. The mode digit lands at index 13, where the
                            // loader reads it, only when strModel and the release part together
                            // are 10 characters long.
                            G = strModel + " V" + Release_XC100.Substring(6) + "-" + Software_Mode + "\r\n";


                            // The Comment= line has an empty value and sits between the header and
                            // the first table row.
                            G = G + "Comment=" + "\r\n";
                            // Each table row becomes one line of the form column1=column4 for rows
                            // 0 to TC_d01. Columns 0, 2 and 3 are read in the inner loop but not
                            // written. A row holding P1 in column 1 and 250 in column 4 gives the
                            // line P1=250.
                            for (int i = 0; i <= TC_d01; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt01.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        G = G + gg;
                                    }
                                }
                                G = G + "\r\n";
                            }
                            for (int i = 0; i <= TC_d04; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt04.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        G = G + gg;
                                    }
                                }
                                G = G + "\r\n";
                            }
                            for (int i = 0; i <= TC_d05; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt05.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        G = G + gg;
                                    }
                                }
                                G = G + "\r\n";
                            }
                            for (int i = 0; i <= TC_d06; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt06.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        G = G + gg;
                                    }
                                }
                                G = G + "\r\n";
                            }
                            for (int i = 0; i <= TC_d07; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt07.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        G = G + gg;
                                    }
                                }
                                G = G + "\r\n";
                            }
                            // In dt08, the rows at Par_0813h_add and Par_0815h_add are parsed as
                            // float and written through Unit_Conversion_1_3. An empty or
                            // non-numeric cell there makes float.Parse throw, and nothing in this
                            // handler catches it.
                            for (int i = 0; i <= TC_d08; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt08.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        if (i==Par_0813h_add || i==Par_0815h_add)
                                        {
                                            G = G + Unit_Conversion_1_3(float.Parse(gg));
                                            
                                        }else
                                        {
                                            G = G + gg;                                        
                                        }
                                    }
                                    
                                }
                                
                                G = G + "\r\n";
                            }
                            for (int i = 0; i <= TC_d09; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt09.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        // In dt09 only the row at index 4 goes through
                                        // Unit_Conversion_1_3; every other row is written as it
                                        // stands.
                                        if (i == 4)
                                        {
                                            G = G + Unit_Conversion_1_3(float.Parse(gg));
                                        }
                                        else
                                        {
                                            G = G + gg;
                                        }
                                    }
                                }                                
                                G = G + "\r\n";
                            }
                            for (int i = 0; i <= TC_d10; i++)
                            {

                                for (int f = 0; f <= 4; f++)
                                {
                                    string gg = dt10.Rows[i][f].ToString();
                                    if (f == 1)
                                    {
                                        G = G + gg + "=";
                                    }
                                    if (f == 4)
                                    {
                                        G = G + gg;
                                    }
                                }
                                // The last dt10 row gets no line break, so the file ends without a
                                // trailing newline. This is the only table handled this way.
                                if (i != TC_d10)
                                {
                                    G = G + "\r\n";
                                }
                            }




                            // The whole text is written in one call, and G is cleared right after.
                            StringWrite(saveFileDialog1.FileName, G);
                            G = "";//清除暫存檔


                            MessageBox.Show(Language_Change("toolStripButton4_Click_3"));//"存檔成功!"
                            Open_top_left_mean2();
                            if (H0813 == "0" && H0815 == "0")
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                this.tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                        }
                        else//選擇取消後，也將分頁切回Home
                        {
                            if (H0813 == "0" && H0815 == "0")
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                                this.tab_key = 1;
                            }
                            else
                            {
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                            }
                        }
                        break;
                }//switch  
                
                
            }

        }
    }




}
