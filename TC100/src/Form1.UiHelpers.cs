/*
 * Drives the main window's state around the device link: stopping or pausing the monitor exchange,
 * reacting to power suspend and resume, clearing the three charts, reporting communication errors,
 * switching pages by collapsing split-container panels, and swapping toolbar icons between enabled
 * and greyed images. The stop path, the power handler and the error handler share the flags
 * Mobile_Out, SendData2_key, error_link_key and Exception_message_key and timers 6, 9 and 10.
 * Input and output captions come from tables dt06 and dt07, where column 4 holds a signed channel
 * number and column 1 the caption. New_data_rule runs the Form8 dialog, loads a .par template for
 * the chosen model into parameter tables dt01 to dt10, overwrites selected addresses with the
 * dialog's answers, and then enables timer2 or closes the port depending on new_link_key and
 * new_data_key.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stops the monitor exchange and returns to the point page; a progress window still open
        /// is closed.
        /// </summary>
        private void Action_stop()
        {
            // Page 4 collapses Panel1 of all four containers sp1 to sp4, so none of the pages
            // opened by switch_page 0 to 3 stays visible.
            switch_page(4);
            splitContainer3.Panel1Collapsed = false;
            panel22.Visible = true;
            // Passing true also shows pictureBox116, 118 and 119; switch_POINT_PAGE sets t3 to 1
            // and opens Panel1 of splitContainer8 whatever the argument.
            switch_POINT_PAGE(true);
            // Mobile_Out is the same flag the power handler clears on suspend and sets to 1 on
            // resume.
            Mobile_Out = 0;

            // All three steps share one try block. If FM6.Close throws, for example because the
            // window was never created or is already disposed, ReportProgress and the State reset
            // are skipped, and the exception is swallowed.
            try
            {
                FM6.Close();
                // ReportProgress(0) raises the worker's ProgressChanged event with 0 percent, the
                // same reset the suspend handler and error key 6 send.
                backgroundWorker1.ReportProgress(0);
                State.Text = "";
            }
            catch
            {
            }

            // Timer9 is switched on while timers 10 and 6 are switched off, the same timer pattern
            // every error path in Exception_Show follows.
            timer9.Enabled = true;
            timer10.Enabled = false; timer6.Enabled = false;
            label42.Text = "";
        }

        /// <summary>
        /// Suspend stops the monitor exchange, resume lets it run again.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only Suspend and Resume are handled; any other power mode, such as StatusChange,
            // leaves every flag unchanged.
            if (e.Mode == PowerModes.Suspend)
            {
                // On suspend, timer6 is stopped, unk is zeroed, Mobile_Out is cleared,
                // SendData2_key is set to 1, and progress is reset to 0.
                timer6.Enabled = false;
                unk = 0;
                Mobile_Out = 0;
                SendData2_key = 1;
                backgroundWorker1.ReportProgress(0);
            }
            else if (e.Mode == PowerModes.Resume)
            {
                // Resume only restores Mobile_Out to 1 and SendData2_key to 0. Timer6 is not
                // switched back on here, so the exchange only resumes once other code enables it
                // again.
                Mobile_Out = 1;
                SendData2_key = 0;
            }
        }

        /// <summary>
        /// Starts the three charts empty on an X axis from 0 to chart_range_Maximum with a tick
        /// every chart_range_Interval.
        /// </summary>
        private void chart_Scaling()
        {
            // Each series of chart1, chart2 and chart3 loses all its points. For example, with
            // chart_range_Maximum 100 and chart_range_Interval 10, the X axis runs from 0 to 100
            // with marks at 0, 10, and so on up to 100.
            foreach (Chart chart in new Chart[] { chart1, chart2, chart3 })
            {
                foreach (Series series in chart.Series)
                {
                    series.Points.Clear();
                }
                chart.ChartAreas[0].AxisX.Minimum = 0d;
                chart.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart.ChartAreas[0].AxisX.Interval = chart_range_Interval;
            }
        }

        // 通訊異常
        private int Exception_Show(int Exception_Show_key)
        {
            // Keys 1 to 8 each pick one error path. Every path except 8 sets error_link_key and
            // stops timers 6 and 10.
            if (Exception_Show_key == 1) //接收逾時
            {
                // Key 1 re-enables the new-connection and new-data toolbar icons with their normal
                // images and clears new_link_key, so the user can start a fresh link.
                error_link_key = 1;
                pic_TB1.Enabled = true;
                pic_TB1.Image = LoadResourcImg("TB_新增連線");

                pic_TB2.Enabled = true;
                pic_TB2.Image = LoadResourcImg("TB_新增資料");

                new_link_key = 0;
                timer10.Enabled = false;
                timer6.Enabled = false;
                // Exception_message_key limits the dialog to the first error after it was last
                // cleared; New_data_rule resets it to 0. Later calls still stop the timers but
                // show nothing.
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    // Close is wrapped so that a progress window that is missing or already closed
                    // cannot stop the message from showing.
                    try { FM6.Close(); }
                    catch { }
                    // The box shows the localized text, a line break, and then the current
                    // error_Code.
                    MessageBox.Show(Language_Change("Exception_Show_1") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (Exception_Show_key == 2) //接收同位元檢查錯誤
            {
                // Keys 2 and 3 behave like key 1 but leave the toolbar icons and new_link_key
                // untouched.
                error_link_key = 1;
                timer10.Enabled = false;
                timer6.Enabled = false;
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
                error_link_key = 1;
                timer10.Enabled = false;
                timer6.Enabled = false;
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
                // Key 4 first calls Action_stop, which returns to the point page and already sets
                // the timers. It sets Exception_message_key but shows no message box.
                error_link_key = 1;
                Action_stop();
                timer10.Enabled = false;
                timer6.Enabled = false;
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
                // Key 5 also clears sending and closes the serial port before re-enabling the
                // connect and new-data icons. Its dialog uses text "Exception_Show_4", so keys 5
                // and 7 show texts 4 and 5.
                error_link_key = 1;
                timer10.Enabled = false;
                timer6.Enabled = false;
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
                // Key 6 is the completion path. Unlike the others, it never sets
                // Exception_message_key, so a later error can still show its dialog.
                error_link_key = 1;
                Action_stop();
                timer10.Enabled = false;
                timer6.Enabled = false;
                backgroundWorker1.ReportProgress(0);
                State.Text = "";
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

                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    MessageBox.Show(Language_Change("Exception_Show_5") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The title is reset to trademark, version and a localized suffix, the same form
                // New_data_rule uses for a fresh file.
                label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
                // The monitor button gets its greyed image and is disabled, ending the monitor
                // mode the log was recorded in.
                pictureBox72.Image = LoadResourcImg("監測1"); //停止按鈕
                pictureBox72.Enabled = false;
                // These flags match the suspend handler, plus new_data_key 1 and new_link_key 0.
                // New_data_rule tests the same pair later to choose its closing branch.
                Mobile_Out = 0;
                SendData2_key = 1;
                new_data_key = 1;
                new_link_key = 0;
                // Action_stop is called after the message, so the point page is shown once the
                // user has closed the dialog.
                Action_stop();
                // The connect and new-data icons are greyed only when link_timeout_key is 1;
                // otherwise they keep whatever state they had.
                if (link_timeout_key == 1)
                {
                    pic_TB1.Enabled = false;
                    pic_TB1.Image = LoadResourcImg("TB_新增連線1");
                    pic_TB2.Enabled = false;
                    pic_TB2.Image = LoadResourcImg("TB_新增資料1");
                }
                // In this state the open-file icon is disabled, while save, copy and paste are
                // enabled, so the data already shown can still be saved.
                pic_TB3.Enabled = false;
                pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");

                pic_TB4.Enabled = true;
                pic_TB4.Image = LoadResourcImg("TB_儲存");

                pic_TB5.Enabled = true;
                pic_TB5.Image = LoadResourcImg("TB_複製");

                pic_TB6.Enabled = true;
                pic_TB6.Image = LoadResourcImg("TB_貼上");

                // False greys the five point and parameter read and write icons, TB7 to TB11.
                pic_TB_State_switch(false);

                // Software_Mode 2 always disables unit conversion. Otherwise Pulse_mm_key 1, 2 and
                // 0 select the P, L and M images; any other value leaves pic_TB12 as it was.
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

                // The link-stop icon is disabled because the link has already ended.
                pic_TB13.Enabled = false;
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");

                panel16.Visible = false;
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
            else if (Exception_Show_key == 8) //  SN錯誤
            {
                // Key 8 neither sets error_link_key nor stops any timer. It only shows a plain
                // dialog built from strModel and strVer between two localized texts, with no
                // caption or icon.
                if (Exception_message_key == 0)
                {
                    Exception_message_key = 1;
                    timer9.Enabled = true;
                    try { FM6.Close(); }
                    catch { }
                    MessageBox.Show(Language_Change("timer22_Tick_1") + strModel + "_" + strVer + Language_Change("timer22_Tick_2"));
                }
            }
            // The key is returned unchanged. A key outside 1 to 8 changes nothing and is still
            // returned.
            return Exception_Show_key;
        }

		private void Change_button()
		{
			// Every button gets its normal image. Five of them take the name held in a field such
			// as 馬達參數, so the current value of that field decides which resource is loaded.
			pictureBox23.Image = LoadResourcImg("點start");
			pictureBox47.Image = LoadResourcImg("警報重置1");
			pictureBox70.Image = LoadResourcImg("點位置");
			pictureBox72.Image = LoadResourcImg("監測");
			pictureBox73.Image = LoadResourcImg("參數");
			pictureBox74.Image = LoadResourcImg(馬達參數);
			pictureBox75.Image = LoadResourcImg(推力參數);
			pictureBox76.Image = LoadResourcImg(共通參數);
			pictureBox77.Image = LoadResourcImg(輸入參數);
			pictureBox78.Image = LoadResourcImg(輸出參數);
			pictureBox79.Image = LoadResourcImg(速度參數);
			pictureBox80.Image = LoadResourcImg(原點參數);
			pictureBox81.Image = LoadResourcImg(通訊參數);
			pictureBox35.Image = LoadResourcImg("減速停止");
			pictureBox31.Image = LoadResourcImg("警報重置1");
			pictureBox22.Image = LoadResourcImg("原點復歸");
			pictureBox46.Image = LoadResourcImg("負移動");
			pictureBox45.Image = LoadResourcImg("正移動");
			pictureBox93.Image = LoadResourcImg("開始記錄");
		}

        //去背景框
        //==start==
        private void PaintBorderlessGroupBox(object sender, PaintEventArgs p)
        {
            // The handler must be attached only to GroupBox controls; any other sender throws
            // InvalidCastException on this cast.
            GroupBox box = (GroupBox)sender;
            // The whole clip area is cleared to the system control colour before the caption and
            // border are drawn.
            p.Graphics.Clear(SystemColors.Control); // filled in background Color

            // Draw String
            p.Graphics.DrawString(box.Text, box.Font, Brushes.Black, 0, 0);
            // The caption is drawn with the box's font but measured with the form's font; the
            // later cover rectangle uses this measured size.
            Size txtSize = TextRenderer.MeasureText(box.Text, this.Font);

            // Draw border
            Rectangle rectBorder = new Rectangle(p.ClipRectangle.Y, this.Font.Height / 2, p.ClipRectangle.Width - 1, p.ClipRectangle.Height - 1 - this.Font.Height / 2);
            // The top edge sits half the form font's height down, so it passes through the caption
            // line. For a 12-pixel font, the top is at 6 and the height is the clip height minus
            // 7. The left edge is the clip rectangle's Y value, which is 0 when the whole box
            // repaints.
            p.Graphics.DrawRectangle(new Pen(_BorderColor), rectBorder); // Border Boundary

            // Redraw text and Border
            p.Graphics.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(2, 0, txtSize.Width, txtSize.Height));
            // A rectangle of the form's BackColor is filled from x 2 over the border, then the
            // caption is redrawn at x 3 in the form's ForeColor. The border line therefore appears
            // broken where the text sits.
            p.Graphics.DrawString(box.Text, this.Font, new Pen(this.ForeColor).Brush, 3, 0);
        }

        public void switch_page(int UT)
        {
            // UT 0, 1, 2 and 3 open Panel1 of sp1, sp2, sp3 and sp4 respectively and show Panel2
            // of the other three. UT 4 shows Panel2 of all four. Any other value changes nothing.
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

        public void switch_POINT_PAGE(bool x)
        {
            // These container settings, t3 = 1 and showing panel17 happen for both argument
            // values; x only decides the visibility of the three picture boxes below.
            splitContainer8.Panel1Collapsed = false;
            splitContainer8.Panel2Collapsed = true;

            splitContainer9.Panel1Collapsed = true;
            splitContainer9.Panel2Collapsed = false;

            splitContainer10.Panel1Collapsed = true;
            splitContainer10.Panel2Collapsed = false;

            t3 = 1;
            panel17.Visible = true;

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

        private void pic_TB_State_switch(bool x)
        {
            // True enables TB7 to TB11 with their normal images; false disables them with the
            // image whose name ends in 1. In this file, an image name ending in 1 always comes
            // with Enabled set to false.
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

        private void FormWindowsSwitchFunction()
        {
            // FormWindowsSwitch alternates between 0 (next call maximizes) and 1 (next call
            // restores). Any other value leaves the window state and the flag alone, but the
            // labels below are still resized.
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

            // Labels 139, 140 and 142 become 2-pixel-high lines whose width stops short of
            // splitContainer13.Panel2. For example, a Panel2 width of 1000, a label X of 20 and a
            // right panel width of 200 give a width of 780.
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
            // Label155 stretches to the right edge of panel41. With panel41 at X 100 and width 300
            // and the label at X 150, its width is 250.
            label155.Width = (panel41.Location.X + panel41.Width) - label155.Location.X;
            label155.Height = 2;
        }

		private void IO_off()
		{
			// Hides label94 and re-enables the two picture buttons 44 and 43.
			label94.Visible = false;
			pictureBox44.Enabled = true;
			pictureBox43.Enabled = true;
		}

        private void in_label_send()
        {
            // Every input caption is first reset to its number, so a channel with no row in dt06
            // shows IN1 to IN14.
            in_checkBox1.Text = "IN1"; in_checkBox2.Text = "IN2"; in_checkBox3.Text = "IN3";
            in_checkBox4.Text = "IN4"; in_checkBox5.Text = "IN5"; in_checkBox6.Text = "IN6";
            in_checkBox7.Text = "IN7"; in_checkBox8.Text = "IN8"; in_checkBox9.Text = "IN9";
            in_checkBox10.Text = "IN10"; in_checkBox11.Text = "IN11"; in_checkBox12.Text = "IN12";
            in_checkBox13.Text = "IN13"; in_checkBox14.Text = "IN14";

            // The second set pairs its boxes with inputs in this fixed order, for example
            // checkBox12 with IN1 and checkBox3 with IN9. Each branch of the loop below uses the
            // same pairing.
            checkBox12.Text = "IN1"; checkBox11.Text = "IN2"; checkBox10.Text = "IN3";
            checkBox9.Text = "IN4"; checkBox8.Text = "IN5"; checkBox7.Text = "IN6";
            checkBox6.Text = "IN7"; checkBox5.Text = "IN8"; checkBox3.Text = "IN9";
            checkBox4.Text = "IN10"; checkBox1.Text = "IN11"; checkBox2.Text = "IN12";
            checkBox14.Text = "IN13"; checkBox15.Text = "IN14";

            // Each dt06 row gives its channel as text in column 4. "n" or "-n" picks input n and
            // copies column 1 into both of its boxes, and the minus sign also paints both boxes
            // green (0, 255, 30). Text outside ±1 to ±14 is ignored. For example, a row with "-3"
            // and "Home" makes in_checkBox3 and checkBox10 read Home on green.
            for (int i = 0; i <= dt06.Rows.Count - 1; i++)
            {
                string station = dt06.Rows[i][4].ToString();
                // When several rows name the same channel, the last one supplies the caption. This
                // method never sets a background colour back, so green set on an earlier call
                // stays.
                if (station == "1" || station == "-1")
                {
                    if (station == "-1")
                    {
                        in_checkBox1.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                        checkBox12.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                    }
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

        //---------------------------------------------------------
        private void out_label_send()
        {
            // Every output caption is first reset to OUT1 to OUT10 on both label sets, so channels
            // missing from dt07 show their number.
            Out_label1.Text = "OUT1";
            Out_label2.Text = "OUT2";
            Out_label3.Text = "OUT3";
            Out_label4.Text = "OUT4";
            Out_label5.Text = "OUT5";
            Out_label6.Text = "OUT6";
            Out_label7.Text = "OUT7";
            Out_label8.Text = "OUT8";
            Out_label9.Text = "OUT9";
            Out_label10.Text = "OUT10";



            Out2_label1.Text = "OUT1";
            Out2_label2.Text = "OUT2";
            Out2_label3.Text = "OUT3";
            Out2_label4.Text = "OUT4";
            Out2_label5.Text = "OUT5";
            Out2_label6.Text = "OUT6";
            Out2_label7.Text = "OUT7";
            Out2_label8.Text = "OUT8";
            Out2_label9.Text = "OUT9";
            Out2_label10.Text = "OUT10";


            // A dt07 column 4 value of "n" or "-n", for n from 1 to 10, puts column 1 on
            // Out_labeln and copies it to Out2_labeln. The sign has no visual effect here, unlike
            // the inputs; for example, "-4" with "Alarm" makes both fourth labels read Alarm.
            for (int i = 0; i <= dt07.Rows.Count - 1; i++)
            {
                string str = dt07.Rows[i][4].ToString();
                if (str == "1" || str == "-1")
                {
                    Out_label1.Text = dt07.Rows[i][1].ToString();
                    Out2_label1.Text = Out_label1.Text;
                }
                else if (str == "2" || str == "-2")
                {
                    Out_label2.Text = dt07.Rows[i][1].ToString();
                    Out2_label2.Text = Out_label2.Text;
                }
                else if (str == "3" || str == "-3")
                {
                    Out_label3.Text = dt07.Rows[i][1].ToString();
                    Out2_label3.Text = Out_label3.Text;
                }
                else if (str == "4" || str == "-4")
                {
                    Out_label4.Text = dt07.Rows[i][1].ToString();
                    Out2_label4.Text = Out_label4.Text;
                }
                else if (str == "5" || str == "-5")
                {
                    Out_label5.Text = dt07.Rows[i][1].ToString();
                    Out2_label5.Text = Out_label5.Text;
                }
                else if (str == "6" || str == "-6")
                {
                    Out_label6.Text = dt07.Rows[i][1].ToString();
                    Out2_label6.Text = Out_label6.Text;
                }
                else if (str == "7" || str == "-7")
                {
                    Out_label7.Text = dt07.Rows[i][1].ToString();
                    Out2_label7.Text = Out_label7.Text;
                }
                else if (str == "8" || str == "-8")
                {
                    Out_label8.Text = dt07.Rows[i][1].ToString();
                    Out2_label8.Text = Out_label8.Text;
                }
                else if (str == "9" || str == "-9")
                {
                    Out_label9.Text = dt07.Rows[i][1].ToString();
                    Out2_label9.Text = Out_label9.Text;
                }
                else if (str == "10" || str == "-10")
                {
                    Out_label10.Text = dt07.Rows[i][1].ToString();
                    Out2_label10.Text = Out_label10.Text;
                }
            }
        }

		private void Open_top_left_mean2()
		{
			// All file icons TB1 to TB6 are enabled, then TB7 to TB11 through pic_TB_State_switch.
			// TB12 follows the same mode rule as error key 7, while TB13 is left as it was.
			pic_TB1.Enabled = true;
			pic_TB1.Image = LoadResourcImg("TB_新增連線");
			pic_TB2.Enabled = true;
			pic_TB2.Image = LoadResourcImg("TB_新增資料");
			pic_TB3.Enabled = true;
			pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
			pic_TB4.Enabled = true;
			pic_TB4.Image = LoadResourcImg("TB_儲存");
			pic_TB5.Enabled = true;
			pic_TB5.Image = LoadResourcImg("TB_複製");
			pic_TB6.Enabled = true;
			pic_TB6.Image = LoadResourcImg("TB_貼上");
			pic_TB_State_switch(x: true);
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
			splitContainer5.Visible = true;
		}

        /// <summary>
        /// 新規作成，新增參數檔的動作
        /// </summary>
        public void New_data_rule()
        {
            // ce stays empty unless the dialog supplies a model name; an empty ce skips the
            // template load and changes which closing branch runs.
            string ce = "";
            // 預設
            label95.Visible = false;
            label91.Text = Language_Change("label91_Text_2");
            label91.BackColor = Color.White;
            label91.ForeColor = Color.Black;
            // Clearing part_change_table and these flags happens before the dialog opens, even if
            // the user then cancels it. Exception_message_key 0 lets the next communication error
            // show its dialog again.
            part_change_table.Clear();
            // 清空
            Origin_zero_key = 0;
            Exception_message_key = 0;
            First_Reply_Origin = 0;
            error_link_key = 0;
            // The dialog gets a back-reference through FM1 and the current Software_Mode.
            // ShowDialog blocks until it closes, so every form field read below already holds its
            // final value.
            Form8 form = new Form8();
            form.FM1 = this;
            form.Software_Mode = Software_Mode;
            form.ShowDialog();

            // 按下已選軸種的時候
            if (form.yesorno)
            {
                // Everything from here on runs only when the dialog's yesorno is true; otherwise
                // the method ends after the resets above.
                save_name2 = form.save_name2;
                Motor_Type = form.Motor_Type;
                Lead = form.Lead;
                Encoder_num = form.Encoder_num;
                Wavenumber = form.Wavenumber;
                string SelCommand = form.SelCommand;

                string MoveDir;
                MoveDir = form.MoveDir;
                string PlusSoftLimit = form.PlusSoftLimit;
                string PulseNum = form.PulseNum;
                string OrgMode = form.OrgMode;
                string Model = form.Model;
                string PulseDen = form.PulseDen;
                string ElectroGearNum = form.ElectroGearNum;
                string ElectroGearDen = form.ElectroGearDen;
                string SelComPulse = form.SelComPulse;
                string FullCountValue = form.FullCountValue;
                string OrgOffset = form.OrgOffset;
                string Homing_method = form.Homing_method;
                TOP_Model_1 = form.TOP_Model_1;
                // TOP_Model_2 takes form.Lead, the same value just stored in Lead.
                TOP_Model_2 = form.Lead;
                TOP_Model_3 = form.TOP_Model_3;
                TOP_Model_4 = form.TOP_Model_4;
                TOP_Model_5 = form.TOP_Model_5;
                TOP_Model_6 = form.TOP_Model_6;
                TOP_Model_7 = form.TOP_Model_7;
                TOP_Model_8 = form.TOP_Model_8;
                Maintenance_cycles = form.Maintenance_cycles;
                // The new file starts offline: monitoring is disabled and the tree root is marked
                // OFFLINE in red.
                pictureBox72.Image = LoadResourcImg("監測1");
                pictureBox72.Enabled = false;
                treeView1.Nodes[0].Text = this.trademark + " - (OFFLINE)　　";
                treeView1.Nodes[0].ForeColor = Color.FromArgb(255, 0, 0);
                panel16.Visible = false;

                #region"軸編輯圖片處理"

                // Only open-file stays usable; save, copy and paste are greyed, and so are the
                // read and write icons below.
                pic_TB3.Enabled = true;
                pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                pic_TB4.Enabled = false;
                pic_TB4.Image = LoadResourcImg("TB_儲存1");
                pic_TB5.Enabled = false;
                pic_TB5.Image = LoadResourcImg("TB_複製1");
                pic_TB6.Enabled = false;
                pic_TB6.Image = LoadResourcImg("TB_貼上1");

                #endregion

                pic_TB_State_switch(false);
                First_Reply_Origin = 0;
                error_link_key = 0;
                // The first TC_d00_2 entries of point_table_num are zeroed before the point grid
                // is rebuilt.
                System.Array.Clear(point_table_num, 0, TC_d00_2);
                // For each group the same order repeats: clear the grid, set its oN counter to 0,
                // call its seedN, then seed. Group 0 uses point_DGV, and groups 1 to 10 and 15
                // share part_DGV.
                point_DGV.Rows.Clear();
                o0 = 0;
                seed0();
                seed();
                part_DGV.Rows.Clear();
                o1 = 0;
                seed1();
                seed();
                part_DGV.Rows.Clear();
                o2 = 0;
                seed2();
                seed();
                part_DGV.Rows.Clear();
                o3 = 0;
                seed3();
                seed();
                part_DGV.Rows.Clear();
                o4 = 0;
                seed4();
                seed();
                part_DGV.Rows.Clear();
                o5 = 0;
                seed5();
                seed();
                part_DGV.Rows.Clear();
                o6 = 0;
                seed6();
                seed();
                part_DGV.Rows.Clear();
                o7 = 0;
                seed7();
                seed();
                part_DGV.Rows.Clear();
                o8 = 0;
                seed8();
                seed();
                part_DGV.Rows.Clear();
                o9 = 0;
                seed9();
                seed();
                part_DGV.Rows.Clear();
                o10 = 0;
                seed10();
                seed();
                part_DGV.Rows.Clear();
                o15 = 0;
                seed15();
                seed();
                splitContainer5.Visible = true;

                this.label116.Text = this.trademark + "-" + this.Software_Version + Language_Change("this_Text_1");
                treeView1.SelectedNode = treeView1.Nodes[0];
                treeView1.ExpandAll();
                // With new_data_key at 1 and new_link_key at 0, the final if takes its first
                // branch unless a method called in between changes these flags.
                new_data_key = 1;
                new_link_key = 0;

                // The template path is relative to the working directory, for example
                // ./TC100/PAR/<Release_TC100_now>/<Model>.par. A null Model leaves ce empty.
                if (Model != null)
                {
                    ce = "./TC100/PAR/" + Release_TC100_now + "/" + Model + ".par";
                }

                if (ce != "")
                {
                    string str = "";
                    StringRead(ce, ref str);
                    // Line breaks become "=" before the split, so "key=value" lines turn into
                    // alternating key and value items in bb1. For a first line
                    // "ABCDEFGHIJKLMNOPQR", the next statement gives "ABCDEOPQR_HIJKLOPQR".
                    bb1 = str.Replace("\r\n", "=").Split('=');
                    // The template's first line must be long enough for these fixed cuts:
                    // Remove(5, 9) needs at least 14 characters and Substring(7).Remove(5, 2)
                    // needs at least 14 as well, or an ArgumentOutOfRangeException is thrown; the
                    // result is compared with Ver1 to Ver4 further down.
                    Release_TC100 = bb1[0].Remove(5, 9) + "_" + bb1[0].Substring(7).Remove(5, 2);
                    // After Release_TC100 is set, the grids are rebuilt in the same clear, reset
                    // and seed order as above, with Read_point_DGV run once the point table is
                    // seeded.
                    Initial_Parameter2();

                    switch_DataGridViewComboBoxColumn();
                    Par_Num();
                    point_DGV.Rows.Clear();
                    o0 = 0;
                    seed0();
                    seed();
                    Read_point_DGV();
                    part_DGV.Rows.Clear();
                    o1 = 0;
                    seed1();
                    seed();
                    part_DGV.Rows.Clear();
                    o2 = 0;
                    seed2();
                    seed();
                    part_DGV.Rows.Clear();
                    o3 = 0;
                    seed3();
                    seed();
                    part_DGV.Rows.Clear();
                    o4 = 0;
                    seed4();
                    seed();
                    part_DGV.Rows.Clear();
                    o5 = 0;
                    seed5();
                    seed();
                    part_DGV.Rows.Clear();
                    o6 = 0;
                    seed6();
                    seed();
                    part_DGV.Rows.Clear();
                    o7 = 0;
                    seed7();
                    seed();
                    part_DGV.Rows.Clear();
                    o8 = 0;
                    seed8();
                    seed();
                    part_DGV.Rows.Clear();
                    o9 = 0;
                    seed9();
                    seed();
                    part_DGV.Rows.Clear();
                    o10 = 0;
                    seed10();
                    seed();
                    part_DGV.Rows.Clear();
                    o15 = 0;
                    seed15();
                    seed();

                    string[] array;

                    array = new string[0];
                    int num;
                    // num is the total number of rows in the eight groups, since each loop below
                    // runs TC_dNN + 1 times. For example, eight groups with TC_d 9 each give 80.
                    num = (TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10) + 8;

                    int num5;
                    num5 = ((TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10) + 8 + 1) * 2;

                    array = new string[num];
                    int num6;
                    int num7;
                    num6 = 4;
                    num7 = 0;
                    // Every second bb1 item is taken, starting at index 4. The loop runs (num5 -
                    // 4) / 2 + 1 = num times, so array fills exactly; with num 80, num5 is 162 and
                    // indices 4 to 162 are read. bb1 therefore needs at least num5 + 1 items, or
                    // an IndexOutOfRangeException is thrown.
                    while (num6 <= num5)
                    {
                        array[num7] = this.bb1[num6];
                        num6 += 2;
                        num7++;
                    }

                    seed();
                    part_DGV.Rows.Clear();
                    seed1();
                    seed();

                    int k;
                    int num9;
                    k = 0;
                    num9 = 0;
                    //參數群組
                    for (int i = 0; i <= this.TC_d01; i++)
                    {
                        // num9 is never reset between groups, so array values are consumed in the
                        // order 01, 04, 05, 06, 07, 08, 09, 10. Each table must have at least
                        // TC_dNN + 1 rows.
                        dt01.Rows[i][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed1();
                    // After its rows are written, a group's counter is set to 1 before seed, where
                    // the earlier pass had set it to 0 before seedN.
                    o1 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed4();
                    seed();
                    for (int j = 0; j <= this.TC_d04; j++)
                    {
                        dt04.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed4();
                    o4 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed5();
                    seed();
                    for (int j = 0; j <= this.TC_d05; j++)
                    {
                        dt05.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed5();
                    o5 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed6();
                    seed();
                    for (int j = 0; j <= this.TC_d06; j++)
                    {
                        dt06.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed6();
                    o6 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed7();
                    seed();
                    for (int j = 0; j <= this.TC_d07; j++)
                    {
                        dt07.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed7();
                    o7 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed8();
                    seed();
                    for (int j = 0; j <= this.TC_d08; j++)
                    {
                        // Rows Par_0813h_add and Par_0815h_add hold integers in the template. They
                        // are converted with Unit_Conversion_1_1 and stored with two decimals
                        // (12.5 becomes "12.50"), and a non-integer value makes int.Parse throw
                        // FormatException.
                        if (j == this.Par_0813h_add || j == this.Par_0815h_add)
                        {
                            dt08.Rows[j][4] = Unit_Conversion_1_1(int.Parse(array[num9])).ToString("f2");
                        }
                        else
                        {
                            dt08.Rows[j][4] = array[num9];
                        }

                        k++;
                        num9++;
                    }
                    seed8();
                    o8 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed9();
                    seed();
                    for (int j = 0; j <= this.TC_d09; j++)
                    {
                        // Group 9 row 4 gets the same integer-to-two-decimal conversion.
                        if (j == 4)
                        {
                            dt09.Rows[j][4] = Unit_Conversion_1_1(int.Parse(array[num9])).ToString("f2");
                        }
                        else
                        {
                            dt09.Rows[j][4] = array[num9];
                        }

                        k++;
                        num9++;
                    }
                    seed9();
                    o9 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed10();
                    seed();
                    for (int j = 0; j <= this.TC_d10; j++)
                    {
                        dt10.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed10();
                    o10 = 1;
                    seed();

                    t1 = 0;

                    // From here, selected addresses are overwritten with the dialog's answers.
                    // Search_par_location maps a group and an address to the row index in that
                    // group's table.
                    this.dt01.Rows[Search_par_location("1", "0108h")][4] = FullCountValue;
                    this.dt01.Rows[Search_par_location("1", "010Ah")][4] = "1";
                    // Address 0800h is always set to "2000.0", and 0500h further down to "650",
                    // whatever the template held.
                    this.dt08.Rows[Search_par_location("8", "0800h")][4] = "2000.0";
                    // A decimal point goes before the last character, so "1500" becomes "150.0".
                    // An empty Wavenumber gives an index of -1 and throws
                    // ArgumentOutOfRangeException.
                    Wavenumber = Wavenumber.Insert(Wavenumber.Length - 1, ".");
                    this.dt08.Rows[Search_par_location("8", "0802h")][4] = Wavenumber;
                    // PlusSoftLimit gets the same integer conversion as rows 0813h and 0815h
                    // before it is stored at 0813h below.
                    PlusSoftLimit = Unit_Conversion_1_1(int.Parse(PlusSoftLimit)).ToString("f2");
                    this.dt09.Rows[Search_par_location("9", "0900h")][4] = OrgMode;
                    this.dt09.Rows[Search_par_location("9", "0902h")][4] = OrgOffset;
                    this.dt05.Rows[Search_par_location("5", "0500h")][4] = "650";
                    // Only templates whose Release_TC100 matches Ver1 to Ver4 take the homing and
                    // direction settings. Torque sets 0607h to 12 and 0611h to 0, Sensor the
                    // reverse, and any other method leaves both alone.
                    if (Release_TC100 == Ver1 || Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                    {
                        if (Homing_method == "Torque")
                        {
                            this.dt06.Rows[Search_par_location("6", "0607h")][4] = "12";
                            this.dt06.Rows[Search_par_location("6", "0611h")][4] = "0";
                        }
                        else if (Homing_method == "Sensor")
                        {
                            this.dt06.Rows[Search_par_location("6", "0607h")][4] = "0";
                            this.dt06.Rows[Search_par_location("6", "0611h")][4] = "12";
                        }

                        this.dt08.Rows[Search_par_location("8", "0809h")][4] = MoveDir;
                    }

                    // The electronic gear numerator, denominator and 0115h come from the dialog
                    // only when SelCommand is "0"; 0514h, 080Bh, 080Dh and 0813h below are written
                    // in every case.
                    if (SelCommand == "0")
                    {
                        this.dt01.Rows[Search_par_location("1", "010Bh")][4] = ElectroGearNum;
                        this.dt01.Rows[Search_par_location("1", "010Ch")][4] = ElectroGearDen;
                        this.dt01.Rows[Search_par_location("1", "0115h")][4] = SelComPulse;
                    }

                    this.dt05.Rows[Search_par_location("5", "0514h")][4] = SelCommand;
                    this.dt08.Rows[Search_par_location("8", "080Bh")][4] = PulseNum;
                    this.dt08.Rows[Search_par_location("8", "080Dh")][4] = PulseDen;
                    this.dt08.Rows[Search_par_location("8", "0813h")][4] = PlusSoftLimit;

                    // Addresses 0100h to 0105h are replaced only when the dialog reports
                    // Change_Par 1, while 0A00h and 0A04h are always copied.
                    if (form.Change_Par == 1)
                    {
                        dt01.Rows[Search_par_location("1", "0100h")][4] = form.Par_0100h;
                        dt01.Rows[Search_par_location("1", "0101h")][4] = form.Par_0101h;
                        dt01.Rows[Search_par_location("1", "0102h")][4] = form.Par_0102h;
                        dt01.Rows[Search_par_location("1", "0103h")][4] = form.Par_0103h;
                        dt01.Rows[Search_par_location("1", "0104h")][4] = form.Par_0104h;
                        dt01.Rows[Search_par_location("1", "0105h")][4] = form.Par_0105h;
                    }

                    dt10.Rows[Search_par_location("10", "0A00h")][4] = form.Par_0A00h;
                    dt10.Rows[Search_par_location("10", "0A04h")][4] = form.Par_0A04h;
                    State.Text = "";
                }
                #region"已開啟的連線方式"
                // This first branch runs whenever either flag is 1. Both its sub-paths end by
                // clearing sending and closing the port, even when no template was loaded.
                if (new_link_key == 1 || new_data_key == 1) //表示已開啟的連線方式
                {
                    // With a template loaded on a new file, the title shows save_name2 and all
                    // pages fold back through switch_page(4).
                    if (ce != "")
                    {
                        // 顯示客戶整體軸的資訊
                        if (new_data_key == 1)
                        {
                            this.splitContainer5.Visible = true;
                            this.label116.Text = this.trademark + "-" + this.Software_Version + " - [" + this.save_name2 + Language_Change("this_Text_2");
                            switch_page(4);
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            treeView1.ExpandAll();
                        }
                    }
                    else
                    {
                        // Without a template, the tree root is selected, and timer2 is started
                        // only when new_data_key is not 1.
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        if (new_data_key == 1)
                        {
                        }
                        else
                        {
                            timer2.Enabled = true;
                        }
                    }

                    sending = false;
                    CloseComport(this.comport);
                }
                #endregion
                #region"pre(命令未關閉)"
                else if (new_data_key == 0) //pre(命令未關閉)
                {
                    // This branch is reached only when both flags are 0, so the inner new_data_key
                    // == 1 tests are false and each path just starts timer2.
                    if (ce != "")
                    {
                        if (new_data_key == 1)
                        {
                        }
                        else
                        {
                            timer2.Enabled = true;
                        }
                        // 顯示客戶整體軸的資訊
                        if (new_data_key == 1)
                        {
                            this.splitContainer5.Visible = true;
                            this.label116.Text = this.trademark + "-" + this.Software_Version + " - [" + this.save_name2 + Language_Change("this_Text_2");
                            switch_page(4);
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            treeView1.ExpandAll();
                        }
                    }
                    else
                    {
                        if (new_data_key == 1)
                        {
                        }
                        else
                        {
                            // Without a template on this path, timer2 is still started and the
                            // port is left open.
                            timer2.Enabled = true;
                        }
                    }
                }
            #endregion

            }
        }
    }
}
