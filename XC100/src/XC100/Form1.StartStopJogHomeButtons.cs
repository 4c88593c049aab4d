/*
 * Builds serial command frames for a motion controller when the Start, Stop, positive Jog and two
 * home buttons are used, and when two point check boxes change. Each handler joins SW_NUM, fixed
 * hex bytes and a data part into a space-separated string. It then adds the LRC2 check value,
 * upper-cased and passed through convert16, and wraps the result in "3A" … "0D 0A". The frame goes
 * into a row of Mobile_Instruction_table_1, _2 or _3, and the matching m_SendData flag is set.
 * START_B_key links Start and Stop: Start acts only at 1 and sets 0, and Stop acts only at 0 and
 * sets 1.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using XC100.Properties;


namespace XC100
{
    //--- 指令區
    public partial class Form1 : Form
    {
        #region MCcode 【主代入位置】
        //--- 指令區 【主代入位置】(而此return值:xxxx.x ,為i/8 時的位址。可參數往下找)
        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            // Adds or removes point 13's share in a summed data word and queues it. key13 holds
            // the current state. A frame is built, and key13 flips, only when in_checkBox13
            // already shows the new state. If it does not, this pass only sets that box.
            string part1, part2, part3, part4, part5, part6, part7;

            // key13 0 means point 13 is out of the sum, 1 means it is in.
            if (key13 == 0)
            {
                if (in_checkBox13.Checked == false)
                {
                    // Only mirrors the state into in_checkBox13; key13 stays 0 and no frame is
                    // built on this pass.
                    in_checkBox13.Checked = true;
                }
                else
                {
                    // The leading bytes and the register bytes here are the same in both branches
                    // and in checkBox15's handler, so all four cases write the same target and
                    // differ only in the data word.
                    part1 = SW_NUM + " 30 36";
                    part2 = "32 30 34 30";
                    // key13 flips before checkBox_ft is tested, so the state changes even when no
                    // frame is queued.
                    key13 = 1;
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry("13") supplies this point's hex share. The other
                        // thirteen checkBox_num fields keep whatever was last stored in them.
                        checkBox_num13 = Point_moves_Carry("13");// Z座標的XYZ進給值的 16位寫入值(4碼)
                        // All fourteen shares are parsed as hex and added. For example,
                        // checkBox_num1 "0010" plus checkBox_num13 "0005", with the rest "0000",
                        // gives 21. A share that is not valid hex throws here, before anything is
                        // queued.
                        int total = Convert.ToInt32(checkBox_num1, 16)
                       + Convert.ToInt32(checkBox_num2, 16)
                       + Convert.ToInt32(checkBox_num3, 16)
                       + Convert.ToInt32(checkBox_num4, 16)
                       + Convert.ToInt32(checkBox_num5, 16)
                       + Convert.ToInt32(checkBox_num6, 16)
                       + Convert.ToInt32(checkBox_num7, 16)
                       + Convert.ToInt32(checkBox_num8, 16)
                       + Convert.ToInt32(checkBox_num9, 16)
                       + Convert.ToInt32(checkBox_num10, 16)
                       + Convert.ToInt32(checkBox_num11, 16)
                       + Convert.ToInt32(checkBox_num12, 16)
                       + Convert.ToInt32(checkBox_num13, 16)
                       + Convert.ToInt32(checkBox_num14, 16);
                        //把全部的param(6位)轉成10進制，再轉成16進制。使用16進制寫入值
                        String _16total = total.ToString();
                        // The decimal string is parsed back to an int and formatted in base 16, so
                        // 21 becomes "15".
                        _16total = System.Convert.ToString(System.Convert.ToInt32(_16total), 16);
                        // PadLeft only widens: "15" becomes "0015", but a sum above FFFF keeps all
                        // five digits.
                        _16total = _16total.PadLeft(4, '0').ToUpper();
                        // TrimEnd with an empty array strips trailing white space from convert16's
                        // result, so joining with single spaces below leaves no doubled
                        // separators.
                        checkBox_total = convert16(_16total).TrimEnd(new char[0]);// 16位寫入值 轉16進制，再用LRC2算出檢查值   
                        part4 = checkBox_total;// Data 個數
                        // The check value covers part1, part2 and part4 in that order, so any
                        // change to those parts must come before this call.
                        part5 = LRC2(part1 + " " + part2 + " " + part4);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                        part5 = part5.ToUpper();
                        // The upper-cased check value goes through convert16 like the data word,
                        // so both appear in the same byte notation in the frame.
                        part5 = convert16(part5).TrimEnd(new char[0]);
                        part6 = part1 + " " + part2 + " " + part4 + " " + part5;
                        // Frame order is "3A", body, check value, "0D 0A".
                        part7 = "3A " + part6 + " 0D 0A"; ;//最後指令送出
                        hex_value = part7;
                        // Row 0 is filled before m_SendData1 is set, so the flag is raised only
                        // once the cell holds the complete frame.
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key13 == 1)
            {
                // Switching off mirrors the on branch: in_checkBox13 must already be unchecked
                // before key13 returns to 0 and a frame is built.
                if (in_checkBox13.Checked == true)
                {
                    in_checkBox13.Checked = false;
                }
                else
                {
                    part1 = SW_NUM + " 30 36";
                    part2 = "32 30 34 30";
                    key13 = 0;
                    if (checkBox_ft == 1)
                    {
                        // A share of "0000" drops point 13 from the sum, so the total is whatever
                        // the other thirteen fields add up to.
                        checkBox_num13 = "0000";
                        // Same sum as above. With only checkBox_num1 at "0010" left, total is 16
                        // and the data word is "0010".
                        int total = Convert.ToInt32(checkBox_num1, 16)
                       + Convert.ToInt32(checkBox_num2, 16)
                       + Convert.ToInt32(checkBox_num3, 16)
                       + Convert.ToInt32(checkBox_num4, 16)
                       + Convert.ToInt32(checkBox_num5, 16)
                       + Convert.ToInt32(checkBox_num6, 16)
                       + Convert.ToInt32(checkBox_num7, 16)
                       + Convert.ToInt32(checkBox_num8, 16)
                       + Convert.ToInt32(checkBox_num9, 16)
                       + Convert.ToInt32(checkBox_num10, 16)
                       + Convert.ToInt32(checkBox_num11, 16)
                       + Convert.ToInt32(checkBox_num12, 16)
                       + Convert.ToInt32(checkBox_num13, 16)
                       + Convert.ToInt32(checkBox_num14, 16);
                        //把全部的param(6位)轉成10進制，再轉成16進制。使用16進制寫入值
                        String _16total = total.ToString();
                        _16total = System.Convert.ToString(System.Convert.ToInt32(_16total), 16);
                        _16total = _16total.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(_16total).TrimEnd(new char[0]);// 16位寫入值 轉16進制，再用LRC2算出檢查值   
                        part4 = checkBox_total;// Data 個數
                        part5 = LRC2(part1 + " " + part2 + " " + part4);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                        part5 = part5.ToUpper();
                        part5 = convert16(part5).TrimEnd(new char[0]);
                        part6 = part1 + " " + part2 + " " + part4 + " " + part5;
                        part7 = "3A " + part6 + " 0D 0A"; ;//最後指令送出
                        hex_value = part7;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles point 14 with key14, in_checkBox14 and checkBox_num14, exactly as checkBox14's
        /// handler does for point 13. It uses the same register bytes and the same table row, so
        /// both handlers overwrite one slot.
        /// </summary>
        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            string part1, part2, part3, part4, part5, part6, part7;
            if (key14 == 0)
            {
                if (in_checkBox14.Checked == false)
                {
                    in_checkBox14.Checked = true;
                }
                else
                {
                    part1 = SW_NUM + " 30 36";
                    part2 = "32 30 34 30";
                    // key14 flips before checkBox_ft is checked, as in the point 13 handler.
                    key14 = 1;
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry("14") gives this point's share; the summed word also
                        // carries point 13's current share.
                        checkBox_num14 = Point_moves_Carry("14");// Z座標的XYZ進給值的 16位寫入值(4碼)
                        int total = Convert.ToInt32(checkBox_num1, 16)
                       + Convert.ToInt32(checkBox_num2, 16)
                       + Convert.ToInt32(checkBox_num3, 16)
                       + Convert.ToInt32(checkBox_num4, 16)
                       + Convert.ToInt32(checkBox_num5, 16)
                       + Convert.ToInt32(checkBox_num6, 16)
                       + Convert.ToInt32(checkBox_num7, 16)
                       + Convert.ToInt32(checkBox_num8, 16)
                       + Convert.ToInt32(checkBox_num9, 16)
                       + Convert.ToInt32(checkBox_num10, 16)
                       + Convert.ToInt32(checkBox_num11, 16)
                       + Convert.ToInt32(checkBox_num12, 16)
                       + Convert.ToInt32(checkBox_num13, 16)
                       + Convert.ToInt32(checkBox_num14, 16);
                        //把全部的param(6位)轉成10進制，再轉成16進制。使用16進制寫入值
                        String _16total = total.ToString();
                        // Same base-16 formatting as above: a total of 300 gives "12c", then
                        // "012C".
                        _16total = System.Convert.ToString(System.Convert.ToInt32(_16total), 16);
                        _16total = _16total.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(_16total).TrimEnd(new char[0]);// 16位寫入值 轉16進制，再用LRC2算出檢查值   
                        part4 = checkBox_total;// Data 個數
                        part5 = LRC2(part1 + " " + part2 + " " + part4);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                        part5 = part5.ToUpper();
                        part5 = convert16(part5).TrimEnd(new char[0]);
                        part6 = part1 + " " + part2 + " " + part4 + " " + part5;
                        part7 = "3A " + part6 + " 0D 0A"; ;//最後指令送出
                        hex_value = part7;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key14 == 1)
            {
                if (in_checkBox14.Checked == true)
                {
                    in_checkBox14.Checked = false;
                }
                else
                {
                    part1 = SW_NUM + " 30 36";
                    part2 = "32 30 34 30";
                    // Off branch for point 14: in_checkBox14 must already be unchecked before
                    // key14 returns to 0.
                    key14 = 0;
                    if (checkBox_ft == 1)
                    {
                        // A share of "0000" removes point 14 while every other stored share stays
                        // in the sum.
                        checkBox_num14 = "0000";
                        int total = Convert.ToInt32(checkBox_num1, 16)
                       + Convert.ToInt32(checkBox_num2, 16)
                       + Convert.ToInt32(checkBox_num3, 16)
                       + Convert.ToInt32(checkBox_num4, 16)
                       + Convert.ToInt32(checkBox_num5, 16)
                       + Convert.ToInt32(checkBox_num6, 16)
                       + Convert.ToInt32(checkBox_num7, 16)
                       + Convert.ToInt32(checkBox_num8, 16)
                       + Convert.ToInt32(checkBox_num9, 16)
                       + Convert.ToInt32(checkBox_num10, 16)
                       + Convert.ToInt32(checkBox_num11, 16)
                       + Convert.ToInt32(checkBox_num12, 16)
                       + Convert.ToInt32(checkBox_num13, 16)
                       + Convert.ToInt32(checkBox_num14, 16);
                        //把全部的param(6位)轉成10進制，再轉成16進制。使用16進制寫入值
                        String _16total = total.ToString();
                        _16total = System.Convert.ToString(System.Convert.ToInt32(_16total), 16);
                        _16total = _16total.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(_16total).TrimEnd(new char[0]);// 16位寫入值 轉16進制，再用LRC2算出檢查值   
                        part4 = checkBox_total;// Data 個數
                        part5 = LRC2(part1 + " " + part2 + " " + part4);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                        part5 = part5.ToUpper();
                        part5 = convert16(part5).TrimEnd(new char[0]);
                        part6 = part1 + " " + part2 + " " + part4 + " " + part5;
                        part7 = "3A " + part6 + " 0D 0A"; ;//最後指令送出
                        hex_value = part7;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
        }
        #endregion

        #region Form1_button
        /// <summary>
        /// Starts a run. It is refused when the current point is flagged in point_table_num.
        /// Otherwise, and only while START_B_key is 1, it locks the manual controls, queues the run
        /// frame, resets the charts and starts timer8 and the run counter. START_B_key then becomes
        /// 0, so a second Start press does nothing until Stop.
        /// </summary>
        private void START_B_MouseDown(object sender, MouseEventArgs e)//開始執行訊號(按下)
        {
            // These are set before any check, so they change even when the run is refused.
            START_Mode = 0;//運行模式
            Move_Status = 1;//運行模式

            // Blank fields are set to "0" so code reading them later finds a number.
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            // int.Parse throws if point_now is not an integer, and an index outside
            // point_table_num also throws. A value of 1 at that index blocks the run and writes
            // "START_B" into label87.
            if (point_table_num[int.Parse(point_now)] == 1)
            {
                MessageBox.Show(Language_Change("START_B_MouseDown_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                label87.Text = "START_B";
            }
            else
            {
                label42.Text = Language_Change("label42_Text_1");
                // START_B_key 1 means idle; only then is anything locked or sent.
                if (START_B_key == 1)
                {
                    // The "1" image variants are shown and the jog, inching, move and home
                    // controls are disabled so they cannot send frames during a run.
                    // STOP_B_MouseDown reverses this.
                    pic_TB_State_switch(false);
                    label73.Visible = true;
                    label64.Visible = false;
                    groupBox14.Enabled = false;
                    panel29.Enabled = false;
                    pictureBox23.Image = LoadResourcImg("點start1");
                    pictureBox24.Image = Resources.teach1;
                    pictureBox25.Image = Resources.負inching1;
                    pictureBox26.Image = Resources.正inching1;
                    pictureBox27.Image = Resources.負jog1;
                    Positive_JOG.Image = Resources.正jog1;
                    pictureBox33.Image = LoadResourcImg("負移動1");
                    pictureBox34.Image = LoadResourcImg("正移動1");
                    pictureBox37.Image = LoadResourcImg("負移動1");
                    pictureBox38.Image = LoadResourcImg("正移動1");
                    pictureBox39.Image = LoadResourcImg("執行1");
                    pictureBox41.Image = LoadResourcImg("負移動1");
                    pictureBox42.Image = LoadResourcImg("正移動1");
                    pictureBox46.Image = LoadResourcImg("負移動1");
                    pictureBox45.Image = LoadResourcImg("正移動1");
                    pictureBox32.Image = LoadResourcImg("偏差重置1");
                    groupBox11.Enabled = false;
                    panel45.Enabled = false;
                    panel44.Enabled = false;
                    panel26.Enabled = false;
                    pictureBox130.Image = Resources.bar_left1;
                    pictureBox101.Image = Resources.bar_left1;
                    pictureBox131.Image = Resources.bar_right1;
                    pictureBox102.Image = Resources.bar_right1;
                    pictureBox132.Image = Resources.bar_button1;
                    pictureBox103.Image = Resources.bar_button1;
                    pictureBox25.Enabled = false;
                    pictureBox26.Enabled = false;
                    pictureBox27.Enabled = false;
                    pictureBox41.Enabled = false;
                    pictureBox42.Enabled = false;
                    pictureBox45.Enabled = false;
                    pictureBox46.Enabled = false;
                    Positive_JOG.Enabled = false;
                    pictureBox29.Enabled = false;
                    pictureBox21.Enabled = false;
                    pictureBox22.Enabled = false;
                    pictureBox29.Image = LoadResourcImg("原點復歸1");
                    pictureBox21.Image = LoadResourcImg("原點復歸1");
                    pictureBox22.Image = LoadResourcImg("原點復歸1");
                    START_B.Image = Resources.START1;
                    STOP_B.Image = Resources.STOP;
                    START_B.Enabled = false;
                    STOP_B.Enabled = true;
                    // Initial_Parameter runs before the frame is built, so whatever it sets up is
                    // in place when Generating_instruction_2015 is called.
                    Initial_Parameter();//主電路產生波形

                    string part1;//站號 + 功能碼
                    string part2 = H0608;//寫入值
                    string part3;//資料個數
                    string part4;//LRC2校正值

                    string part5 = "";//比較要輸出的運行指令，如果有回傳x就不寫入。避免出現錯誤指令
                    part1 = SW_NUM + " 30 36";
                    part3 = "32 30 34 30";
                    // Generating_instruction_2015 returns "x" when no frame should be written. In
                    // that case nothing is queued, but the controls stay locked and the charts,
                    // timer8 and counter still start.
                    part4 = Generating_instruction_2015("");
                    if (part4 != "x")
                    {
                        // The body is SW_NUM with the fixed bytes, the register bytes, then the
                        // data from Generating_instruction_2015.
                        part5 = part1 + " " + part3 + " " + part4; //站號 + 功能碼 + 暫存器位置 + 資料 
                        part5 = LRC2(part5);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                        part5 = part5.ToUpper();
                        part5 = convert16(part5).TrimEnd(new char[0]);
                        string part6 = part1 + " " + part3 + " " + part4 + " " + part5;
                        string part7 = "3A " + part6 + " 0D 0A"; ;//最後指令送出
                        hex_value = part7;
                        Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                    
                    //把折線圖清空
                    chart1.Series["PT圖"].Points.Clear();
                    chart2.Series["VT圖"].Points.Clear();
                    chart3.Series["PT圖_VT圖_1"].Points.Clear();
                    chart3.Series["PT圖_VT圖_2"].Points.Clear();
                    // START_B_key goes to 0 only after the frame and the chart reset. timer8 is
                    // switched off again only by Stop.
                    START_B_key = 0;
                    timer8.Enabled = true;

                    // Each X axis starts at 0, spans chart_range_Maximum and ticks every
                    // chart_range_Interval. These values are read on every Start, so changes apply
                    // to the next run.
                    chart1.ChartAreas[0].AxisX.Minimum = 0;//折現圖初始參數值
                    chart1.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;     //自動今入(可手動 )最大值
                    chart1.ChartAreas[0].AxisX.Title = "T(0.001s)";     //自動今入(可手動 )最大值
                    chart1.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount; //控制間隔
                    chart1.ChartAreas[0].AxisX.Interval = chart_range_Interval;        //控制間隔
                    chart1.ChartAreas[0].AxisY.Title = "Cur.(0.1%)";     //自動今入(可手動 )最大值
                    chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount; //控制間隔

                    chart2.ChartAreas[0].AxisX.Minimum = 0;//折現圖初始參數值
                    chart2.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;     //自動今入(可手動 )最大值
                    chart2.ChartAreas[0].AxisX.Title = "T(0.001s)";     //自動今入(可手動 )最大值
                    chart2.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount; //控制間隔
                    chart2.ChartAreas[0].AxisX.Interval = chart_range_Interval;        //控制間隔
                    chart2.ChartAreas[0].AxisY.Title = "RPM";     //自動今入(可手動 )最大值
                    chart2.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount; //控制間隔

                    chart3.ChartAreas[0].AxisX.Minimum = 0;//折現圖初始參數值
                    chart3.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;     //自動今入(可手動 )最大值
                    chart3.ChartAreas[0].AxisX.Title = "T(0.001s)";     //自動今入(可手動 )最大值
                    chart3.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount; //控制間隔
                    chart3.ChartAreas[0].AxisX.Interval = chart_range_Interval;        //控制間隔
                    chart3.ChartAreas[0].AxisY.Title = "Cur.(0.1%) / RPM";     //自動今入(可手動 )最大值
                    // The Y axis gets a title and automatic interval but no fixed range, so it
                    // scales to the data.
                    chart3.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount; //控制間隔
                    //運轉計數器啟動
                    Counter_Start3();
                }
            }
        }
        private void START_B_MouseEnter(object sender, EventArgs e)
        {
            // Hover image only.
            START_B.Image = Resources.START2;
        }
        private void START_B_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the plain START image returns only when idle and
            // Generating_instruction_2015_X is 0. Otherwise the flag is cleared, so a nonzero flag
            // suppresses exactly one restore.
            if (START_B_key == 1 && Generating_instruction_2015_X == 0)
            {
                START_B.Image = Resources.START;
            }
            else
            {
                Generating_instruction_2015_X = 0;
            }
        }
        /// <summary>
        /// Stops a run, but only while START_B_key is 0. It halts timer8 and the run counter,
        /// re-enables and re-skins the manual controls, clears the point check boxes and keys, and
        /// queues two frames in Mobile_Instruction_table_2.
        /// </summary>
        private void STOP_B_MouseDown(object sender, MouseEventArgs e)
        {
            // Move_Status, the blank-field defaults and pic_TB_State_switch(true) run on every
            // press, even when no run is active.
            Move_Status = 1;

            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            pic_TB_State_switch(true);
            if (START_B_key == 0)
            {
                timer8.Enabled = false;
                Counter_Stop3();
                groupBox14.Enabled = true;
                panel29.Enabled = true;
                groupBox11.Enabled = true;
                panel45.Enabled = true;
                panel44.Enabled = true;
                panel26.Enabled = true;
                pictureBox130.Image = Resources.bar_left;
                pictureBox101.Image = Resources.bar_left;
                pictureBox131.Image = Resources.bar_right;
                pictureBox102.Image = Resources.bar_right;
                pictureBox132.Image = Resources.bar_button;
                pictureBox103.Image = Resources.bar_button;
                pictureBox25.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox41.Enabled = true;
                pictureBox42.Enabled = true;
                Positive_JOG.Enabled = true;
                // pictureBox45 and pictureBox46 are re-enabled only when SelCommand is "1";
                // otherwise they stay disabled from Start.
                if (SelCommand == "1")
                {
                    pictureBox45.Enabled = true;
                    pictureBox46.Enabled = true;
                    pictureBox46.Image = LoadResourcImg("負移動");
                    pictureBox45.Image = LoadResourcImg("正移動");
                }
                pictureBox23.Image = LoadResourcImg("點start");
                pictureBox24.Image = Resources.teach;
                pictureBox25.Image = Resources.負inching;
                pictureBox26.Image = Resources.正inching;
                pictureBox27.Image = Resources.負jog;
                Positive_JOG.Image = Resources.正jog;
                pictureBox33.Image = LoadResourcImg("負移動");
                pictureBox34.Image = LoadResourcImg("正移動");
                pictureBox37.Image = LoadResourcImg("負移動");
                pictureBox38.Image = LoadResourcImg("正移動");
                pictureBox39.Image = LoadResourcImg("執行");
                pictureBox41.Image = LoadResourcImg("負移動");
                pictureBox42.Image = LoadResourcImg("正移動");
                pictureBox32.Image = LoadResourcImg("偏差重置");
                // Setting Checked in code raises each box's CheckedChanged event where a handler
                // is attached, so these resets can run handlers such as checkBox14_CheckedChanged.
                in_checkBox1.Checked = false;
                in_checkBox2.Checked = false;
                in_checkBox3.Checked = false;
                in_checkBox4.Checked = false;
                in_checkBox5.Checked = false;
                in_checkBox6.Checked = false;
                in_checkBox7.Checked = false;
                in_checkBox8.Checked = false;
                in_checkBox9.Checked = false;
                in_checkBox10.Checked = false;
                in_checkBox11.Checked = false;
                in_checkBox12.Checked = false;
                in_checkBox13.Checked = false;
                in_checkBox14.Checked = false;
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                checkBox7.Checked = false;
                checkBox8.Checked = false;
                checkBox9.Checked = false;
                checkBox10.Checked = false;
                checkBox11.Checked = false;
                checkBox12.Checked = false;
                checkBox14.Checked = false;
                checkBox15.Checked = false;
                // key1 to key12 are cleared directly; key13 and key14 are not touched here.
                key1 = 0;
                key2 = 0;
                key3 = 0;
                key4 = 0;
                key5 = 0;
                key6 = 0;
                key7 = 0;
                key8 = 0;
                key9 = 0;
                key10 = 0;
                key11 = 0;
                key12 = 0;
                STOP_B.Image = Resources.STOP1;
                START_B.Image = Resources.START;
                STOP_B.Enabled = false;
                START_B.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox21.Enabled = true;

                // pictureBox29 and pictureBox21 are always re-enabled; pictureBox22 follows the
                // same SelCommand "1" rule as pictureBox45 and pictureBox46.
                pictureBox29.Image = LoadResourcImg("原點復歸");
                pictureBox21.Image = LoadResourcImg("原點復歸");
                if (SelCommand == "1")
                {
                    pictureBox22.Enabled = true;
                    pictureBox22.Image = LoadResourcImg("原點復歸");
                }
                // Row 0 gets the same frame that jog release sends. Row 1 gets the frame marked as
                // clearing earlier commands. Both rows are filled before m_SendData2 is raised.
                string part1 = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";//功能碼
                string part2 = LRC2(part1);
                part2 = part2.ToUpper();
                part2 = convert16(part2).TrimEnd(new char[0]);
                part2 = part1 + " " + part2;
                string String1 = "3A " + part2 + " 0D 0A";
                Mobile_Instruction_table_2.Rows[0][0] = String1;

                part1 = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";//用於讓數值為0的指令 此指令可讓之前的指令清除
                part2 = LRC2(part1);
                part2 = part2.ToUpper();
                part2 = convert16(part2).TrimEnd(new char[0]);
                part2 = part1 + " " + part2;
                String1 = "3A " + part2 + " 0D 0A";
                Mobile_Instruction_table_2.Rows[1][0] = String1;

                m_SendData2 = true;
                // Back to idle so Start can act again.
                START_B_key = 1;
            }
        }
        private void STOP_B_MouseEnter(object sender, EventArgs e)
        {
            // Hover image only.
            STOP_B.Image = Resources.STOP2;
        }
        private void STOP_B_MouseLeave(object sender, EventArgs e)
        {
            // The plain STOP image is restored only while running; when idle, the disabled STOP1
            // image set by Stop stays.
            if (START_B_key == 0)
            {
                STOP_B.Image = Resources.STOP;
            }
        }
        /// <summary>
        /// Positive jog while the button is held. It fills rows 0 to 2 of
        /// Mobile_Instruction_table_3 with speed, direction and a third frame, raises m_SendData3
        /// and starts timer31. SlowStop_key 1 tells MouseLeave the button is still held.
        /// </summary>
        private void Positive_JOG_MouseDown(object sender, MouseEventArgs e)//Jog 正轉功能
        {
            // EndInit is called on both numeric controls before their Text and Value are read.
            INCHING_value.EndInit();
            Jog_Speed.EndInit();
            // Move_Status 2 marks jog; Start and Stop use 1 and the home buttons use 3.
            Move_Status = 2;

            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            SlowStop_key = 1;
            Positive_JOG.Image = Resources.正jog;
            string s, w;

            s = "1";

            // Jog_Speed.Value, not its Text, feeds the speed frame.
            w = Generating_instruction_2014(Jog_Speed.Value.ToString());//寫入Jog正轉速度 
            hex_value = w;
            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
           

            // s is "1" for the forward jog command built by Generating_instruction_2000.
            w = Generating_instruction_2000(s);//IO指令-正轉 jog
            hex_value = w;
            Mobile_Instruction_table_3.Rows[1][0] = hex_value;

            string part88, part99, part100;
            // This literal differs from the release frame only in its last data byte.
            part88 = SW_NUM + " 30 36 32 30 31 45 30 30 30 30"; //暫存器位置
            part99 = LRC2(part88);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
            part99 = part99.ToUpper();
            part99 = convert16(part99).TrimEnd(new char[0]);
            part100 = part88 + " " + part99;
            string String1 = "3A " + part100 + " 0D 0A";
            hex_value = String1;
            Mobile_Instruction_table_3.Rows[2][0] = hex_value;

            // All three rows are filled before m_SendData3 is set.
            m_SendData3 = true;
            timer31.Enabled = true;

        }

        /// <summary>
        /// Release clears SlowStop_key and sends the release frame through row 0 of
        /// Mobile_Instruction_table_1. It then starts timer29 and stops timer31.
        /// </summary>
        private void Positive_JOG_MouseUp(object sender, MouseEventArgs e)
        {
            SlowStop_key = 0;
            Positive_JOG.Image = Resources.正jog2;

            string part1, part2;
            part1 = SW_NUM + " 30 36 32 30 31 45 30 30 30 38"; //暫存器位置
            part2 = LRC2(part1);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
            part2 = part2.ToUpper();
            part2 = convert16(part2).TrimEnd(new char[0]);
            part2 = part1 + " " + part2;
            string String1 = "3A " + part2 + " 0D 0A";
            Mobile_Instruction_table_1.Rows[0][0] = String1;
            m_SendData1 = true;

            timer29.Enabled = true;
            timer31.Enabled = false;

        }

        private void Positive_JOG_MouseLeave(object sender, EventArgs e)
        {
            // Leaving resets the image whether or not a jog is active.
            Positive_JOG.Image = Resources.正jog;
            //1-5,增加缓停
            if (SlowStop_key == 1)
            {//JOG模式下脱离区域环停止，然后杀死线程。

                string part1, part2;
                part1 = SW_NUM + " 30 36 32 30 31 45 30 30 30 38"; //暫存器位置
                part2 = LRC2(part1);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                part2 = part2.ToUpper();
                part2 = convert16(part2).TrimEnd(new char[0]);
                part2 = part1 + " " + part2;
                string String1 = "3A " + part2 + " 0D 0A";
                Mobile_Instruction_table_1.Rows[0][0] = String1;
                m_SendData1 = true;
            }
        }
        private void Positive_JOG_MouseEnter(object sender, EventArgs e)
        {
            // Hover image only.
            Positive_JOG.Image = Resources.正jog2;
        }
        /// <summary>
        /// Home button for the first axis. It is ignored while label42 shows the text for
        /// "toolStripButton10_Click_1". Otherwise it calls Button_close and sets Move_Status 3. It
        /// shows five status labels unless ORG_S_Shelter_key is nonzero, defaults blank move
        /// fields, sends the home frame and sets Origin_zero_key to 1.
        /// </summary>
        private void pictureBox21_MouseDown(object sender, MouseEventArgs e)
        {
            if (label42.Text != Language_Change("toolStripButton10_Click_1"))
            {
                Button_close();
                Move_Status = 3;
                if (ORG_S_Shelter_key == 0)
                {
                    label66.Visible = true;
                    label70.Visible = true;
                    label67.Visible = true;
                    label74.Visible = true;
                    label79.Visible = true;
                }
                // pic_TB_State_switch(false) disables the same group as Start; Stop's
                // pic_TB_State_switch(true) turns it back on.
                pic_TB_State_switch(false);
                if (move_Speed1.Text == "")
                {
                    move_Speed1.Text = "0";
                }
                if (move_value1.Text == "")
                {
                    move_value1.Text = "0";
                }
                if (move_value2.Text == "")
                {
                    move_value2.Text = "0";
                }
                pictureBox21.Image = LoadResourcImg("原點復歸");

                string part1, part2;
                // Same home frame that pictureBox22 sends.
                part1 = SW_NUM + " 30 36 32 30 31 45 30 30 30 33"; //暫存器位置
                part2 = LRC2(part1);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                part2 = part2.ToUpper();
                part2 = convert16(part2).TrimEnd(new char[0]);
                part2 = part1 + " " + part2;
                string String1 = "3A " + part2 + " 0D 0A";
                Mobile_Instruction_table_1.Rows[0][0] = String1;
                m_SendData1 = true;

                // Origin_zero_key is set only after the frame is queued and m_SendData1 is raised.
                Origin_zero_key = 1;
            }
        }
        private void pictureBox21_MouseUp(object sender, MouseEventArgs e)
        {
            // Press and hover show the "2" image, leave shows the plain one.
            pictureBox21.Image = LoadResourcImg("原點復歸2");
        }
        private void pictureBox21_MouseLeave(object sender, EventArgs e)
        {
            pictureBox21.Image = LoadResourcImg("原點復歸");
        }
        private void pictureBox21_MouseEnter(object sender, EventArgs e)
        {
            pictureBox21.Image = LoadResourcImg("原點復歸2");
        }

        /// <summary>
        /// Same as pictureBox21's handler but only defaults move_Speed2. Start disables this
        /// button, and Stop re-enables it only when SelCommand is "1".
        /// </summary>
        private void pictureBox22_MouseDown(object sender, MouseEventArgs e)
        {
            if (label42.Text != Language_Change("toolStripButton10_Click_1"))
            {
                Button_close();
                Move_Status = 3;
                if (ORG_S_Shelter_key == 0)
                {
                    label66.Visible = true;
                    label70.Visible = true;
                    label67.Visible = true;
                    label74.Visible = true;
                    label79.Visible = true;
                }
                pic_TB_State_switch(false);
                if (move_Speed2.Text == "")
                {
                    move_Speed2.Text = "0";
                }
                pictureBox22.Image = LoadResourcImg("原點復歸");

                string part1, part2;
                part1 = SW_NUM + " 30 36 32 30 31 45 30 30 30 33"; //暫存器位置
                part2 = LRC2(part1);// 計算校正值，以 ASCII碼 16進制值計算 。MD210 MDXC100 通訊協定P.22。
                part2 = part2.ToUpper();
                part2 = convert16(part2).TrimEnd(new char[0]);
                part2 = part1 + " " + part2;
                string String1 = "3A " + part2 + " 0D 0A";
                Mobile_Instruction_table_1.Rows[0][0] = String1;
                m_SendData1 = true;

                // Set after queuing, as for pictureBox21.
                Origin_zero_key = 1;
            }
        }
        private void pictureBox22_MouseLeave(object sender, EventArgs e)
        {
            pictureBox22.Image = LoadResourcImg("原點復歸");
        }
        private void pictureBox22_MouseUp(object sender, MouseEventArgs e)
        {
            // Release shows the "2" image, the same as hover, because the pointer is still over
            // the button.
            pictureBox22.Image = LoadResourcImg("原點復歸2");
        }
        private void pictureBox22_MouseEnter(object sender, EventArgs e)
        {
            pictureBox22.Image = LoadResourcImg("原點復歸2");
        }
        #endregion
    }
}
