/*
 * Helpers behind the main form: a power-mode handler that pauses or resumes work, a regex string
 * validator, builders that append read-request frames to two message tables, a window-size toggle,
 * greying of point-table cells by mode, and image swaps that highlight the active toolbar, point
 * page or parameter page. The seed methods share t1 and the oN fields. seed saves the grid on
 * screen into the dtNN table that t1 selects. Each seedN either calls dN() on its first run or
 * rebuilds the grid from its saved table, and then sets t1. seed must run before a seedN changes
 * t1, or the page being left is saved under the new page's slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace XC100
{
    public partial class Form1
    {
        /// <summary>
        /// label89 shows the mode name, and the branches compare against that text, so they match
        /// the PowerModes names "Suspend" and "Resume". A StatusChange event only updates the
        /// label.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            label89.Text = e.Mode.ToString();
            if (label89.Text == "Suspend")
            {
                // On suspend, timer6 stops and these fields change before ReportProgress(0) raises
                // backgroundWorker1's ProgressChanged, so that handler runs with the new values.
                timer6.Enabled = false;
                unk = 0;
                Mobile_Out = 0;
                SendData2_key = 1;
                backgroundWorker1.ReportProgress(0);
            }
            else if (label89.Text == "Resume")
            {
                // On resume the same two fields flip back and timer7 starts; timer6 is not
                // re-enabled here.
                Mobile_Out = 1;
                SendData2_key = 0;
                timer7.Enabled = true;
            }
        }
        /// <summary>
        /// 驗證輸入字串是否與所傳入的_kind相符
        /// </summary>
        /// <param name="_value">待驗證的輸入字串</param>
        /// <param name="_kind">
        /// 驗證類別
        /// 1：字母
        /// 2：正整數
        /// 3：非負整數（正整數 + 0）
        /// 4：非正整數
        /// 5：負整數
        /// 6：整數
        /// 7：數字
        /// 8：正浮點數
        /// 9：非正浮點數（負浮點數 + 0）
        /// 10：負浮點數
        /// 11：浮點數
        /// 12：英文大寫
        /// 13：英文小寫
        /// 14：英文大小寫及數字
        /// 15：英數字及底線
        /// 16：Email
        /// 17：Url
        /// 18：第一個字不是中文字
        /// 19：數字並且第一位數不為0
        /// 20：數字
        /// 21：小數點兩位
        /// 22：大於0的小數點兩位
        /// 23：大於或等於0的小數點兩位
        /// 24：西元年月日yyyyMMdd
        /// 25：月日西元年MMddyyyy
        /// 26：西元年月yyyyMM
        /// 27：西元年月日0000MMdd
        /// 28：特殊符號
        /// </param>
        public static bool ValidateString(string _value, int _kind)
        {
            // pattern stays null for any _kind outside 1 to 28, and Regex.Match then throws
            // ArgumentNullException, so callers must pass one of the listed kinds.
            string pattern = null;
            switch (_kind)
            {
                case 1: pattern = @"^[A-Za-z]+$"; break;
                // At least one digit must be nonzero: "10" and "007" pass, "0" and "000" fail.
                case 2: pattern = @"^[0-9]*[1-9][0-9]*$"; break;
                case 3: pattern = @"^\d+$"; break;
                // Any minus sign followed by digits passes, including "-0", as does a run of zeros
                // such as "00".
                case 4: pattern = @"^((-\d+)|(0+))$"; break;
                case 5: pattern = @"^-[0-9]*[1-9][0-9]*$"; break;
                case 6: pattern = @"^-?\d+$"; break;
                case 7: pattern = @"^\d+(\.\d+)?$"; break;
                // There are three alternatives: a decimal with a nonzero digit after the point, a
                // decimal with a nonzero digit before it, or an integer with a nonzero digit.
                // "0.5" and "3" pass, "0.0" fails.
                case 8: pattern = @"^(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*))$"; break;
                case 9: pattern = @"^((-\d+(\.\d+)?)|(0+(\.0+)?))$"; break;
                case 10: pattern = @"^(-(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*)))$"; break;
                // An optional minus, digits, and an optional fraction: "-12.5" passes, but ".5"
                // and "12." fail because each side needs a digit.
                case 11: pattern = @"^(-?\d+)(\.\d+)?$"; break;
                case 12: pattern = @"^[A-Z]+$"; break;
                case 13: pattern = @"^[a-z]+$"; break;
                case 14: pattern = @"^[A-Za-z0-9]+$"; break;
                case 15: pattern = @"^[0-9a-zA-Z_]+$"; break;
                case 16: pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"; break;
                case 17: pattern = @"^[a-zA-z]+://(\w+(-\w+)*)(\.(\w+(-\w+)*))*(\?\S*)?$"; break;
                // Only the first character is checked against the CJK range; the rest of the
                // string is not examined.
                case 18: pattern = @"^[^一-龥]"; break;
                // Leading zeros are rejected: "0" and "25" pass, "025" fails.
                case 19: pattern = @"^(0|[1-9][0-9]*)$"; break;
                // The star quantifier lets an empty string pass.
                case 20: pattern = @"^[0-9]*$"; break;
                case 21: pattern = @"^[0-9]+(.[0-9]{1,2})?$"; break;
                case 22: pattern = @"^(0|[1-9]+)(.[0-9]{1,2})?$"; break;
                case 23: pattern = @"^(0(.(0[1-9]|[1-9][0-9]))?|[1-9]+(.[0-9]{1,2})?)$"; break;
                case 24: pattern = @"(19|20)\d\d+(0[1-9]|1[012])+(0[1-9]|[12][0-9]|3[01])$"; break;
                case 25: pattern = @"(0[1-9]|1[012])+(0[1-9]|[12][0-9]|3[01])+(19|20)\d\d$"; break;
                case 26: pattern = @"(19|20)\d\d+(0[1-9]|1[012])$"; break;
                case 27: pattern = @"(^0000|0001|9999|[0-9]{4})+(0[1-9]|1[0-2])+(0[1-9]|[12][0-9]|3[01])$"; break;
                // This is a lookahead only, so it succeeds when any of @#$%^&+= appears anywhere
                // on the first line of the input.
                case 28: pattern = @"(?=.*[@#$%^&+=])"; break;
            }
            // Match searches the whole input, so only patterns anchored with both ^ and $
            // constrain the entire string; the others succeed on any matching substring.
            if (Regex.Match(_value, pattern).Success)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Plain get and set over _BorderColor; setting it triggers nothing else in this class
        /// part.
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }
        void xx1(){}
        /// <summary>
        /// Builds a read Command for adr and word and appends the finished request text as one
        /// "msg" row to hex_table. The body is SW_NUM followed by the ASCII Modbus form of the
        /// command. The LRC2 result is upper-cased, passed through convert16 and appended. 3A and
        /// 0D 0A then wrap the text as the colon start and CR LF end of a Modbus ASCII frame.
        /// </summary>
        private void hex_MakeDataTable_produce(string adr, int word)
        {
            string s1, s2;
            DataRow dr1 = hex_table.NewRow();
            Command cmd1 = new Command(Command.StatusCode.Read, adr, 1, word, "");
            // SW_NUM is joined to the body before the checksum step, so LRC2 receives it as part
            // of s1.
            s1 = SW_NUM + " " + cmd1.ToASCIIModBus();
            s2 = LRC2(s1);
            s2 = s2.ToUpper();
            // TrimEnd(null) strips trailing whitespace, so only the single space added below
            // separates the checksum from the body.
            s2 = convert16(s2).TrimEnd(null);
            s2 = s1 + " " + s2;
            dr1["msg"] = "3A " + s2 + " 0D 0A";
            hex_table.Rows.Add(dr1);
        }
        /// <summary>
        /// Builds the same frame as hex_MakeDataTable_produce but stores the row in hex_table4, so
        /// a change to the frame format must be made in both methods.
        /// </summary>
        private void hex_MakeDataTable_produce4(string adr, int word)
        {
            string s1, s2;
            DataRow dr1 = hex_table4.NewRow();
            Command cmd1 = new Command(Command.StatusCode.Read, adr, 1, word, "");
            s1 = SW_NUM + " " + cmd1.ToASCIIModBus();
            s2 = LRC2(s1);
            s2 = s2.ToUpper();
            s2 = convert16(s2).TrimEnd(null);
            s2 = s1 + " " + s2;
            dr1["msg"] = "3A " + s2 + " 0D 0A";
            hex_table4.Rows.Add(dr1);
        }
        /// <summary>
        /// FormWindowsSwitch records the current state: 0 maximizes and 1 restores to normal. Any
        /// other value leaves the window alone, but the divider labels are still re-laid out.
        /// </summary>
        private void FormWindowsSwitchFunction()
        {
            if (FormWindowsSwitch == 0)
            {
                WindowState = FormWindowState.Maximized;
                FormWindowsSwitch = 1;
            }
            else if (FormWindowsSwitch == 1)
            {
                WindowState = FormWindowState.Normal;
                FormWindowsSwitch = 0;
            }

            // AutoSize is turned off and the height set to 2 pixels so each label draws as a
            // horizontal rule. Its width is read after the window state change. For example, a
            // Panel2 width of 1000, a label X of 20 and a splitContainer13.Panel2 width of 200
            // give a width of 780.
            label139.AutoSize = false;
            label139.Width = (splitContainer1.Panel2.Width - label139.Location.X) - splitContainer13.Panel2.Width;
            label139.Height = 2;
            label140.AutoSize = false;
            label140.Width = (splitContainer1.Panel2.Width - label140.Location.X) - splitContainer13.Panel2.Width;
            label140.Height = 2;
            label142.AutoSize = false;
            label142.Width = (splitContainer1.Panel2.Width - label142.Location.X) - splitContainer13.Panel2.Width;
            label142.Height = 2;
            label155.AutoSize = false;
            // label155 instead ends at panel41's right edge. With panel41 at X 300 and width 400,
            // and label155 at X 320, the width is 380.
            label155.Width = (panel41.Location.X + panel41.Width) - label155.Location.X;
            label155.Height = 2;
        }
        /// <summary>
        /// Greys out the cells in row select_no of point_DGV that the mode text lists, with back
        /// color RGB 204 and fore color RGB 179. It only sets grey: cells outside a mode's list
        /// keep their current style, and a mode string that matches no branch changes nothing. Mode
        /// strings are compared whole, so "03:+TSL" and "03:OPEN" take different branches.
        /// </summary>
        private void Point_Combobox_Color_Refresh(string now_select_mode, int select_no)
        {
            Initial_Parameter2();
            if (now_select_mode == "00:INC" || now_select_mode == "01:ABS")
            {
                // For INC and ABS, cells are greyed only when Release_XC100 equals Ver2; otherwise
                // the row is left as it is.
                if (Release_XC100 == Ver2)
                {
                    point_DGV.Rows[select_no].Cells[Point_torque_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[Point_torque_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                    point_DGV.Rows[select_no].Cells[Point_Port_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[Point_Port_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "12:INC-R" || now_select_mode == "13:ABS-R" || now_select_mode == "15:INC-T" || now_select_mode == "16:ABS-T")
            {
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            }
            else if (now_select_mode == "02:ORG" || now_select_mode == "08:CLR")
            {
                // Loop bounds are inclusive: columns 2 through 9, eight cells.
                for (int k = 2; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "03:+TSL" || now_select_mode == "04:-TSL")
            {
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                // Besides the move and port columns, fixed columns 8 and 9 are greyed by raw index
                // rather than through a Point_*_add field.
                for (int k = 8; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "05:+SIG" || now_select_mode == "06:-SIG")
            {
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                // Columns 6 to 9 are greyed by index, together with the move column above.
                for (int k = 6; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "07:SET")
            {
                // Columns 3 to 9 are greyed, and column 2 keeps its style.
                for (int k = 3; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "09:OUTI" || now_select_mode == "14:JPI")
            {
                // The two ranges, 2 to 4 and 6 to 9, leave column 5 untouched.
                for (int k = 2; k <= 4; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
                for (int k = 6; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "10:OUTB" || now_select_mode == "11:OUTS")
            {
                // The ranges 3 to 4 and 6 to 9 leave columns 2 and 5 untouched.
                for (int k = 3; k <= 4; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
                for (int k = 6; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "04:OPEN-R" || now_select_mode == "04:CLOSE-R" || now_select_mode == "06:CLOSE-R" || now_select_mode == "06:OPEN-R")
            {
                // The "-R" variants grey only the move column. The plain OPEN and CLOSE variants
                // below also grey the rh and rl columns.
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            }
            else if (now_select_mode == "03:OPEN" || now_select_mode == "03:CLOSE" || now_select_mode == "05:CLOSE" || now_select_mode == "05:OPEN")
            {
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                point_DGV.Rows[select_no].Cells[Point_rh_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_rh_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                point_DGV.Rows[select_no].Cells[Point_rl_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_rl_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            }
        }
        /// <summary>
        /// Removes each leading occurrence of c and nothing else. TrimBefore("00120", '0') gives
        /// "120", and a string made only of c gives "". Interior and trailing copies of c stay.
        /// </summary>
        public static string TrimBefore(string origin, char c)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(origin);
            while (sb.Length > 0 && sb[0] == c)
            {
                sb.Remove(0, 1);
            }
            return sb.ToString();
        }
        /// <summary>
        /// true enables the five toolbar pictures and loads their normal images. false disables
        /// them and loads the images whose names end in "1". Each call loads every image again
        /// through LoadResourcImg.
        /// </summary>
        private void pic_TB_State_switch(bool x)
        {
            if (x == true)
            {
                pic_TB7.Enabled = true;
                pic_TB7.Image = LoadResourcImg("TB_點讀取");
                pic_TB8.Enabled = true;
                pic_TB8.Image = LoadResourcImg("TB_參數讀取");
                pic_TB9.Enabled = true;
                pic_TB9.Image = LoadResourcImg("TB_點回寫");
                pic_TB10.Enabled = true;
                pic_TB10.Image = LoadResourcImg("TB_參數回寫");
                pic_TB11.Enabled = true;
                pic_TB11.Image = LoadResourcImg("TB_全部回寫");
            }
            else if (x == false)
            {
                pic_TB7.Enabled = false;
                pic_TB7.Image = LoadResourcImg("TB_點讀取1");
                pic_TB8.Enabled = false;
                pic_TB8.Image = LoadResourcImg("TB_參數讀取1");
                pic_TB9.Enabled = false;
                pic_TB9.Image = LoadResourcImg("TB_點回寫1");
                pic_TB10.Enabled = false;
                pic_TB10.Image = LoadResourcImg("TB_參數回寫1");
                pic_TB11.Enabled = false;
                pic_TB11.Image = LoadResourcImg("TB_全部回寫1");
            }
        }
        /// <summary>
        /// All four page images are reset to their plain resources first, so at most one is
        /// highlighted. The "3" variant is then loaded for the image that t3 selects (1 to 4); any
        /// other t3 leaves all four plain.
        /// </summary>
        private void Point_pic_switch()
        {
            pictureBox114.Image = global::XC100.Properties.Resources.PSW_Point_list;
            pictureBox116.Image = global::XC100.Properties.Resources.PSW_Oscilloscope_Current;
            pictureBox118.Image = global::XC100.Properties.Resources.PSW_Oscilloscope_RPM;
            pictureBox119.Image = global::XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM;
            if (t3 == 1)
            {
                pictureBox114.Image = global::XC100.Properties.Resources.PSW_Point_list3;
            }
            if (t3 == 2)
            {
                pictureBox116.Image = global::XC100.Properties.Resources.PSW_Oscilloscope_Current3;
            }
            if (t3 == 3)
            {
                pictureBox118.Image = global::XC100.Properties.Resources.PSW_Oscilloscope_RPM3;
            }
            if (t3 == 4)
            {
                pictureBox119.Image = global::XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM3;
            }
        }
        /// <summary>
        /// Uses the same reset-then-highlight scheme for eight parameter images, keyed on the
        /// selected tree node. An image is highlighted only when the node's parent is index 3 under
        /// a node at index 0, and the node's own index, 0 to 7, picks the image.
        /// SelectedNode.Parent.Parent is dereferenced directly, so a node must be selected and sit
        /// at least two levels deep.
        /// </summary>
        private void Parameter_pic_switch()
        {
            pictureBox74.Image = LoadResourcImg(馬達參數);
            pictureBox75.Image = LoadResourcImg(推力參數);
            pictureBox76.Image = LoadResourcImg(共通參數);
            pictureBox77.Image = LoadResourcImg(輸入參數);
            pictureBox78.Image = LoadResourcImg(輸出參數);
            pictureBox79.Image = LoadResourcImg(速度參數);
            pictureBox80.Image = LoadResourcImg(原點參數);
            pictureBox81.Image = LoadResourcImg(通訊參數);
            if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 0)
            {
                pictureBox74.Image = LoadResourcImg(馬達參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 1)
            {
                pictureBox75.Image = LoadResourcImg(推力參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 2)
            {
                pictureBox76.Image = LoadResourcImg(共通參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 3)
            {
                pictureBox77.Image = LoadResourcImg(輸入參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 4)
            {
                pictureBox78.Image = LoadResourcImg(輸出參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 5)
            {
                pictureBox79.Image = LoadResourcImg(速度參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 6)
            {
                pictureBox80.Image = LoadResourcImg(原點參數3);
            }
            else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 7)
            {
                pictureBox81.Image = LoadResourcImg(通訊參數3);
            }
        }
        /// <summary>
        /// Copies the grid on screen into the dtNN field that t1 selects: 0 reads point_DGV, 1 to
        /// 10 and 15 read part_DGV, and any other t1 stores nothing.
        /// </summary>
        private void seed()
        {
            if (t1 == 0) { dt00 = GetDgvToTable(point_DGV); }
            else if (t1 == 1) { dt01 = GetDgvToTable(part_DGV); }
            else if (t1 == 2) { dt02 = GetDgvToTable(part_DGV); }
            else if (t1 == 3) { dt03 = GetDgvToTable(part_DGV); }
            else if (t1 == 4) { dt04 = GetDgvToTable(part_DGV); }
            else if (t1 == 5) { dt05 = GetDgvToTable(part_DGV); }
            else if (t1 == 6) { dt06 = GetDgvToTable(part_DGV); }
            else if (t1 == 7) { dt07 = GetDgvToTable(part_DGV); }
            else if (t1 == 8) { dt08 = GetDgvToTable(part_DGV); }
            else if (t1 == 9) { dt09 = GetDgvToTable(part_DGV); }
            else if (t1 == 10) { dt10 = GetDgvToTable(part_DGV); }
            else if (t1 == 15) { dt15 = GetDgvToTable(part_DGV); }
        }

        /// <summary>
        /// The first call (o0 == 0) goes through d0() and sets o0 to 1; later calls rebuild
        /// point_DGV from dt00. Either way t1 ends at 0, which names the slot seed writes to next.
        /// </summary>
        private void seed0()
        {
            if (o0 == 0)
            {
                d0();
                t1 = 0;
                o0 = 1;
            }
            else
            {
                // The loop is inclusive, so TC_d00 + 1 rows are added. Rows are then addressed
                // from index 0, so the grid is expected to be empty on entry; otherwise the values
                // land in older rows.
                for (int i = 0; i <= TC_d00; i++)
                {
                    this.point_DGV.Rows.Add("", "", "", "", "");
                    // The header shows the row index padded to three digits, so row 7 becomes
                    // "007".
                    this.point_DGV.Rows[i].HeaderCell.Value = Convert.ToString(i).PadLeft(3, '0').ToUpper();
                }
                Initial_Parameter2();
                // Copies columns 0 through Point_Rows inclusive. dt00 must hold at least TC_d00 +
                // 1 rows and Point_Rows + 1 columns, or the indexer throws.
                for (int i = 0; i <= TC_d00; i++)
                {
                    for (int j = 0; j <= Point_Rows; j++)
                    {
                        this.point_DGV.Rows[i].Cells[j].Value = dt00.Rows[i][j].ToString();
                    }
                }
                t1 = 0;
            }
        }

        /// <summary>
        /// Follows the same first-run or restore pattern as seed0, but on part_DGV with dt01,
        /// TC_d01 + 1 rows and five columns (0 to 4). It sets no row headers and does not call
        /// Initial_Parameter2.
        /// </summary>
        private void seed1()
        {
            if (o1 == 0)
            {
                d1();
                t1 = 1;
                o1 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d01; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d01; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt01.Rows[i][j].ToString();
                    }
                }
                t1 = 1;
            }
        }

        /// <summary>
        /// The row count is fixed: three rows (0 to 2) are restored, so dt02 must have at least
        /// three rows and five columns.
        /// </summary>
        private void seed2()
        {
            if (o2 == 0)
            {
                d2();
                t1 = 2;
                o2 = 1;
            }
            else
            {
                for (int i = 0; i <= 2; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= 2; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt02.Rows[i][j].ToString();
                    }
                }
                t1 = 2;
            }
        }

        /// <summary>
        /// The row count is fixed at four rows (0 to 3), read from dt03.
        /// </summary>
        private void seed3()
        {
            if (o3 == 0)
            {
                d3();
                t1 = 3;
                o3 = 1;
            }
            else
            {
                for (int i = 0; i <= 3; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= 3; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt03.Rows[i][j].ToString();
                    }
                }
                t1 = 3;
            }
        }

        /// <summary>
        /// The row count comes from TC_d04 (TC_d04 + 1 rows), as in seed1; dt04 must be at least
        /// that long.
        /// </summary>
        private void seed4()
        {
            if (o4 == 0)
            {
                d4();
                t1 = 4;
                o4 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d04; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d04; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt04.Rows[i][j].ToString();
                    }
                }
                t1 = 4;
            }
        }

        /// <summary>
        /// Same pattern, with TC_d05 + 1 rows restored from dt05.
        /// </summary>
        private void seed5()
        {
            if (o5 == 0)
            {
                d5();
                t1 = 5;
                o5 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d05; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d05; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt05.Rows[i][j].ToString();
                    }
                }
                t1 = 5;
            }
        }

        /// <summary>
        /// Same pattern, with TC_d06 + 1 rows restored from dt06.
        /// </summary>
        private void seed6()
        {
            if (o6 == 0)
            {
                d6();
                t1 = 6;
                o6 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d06; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d06; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt06.Rows[i][j].ToString();
                    }
                }
                t1 = 6;
            }
        }

        /// <summary>
        /// Same pattern, with TC_d07 + 1 rows restored from dt07.
        /// </summary>
        private void seed7()
        {
            if (o7 == 0)
            {
                d7();
                t1 = 7;
                o7 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d07; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d07; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt07.Rows[i][j].ToString();
                    }
                }
                t1 = 7;
            }
        }

        /// <summary>
        /// Same pattern, with TC_d08 + 1 rows restored from dt08.
        /// </summary>
        private void seed8()
        {
            if (o8 == 0)
            {
                d8();
                t1 = 8;
                o8 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d08; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d08; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt08.Rows[i][j].ToString();
                    }
                }
                t1 = 8;
            }
        }

        /// <summary>
        /// Same pattern, with TC_d09 + 1 rows restored from dt09.
        /// </summary>
        private void seed9()
        {
            if (o9 == 0)
            {
                d9();
                t1 = 9;
                o9 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d09; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d09; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt09.Rows[i][j].ToString();
                    }
                }
                t1 = 9;
            }
        }

        /// <summary>
        /// Same pattern, with TC_d10 + 1 rows restored from dt10.
        /// </summary>
        private void seed10()
        {
            if (o10 == 0)
            {
                d10();
                t1 = 10;
                o10 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d10; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d10; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt10.Rows[i][j].ToString();
                    }
                }
                t1 = 10;
            }
        }

        /// <summary>
        /// The row count is fixed at 32 rows (0 to 31), so dt15 must hold at least 32 rows of five
        /// columns. t1 becomes 15, which matches seed's last branch.
        /// </summary>
        private void seed15()
        {
            if (o15 == 0)
            {
                d15();
                t1 = 15;
                o15 = 1;
            }
            else
            {
                for (int i = 0; i <= 31; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= 31; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt15.Rows[i][j].ToString();
                    }
                }
                t1 = 15;
            }
        }
    }
}
