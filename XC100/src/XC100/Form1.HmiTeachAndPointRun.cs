/*
 * Handles the point-table HMI: choosing a point number, teaching a position into the point table,
 * and starting a run of the selected point. The number combo box and the teach button both move
 * the selection in point_DGV, and point_now keeps the row index that tx01 later reads. tx01 locks
 * the jog, inching and homing controls, turns the row's move type and position into text frames
 * held in the Mobile_Instruction_table DataTables, and raises the matching m_SendData flag. It
 * then starts timer28, whose tick either moves on to the next entry of dream780 or unlocks the
 * controls again. A pair of stopwatch buttons drives time_add, which teaching stores into the row,
 * and a small set of helpers draws a six-digit random number and derives digit sums and products
 * from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO.Ports;
using System.Net.Sockets;
using System.Resources;
using System.Security.Cryptography;
using System. Threading;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace XC100
{
    public partial class Form1 : Form
    {
        #region HMI
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Pushes the same percentage to both bars; progressBar1 rejects a value outside its
            // Minimum and Maximum, so the worker must report within that range.
            progressBar1.Value = e.ProgressPercentage;
            FM6.FM6_Bar(e.ProgressPercentage);
        }

        //NUMBER
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            point_DGV.ClearSelection();
            // Combo index 0 maps to grid row 1, so the point number is SelectedIndex + 1; for
            // example index 4 selects row 5 and leaves point_now as "5". Making column 1 the
            // current cell scrolls the grid to that row's move-type cell.
            point_DGV.Rows[int.Parse(comboBox1.SelectedIndex.ToString()) + 1].Selected = true;
            point_DGV.CurrentCell = point_DGV.Rows[int.Parse(comboBox1.SelectedIndex.ToString()) + 1].Cells[1];
            // point_now holds the row index as text; the teach button and tx01 parse it back to
            // address the same row.
            point_now = point_DGV.Rows[int.Parse(comboBox1.SelectedIndex.ToString()) + 1].Index.ToString();
        }
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            // An emptied box falls back to the first entry; setting SelectedIndex changes Text,
            // which raises this handler again with that entry's text.
            if (comboBox1.Text == "")
            {
                comboBox1.SelectedIndex = 0;
            }
            // A typed number from 1 to 127 addresses the grid row with that same index, which
            // matches the SelectedIndex + 1 mapping of the other handler; typing 12 selects row
            // 12.
            if (int.Parse(comboBox1.Text.ToString()) >= 1 && int.Parse(comboBox1.Text.ToString()) <= 127)
            {
                point_DGV.ClearSelection();
                point_DGV.Rows[int.Parse(comboBox1.Text.ToString())].Selected = true;
                point_DGV.CurrentCell = point_DGV.Rows[int.Parse(comboBox1.Text.ToString())].Cells[1];
                point_now = point_DGV.Rows[int.Parse(comboBox1.Text.ToString())].Index.ToString();
            }
            else if (int.Parse(comboBox1.Text.ToString()) <= 1)
            {
                // Reached only for values below 1, because 1 itself is taken by the branch above;
                // the box snaps back to the first entry.
                comboBox1.SelectedIndex = 0;
            }
            else if (int.Parse(comboBox1.Text.ToString()) >= 127)
            {
                // Reached only for values above 127; index 126 is the last point, which the +1
                // mapping turns into point 127.
                comboBox1.SelectedIndex = 126;
            }
            // Keeps numericUpDown3 on the same 1-based point number as the combo box, so index 0
            // shows 1.
            numericUpDown3.Value = comboBox1.SelectedIndex+1;
        }
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every character outside '0' to '9', control characters such as Backspace
            // included, so only digits reach the box.
            if (e.KeyChar.CompareTo('0') < 0 || e.KeyChar.CompareTo('9') > 0) { e.Handled = true; }
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index opens one pane in a chain of split containers: 0 opens Panel1 of
            // splitContainer8, 1 opens Panel2 of 8 and Panel1 of 9, 2 goes one step deeper to
            // Panel1 of 10, and 3 opens Panel2 of 10. Containers deeper than the chosen step keep
            // whatever state they had, and any other index changes nothing.
            if (comboBox2.SelectedIndex == 0)
            {
                splitContainer8.Panel1Collapsed = false;
                splitContainer8.Panel2Collapsed = true;
            }
            else if (comboBox2.SelectedIndex == 1)
            {
                splitContainer8.Panel1Collapsed = true;
                splitContainer8.Panel2Collapsed = false;
                splitContainer9.Panel1Collapsed = false;
                splitContainer9.Panel2Collapsed = true;
            }
            else if (comboBox2.SelectedIndex == 2)
            {
                splitContainer8.Panel1Collapsed = true;
                splitContainer8.Panel2Collapsed = false;
                splitContainer9.Panel1Collapsed = true;
                splitContainer9.Panel2Collapsed = false;
                splitContainer10.Panel1Collapsed = false;
                splitContainer10.Panel2Collapsed = true;
            }
            else if (comboBox2.SelectedIndex == 3)
            {
                splitContainer8.Panel1Collapsed = true;
                splitContainer8.Panel2Collapsed = false;
                splitContainer9.Panel1Collapsed = true;
                splitContainer9.Panel2Collapsed = false;
                splitContainer10.Panel1Collapsed = true;
                splitContainer10.Panel2Collapsed = false;
            }
        }
        
        private void button8_Click(object sender, EventArgs e)
        {
                
        }

        //rnd
        private void button1_Click(object sender, EventArgs e)
        {
            // Next_rnd excludes its upper bound, so a lies in 100000 to 999998 and always has six
            // digits, which rnd needs for its Substring calls.
            int a = Next_rnd(100000, 999999);
            // The derived digit sum is shown first and the raw number second, with textBox1 made
            // visible between the two messages.
            MessageBox.Show(rnd(a).ToString());
            textBox1.Visible = true;
            MessageBox.Show(a.ToString());
        }
        /// <summary>
        /// Returns a value from minValue up to but not including maxValue by reading four bytes
        /// from the cryptographic generator as an unsigned 32-bit number and reducing it modulo the
        /// width of the range.
        /// </summary>
        public int Next_rnd(int minValue, int maxValue)
        {
            if (maxValue <= minValue)
            {
                // An empty or inverted range returns minValue before the modulo below could divide
                // by zero.
                return minValue;
            }
            byte[] buffer = new byte[4];
            // A new provider is created for each call and disposed as soon as the buffer is
            // filled.
            using (RNGCryptoServiceProvider ro = new RNGCryptoServiceProvider())
            {
                ro.GetBytes(buffer);
            }
            // Subtracting in long keeps the width correct even for ranges wider than int.MaxValue;
            // for 100000 and 999999 the width is 899999.
            uint range = (uint)((long)maxValue - minValue);
            // Example: a random UInt32 of 1000000 gives 1000000 % 899999 = 100001, and 100000 +
            // 100001 = 200001.
            return (int)(minValue + (long)(BitConverter.ToUInt32(buffer, 0) % range));
        }
        /// <summary>
        /// Sums the characters at string positions 1, 3 and 5, the second, fourth and sixth digits;
        /// 123456 gives 2 + 4 + 6 = 12. The number's text must be at least six characters long or
        /// Substring throws.
        /// </summary>
        public int rnd(int i)
        {
            string h = i.ToString();
            string SubStr1 = h.Substring(1, 1);
            string SubStr2 = h.Substring(3, 1);
            string SubStr3 = h.Substring(5, 1);
            int result = int.Parse(SubStr1) + int.Parse(SubStr2) + int.Parse(SubStr3);
            return result;
        }
        /// <summary>
        /// Multiplies the first and sixth digits; 123456 gives 1 * 6 = 6, and a 0 in either place
        /// gives 0.
        /// </summary>
        public int rnd2(int i)
        {
            string h = i.ToString();
            string SubStr1 = h.Substring(0, 1);

            string SubStr2 = h.Substring(5, 1);

            int result = int.Parse(SubStr1) * int.Parse(SubStr2);
            return result;
        }

        //按stopwatch
        private void button2_Click(object sender, EventArgs e)
        {
            // Starts timer27 with time_add back at zero; time_add is the value that teaching later
            // writes into column 7 of the point row.
            timer27.Enabled = true;
            time_add=0;
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // Stopping also clears time_add and shows the zero in label92, so after a stop the
            // next teach stores 0.
            timer27.Enabled=false;
            time_add = 0;
            label92.Text = time_add.ToString();
        }

        //教導按鈕功能
        private void button4_Click(object sender, EventArgs e)
        {
            // Teaching writes into the row named by point_now and sets Move_Status to 2, the same
            // value tx01 uses.
            Move_Status = 2;
            int a = int.Parse(point_now);
            // Blank inching and jog boxes are filled with "0" so neither is left empty.
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            pictureBox24.Image = Properties.Resources.teach;
            // The move type depends on Software_Mode: modes 0 and 2 store "01:ABS", mode 1 stores
            // "02:ABS-T", and any other mode leaves column 1 unchanged.
            if (Software_Mode == 0)
            {
                point_DGV.Rows[a].Cells[1].Value = "01:ABS";
            }
            else if (Software_Mode == 1)
            {
                point_DGV.Rows[a].Cells[1].Value = "02:ABS-T";
            }
            else if (Software_Mode == 2)
            {
                point_DGV.Rows[a].Cells[1].Value = "01:ABS";
            }
            // Column 2 takes label69's text as the position and column 7 the stopwatch value,
            // which is then reset so the next taught point starts from zero.
            point_DGV.Rows[a].Cells[2].Value = label69.Text;
            point_DGV.Rows[a].Cells[7].Value = time_add;
            time_add=0;
            point_save=1;
            // Taught rows get a light cyan background; outside mode 1 the move-type cell is also
            // painted dark grey.
            point_DGV.Rows[a].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
            if (Software_Mode != 1)
            {
              point_DGV.Rows[a].Cells[1].Style.BackColor = Color.FromArgb(88, 88, 88);
            }
            // point_table_num is indexed by grid row, the same index as point_now, and is set to 1
            // for the taught row.
            point_table_num[a] = 1;
            point_DGV.ClearSelection();
            // Selection and the current cell move to the next row so consecutive points can be
            // taught in turn; point_now itself is not changed in this method.
            point_DGV.Rows[int.Parse(point_now.ToString()) + 1].Selected = true;
            point_DGV.CurrentCell = point_DGV.Rows[int.Parse(point_now.ToString()) + 1].Cells[1];
        }
        
        //開始運作功能
        private void tx01() 
        {
            // Starting a run first locks the HMI: START_Mode is set, the jog, inching, homing and
            // move buttons are disabled and swapped to their "1" images, both check-box groups are
            // cleared and key1 to key12 are zeroed; timer28 undoes these when the run ends.
            START_Mode = 1;
            pic_TB_State_switch(false);
            groupBox11.Enabled = false;
            panel45.Enabled = false;
            panel44.Enabled = false;
            panel26.Enabled = false;
            pictureBox130.Image = Properties.Resources.bar_left1;
            pictureBox101.Image = Properties.Resources.bar_left1;
            pictureBox131.Image = Properties.Resources.bar_right1;
            pictureBox102.Image = Properties.Resources.bar_right1;
            pictureBox132.Image = Properties.Resources.bar_button1;
            pictureBox103.Image = Properties.Resources.bar_button1;
            pictureBox25.Enabled=false;
            pictureBox26.Enabled=false;
            pictureBox27.Enabled=false;
            pictureBox41.Enabled = false;
            pictureBox42.Enabled = false;
            pictureBox45.Enabled = false;
            pictureBox46.Enabled = false;
            Positive_JOG.Enabled = false;
            pictureBox23.Image = LoadResourcImg("點start");
            pictureBox24.Image = Properties.Resources.teach1;
            pictureBox25.Image = Properties.Resources.負inching1;
            pictureBox26.Image = Properties.Resources.正inching1;
            pictureBox27.Image = Properties.Resources.負jog1;
            Positive_JOG.Image = Properties.Resources.正jog1;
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
            START_B.Image = Properties.Resources.START1;
            STOP_B.Image = Properties.Resources.STOP1;
            // START and STOP both stay disabled for the whole run, and START_B_key goes back to 0
            // until timer28 sets it.
            START_B.Enabled = false;
            STOP_B.Enabled = false;
            START_B_key = 0;

            pictureBox29.Enabled = false;
            pictureBox21.Enabled = false;
            pictureBox22.Enabled = false;
            pictureBox29.Image = LoadResourcImg("原點復歸1");
            pictureBox21.Image = LoadResourcImg("原點復歸1");
            pictureBox22.Image = LoadResourcImg("原點復歸1");
            Move_Status = 2;

            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            // Column 1 holds the row's move type as text, such as "01:ABS", and it alone decides
            // which frames are built below.
            string a = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[1].Value.ToString();

            if (Software_Mode == 0)
            {
                // Modes 0 and 2 share the types INC, ABS, ORG, +TSL and -TSL. Column 2 is parsed
                // as a decimal for every type, but only "01:ABS" is checked against move_value2's
                // Minimum and Maximum.
                string b = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                decimal c = decimal.Parse(b);
                int ok = 1;
                if (a == "01:ABS")
                {
                    if (c > move_value2.Maximum || c < move_value2.Minimum)
                    {
                        ok = 0;
                        // On a range failure a localized message is shown and nothing is queued,
                        // yet timer28 is still started at the end.
                        MessageBox.Show(Language_Change("pictureBox23_MouseDown_1"));
                    }
                }
                if (ok == 1)
                {
                    label73.Visible = false;
                    label64.Visible = true;
                    pictureBox23.Image = LoadResourcImg("點start");
                    // An incremental move fills three rows of Mobile_Instruction_table_3: the
                    // Generating_instruction_2014 frame built from column 3, the position frame
                    // from Generating_instruction_2000, and a fixed command frame; m_SendData3 is
                    // raised only after all three rows are set.
                    if (a == "00:INC")
                    {
                        string mstr02 = "";
                        // With Pulse_mm_key 1 the cell text is used as it is; with 0 it goes
                        // through Unit_Conversion_1_2 and the cast to int drops any fraction, so a
                        // converted 1234.9 becomes "1234". Any other key value leaves mstr02
                        // empty.
                        if (Pulse_mm_key == 1)
                        {
                            mstr02 = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                        }
                        else if (Pulse_mm_key == 0)
                        {
                            decimal mint02 = decimal.Parse(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString());
                            mstr02 = ((int)Unit_Conversion_1_2(mint02)).ToString();
                        }
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2000(mstr02);
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        // Every fixed frame is built the same way: SW_NUM plus a constant payload,
                        // then the LRC2 result upper-cased, passed through convert16 and trimmed,
                        // all wrapped between "3A" and "0D 0A" as space-separated hex text.
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 30";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                        m_SendData3 = true;
                    }
                    else if (a == "01:ABS")
                    {
                        // An absolute move mirrors the incremental one but builds the position
                        // frame with Generating_instruction_2002, and its fixed command payload
                        // differs only in its final byte.
                        string mstr02 = "";
                        if (Pulse_mm_key == 1)
                        {
                            mstr02 = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                        }
                        else if (Pulse_mm_key == 0)
                        {
                            decimal mint02 = decimal.Parse(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString());
                            mstr02 = ((int)Unit_Conversion_1_2(mint02)).ToString();
                        }
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2002(mstr02);
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 31";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        Mobile_Instruction_table_3.Rows[2][0] = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        m_SendData3 = true;
                    }
                    else if (a == "02:ORG")
                    {
                        // Origin return needs a single frame, so it goes to row 0 of
                        // Mobile_Instruction_table_1 and raises m_SendData1 instead of using the
                        // three-row table.
                        string mstr = SW_NUM + " 30 36 32 30 31 45 30 30 30 33";
                        string mstrLRC3 = LRC2(mstr);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr + " " + mstrLRC3;
                        Mobile_Instruction_table_1.Rows[0][0] = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        m_SendData1 = true;
                    }
                    else if (a == "03:+TSL")
                    {
                        // The +TSL and -TSL types change the order: a fixed frame first, then the
                        // column 3 frame, then a fixed command frame shared by both; the two types
                        // differ only in the last byte of the first payload.
                        string mstr01 = SW_NUM + " 30 36 32 30 30 35 30 30 30 30";
                        string mstrLRC1 = LRC2(mstr01);
                        mstrLRC1 = mstrLRC1.ToUpper();
                        mstrLRC1 = convert16(mstrLRC1).TrimEnd();
                        mstrLRC1 = mstr01 + " " + mstrLRC1;
                        hex_value = "3A" + " " + mstrLRC1 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                        m_SendData3 = true;

                    }
                    else if (a == "04:-TSL")
                    {
                        string mstr01 = SW_NUM + " 30 36 32 30 30 35 30 30 30 31";
                        string mstrLRC1 = LRC2(mstr01);
                        mstrLRC1 = mstrLRC1.ToUpper();
                        mstrLRC1 = convert16(mstrLRC1).TrimEnd();
                        mstrLRC1 = mstr01 + " " + mstrLRC1;
                        hex_value = "3A" + " " + mstrLRC1 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                        m_SendData3 = true;
                    }
                    // label64 shows the point number being run; a type matching no branch still
                    // reaches this line but queues no frame.
                    label64.Text = point_now;
                }
            }
            else if (Software_Mode == 1)
            {
                // Mode 1 checks the range for both of its move types; the open and close types
                // skip it, and any other type only gets the message and queues nothing.
                if (a == "02:ABS-T" || a == "01:INC-T" || a == "03:OPEN" || a == "04:OPEN-R" || a == "03:CLOSE" || a == "04:CLOSE-R" || a == "05:CLOSE" || a == "06:CLOSE-R" || a == "05:OPEN" || a == "06:OPEN-R")
                {
                    // Here column 2 is parsed only for the listed types, so an unlisted type never
                    // reads it.
                    string b = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                    decimal c = decimal.Parse(b);
                    int ok = 1;
                    if ((a == "02:ABS-T" || a == "01:INC-T") && (c > move_value2.Maximum || c < move_value2.Minimum))
                    {
                        ok = 0;
                        MessageBox.Show(Language_Change("pictureBox23_MouseDown_1"));
                    }
                    if (ok == 1)
                    {
                        label73.Visible = false;
                        label64.Visible = true;
                        pictureBox23.Image = LoadResourcImg("點start");
                        // INC-T and ABS-T build the same three frames as INC and ABS do in modes 0
                        // and 2.
                        if (a == "01:INC-T")
                        {
                            string mstr02 = "";
                            if (Pulse_mm_key == 1)
                            {
                                mstr02 = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                decimal mint02 = decimal.Parse(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString());
                                mstr02 = ((int)Unit_Conversion_1_2(mint02)).ToString();
                            }
                            hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                            hex_value = Generating_instruction_2000(mstr02);
                            Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                            string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 30";
                            string mstrLRC3 = LRC2(mstr03);
                            mstrLRC3 = mstrLRC3.ToUpper();
                            mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                            mstrLRC3 = mstr03 + " " + mstrLRC3;
                            hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                            Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                            m_SendData3 = true;
                        }
                        else if (a == "02:ABS-T")
                        {
                            string mstr02 = "";
                            if (Pulse_mm_key == 1)
                            {
                                mstr02 = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                decimal mint02 = decimal.Parse(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString());
                                mstr02 = ((int)Unit_Conversion_1_2(mint02)).ToString();
                            }
                            hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                            hex_value = Generating_instruction_2002(mstr02);
                            Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                            string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 31";
                            string mstrLRC3 = LRC2(mstr03);
                            mstrLRC3 = mstrLRC3.ToUpper();
                            mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                            mstrLRC3 = mstr03 + " " + mstrLRC3;
                            Mobile_Instruction_table_3.Rows[2][0] = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                            m_SendData3 = true;
                        }
                        else if (a == "03:OPEN" || a == "04:OPEN-R" || a == "03:CLOSE" || a == "04:CLOSE-R")
                        {
                            // The OPEN and CLOSE types numbered 03 and 04 use the +TSL frame
                            // sequence, while those numbered 05 and 06 in the next branch use the
                            // -TSL one.
                            string mstr01 = SW_NUM + " 30 36 32 30 30 35 30 30 30 30";
                            string mstrLRC1 = LRC2(mstr01);
                            mstrLRC1 = mstrLRC1.ToUpper();
                            mstrLRC1 = convert16(mstrLRC1).TrimEnd();
                            mstrLRC1 = mstr01 + " " + mstrLRC1;
                            hex_value = "3A" + " " + mstrLRC1 + " " + "0D" + " " + "0A";
                            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                            hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                            Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                            string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
                            string mstrLRC3 = LRC2(mstr03);
                            mstrLRC3 = mstrLRC3.ToUpper();
                            mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                            mstrLRC3 = mstr03 + " " + mstrLRC3;
                            hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                            Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                            m_SendData3 = true;

                        }
                        else if (a == "05:CLOSE" || a == "06:CLOSE-R" || a == "05:OPEN" || a == "06:OPEN-R")
                        {
                            string mstr01 = SW_NUM + " 30 36 32 30 30 35 30 30 30 31";
                            string mstrLRC1 = LRC2(mstr01);
                            mstrLRC1 = mstrLRC1.ToUpper();
                            mstrLRC1 = convert16(mstrLRC1).TrimEnd();
                            mstrLRC1 = mstr01 + " " + mstrLRC1;
                            hex_value = "3A" + " " + mstrLRC1 + " " + "0D" + " " + "0A";
                            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                            hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                            Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                            string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
                            string mstrLRC3 = LRC2(mstr03);
                            mstrLRC3 = mstrLRC3.ToUpper();
                            mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                            mstrLRC3 = mstr03 + " " + mstrLRC3;
                            hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                            Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                            m_SendData3 = true;
                        }
                        label64.Text = point_now;
                    }
                }
                else
                {
                    MessageBox.Show(Language_Change("pictureBox23_MouseDown_2"));
                }
            }
            else if (Software_Mode == 2)
            {
                // Mode 2 repeats mode 0's range check and frames line for line, so a change to one
                // branch has to be made in the other as well.
                string b = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                decimal c = decimal.Parse(b);
                int ok = 1;
                if (a == "01:ABS")
                {
                    if (c > move_value2.Maximum || c < move_value2.Minimum)
                    {
                        ok = 0;
                        MessageBox.Show(Language_Change("pictureBox23_MouseDown_1"));
                    }
                }
                if (ok == 1)
                {
                    label73.Visible = false;
                    label64.Visible = true;
                    pictureBox23.Image = LoadResourcImg("點start");
                    if (a == "00:INC")
                    {
                        string mstr02 = "";
                        if (Pulse_mm_key == 1)
                        {
                            mstr02 = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                        }
                        else if (Pulse_mm_key == 0)
                        {
                            decimal mint02 = decimal.Parse(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString());
                            mstr02 = ((int)Unit_Conversion_1_2(mint02)).ToString();
                        }
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2000(mstr02);
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 30";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                        m_SendData3 = true;
                    }
                    else if (a == "01:ABS")
                    {
                        string mstr02 = "";
                        if (Pulse_mm_key == 1)
                        {
                            mstr02 = point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString();
                        }
                        else if (Pulse_mm_key == 0)
                        {
                            decimal mint02 = decimal.Parse(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[2].Value.ToString());
                            mstr02 = ((int)Unit_Conversion_1_2(mint02)).ToString();
                        }
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2002(mstr02);
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 31";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        Mobile_Instruction_table_3.Rows[2][0] = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        m_SendData3 = true;
                    }
                    else if (a == "02:ORG")
                    {
                        string mstr = SW_NUM + " 30 36 32 30 31 45 30 30 30 33";
                        string mstrLRC3 = LRC2(mstr);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr + " " + mstrLRC3;
                        Mobile_Instruction_table_1.Rows[0][0] = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        m_SendData1 = true;
                    }
                    else if (a == "03:+TSL")
                    {
                        string mstr01 = SW_NUM + " 30 36 32 30 30 35 30 30 30 30";
                        string mstrLRC1 = LRC2(mstr01);
                        mstrLRC1 = mstrLRC1.ToUpper();
                        mstrLRC1 = convert16(mstrLRC1).TrimEnd();
                        mstrLRC1 = mstr01 + " " + mstrLRC1;
                        hex_value = "3A" + " " + mstrLRC1 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                        m_SendData3 = true;

                    }
                    else if (a == "04:-TSL")
                    {
                        string mstr01 = SW_NUM + " 30 36 32 30 30 35 30 30 30 31";
                        string mstrLRC1 = LRC2(mstr01);
                        mstrLRC1 = mstrLRC1.ToUpper();
                        mstrLRC1 = convert16(mstrLRC1).TrimEnd();
                        mstrLRC1 = mstr01 + " " + mstrLRC1;
                        hex_value = "3A" + " " + mstrLRC1 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;
                        hex_value = Generating_instruction_2014(point_DGV.Rows[Convert.ToInt32(point_now)].Cells[3].Value.ToString());
                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;
                        string mstr03 = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
                        string mstrLRC3 = LRC2(mstr03);
                        mstrLRC3 = mstrLRC3.ToUpper();
                        mstrLRC3 = convert16(mstrLRC3).TrimEnd();
                        mstrLRC3 = mstr03 + " " + mstrLRC3;
                        hex_value = "3A" + " " + mstrLRC3 + " " + "0D" + " " + "0A";
                        Mobile_Instruction_table_3.Rows[2][0] = hex_value;
                        m_SendData3 = true;
                    }
                    label64.Text = point_now;
                }
            }
            // timer28 is started on every path, including range failures and unmatched types, so
            // each run ends through its tick handler even when nothing was queued.
            timer28.Enabled = true;
        }
        //開始運作功能定時器
        private void timer28_Tick(object sender, EventArgs e)
        {
                // counter28 goes up by one per tick. After a cycle ends at 12 the counter is left
                // at 1, so the next run sees 10 on its tenth tick and ends on its twelfth.
                if (counter28 == 10)
                {
                    // The two follow-up frames are queued only when label42 shows one of the two
                    // localized texts DisplayText2_6 or DisplayText2_7; otherwise the tenth tick
                    // passes without sending.
                    if (label42.Text == Language_Change("DisplayText2_6") || label42.Text == Language_Change("DisplayText2_7"))
                    {
                        string mstr07 = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
                        string mstrLRC7 = LRC2(mstr07);
                        mstrLRC7 = mstrLRC7.ToUpper();
                        mstrLRC7 = convert16(mstrLRC7).TrimEnd();
                        mstrLRC7 = mstr07 + " " + mstrLRC7;
                        // Both frames go into rows 0 and 1 of Mobile_Instruction_table_2, built
                        // like the frames in tx01, and m_SendData2 is raised only after both rows
                        // are set.
                        Mobile_Instruction_table_2.Rows[0][0] = "3A" + " " + mstrLRC7 + " " + "0D" + " " + "0A";


                        string mstr08 = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
                        string mstrLRC8 = LRC2(mstr08);
                        mstrLRC8 = mstrLRC8.ToUpper();
                        mstrLRC8 = convert16(mstrLRC8).TrimEnd();
                        mstrLRC8 = mstr08 + " " + mstrLRC8;
                        Mobile_Instruction_table_2.Rows[1][0] = "3A" + " " + mstrLRC8 + " " + "0D" + " " + "0A";
                        m_SendData2 = true;
                        START_B_key = 1;
                    }
                }
                else if (counter28 == 12)
                {
                    // The timer is stopped first and stays off unless code run from this tick
                    // enables it again.
                    timer28.Enabled = false;
                   
                    // dream78 walks through dream780 until it equals dream77: while they differ it
                    // is advanced, the next entry is parsed and passed to nfree, and the controls
                    // stay locked.
                    if (dream78 != dream77)
                    {
                        dream78 = dream78 + 1;
                        nfree(int.Parse(dream780[dream78]));
                    
                    }
                    else if (dream78 == dream77)
                    {
                        // Once the sequence is done dream78 returns to 0 and the HMI is unlocked:
                        // panels and buttons are enabled, the normal images come back, START is
                        // enabled and STOP stays disabled.
                        dream78 = 0;
                        // groupBox14 and panel29 are enabled here as well, although tx01 does not
                        // disable them.
                        groupBox14.Enabled = true;
                        pictureBox28.Image = LoadResourcImg("減速停止");
                        pic_TB_State_switch(true);
                        groupBox11.Enabled = true;
                        panel45.Enabled = true;
                        panel44.Enabled = true;
                        panel26.Enabled = true;
                        panel29.Enabled = true;
                        pictureBox130.Image = Properties.Resources.bar_left;
                        pictureBox101.Image = Properties.Resources.bar_left;
                        pictureBox131.Image = Properties.Resources.bar_right;
                        pictureBox102.Image = Properties.Resources.bar_right;
                        pictureBox132.Image = Properties.Resources.bar_button;
                        pictureBox103.Image = Properties.Resources.bar_button;
                        pictureBox25.Enabled = true;
                        pictureBox26.Enabled = true;
                        pictureBox27.Enabled = true;
                        pictureBox41.Enabled = true;
                        pictureBox42.Enabled = true;
                        Positive_JOG.Enabled = true;
                        // pictureBox45, pictureBox46 and pictureBox22 are enabled again only when
                        // SelCommand is "1"; otherwise they stay disabled and keep the images tx01
                        // gave them.
                        if (SelCommand == "1")
                        {
                            pictureBox45.Enabled = true;
                            pictureBox46.Enabled = true;
                            pictureBox46.Image = LoadResourcImg("負移動");
                            pictureBox45.Image = LoadResourcImg("正移動");
                        }
                        pictureBox23.Image = LoadResourcImg("點start");
                        pictureBox24.Image = Properties.Resources.teach;
                        pictureBox25.Image = Properties.Resources.負inching;
                        pictureBox26.Image = Properties.Resources.正inching;
                        pictureBox27.Image = Properties.Resources.負jog;
                        Positive_JOG.Image = Properties.Resources.正jog;
                        pictureBox33.Image = LoadResourcImg("負移動");
                        pictureBox34.Image = LoadResourcImg("正移動");
                        pictureBox37.Image = LoadResourcImg("負移動");
                        pictureBox38.Image = LoadResourcImg("正移動");
                        pictureBox39.Image = LoadResourcImg("執行");
                        pictureBox41.Image = LoadResourcImg("負移動");
                        pictureBox42.Image = LoadResourcImg("正移動");
                        pictureBox32.Image = LoadResourcImg("偏差重置");
                        STOP_B.Image = Properties.Resources.STOP1;
                        START_B.Image = Properties.Resources.START;
                        STOP_B.Enabled = false;
                        START_B.Enabled = true;
                        pictureBox29.Enabled = true;
                        pictureBox21.Enabled = true;
                        pictureBox29.Image = LoadResourcImg("原點復歸");
                        pictureBox21.Image = LoadResourcImg("原點復歸");
                        if (SelCommand == "1")
                        {
                            pictureBox22.Enabled = true;
                            pictureBox22.Image = LoadResourcImg("原點復歸");
                        }
                    }
                    // Reset to 0 and then raised to 1 by the increment at the end of the tick.
                    counter28 = 0;
                }
                else if (counter28 >= 13)
                {
                    // A counter that has run past 12 starts over from 0 and is then raised to 1.
                    counter28 = 0;
                }
                counter28 = counter28 + 1;
        }
        #endregion HMI
    }
}
