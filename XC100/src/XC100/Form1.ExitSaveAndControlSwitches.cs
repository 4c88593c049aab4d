/*
 * Handles the exit button, several menu commands and five switch checkboxes of the main form. On
 * exit it confirms through Form10. Then, depending on point_save and part_save, it offers to write
 * point data to a .prg file and the tables dt01 and dt04–dt10 to a .par file as name=value lines.
 * Finally it starts a new instance of the executable and disposes this form. Point copy and paste
 * share save_point_DGV_SelectedRows_Count: only a whole-row copy from point_DGV sets it, and a
 * part-table copy or a rejected copy zeroes it. Each switch handler toggles its keyN flag and
 * keeps a paired checkbox in step; when checkBox_ft is 1 it sums the fourteen checkBox_num hex
 * values into one word and stores a checksummed hex frame in Mobile_Instruction_table_1, setting
 * m_SendData1.
 */
using System;
using System.Data;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;

namespace XC100
{
    public partial class Form1 : Form
    {
        #region 變數定義

        /// <summary>
        /// Timer that in_checkBox2_CheckedChanged enables in the branch that turns switch 2 off,
        /// just before IO_off runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Companion checkboxes of the five switch handlers: checkBox12 pairs with switch 1,
        /// checkBox11 with 2, checkBox10 with 3, checkBox9 with 4 and checkBox8 with 5. Each
        /// handler forces its companion to the new state before it does any work.
        /// </summary>
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        #endregion

        #region 讀寫檔
        /// <summary>
        /// Exit command. Form10 is shown modally with this form as FM1, and only an s1 result of
        /// exactly "yes" continues; any other value leaves the program running with nothing saved.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        //離開程式
        {
            Form10 fm = new Form10();
            fm.FM1 = this;
            fm.ShowDialog();
            string close_again = fm.s1;
            if ("yes" == close_again)
            {
                Initial_Parameter2();
                // a becomes 1 only when the user agrees to save point data but then cancels the
                // file dialog. That skips the parameter prompt, and because point_save is 1 it
                // also skips the final relaunch, so the program stays open.
                int a = 0;
                // One SaveFileDialog serves both prompts. Its Filter is reassigned before each
                // ShowDialog, so the second prompt offers .par where the first offered .prg.
                using (SaveFileDialog dialog = new SaveFileDialog())                //測試存檔
                {
                    seed();
                    // The point-data prompt appears only when point_save is exactly 1, checked
                    // after Initial_Parameter2 and seed have run.
                    if (point_save == 1)
                    {
                        switch (MessageBox.Show(Language_Change("Form1_FormClosing_1"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            case DialogResult.Yes:
                                // The filter text comes from Language_Change, so the description
                                // follows the current language while the pattern stays *.prg.
                                dialog.Filter = Language_Change("Pos_save") + "|*.prg";               //存檔時可選擇副档名
                                if (dialog.ShowDialog() == DialogResult.OK)
                                {
                                    // Save_point_data is called before G is written to the chosen
                                    // file. G is emptied afterwards, because it is a shared field
                                    // that the parameter export reuses.
                                    Save_point_data();
                                    StringWrite(dialog.FileName, G);
                                    G = "";
                                    MessageBox.Show(Language_Change("Form1_FormClosing_2"));
                                    // When parameters also need saving, the form is kept alive
                                    // here so the parameter prompt below can follow. Otherwise a
                                    // new instance of the executable is started and this form is
                                    // disposed, which acts as a restart.
                                    if (part_save != 1)
                                    {
                                        Process.Start(Application.ExecutablePath);
                                        this.Dispose();
                                    }
                                }
                                else
                                {
                                    a = 1;
                                }
                                break;
                            case DialogResult.No:
                                // Declining the point save still restarts at once, unless the
                                // parameter prompt is still due.
                                if (part_save != 1)
                                {
                                    Process.Start(Application.ExecutablePath);
                                    this.Dispose();
                                }
                                break;
                        }
                    }
                    if (a != 1)
                    {
                        // Parameter prompt. It is reached when part_save is 1 and the point-save
                        // file dialog was not cancelled.
                        if (part_save == 1)
                        {
                            switch (MessageBox.Show(Language_Change("Form1_FormClosing_3"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                            {
                                case DialogResult.Yes:
                                    dialog.Filter = Language_Change("Parm_save") + "|*.par";               //存檔時可選擇副档名
                                    if (dialog.ShowDialog() == DialogResult.OK)
                                    {
                                        // Header example: strModel "M", Release_XC100 "XC100 1.2",
                                        // Software_Mode 1 gives "M V1.2-1" followed by an empty
                                        // "Comment=" line. Substring(6) needs Release_XC100 to
                                        // have at least six characters.
                                        G = strModel + " V" + Release_XC100.Substring(6) + "-" + Software_Mode + "\r\nComment=" + "\r\n";
                                        // Each table below writes one line per row, from index 0
                                        // up to its TC_dXX value inclusive. TC_dXX is therefore
                                        // the last row index, and a negative value writes no
                                        // lines. Of columns 0–4 only column 1 and column 4 are
                                        // written, as column 1, "=", column 4 and CRLF; for
                                        // example, a row holding "A" in column 1 and "12" in
                                        // column 4 adds "A=12". A TC_dXX at or above the table's
                                        // row count makes Rows[i] throw.
                                        int i = 0, j;		//X項的資料進行分析
                                        string ll;
                                        while (i <= TC_d01)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt01.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    G = G + ll;
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;		//E項的資料進行轉換    
                                        // dt04 rows use the same layout and are appended straight
                                        // after the dt01 lines, with no separator between tables.
                                        while (i <= TC_d04)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt04.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    G = G + ll;
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;		//B項的資料進行分析
                                        // dt05 follows with the same two-column line format.
                                        while (i <= TC_d05)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt05.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    G = G + ll;
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;		//V項的資料進行分析
                                        // dt06 follows with the same two-column line format.
                                        while (i <= TC_d06)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt06.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    G = G + ll;
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;		//I項的資料進行分析
                                        // dt07 follows with the same two-column line format.
                                        while (i <= TC_d07)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt07.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    G = G + ll;
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;		//P項的資料進行轉換
                                        // dt08 uses the same layout, except for the two rows whose
                                        // values are converted below.
                                        while (i <= TC_d08)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt08.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    // Only the rows at indexes Par_0813h_add and
                                                    // Par_0815h_add pass through Unit_Conversion_1_3
                                                    // before writing. float.Parse uses the current
                                                    // culture and throws on text that is not a number,
                                                    // which ends the handler before StringWrite is
                                                    // reached.
                                                    if (i == Par_0813h_add || i == Par_0815h_add)
                                                    {
                                                        G = G + Convert.ToString(Unit_Conversion_1_3(float.Parse(ll)));
                                                    }
                                                    else
                                                    {
                                                        G = G + ll;
                                                    }
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;		//S項的資料進行轉換
                                        // dt09 uses the same layout, except for one converted row.
                                        while (i <= TC_d09)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt09.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    // In dt09 only the row at index 4 gets the
                                                    // Unit_Conversion_1_3 treatment. The parsing rules
                                                    // are the same as for the dt08 rows above.
                                                    if (i == 4)
                                                    {
                                                        G = G + Convert.ToString(Unit_Conversion_1_3(float.Parse(ll)));
                                                    }
                                                    else
                                                    {
                                                        G = G + ll;
                                                    }
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        i = 0;        //C項的資料進行分析
                                        // dt10 is the last table appended before the file is
                                        // written.
                                        while (i <= TC_d10)
                                        {
                                            j = 0;
                                            while (j <= 4)
                                            {
                                                ll = dt10.Rows[i][j].ToString();
                                                if (j == 1)
                                                {
                                                    G = G + ll + "=";
                                                }
                                                else if (j == 4)
                                                {
                                                    G = G + ll;
                                                }
                                                j++;
                                            }
                                            G = G + "\r\n";
                                            i++;
                                        }
                                        // The file is written only once all eight tables have been
                                        // appended to G. A new instance is then started and this
                                        // form disposed, whatever happened at the point-data
                                        // prompt.
                                        StringWrite(dialog.FileName, G);
                                        G = "";
                                        MessageBox.Show(Language_Change("Form1_FormClosing_4"));
                                        Process.Start(Application.ExecutablePath);
                                        this.Dispose();
                                    }
                                    else
                                    {
                                        //取消按鈕，什麼都不用寫
                                    }
                                    break;
                                // Declining the parameter save still starts a new instance and
                                // disposes this form. Only cancelling the .par file dialog keeps
                                // the program open.
                                case DialogResult.No:
                                    Process.Start(Application.ExecutablePath);
                                    this.Dispose();
                                    break;
                            }
                        }
                    }
                    // With both save flags at zero, no prompt appears and the program restarts
                    // directly.
                    if (part_save == 0 && point_save == 0)
                    {
                        Process.Start(Application.ExecutablePath);
                        this.Dispose();
                    }
                }
            }
        }
        #endregion

        #region 按鈕
        /// <summary>
        /// Switches to the action view. When H0813 and H0815 are both "0" after seed, the tree
        /// jumps to Nodes[0].Nodes[3].Nodes[0], tab_key is set to 1 and a message is shown.
        /// Otherwise Nodes[0].Nodes[1] is selected. Both paths index the tree by position, so the
        /// tree must contain those nodes.
        /// </summary>
        private void 動作ToolStripMenuItem_Click(object sender, EventArgs e)        //動作ToolStripMenuItem按鈕
        {
            seed();
            if (H0813 == "0" && H0815 == "0")
            {
                part_DGV.EndEdit();	//按切換到點位表時按上一筆，會造成要改變該數值時須按2次，加此行為當切換時會做一次enter的動作
                point_DGV.EndEdit();	//按切換到點位表時按上一筆，會造成要改變該數值時須按2次，加此行為當切換時會做一次enter的動作
                // Setting SelectedNode raises the tree's selection events just as a user click
                // would, so whatever reacts to node selection runs here.
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                // tab_key is set only on this path; the else path leaves it as it was.
                tab_key = 1;
                MessageBox.Show(Language_Change("動作ToolStripMenuItem_Click_1"));
            }
            else
            {
                part_DGV.EndEdit();//按切換到點位表時按上一筆，會造成要改變該數值時須按2次，加此行為當切換時會做一次enter的動作
                point_DGV.EndEdit();//按切換到點位表時按上一筆，會造成要改變該數值時須按2次，加此行為當切換時會做一次enter的動作
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1];
            }
        }

        private void 剪下ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies whole rows of point_DGV and records how many were copied.
        /// 貼上ToolStripMenuItem_Click uses that count as the number of rows to paste and mark.
        /// </summary>
        private void 複製ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reset first, so any copy that is rejected below leaves paste disabled rather than
            // reusing an older count.
            save_point_DGV_SelectedRows_Count = 0;
            //判断point_DGV当前选中的单元格是否大于0，这有利于在未选中任何单元格时还按复制按钮出现的错误
            if (point_DGV.SelectedCells.Count > 0)
            {
                if (point_DGV.GetClipboardContent() != null)
                {
                    // Cells selected without whole rows land here. The warning returns with the
                    // count still zero, so a later paste also warns.
                    if (point_DGV.SelectedRows.Count < 1)		//判斷是否有選取資料
                    {
                        MessageBox.Show(Language_Change("複製ToolStripMenuItem_Click_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        // The count is taken from the row selection at copy time. Paste relies on
                        // it matching the clipboard contents.
                        save_point_DGV_SelectedRows_Count = point_DGV.SelectedRows.Count;
                        Clipboard.SetDataObject(point_DGV.GetClipboardContent());             //將數據從數據格複製到 ClipBoard
                    }
                }
            }
        }

        /// <summary>
        /// Paste starts at the row whose index is in point_now, not at the current selection. That
        /// row is selected first, then PasteClipboardValue1 and PasteClipboardValue2 run in that
        /// order.
        /// </summary>
        private void 貼上ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (save_point_DGV_SelectedRows_Count != 0)	//複製的動作要正確，如果沒有選取複製資料後而來貼上時也是會貼上剛開始的表單位置
            {
                // point_now is parsed as an integer here and on every loop pass, so it must hold a
                // valid row index in text form.
                point_DGV.Rows[int.Parse(point_now)].Selected = true;
                PasteClipboardValue1();
                PasteClipboardValue2();
                // Marks each pasted row. For example, point_now "5" with three copied rows gives
                // rows 5, 6 and 7 tinted, their point_table_num entries set to 1, and cell 1
                // darkened unless Software_Mode is 1. A block reaching past the last row makes
                // Rows[] or point_table_num throw partway through.
                for (int i = 0; i <= save_point_DGV_SelectedRows_Count - 1; i++)
                {
                    point_DGV.Rows[int.Parse(point_now) + i].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);	//有改過點位資料，儲存時要全部儲存
                    // A point_table_num entry of 1 is the per-row flag that the row's data was
                    // changed.
                    point_table_num[int.Parse(point_now) + i] = 1;
                    if (Software_Mode != 1)
                    {
                        point_DGV.Rows[int.Parse(point_now) + i].Cells[1].Style.BackColor = Color.FromArgb(88, 88, 88);
                    }
                }
            }
            else if (save_point_DGV_SelectedRows_Count == 0)
            {
                // Reached whenever no row copy is recorded, including straight after a part-table
                // copy.
                MessageBox.Show(Language_Change("貼上ToolStripMenuItem_Click_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Part-table copy. Any selected cell qualifies and whole rows are not required. The point
        /// copy count is zeroed, so a later point paste warns instead of pasting this content.
        /// </summary>
        private void 複製ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            save_point_DGV_SelectedRows_Count = 0;
            //判断part_DGV当前选中的单元格是否大于0，这有利于在未选中任何单元格时还按复制按钮出现的错误
            if (part_DGV.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(part_DGV.GetClipboardContent());             //將數據從數據格複製到 ClipBoard
            }
        }
        #endregion

        #region
        /// <summary>
        /// Switch 1; key1 holds its state (0 off, 1 on). If checkBox12 is not yet in the target
        /// state, this call only changes checkBox12 and leaves key1 untouched. key1 flips and the
        /// frame is built only on a call that finds checkBox12 already in that state. key1 values
        /// other than 0 and 1 do nothing.
        /// </summary>
        private void in_checkBox1_CheckedChanged(object sender, EventArgs e)
        //控制字元1的指撥開關在打勾時做為位置0或啟動位置
        {

            if (key1 == 0)
            {
                if (checkBox12.Checked == false)
                {
                    checkBox12.Checked = true;
                }
                else
                {
                    // The frame is built from space-separated hex byte text: SW_NUM followed by a
                    // fixed header pair, a fixed four-byte area, the data bytes and the LRC2
                    // checksum.
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key1 = 1;
                    // When checkBox_ft is not 1, key1 still flips and Origin_zero_key is still
                    // set, but no frame is built and m_SendData1 is left alone.
                    if (checkBox_ft == 1)
                    {
                        // Switch 1 contributes whatever Point_moves_Carry("1") returns. The other
                        // thirteen checkBox_num values keep what earlier calls left in them, so
                        // the word combines every switch's current contribution.
                        checkBox_num1 = Point_moves_Carry("1");
                        // Each of the fourteen hex strings is parsed base 16 and the results are
                        // summed. For example, checkBox_num1 "0001", checkBox_num2 "0004" and all
                        // others "0000" give 5. The sum is turned into decimal text and parsed
                        // back on the next line.
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);	//轉成16進制，例：0010-->A
                        // PadLeft only pads, so a sum above FFFF keeps five or more digits instead
                        // of four.
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();	//補0，例：A-->000A但換成PadLeft(4, '0').TrimEnd()表示從左到右4個占位空間若會有空白即用0來補上去
                        checkBox_total = convert16(changed_value).TrimEnd();	//並轉換成字串
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        // LRC2 runs over the same header, area and data text that ld places before
                        // the checksum, so the two strings must be built from identical parts. Its
                        // result is uppercased and passed through convert16, the same way as the
                        // data.
                        string lc = LRC2(lb);	
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();	//並轉換成字串
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        // The finished frame opens with 3A (':') and closes with 0D 0A (CR LF). It
                        // is stored both in hex_value and in cell [0][0] of
                        // Mobile_Instruction_table_1.
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        // All five switch handlers write this same cell, so the latest switch
                        // change replaces any frame left there earlier.
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;	//送出傳輸訊息
                    }
                    // Origin_zero_key is set whenever switch 1 turns on, even if no frame is
                    // built, and the off branch does not clear it.
                    Origin_zero_key = 1;
                }
            }
            else if (key1 == 1)
            {
                // The off path mirrors the on path, with checkBox12 forced unchecked first.
                if (checkBox12.Checked == true)
                {
                    checkBox12.Checked = false;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key1 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Turning off sets this switch's contribution to "0000", so the recomputed
                        // total drops by exactly what Point_moves_Carry("1") added.
                        checkBox_num1 = "0000";
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) 
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) 
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value),16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }//end_if_key1_(0=關;1=開;)
        }

        /// <summary>
        /// Switch 2 follows the switch 1 pattern, with checkBox11 as companion and key2 as state.
        /// pic43_switch is set to true on every call, including the call that only syncs
        /// checkBox11.
        /// </summary>
        private void in_checkBox2_CheckedChanged(object sender, EventArgs e)
        //控制字元2的指撥開關在打勾時做為位置1或停止位置
        {

            pic43_switch = true;
            if (key2 == 0)
            {
                if (checkBox11.Checked == false)
                {
                    checkBox11.Checked = true;
                }
                else
                {
                    // IO_turn runs on the on path before checkBox_ft is tested, so it runs even
                    // when no frame is built.
                    IO_turn();
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key2 = 1;
                    if (checkBox_ft == 1)
                    {
                        // Only checkBox_num2 changes here; the total is recomputed from all
                        // fourteen values.
                        checkBox_num2 = Point_moves_Carry("2");
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key2 == 1)
            {
                if (checkBox11.Checked == true)
                {
                    checkBox11.Checked = false;
                }
                else
                {
                    // The off path enables timer1 and calls IO_off before the frame step, again
                    // whatever checkBox_ft holds.
                    timer1.Enabled = true;
                    IO_off();
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key2 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Clearing this contribution to "0000" removes switch 2's share from the
                        // resent total.
                        checkBox_num2 = "0000";
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }//end_if_key2_(0=關;1=開;) 
        }

        /// <summary>
        /// Switch 3 follows the same pattern, with checkBox10 as companion and
        /// Point_moves_Carry("3") as its contribution. It changes nothing beyond key3,
        /// checkBox_num3 and the frame.
        /// </summary>
        private void in_checkBox3_CheckedChanged(object sender, EventArgs e)
        //控制字元4的指撥開關在打勾時做為位置2
        {
            if (key3 == 0)
            {
                if (checkBox10.Checked == false)
                {
                    checkBox10.Checked = true;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key3 = 1;
                    if (checkBox_ft == 1)
                    {
                        // Only checkBox_num3 changes; the other values stay as set by earlier
                        // switch calls.
                        checkBox_num3 = Point_moves_Carry("3");
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key3 == 1)
            {
                if (checkBox10.Checked == true)
                {
                    checkBox10.Checked = false;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key3 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Turning off zeroes switch 3's share before the total is rebuilt and
                        // resent.
                        checkBox_num3 = "0000";
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }//end_if_key3_(0=關;1=開;)    
        }

        /// <summary>
        /// Switch 4 follows the same pattern, with checkBox9 as companion, key4 as state and
        /// Point_moves_Carry("4") as its contribution.
        /// </summary>
        private void in_checkBox4_CheckedChanged(object sender, EventArgs e)
        //控制字元8的指撥開關在打勾時做為位置3
        {
            if (key4 == 0)
            {
                if (checkBox9.Checked == false)
                {
                    checkBox9.Checked = true;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key4 = 1;
                    if (checkBox_ft == 1)
                    {
                        // Only checkBox_num4 changes; the sum still covers all fourteen values.
                        checkBox_num4 = Point_moves_Carry("4");
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key4 == 1)
            {
                if (checkBox9.Checked == true)
                {
                    checkBox9.Checked = false;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key4 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Turning off zeroes switch 4's share before the total is rebuilt and
                        // resent.
                        checkBox_num4 = "0000";
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }//end_if_key4_(0=關;1=開;) 
        }

        /// <summary>
        /// Switch 5 follows the same pattern, with checkBox8 as companion, key5 as state and
        /// Point_moves_Carry("5") as its contribution.
        /// </summary>
        private void in_checkBox5_CheckedChanged(object sender, EventArgs e)
        //控制字元16的指撥開關在打勾時做為位置4
        {
            if (key5 == 0)
            {
                if (checkBox8.Checked == false)
                {
                    checkBox8.Checked = true;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key5 = 1;
                    if (checkBox_ft == 1)
                    {
                        // Only checkBox_num5 changes; the sum still covers all fourteen values.
                        checkBox_num5 = Point_moves_Carry("5");
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key5 == 1)
            {
                if (checkBox8.Checked == true)
                {
                    checkBox8.Checked = false;
                }
                else
                {
                    string change_garm_header = SW_NUM + " " + "30 36";
                    string whole_area = "32 30 34 30";
                    key5 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Turning off zeroes switch 5's share before the total is rebuilt and
                        // resent.
                        checkBox_num5 = "0000";
                        string changed_value = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16)
                        + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16)
                        + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16)
                        + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16)
                        + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16)
                        + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16)
                        + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        changed_value = Convert.ToString(Convert.ToInt32(changed_value), 16);
                        changed_value = changed_value.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(changed_value).TrimEnd();
                        string la = checkBox_total;
                        string lb = change_garm_header + " " + whole_area + " " + la;
                        string lc = LRC2(lb);
                        lc = lc.ToUpper();
                        lc = convert16(lc).TrimEnd();
                        string ld = change_garm_header + " " + whole_area + " " + la + " " + lc;
                        string le = "3A" + " " + ld + " " + "0D 0A";
                        hex_value = le;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
        }//end_if_key5_(0=關;1=開;)
        #endregion

    }
}
