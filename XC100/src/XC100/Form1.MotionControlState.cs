/*
 * Keeps the servo control screen in step with the controller: it enables or greys out the
 * operating controls, relabels the input check boxes from dt06, and prepares outgoing command
 * frames. Each frame is a text row in Mobile_Instruction_table_1 to _3, built as "3A", the SW_NUM
 * prefix, fixed hex pairs, a checksum from LRC2 and convert16, and "0D 0A".
 * Mobile_Instruction_new_N gives table N its column and MakeDataTable_N fills it with N
 * placeholder rows; SlowStop, Button_Servo_ON and servo_OFF_hex then overwrite those rows by index
 * and raise m_SendData1, 2 or 3, so that setup has to run first. Button_turn and Button_close swap
 * each image between a normal resource and its "1"-suffixed disabled one, and Button_Servo_ON/OFF
 * add the servo-specific state on top. All_write_part_table flattens dt01 and dt04 to dt10 into
 * part_DGV at fixed row ranges, and read_null_dt06/07 parse column 4 of that grid into d6_num and
 * d7_num.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace XC100
{
    public partial class Form1 : Form
    {
        #region 

        /// <summary>
        /// Relabels the fourteen input boxes on both panels. Each station n (1..14) drives one
        /// pair: in_checkBoxN plus a checkBox whose number does not follow n (station 1 →
        /// checkBox12, 9 → checkBox3, 13 → checkBox14). The defaults "IN1".."IN14" are written
        /// first, so a station with no dt06 row keeps its generic name.
        /// </summary>
        private void in_label_send()
        {
            in_checkBox1.Text = "IN1"; in_checkBox2.Text = "IN2"; in_checkBox3.Text = "IN3";
            in_checkBox4.Text = "IN4"; in_checkBox5.Text = "IN5"; in_checkBox6.Text = "IN6";
            in_checkBox7.Text = "IN7"; in_checkBox8.Text = "IN8"; in_checkBox9.Text = "IN9";
            in_checkBox10.Text = "IN10"; in_checkBox11.Text = "IN11"; in_checkBox12.Text = "IN12";
            in_checkBox13.Text = "IN13"; in_checkBox14.Text = "IN14";

            checkBox12.Text = "IN1"; checkBox11.Text = "IN2"; checkBox10.Text = "IN3";
            checkBox9.Text = "IN4"; checkBox8.Text = "IN5"; checkBox7.Text = "IN6";
            checkBox6.Text = "IN7"; checkBox5.Text = "IN8"; checkBox3.Text = "IN9";
            checkBox4.Text = "IN10"; checkBox1.Text = "IN11"; checkBox2.Text = "IN12";
            checkBox14.Text = "IN13"; checkBox15.Text = "IN14";
        
            // Scans every dt06 row; column 4 holds the station as text and column 1 the label.
            // Matching is an exact string comparison, so "01" or " 3" match nothing, and values
            // outside ±1..±14 are ignored. If two rows name the same station, the later row's
            // label wins.
            for (int i = 0; i <= dt06.Rows.Count - 1; i++)
            {
                string station = dt06.Rows[i][4].ToString();
                if (station == "1" || station == "-1")
                {
                    // A negative station such as "-3" still labels pair 3 and also paints both
                    // boxes green (0,255,30); the positive form only relabels.
                    if (station == "-1")
                    {
                        in_checkBox1.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox12.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    // Both boxes of a pair always receive the same text, taken from column 1 of
                    // the matching row.
                    in_checkBox1.Text = dt06.Rows[i][1].ToString();
                    checkBox12.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "2" || station == "-2")
                {
                    if (station == "-2")
                    {
                        in_checkBox2.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox11.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox2.Text = dt06.Rows[i][1].ToString();
                    checkBox11.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "3" || station == "-3")
                {
                    if (station == "-3")
                    {
                        in_checkBox3.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox10.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox3.Text = dt06.Rows[i][1].ToString();
                    checkBox10.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "4" || station == "-4")
                {
                    if (station == "-4")
                    {
                        in_checkBox4.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox9.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox4.Text = dt06.Rows[i][1].ToString();
                    checkBox9.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "5" || station == "-5")
                {
                    if (station == "-5")
                    {
                        in_checkBox5.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox8.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox5.Text = dt06.Rows[i][1].ToString();
                    checkBox8.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "6" || station == "-6")
                {
                    if (station == "-6")
                    {
                        in_checkBox6.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox7.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox6.Text = dt06.Rows[i][1].ToString();
                    checkBox7.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "7" || station == "-7")
                {
                    if (station == "-7")
                    {
                        in_checkBox7.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox6.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox7.Text = dt06.Rows[i][1].ToString();
                    checkBox6.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "8" || station == "-8")
                {
                    if (station == "-8")
                    {
                        in_checkBox8.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox5.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox8.Text = dt06.Rows[i][1].ToString();
                    checkBox5.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "9" || station == "-9")
                {
                    if (station == "-9")
                    {
                        in_checkBox9.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox3.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox9.Text = dt06.Rows[i][1].ToString();
                    checkBox3.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "10" || station == "-10")
                {
                    if (station == "-10")
                    {
                        in_checkBox10.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox4.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox10.Text = dt06.Rows[i][1].ToString();
                    checkBox4.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "11" || station == "-11")
                {
                    if (station == "-11")
                    {
                        in_checkBox11.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox1.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox11.Text = dt06.Rows[i][1].ToString();
                    checkBox1.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "12" || station == "-12")
                {
                    if (station == "-12")
                    {
                        in_checkBox12.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox2.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox12.Text = dt06.Rows[i][1].ToString();
                    checkBox2.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "13" || station == "-13")
                {
                    if (station == "-13")
                    {
                        in_checkBox13.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox14.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox13.Text = dt06.Rows[i][1].ToString();
                    checkBox14.Text = dt06.Rows[i][1].ToString();
                }
                if (station == "14" || station == "-14")
                {
                    if (station == "-14")
                    {
                        in_checkBox14.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox15.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
                    in_checkBox14.Text = dt06.Rows[i][1].ToString();
                    checkBox15.Text = dt06.Rows[i][1].ToString();
                }
            }
        }

        /// <summary>
        /// Returns the UI to its stopped layout: page 4 with the point panel visible, Mobile_Out
        /// reset to 0, the run timers stopped and the readout labels blanked, so nothing from the
        /// last run stays on screen.
        /// </summary>
        private void Action_stop()
        {
            switch_page(4);
            splitContainer3.Panel1Collapsed = false;
            panel22.Visible = true;
            switch_POINT_PAGE(true);
            Mobile_Out = 0;

            // FM6.Close, ReportProgress and the State reset share one try whose catch swallows
            // every exception. If Close throws, the progress report and the State clearing are
            // skipped, while the rest of the method still runs.
            try
            {
                FM6.Close();
                backgroundWorker1.ReportProgress(0);
                State.Text = "";
            }
            catch
            {
            }

            // timer9 is the only timer this method turns on; timers 10, 6, 8, 16 and 17 are all
            // turned off, and counter10 starts again from 0.
            timer9.Enabled = true;
            counter10 = 0;
            timer10.Enabled = false; timer6.Enabled = false; timer8.Enabled = false;
            Counter_Stop3();
            timer16.Enabled = false; timer17.Enabled = false;
            label75.Text = ""; label77.Text = "";

            // Fifteen readout labels plus label65 and label72 are cleared; label72 also loses its
            // background colour.
            label35.Text = ""; label36.Text = ""; label37.Text = ""; label38.Text = "";
            label39.Text = ""; label40.Text = ""; label41.Text = ""; label42.Text = ""; label43.Text = "";
            label46.Text = ""; label47.Text = ""; label48.Text = ""; label49.Text = ""; label50.Text = "";
            label51.Text = "";
            label65.Text = "";
            label72.Text = "";
            label72.BackColor = System.Drawing.Color.Transparent;



            //關閉LED燈亮在負向極限燈上
            pictureBox1.Visible = true; pictureBox2.Visible = false;
            // Each line is a pair of pictures where the first is shown and the second hidden; with
            // the line above, this covers twenty pairs.
            pictureBox3.Visible = true; pictureBox4.Visible = false;
            pictureBox5.Visible = true; pictureBox6.Visible = false;
            pictureBox7.Visible = true; pictureBox8.Visible = false;
            pictureBox9.Visible = true; pictureBox10.Visible = false;
            pictureBox11.Visible = true; pictureBox12.Visible = false;
            pictureBox13.Visible = true; pictureBox14.Visible = false;
            pictureBox15.Visible = true; pictureBox16.Visible = false;
            pictureBox17.Visible = true; pictureBox18.Visible = false;
            pictureBox19.Visible = true; pictureBox20.Visible = false;
            pictureBox40.Visible = true; pictureBox58.Visible = false;
            pictureBox55.Visible = true; pictureBox66.Visible = false;
            pictureBox52.Visible = true; pictureBox60.Visible = false;
            pictureBox53.Visible = true; pictureBox65.Visible = false;
            pictureBox56.Visible = true; pictureBox64.Visible = false;
            pictureBox59.Visible = true; pictureBox63.Visible = false;
            pictureBox57.Visible = true; pictureBox62.Visible = false;
            pictureBox54.Visible = true; pictureBox61.Visible = false;
            pictureBox48.Visible = true; pictureBox51.Visible = false;
            pictureBox49.Visible = true; pictureBox50.Visible = false;

        }

        /// <summary>
        /// Parses column 4 of part_DGV rows 0 through TC_d06 inclusive into d6_num, so both d6_num
        /// and the grid need at least TC_d06 + 1 entries. Value.ToString throws on a null cell, and
        /// Convert.ToInt32 throws on empty or non-integer text.
        /// </summary>
        private void read_null_dt06()
        {
            int NewData;
            for (int i = 0; i <= TC_d06; i++)
            {
                NewData = Convert.ToInt32(part_DGV.Rows[i].Cells[4].Value.ToString());
                bool PUL = IsPluNegative(part_DGV.Rows[i].Cells[4].Value.ToString());
                // When IsPluNegative reports true for the same text, the parsed sign is flipped:
                // "5" becomes -5 and "-5" becomes 5.
                if (PUL == true)
                {
                    NewData = NewData * -1;
                }
                // Both branches leave d6_num[i] equal to NewData, so a zero cell stores 0.
                if (NewData != 0)
                {
                    d6_num[i] = NewData;
                }
                else
                {
                    d6_num[i] = 0;
                }
            }
        }

        /// <summary>
        /// Same parse as read_null_dt06, but bounded by TC_d07 and writing d7_num; it likewise
        /// reads the grid from row 0 upward.
        /// </summary>
        private void read_null_dt07()
        {
            int NewData;
            for (int i = 0; i <= TC_d07; i++)
            {
                NewData = Convert.ToInt32(part_DGV.Rows[i].Cells[4].Value.ToString());
                bool PUL = IsPluNegative(part_DGV.Rows[i].Cells[4].Value.ToString());
                // Sign flip on the IsPluNegative result, exactly as in read_null_dt06.
                if (PUL == true)
                {
                    NewData = NewData * -1;
                }
                if (NewData != 0)
                {
                    d7_num[i] = NewData;
                }
                else
                {
                    d7_num[i] = 0;
                }
            }
        }

        /// <summary>
        /// Gives Mobile_Instruction_table_1 a single string column "msg". It must run before
        /// MakeDataTable_1, and a second call would throw, because DataTable rejects a duplicate
        /// column name.
        /// </summary>
        private void Mobile_Instruction_new_1() 
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_1.Columns.Add(column);
        }
        /// <summary>
        /// The same single "msg" column, for table 2.
        /// </summary>
        private void Mobile_Instruction_new_2()
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_2.Columns.Add(column);
        }
        /// <summary>
        /// The same single "msg" column, for table 3.
        /// </summary>
        private void Mobile_Instruction_new_3()
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_3.Columns.Add(column);
        }
        /// <summary>
        /// The same single "msg" column, for table 4.
        /// </summary>
        private void Mobile_Instruction_new_4()
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_4.Columns.Add(column);
        }

        /// <summary>
        /// Resets table 1 to exactly one row holding a placeholder frame. SlowStop later overwrites
        /// Rows[0], which throws IndexOutOfRangeException if this has not run.
        /// </summary>
        private void Mobile_Instruction_MakeDataTable_1()
        {
            Mobile_Instruction_table_1.Rows.Clear();
            DataRow dataRow;

            // The body is SW_NUM as text, followed by the fixed pairs, which begin with a space.
            string v_h = SW_NUM.ToString() + (" 30 33 30 38 30 30 30 30 30 32");
            // The checksum is LRC2 of the body, upper-cased, passed through convert16 and trimmed
            // of trailing whitespace, then appended after one space. With body B and checksum C,
            // the stored text is "3A B C 0D 0A", with every part separated by single spaces.
            string v_LRC = LRC2(v_h);
            v_LRC = v_LRC.ToUpper();
            v_LRC = convert16(v_LRC).TrimEnd();
            v_h = v_h + " " + v_LRC;

            dataRow = Mobile_Instruction_table_1.NewRow();
            dataRow["msg"] = "3A " + v_h + " 0D 0A";
            Mobile_Instruction_table_1.Rows.Add(dataRow);
        }
        /// <summary>
        /// Builds two identical placeholder rows, because Button_Servo_ON writes both Rows[0] and
        /// Rows[1].
        /// </summary>
        private void Mobile_Instruction_MakeDataTable_2()
        {
            Mobile_Instruction_table_2.Rows.Clear();
            DataRow dataRow;

            string v_h = SW_NUM.ToString() + (" 30 33 30 38 30 30 30 30 30 32");
            string v_LRC = LRC2(v_h);
            v_LRC = v_LRC.ToUpper();
            v_LRC = convert16(v_LRC).TrimEnd();
            v_h = v_h + " " + v_LRC;

            dataRow = Mobile_Instruction_table_2.NewRow();
            dataRow["msg"] = "3A " + v_h + " 0D 0A";
            Mobile_Instruction_table_2.Rows.Add(dataRow);

            dataRow = Mobile_Instruction_table_2.NewRow();
            dataRow["msg"] = "3A " + v_h + " 0D 0A";
            Mobile_Instruction_table_2.Rows.Add(dataRow);
        }
        /// <summary>
        /// Builds three placeholder rows, because servo_OFF_hex writes Rows[0] through Rows[2].
        /// </summary>
        private void Mobile_Instruction_MakeDataTable_3()
        {
            Mobile_Instruction_table_3.Rows.Clear();
            DataRow dataRow;

            string v_h = SW_NUM.ToString() + (" 30 33 30 38 30 30 30 30 30 32");
            string v_LRC = LRC2(v_h);
            v_LRC = v_LRC.ToUpper();
            v_LRC = convert16(v_LRC).TrimEnd();
            v_h = v_h + " " + v_LRC;

            dataRow = Mobile_Instruction_table_3.NewRow();
            dataRow["msg"] = "3A " + v_h + " 0D 0A";
            Mobile_Instruction_table_3.Rows.Add(dataRow);

            dataRow = Mobile_Instruction_table_3.NewRow();
            dataRow["msg"] = "3A " + v_h + " 0D 0A";
            Mobile_Instruction_table_3.Rows.Add(dataRow);

            dataRow = Mobile_Instruction_table_3.NewRow();
            dataRow["msg"] = "3A " + v_h + " 0D 0A";
            Mobile_Instruction_table_3.Rows.Add(dataRow);
        }


        /// <summary>
        /// Acts only when move_cb1 is unchecked; otherwise nothing is queued.
        /// </summary>
        private void SlowStop()
        {
            if (move_cb1.Checked == false)
            {
                // This body is the same one servo_OFF_hex places in its second row.
                string sh = SW_NUM.ToString() + " 30 36 32 30 31 45 30 30 30 38";
                string sLRC = LRC2(sh);
                sLRC = sLRC.ToUpper();
                sLRC = convert16(sLRC).TrimEnd();
                sh = sh + " " + sLRC;

                // Replaces the placeholder in row 0 of table 1; m_SendData1 is raised only once
                // the row holds the new frame.
                Mobile_Instruction_table_1.Rows[0][0] = "3A " + sh + " 0D 0A";
                m_SendData1 = true;
            }
        }

        /// <summary>
        /// Enables the operating controls and switches each image to its normal resource.
        /// Button_close is the counterpart, using the "1"-suffixed resources for the disabled look.
        /// </summary>
        private void Button_turn()
        {
            // The slider part is enabled only when hScrollBar3 has a range; with Maximum and
            // Minimum both 0 it is left as it was. Software_Mode picks the artwork and panels:
            // panel2 for 0, panel4 and panel5 for 1, and any other mode enables no slider panel.
            if (hScrollBar3.Maximum != 0 || hScrollBar3.Minimum != 0)
            {
                hScrollBar3.Enabled = true;
                if (Software_Mode == 0)
                {
                    pictureBox68.Image = Properties.Resources.拉霸底圖;
                    pictureBox69.Image = Properties.Resources.拉霸;
                    pictureBox71.Image = Properties.Resources.拉霸底圖底;
                    panel2.Enabled = true;
                }
                else if (Software_Mode == 1)
                {
                    pictureBox85.Image = Properties.Resources.常態全底圖;
                    pictureBox86.Image = Properties.Resources.常態夾爪左;
                    pictureBox88.Image = Properties.Resources.常態夾爪右;
                    pictureBox87.Image = Properties.Resources.常態滑動處左;
                    pictureBox89.Image = Properties.Resources.常態滑動處右;
                    panel4.Enabled = true;
                    panel5.Enabled = true;
                }
            }
            // Unlike Button_close, this also enables groupBox14 and panel29.
            groupBox11.Enabled = true;
            groupBox14.Enabled = true;
            panel29.Enabled = true;
            panel25.Enabled = true;
            panel45.Enabled = true;
            panel44.Enabled = true;
            panel26.Enabled = true;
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
            // The alarm reset pictures stay disabled here with their "1" image; Button_Servo_OFF
            // is where they are enabled again.
            pictureBox47.Enabled = false;
            pictureBox31.Enabled = false;
            // pictureBox45 and pictureBox46 are enabled only when SelCommand is exactly "1";
            // otherwise they keep their previous state.
            if (SelCommand == "1") { 
                pictureBox45.Enabled = true;
                pictureBox46.Enabled = true;
                pictureBox46.Image = LoadResourcImg("負移動");
                pictureBox45.Image = LoadResourcImg("正移動");
            }
            Positive_JOG.Enabled = true;
            // START_B_key decides which of START and STOP is live. With 0, STOP is active; with 1
            // or any other value, START is active. servo_OFF_hex sets it to 1.
            if (START_B_key == 1)
            {
                START_B.Image = Properties.Resources.START;
                STOP_B.Image = Properties.Resources.STOP1;
                START_B.Enabled = true;
                STOP_B.Enabled = false;
            }
            else if (START_B_key == 0)
            {
                START_B.Image = Properties.Resources.START1;
                STOP_B.Image = Properties.Resources.STOP;
                START_B.Enabled = false;
                STOP_B.Enabled = true;
            }
            else
            {
                START_B.Image = Properties.Resources.START;
                STOP_B.Image = Properties.Resources.STOP1;
                START_B.Enabled = true;
                STOP_B.Enabled = false;
            }

            // The origin hint labels are hidden when First_Reply_Origin is 1. Otherwise they are
            // shown only if ORG_S_Shelter_key is 0, and left untouched when that key is nonzero.
            if (First_Reply_Origin == 1)
            {
                label66.Visible = false; label70.Visible = false;
                label67.Visible = false; label74.Visible = false;
                label79.Visible = false;
            }
            else
            {
                if (ORG_S_Shelter_key == 0)
                {
                    label66.Visible = true; label70.Visible = true;
                    label67.Visible = true; label74.Visible = true;
                    label79.Visible = true;
                }
            }

            // The images use either resource properties or LoadResourcImg lookups by name; in
            // every case the name without "1" is the enabled look.
            pictureBox23.Image = LoadResourcImg("點start");
            pictureBox24.Image = Properties.Resources.teach;

            pictureBox25.Image = Properties.Resources.負inching;
            pictureBox26.Image = Properties.Resources.正inching;
            pictureBox27.Image = Properties.Resources.負jog;
            Positive_JOG.Image = Properties.Resources.正jog;

            pictureBox32.Image = LoadResourcImg("偏差重置");
            pictureBox33.Image = LoadResourcImg("負移動");
            pictureBox34.Image = LoadResourcImg("正移動");
            pictureBox37.Image = LoadResourcImg("負移動");
            pictureBox38.Image = LoadResourcImg("正移動");
            pictureBox39.Image = LoadResourcImg("執行");

            pictureBox41.Image = LoadResourcImg("負移動");
            pictureBox42.Image = LoadResourcImg("正移動");
            pictureBox47.Image = LoadResourcImg("警報重置1");
            pictureBox31.Image = LoadResourcImg("警報重置1");
        }

        /// <summary>
        /// Greys out what Button_turn enables. hScrollBar3 is disabled regardless of its range.
        /// groupBox14 and panel29 are not touched here, and START_B and STOP_B get disabled images
        /// but keep their Enabled state.
        /// </summary>
        private void Button_close()
        {
            hScrollBar3.Enabled = false;
            // The same Software_Mode split as in Button_turn; modes other than 0 and 1 leave the
            // slider panels alone.
            if (Software_Mode == 0)
            {
                pictureBox68.Image = Properties.Resources.拉霸底圖1;
                pictureBox69.Image = Properties.Resources.拉霸1;
                pictureBox71.Image = Properties.Resources.拉霸底圖底1;
                panel2.Enabled = false;
            }
            else if (Software_Mode == 1)
            {
                pictureBox85.Image = Properties.Resources.無作用全底圖;
                pictureBox86.Image = Properties.Resources.無作用夾爪左;
                pictureBox88.Image = Properties.Resources.無作用夾爪右;
                pictureBox87.Image = Properties.Resources.無作用滑動處左;
                pictureBox89.Image = Properties.Resources.無作用滑動處右;
                panel4.Enabled = false;
                panel5.Enabled = false;
            }
            panel25.Enabled = false;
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
            pictureBox25.Enabled = false;
            pictureBox26.Enabled = false;
            pictureBox27.Enabled = false;
            pictureBox41.Enabled = false;
            pictureBox42.Enabled = false;
            // pictureBox45 and pictureBox46 are disabled whatever SelCommand is, although
            // Button_turn enables them only for "1".
            pictureBox45.Enabled = false;
            pictureBox46.Enabled = false;
            
            Positive_JOG.Enabled = false;
            START_B.Image = Properties.Resources.START1;
            STOP_B.Image = Properties.Resources.STOP1;
            pictureBox23.Image = LoadResourcImg("點start1");
            pictureBox24.Image = Properties.Resources.teach1;

            pictureBox25.Image = Properties.Resources.負inching1;
            pictureBox26.Image = Properties.Resources.正inching1;
            pictureBox27.Image = Properties.Resources.負jog1;
            Positive_JOG.Image = Properties.Resources.正jog1;

            pictureBox32.Image = LoadResourcImg("偏差重置1");
            pictureBox33.Image = LoadResourcImg("負移動1");
            pictureBox34.Image = LoadResourcImg("正移動1");
            pictureBox37.Image = LoadResourcImg("負移動1");
            pictureBox38.Image = LoadResourcImg("正移動1");
            pictureBox39.Image = LoadResourcImg("執行1");

            pictureBox41.Image = LoadResourcImg("負移動1");
            pictureBox42.Image = LoadResourcImg("正移動1");
            pictureBox46.Image = LoadResourcImg("負移動1");
            pictureBox45.Image = LoadResourcImg("正移動1");
            // For First_Reply_Origin values 0 and 1 this matches Button_turn's label logic; here
            // any value other than 0 hides the labels.
            if (First_Reply_Origin == 0)
            {
                if (ORG_S_Shelter_key == 0)
                {
                    label66.Visible = true; label70.Visible = true;
                    label67.Visible = true; label74.Visible = true;
                    label79.Visible = true;
                }
            }
            else
            {
                label66.Visible = false; label70.Visible = false;
                label67.Visible = false; label74.Visible = false;
                label79.Visible = false;
            }
        }


        /// <summary>
        /// Switches the UI to the servo-on state and queues the two-frame sequence in table 2;
        /// MakeDataTable_2 must already have created both rows.
        /// </summary>
        private void Button_Servo_ON()
        {
            //加這兩行，不然DT表格亂跳
            Write_key_2 = 0; Write_key = 0;
            // Write_key_2 and Write_key are cleared before Perform_value_connection2 runs;
            // Button_Servo_OFF later tests Write_key_2 == 1.
            Perform_value_connection2();
            // timer10 and timer6 start here. Button_Servo_OFF stops only timer6, while Action_stop
            // stops both.
            timer10.Enabled = true; timer6.Enabled = true;

            // The speed frame built from move_Speed1 goes into row 0 of table 2 and the servo-on
            // frame below into row 1, so both are sent, in that order.
            hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
            // Generating_instruction_2014 receives the numeric value of move_Speed1 as text, and
            // its result is stored as is, without the "3A"/"0D 0A" wrapping added below.
            Mobile_Instruction_table_2.Rows[0][0] = hex_value;

            // This body differs from the first frame of servo_OFF_hex only in its last hex pair
            // ("30" here, "31" there).
            string sh = SW_NUM.ToString() + " 30 36 32 30 31 31 30 30 30 30";
            string sLRC = LRC2(sh);
            sLRC = sLRC.ToUpper();
            sLRC = convert16(sLRC).TrimEnd();
            sh = sh + " " + sLRC;

            Mobile_Instruction_table_2.Rows[1][0] = "3A " + sh + " 0D 0A";
            // m_SendData2 is raised only after both rows hold their frames.
            m_SendData2 = true;

            // on_off_Key = 1 marks the servo as on, and Button_Servo_OFF resets it to 0. While on,
            // the alarm reset buttons are locked and the origin return buttons are enabled.
            on_off_Key = 1;
            pictureBox47.Enabled = false;
            pictureBox31.Enabled = false;
            pictureBox47.Image = LoadResourcImg("警報重置1");
            pictureBox31.Image = LoadResourcImg("警報重置1");
            pictureBox21.Enabled = true;
            pictureBox29.Enabled = true;
            pictureBox21.Image = LoadResourcImg("原點復歸");
            pictureBox29.Image = LoadResourcImg("原點復歸");
            pic_TB_State_switch(true);

            // pictureBox22 is enabled only when SelCommand is "1", but Button_Servo_OFF disables
            // it in every case.
            if (SelCommand == "1")
            {
                pictureBox22.Enabled = true;
                pictureBox22.Image = LoadResourcImg("原點復歸");
            }
            // The node text ends with two full-width spaces; the OFFLINE text keeps the same
            // ending.
            treeView1.Nodes[0].Text = trademark + " - (ONLINE)　　";
            treeView1.Nodes[0].ForeColor = System.Drawing.Color.FromArgb(0, 105, 70);
            label5.Text = "Servo ON";
            label6.Text = "Servo ON";
            pictureBox43.Image = Properties.Resources.onoff2;
            pictureBox44.Image = Properties.Resources.onoff2;
        }

        /// <summary>
        /// Runs Button_close for the shared controls, stops timer6 (timer10 keeps running), and
        /// then sets the servo-off indicators and node text.
        /// </summary>
        private void Button_Servo_OFF()
        {
            on_off_Key = 0;
            Button_close();
            timer6.Enabled = false;
            // When Write_key_2 is exactly 1, the slider artwork gets the same disabled images
            // Button_close just applied, and the alarm reset buttons stay disabled. With any other
            // value they are enabled with their normal image.
            if (Write_key_2 == 1)
            {
                hScrollBar3.Enabled = false;
                if (Software_Mode == 0)
                {
                    pictureBox68.Image = Properties.Resources.拉霸底圖1;
                    pictureBox69.Image = Properties.Resources.拉霸1;
                    pictureBox71.Image = Properties.Resources.拉霸底圖底1;
                    panel2.Enabled = false;
                }
                else if (Software_Mode == 1)
                {
                    pictureBox85.Image = Properties.Resources.無作用全底圖;
                    pictureBox86.Image = Properties.Resources.無作用夾爪左;
                    pictureBox88.Image = Properties.Resources.無作用夾爪右;
                    pictureBox87.Image = Properties.Resources.無作用滑動處左;
                    pictureBox89.Image = Properties.Resources.無作用滑動處右;
                    panel4.Enabled = false;
                    panel5.Enabled = false;
                }
                pictureBox31.Image = LoadResourcImg("警報重置1");
                pictureBox47.Image = LoadResourcImg("警報重置1");
                
                pictureBox31.Enabled = false;
                pictureBox47.Enabled = false;
            }
            else
            {
                pictureBox47.Enabled = true;
                pictureBox31.Enabled = true;
                pictureBox47.Image = LoadResourcImg("警報重置");
                pictureBox31.Image = LoadResourcImg("警報重置");
            }
            
            // All three origin return buttons are disabled together, whatever SelCommand is.
            pictureBox21.Enabled = false;
            pictureBox22.Enabled = false;
            pictureBox29.Enabled = false;
            pictureBox21.Image = LoadResourcImg("原點復歸1");
            pictureBox22.Image = LoadResourcImg("原點復歸1");
            pictureBox29.Image = LoadResourcImg("原點復歸1");
            pictureBox43.Image = Properties.Resources.onoff1;
            pictureBox44.Image = Properties.Resources.onoff1;
            treeView1.Nodes[0].Text = trademark + " - (OFFLINE)　　";
            treeView1.Nodes[0].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            label5.Text = "Servo OFF";
            label6.Text = "Servo OFF";
        }

        /// <summary>
        /// Queues three frames in rows 0 to 2 of table 3, so MakeDataTable_3 must have run. It then
        /// raises m_SendData3 and hands the UI to Button_Servo_OFF. Setting START_B_key to 1 makes
        /// the next Button_turn show START as available.
        /// </summary>
        private void servo_OFF_hex()
        {
            START_B_key = 1;
            // This body differs from the servo-on body in Button_Servo_ON only in its last pair.
            string sh = SW_NUM.ToString() + " 30 36 32 30 31 31 30 30 30 31";
            string sLRC = LRC2(sh);
            sLRC = sLRC.ToUpper();
            sLRC = convert16(sLRC).TrimEnd();
            sh = sh + " " + sLRC;

            Mobile_Instruction_table_3.Rows[0][0] = "3A " + sh + " 0D 0A";

            // This body is the same one SlowStop sends.
            sh = SW_NUM.ToString() + " 30 36 32 30 31 45 30 30 30 38";
            sLRC = LRC2(sh);
            sLRC = sLRC.ToUpper();
            sLRC = convert16(sLRC).TrimEnd();
            sh = sh + " " + sLRC;

            Mobile_Instruction_table_3.Rows[1][0] = "3A " + sh + " 0D 0A";

            sh = SW_NUM.ToString() + " 30 36 32 30 34 30 30 30 30 30";
            sLRC = LRC2(sh);
            sLRC = sLRC.ToUpper();
            sLRC = convert16(sLRC).TrimEnd();
            sh = sh + " " + sLRC;


            Mobile_Instruction_table_3.Rows[2][0] = "3A " + sh + " 0D 0A";
            // m_SendData3 is raised only after all three rows hold their frames and before the UI
            // changes.
            m_SendData3 = true;

            Button_Servo_OFF();
        }

        /// <summary>
        /// Rebuilds part_DGV as one flat view of the tables after seed() runs. The grid is cleared
        /// and refilled with TC_d10_2 + 1 blank five-cell rows, so TC_d10_2 must be the highest
        /// grid index used below, or Rows[d] throws ArgumentOutOfRangeException.
        /// </summary>
        private void All_write_part_table()
        {
            seed();
            part_DGV.Rows.Clear();
            for (int i = 0; i <= TC_d10_2; i++)
            {
                part_DGV.Rows.Add("", "", "", "", "");
            }
            // dt01 maps one to one from grid row 0. Each later table maps with an offset: if
            // TC_d04_1 were 20, grid row 22 would receive dt04 row 2. Only columns 0 to 4 are
            // copied, each stored as text through ToString. Where ranges overlap, a later loop
            // overwrites an earlier one.
            for (int d = 0; d <= TC_d01; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt01.Rows[d][c].ToString();
                }
            }
            for (int d = TC_d04_1; d <= TC_d04_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt04.Rows[d - TC_d04_1][c].ToString();
                }
            }
            for (int d = TC_d05_1; d <= TC_d05_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt05.Rows[d - TC_d05_1][c].ToString();
                }
            }
            for (int d = TC_d06_1; d <= TC_d06_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt06.Rows[d - TC_d06_1][c].ToString();
                }
            }
            for (int d = TC_d07_1; d <= TC_d07_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt07.Rows[d - TC_d07_1][c].ToString();
                }
            }
            // dt08 fills two grid ranges, both offset from TC_d08_1. With TC_d08_1 = 50,
            // TC_d08_1_1 = 54 and TC_d08_2 = 60, grid rows 50 to 54 get dt08 rows 0 to 4, grid row
            // 60 gets dt08 row 10, and dt08 rows 5 to 9 are not copied.
            for (int d = TC_d08_1; d <= TC_d08_1_1; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt08.Rows[d - TC_d08_1][c].ToString();
                }
            }
            for (int d = TC_d08_2; d <= TC_d08_2_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt08.Rows[d - TC_d08_1][c].ToString();
                }
            }
            for (int d = TC_d09_1; d <= TC_d09_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt09.Rows[d - TC_d09_1][c].ToString();
                }
            }
            // dt10 ends at TC_d10_2, the last row created above, so this loop fills the grid to
            // its end.
            for (int d = TC_d10_1; d <= TC_d10_2; d++)
            {
                for (int c = 0; c <= 4; c++)
                {
                    part_DGV.Rows[d].Cells[c].Value = dt10.Rows[d - TC_d10_1][c].ToString();
                }
            }
        }
        #endregion
    }
}
