/*
 * Starts or hands off the main window and saves its data on close. On load the form either
 * launches a separate executable, or starts a fresh copy of itself, disposing the current form in
 * both cases. Otherwise it builds the whole interface in a fixed order: divider lines, grid
 * seeding, data objects, station list, column visibility, tree, charts, toolbar and slider
 * markers. The closing handler asks in turn about unsaved point data and parameter data, writes
 * each through StringWrite from the shared string G, and ends the process with Environment.Exit.
 * Both handlers share fields such as G, point_save, part_save and Release_TC100.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs one of three paths: hand off to another program, restart this one, or full setup;
        /// the screen-height block at the end runs after whichever path was taken.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // int.Parse throws FormatException when Controller_Mode does not hold an integer, so
            // that field must be numeric text before the form loads.
            if (select_Controller != int.Parse(Controller_Mode))
            {
                // Starts the other executable with no console window and then disposes this form,
                // so none of the setup in the final else branch runs for this instance.
                new Process
                {
                    StartInfo =
                    {
                        FileName = "./Evvivo-Single.exe",
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        CreateNoWindow = true
                    }
                }.Start();
                Dispose();
            }
            else if (select_Language != Language_Mode)
            {
                // Starts a new process from this program's own executable path and disposes the
                // current form; the setup in the else branch is skipped here as well.
                Process.Start(Application.ExecutablePath);
                Dispose();
            }
            else
            {
                label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
                // Must be assigned before the Software_Mode block below, which compares
                // Release_TC100 with Ver1 to Ver4, and before closing, where
                // Release_TC100.Substring(6) goes into the parameter file header.
                Release_TC100 = Release_TC100_now;
                Initial_Parameter2();
                Par_Num();
                Point_location_Row_Adjustment();

                // All eleven group boxes share one paint handler, so a change to
                // PaintBorderlessGroupBox changes every one of them.
                groupBox1.Paint += PaintBorderlessGroupBox;
                groupBox4.Paint += PaintBorderlessGroupBox;
                groupBox5.Paint += PaintBorderlessGroupBox;
                groupBox6.Paint += PaintBorderlessGroupBox;
                groupBox7.Paint += PaintBorderlessGroupBox;
                groupBox8.Paint += PaintBorderlessGroupBox;
                groupBox9.Paint += PaintBorderlessGroupBox;
                groupBox10.Paint += PaintBorderlessGroupBox;
                groupBox11.Paint += PaintBorderlessGroupBox;
                groupBox14.Paint += PaintBorderlessGroupBox;
                groupBox16.Paint += PaintBorderlessGroupBox;

                // AutoSize is switched off first because an auto-sized label resizes itself to its
                // text and would override the Width and Height set next; each of these labels
                // becomes a 2-pixel Fixed3D divider line.
                label157.AutoSize = false;
                label157.Width = 2;
                label157.Height = panel28.Height - 20;
                label157.BorderStyle = BorderStyle.Fixed3D;
                label158.AutoSize = false;
                label158.Width = 2;
                label158.Height = panel28.Height - 20;
                label158.BorderStyle = BorderStyle.Fixed3D;
                label159.AutoSize = false;
                label159.Width = 2;
                // Reaches 10 pixels above the bottom of panel41; for example, panel41 at Y 100
                // with height 200 and the label at Y 40 gives 200 + 60 - 10 = 250, ending at Y
                // 290.
                label159.Height = panel41.Height + (panel41.Location.Y - label159.Location.Y) - 10;
                label159.BorderStyle = BorderStyle.Fixed3D;
                label119.AutoSize = false;
                label119.Width = 2;
                // The height makes the line end exactly at the bottom edge of pictureBox47,
                // whatever the label's own Y position.
                label119.Height = pictureBox47.Location.Y + pictureBox47.Height - label119.Location.Y;
                label119.BorderStyle = BorderStyle.Fixed3D;
                label139.AutoSize = false;
                // Horizontal lines run from their X position to the width left of
                // splitContainer13's second panel; with Panel2 width 1000, X 20 and a 300-pixel
                // panel, the width is 680.
                label139.Width = splitContainer1.Panel2.Width - label139.Location.X - splitContainer13.Panel2.Width;
                label139.Height = 2;
                label140.AutoSize = false;
                label140.Width = splitContainer1.Panel2.Width - label140.Location.X - splitContainer13.Panel2.Width;
                label140.Height = 2;
                label155.AutoSize = false;
                // Stretches label155 so its right end meets the right edge of panel41.
                label155.Width = panel41.Location.X + panel41.Width - label155.Location.X;
                label155.Height = 2;
                label142.AutoSize = false;
                label142.Width = splitContainer1.Panel2.Width - label142.Location.X - splitContainer13.Panel2.Width;
                label142.Height = 2;
                label160.AutoSize = false;
                // Unlike the other widths, this one does not subtract the label's own X, so it
                // equals panel27's right edge minus 10 pixels.
                label160.Width = panel27.Location.X + panel27.Width - 10;
                label160.Height = 2;
                label160.BorderStyle = BorderStyle.Fixed3D;

                // Each step clears the grid, resets its counter, calls the numbered seed method
                // and then seed(); the first step clears point_DGV and every later one clears
                // part_DGV, and the order of these steps is kept.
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

                // The two grids get separate context menus, so menu items for point_DGV and
                // part_DGV are set up independently.
                point_DGV.ContextMenuStrip = contextMenuStrip1;
                part_DGV.ContextMenuStrip = contextMenuStrip2;

                // Builds the remaining data objects once per load; Yellow_Exception_new and
                // Ten_Exception_new run before their MakeDataTable calls further down this list.
                dtn1_new();
                hex_new();
                hex_new2();
                hex_new3();
                hex_new4();
                part_change_new();
                Yellow_Exception_new();
                Ten_Exception_new();
                part_change_Instruction_new();
                Yellow_Exception_MakeDataTable();
                Ten_Exception_MakeDataTable();
                point_change_Instruction_new();
                Mobile_Instruction_new();
                Mobile_Instruction_new_1();
                Mobile_Instruction_new_2();
                Mobile_Instruction_new_3();
                Mobile_Instruction_new_4();
                Motor_Database_Instruction_new();
                TOP_Model_Instruction_new();

                // Fills the station list with the strings "1" to "127"; index 0 therefore selects
                // station "1".
                for (int station = 1; station <= 127; station++)
                {
                    comboBox1.Items.Add(station.ToString());
                }
                comboBox1.SelectedIndex = 0;

                switch_page(4);
                // SystemEvents is static, so this subscription stays active until it is removed,
                // independent of the form's own lifetime.
                SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

                // Hides point grid columns by mode: mode 1 with Ver1 hides Port and wait, mode 1
                // with Ver2, Ver3 or Ver4 also hides Acc and Dec, and mode 2 hides Port, torque,
                // rh and rl; any other combination leaves all columns visible.
                if (Software_Mode == 1)
                {
                    if (Release_TC100 == Ver1)
                    {
                        point_DGV.Columns[Point_Port_add].Visible = false;
                        point_DGV.Columns[Point_wait_add].Visible = false;
                    }
                    else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                    {
                        point_DGV.Columns[Point_Port_add].Visible = false;
                        point_DGV.Columns[Point_Acc_add].Visible = false;
                        point_DGV.Columns[Point_Dec_add].Visible = false;
                        point_DGV.Columns[Point_wait_add].Visible = false;
                    }
                }
                else if (Software_Mode == 2)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_torque_add].Visible = false;
                    point_DGV.Columns[Point_rh_add].Visible = false;
                    point_DGV.Columns[Point_rl_add].Visible = false;
                }

                Change_button();
                // Both copy menu items take their text from the same language key, so they always
                // show the same caption.
                複製ToolStripMenuItem.Text = Language_Change("複製ToolStripMenuItem_Click_2");
                貼上ToolStripMenuItem.Text = Language_Change("貼上ToolStripMenuItem_Click_2");
                複製ToolStripMenuItem1.Text = Language_Change("複製ToolStripMenuItem_Click_2");

                // The root node shows the trademark with " (ON)" and gets four children keyed "0"
                // to "3"; the fourth child, fetched by index 3, then receives eight children keyed
                // "0" to "7".
                treeView1.Nodes.Add("0", trademark + " (ON)");
                TreeNode rootNode = treeView1.Nodes[0];
                rootNode.Nodes.Add("0", "點位置");
                rootNode.Nodes.Add("1", "動作");
                rootNode.Nodes.Add("2", "監測");
                rootNode.Nodes.Add("3", "參數");
                TreeNode parameterNode = treeView1.Nodes[0].Nodes[3];
                parameterNode.Nodes.Add("0", "參數01:位置控制用參數");
                parameterNode.Nodes.Add("1", "參數04:推壓控制用參數");
                parameterNode.Nodes.Add("2", "參數05:共通參數");
                parameterNode.Nodes.Add("3", "參數06:輸入port分配");
                parameterNode.Nodes.Add("4", "參數07:輸出port分配");
                parameterNode.Nodes.Add("5", "參數08:位置控制用參數");
                parameterNode.Nodes.Add("6", "參數09:原點復歸參數");
                parameterNode.Nodes.Add("7", "參數10:通信設定參數");

                // Column types and the point page are switched only after the tree and grids
                // exist, since these calls run late in the setup order.
                switch_DataGridViewComboBoxColumn();
                switch_POINT_PAGE(true);

                // Each chart drops its legend and gets a 3-pixel line series in red (231, 31, 19)
                // with dashed major grid lines on both axes.
                chart1.Legends.Clear();
                series1.Color = Color.FromArgb(231, 31, 19);
                series1.Font = new Font("微軟正黑體", 20f);
                series1.ChartType = SeriesChartType.Line;
                series1.BorderWidth = 3;
                chart1.Series.Add(series1);
                chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

                chart2.Legends.Clear();
                series2.Color = Color.FromArgb(231, 31, 19);
                series2.Font = new Font("微軟正黑體", 20f);
                series2.ChartType = SeriesChartType.Line;
                series2.BorderWidth = 3;
                chart2.Series.Add(series2);
                chart2.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart2.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

                chart3.Legends.Clear();
                series3_1.Color = Color.FromArgb(231, 31, 19);
                series3_1.Font = new Font("微軟正黑體", 20f);
                series3_1.ChartType = SeriesChartType.Line;
                series3_1.BorderWidth = 3;
                chart3.Series.Add(series3_1);
                // chart3 holds two series, the second drawn in blue (3, 164, 251), so the two
                // traces can be told apart on one chart.
                series3_2.Color = Color.FromArgb(3, 164, 251);
                series3_2.Font = new Font("微軟正黑體", 20f);
                series3_2.ChartType = SeriesChartType.Line;
                series3_2.BorderWidth = 3;
                chart3.Series.Add(series3_2);
                chart3.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart3.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

                // The series are then looked up by name, so these strings must equal the Name
                // values carried by series1, series2, series3_1 and series3_2; each gets a single
                // starting point at (1, 1).
                chart_Scaling();
                chart1.Series["PT圖"].Points.AddXY(1d, 1d);
                chart2.Series["VT圖"].Points.AddXY(1d, 1d);
                chart3.Series["PT圖_VT圖_1"].Points.AddXY(1d, 1d);
                chart3.Series["PT圖_VT圖_2"].Points.AddXY(1d, 1d);

                // All three X axes start at 0 and share chart_range_Maximum and
                // chart_range_Interval, labelled in units of 0.001 s; only the Y titles differ per
                // chart.
                chart1.ChartAreas[0].AxisX.Minimum = 0d;
                chart1.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart1.ChartAreas[0].AxisX.Title = "T(0.001s)";
                chart1.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart1.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart1.ChartAreas[0].AxisY.Title = "Cur.(0.1%)";
                chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;

                chart2.ChartAreas[0].AxisX.Minimum = 0d;
                chart2.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart2.ChartAreas[0].AxisX.Title = "T(0.001s)";
                chart2.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart2.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart2.ChartAreas[0].AxisY.Title = "RPM";
                chart2.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;

                chart3.ChartAreas[0].AxisX.Minimum = 0d;
                chart3.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart3.ChartAreas[0].AxisX.Title = "T(0.001s)";
                chart3.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart3.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart3.ChartAreas[0].AxisY.Title = "Cur.(0.1%)/RPM";
                chart3.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;

                // Only the first two toolbar buttons start enabled; the rest start disabled with
                // their alternate images until something else enables them.
                pic_TB1.Enabled = true;
                pic_TB1.Image = LoadResourcImg("TB_新增連線");
                pic_TB2.Enabled = true;
                pic_TB2.Image = LoadResourcImg("TB_新增資料");
                pic_TB3.Enabled = false;
                pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
                pic_TB4.Enabled = false;
                pic_TB4.Image = LoadResourcImg("TB_儲存1");
                pic_TB5.Enabled = false;
                pic_TB5.Image = LoadResourcImg("TB_複製1");
                pic_TB6.Enabled = false;
                pic_TB6.Image = LoadResourcImg("TB_貼上1");
                pic_TB_State_switch(false);
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                pic_TB13.Enabled = false;
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                pictureBox137.Image = LoadResourcImg("恢復連線1");
                pictureBox137.Visible = false;

                // Each marker is placed at trackWidth * value / fullScale pixels; the control
                // value must be nonzero because decimal division by zero throws. For INCHING_value
                // 0.5: 205 / (1 / 0.5) = 102.5, rounding to 2 places keeps 102.5, and the int cast
                // truncates it to 102.
                decimal fullScale = 1m;
                decimal value = INCHING_value.Value;
                int left = (int)Math.Round(Convert.ToDouble(205m / (fullScale / value)), 2, MidpointRounding.AwayFromZero);
                pictureBox132.Left = left;

                fullScale = 100m;
                value = Jog_Speed.Value;
                // Rounded to whole pixels, halves away from zero: Jog_Speed 50 gives 205 / (100 /
                // 50) = 102.5, which becomes 103.
                left = (int)Math.Round(Convert.ToDouble(205m / (fullScale / value)), 0, MidpointRounding.AwayFromZero);
                pictureBox103.Left = left;

                fullScale = 1000m;
                value = numericUpDown1.Value;
                // Same placement on a 156-pixel track: numericUpDown1 at 500 gives 156 / (1000 /
                // 500) = 78.
                left = (int)Math.Round(Convert.ToDouble(156m / (fullScale / value)), 0, MidpointRounding.AwayFromZero);
                pictureBox124.Left = left;

                fullScale = 1000m;
                value = numericUpDown2.Value;
                left = (int)Math.Round(Convert.ToDouble(156m / (fullScale / value)), 0, MidpointRounding.AwayFromZero);
                pictureBox135.Left = left;

                fullScale = 100m;
                value = move_Speed2.Value;
                // A 202-pixel track: move_Speed2 at 25 gives 202 / (100 / 25) = 50.5, rounded away
                // from zero to 51.
                left = (int)Math.Round(Convert.ToDouble(202m / (fullScale / value)), 0, MidpointRounding.AwayFromZero);
                pictureBox142.Left = left;
            }

            // On screens at least 650 pixels high, eight picture boxes are stacked at X 30 from Y
            // 2 in 65-pixel steps up to Y 457, and every image-name field switches to its "LP_"
            // variant.
            if (screenHeight >= 650)
            {
                pictureBox74.Location = new Point(30, 2);
                pictureBox75.Location = new Point(30, 67);
                pictureBox76.Location = new Point(30, 132);
                pictureBox77.Location = new Point(30, 197);
                pictureBox78.Location = new Point(30, 262);
                pictureBox79.Location = new Point(30, 327);
                pictureBox80.Location = new Point(30, 392);
                pictureBox81.Location = new Point(30, 457);
                共通參數 = "LP_共通參數";
                共通參數1 = "LP_共通參數1";
                共通參數2 = "LP_共通參數2";
                共通參數3 = "LP_共通參數3";
                原點參數 = "LP_原點參數";
                原點參數1 = "LP_原點參數1";
                原點參數2 = "LP_原點參數2";
                原點參數3 = "LP_原點參數3";
                馬達參數 = "LP_馬達參數";
                馬達參數1 = "LP_馬達參數1";
                馬達參數2 = "LP_馬達參數2";
                馬達參數3 = "LP_馬達參數3";
                推力參數 = "LP_推力參數";
                推力參數1 = "LP_推力參數1";
                推力參數2 = "LP_推力參數2";
                推力參數3 = "LP_推力參數3";
                通訊參數 = "LP_通訊參數";
                通訊參數1 = "LP_通訊參數1";
                通訊參數2 = "LP_通訊參數2";
                通訊參數3 = "LP_通訊參數3";
                速度參數 = "LP_速度參數";
                速度參數1 = "LP_速度參數1";
                速度參數2 = "LP_速度參數2";
                速度參數3 = "LP_速度參數3";
                輸入參數 = "LP_輸入設定";
                輸入參數1 = "LP_輸入設定1";
                輸入參數2 = "LP_輸入設定2";
                輸入參數3 = "LP_輸入設定3";
                輸出參數 = "LP_輸出設定";
                輸出參數1 = "LP_輸出設定1";
                輸出參數2 = "LP_輸出設定2";
                輸出參數3 = "LP_輸出設定3";
            }
        }

        /// <summary>
        /// Each flag equal to 1 triggers one Yes/No/Cancel prompt, points first and then
        /// parameters; Environment.Exit ends the process at once, so code after any exit call does
        /// not run.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Initial_Parameter2();
            bool cancelled = false;
            // One dialog instance serves both prompts; its Filter is reassigned before each
            // ShowDialog so the second prompt offers the parameter file type.
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                seed();
                // A cancel here, from either the message box or the file dialog, sets cancelled so
                // the parameter prompt below is skipped.
                if (point_save == 1)
                {
                    switch (MessageBox.Show(Language_Change("Form1_FormClosing_1"), "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                    {
                        case DialogResult.Yes:
                            saveDialog.Filter = Language_Change("Pos_save") + "|*.prg";
                            if (saveDialog.ShowDialog() == DialogResult.OK)
                            {
                                // Save_point_data fills the shared string G, which is written and
                                // then cleared so its contents do not leak into the parameter
                                // file.
                                Save_point_data();
                                StringWrite(saveDialog.FileName, G);
                                G = "";
                                MessageBox.Show(Language_Change("Form1_FormClosing_2"));
                                // Exits only when parameters need no saving; otherwise control
                                // falls through to the parameter prompt with cancelled still
                                // false.
                                if (part_save != 1)
                                {
                                    Environment.Exit(Environment.ExitCode);
                                }
                            }
                            else
                            {
                                cancelled = true;
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // Declining the point save still leads to the parameter prompt when
                            // part_save is 1.
                            if (part_save != 1)
                            {
                                Environment.Exit(Environment.ExitCode);
                            }
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            cancelled = true;
                            break;
                    }
                }

                if (!cancelled && part_save == 1)
                {
                    switch (MessageBox.Show(Language_Change("Form1_FormClosing_3"), "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                    {
                        case DialogResult.Yes:
                            saveDialog.Filter = Language_Change("Parm_save") + "|*.par";
                            if (saveDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The header is strModel, " V", Release_TC100 from its seventh
                                // character on, "-" and Software_Mode, then an empty Comment line;
                                // Substring(6) throws ArgumentOutOfRangeException if Release_TC100
                                // is shorter than six characters.
                                G = strModel + " V" + Release_TC100.Substring(6) + "-" + Software_Mode + "\r\nComment=\r\n";

                                // Each loop bound TC_dXX is the last row index and is included;
                                // each row writes column 1, "=", column 4 and CRLF, so column 1
                                // "A" with column 4 "5" gives "A=5". Columns 0, 2 and 3 are read
                                // but not written.
                                for (int row = 0; row <= TC_d01; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt01.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            G += cell;
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d04; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt04.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            G += cell;
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d05; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt05.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            G += cell;
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d06; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt06.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            G += cell;
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d07; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt07.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            G += cell;
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d08; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt08.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            // The two rows at Par_0813h_add and Par_0815h_add go
                                            // through Unit_Conversion_1_3 first; float.Parse uses
                                            // the current culture and throws FormatException if
                                            // the cell is not a number.
                                            if (row == Par_0813h_add || row == Par_0815h_add)
                                            {
                                                G += Unit_Conversion_1_3(float.Parse(cell)).ToString();
                                            }
                                            else
                                            {
                                                G += cell;
                                            }
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d09; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt09.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            // In dt09 only row 4 is converted through
                                            // Unit_Conversion_1_3; every other row is written as
                                            // stored.
                                            if (row == 4)
                                            {
                                                G += Unit_Conversion_1_3(float.Parse(cell)).ToString();
                                            }
                                            else
                                            {
                                                G += cell;
                                            }
                                        }
                                    }
                                    G += "\r\n";
                                }

                                for (int row = 0; row <= TC_d10; row++)
                                {
                                    for (int col = 0; col <= 4; col++)
                                    {
                                        string cell = dt10.Rows[row][col].ToString();
                                        if (col == 1)
                                        {
                                            G = G + cell + "=";
                                        }
                                        else if (col == 4)
                                        {
                                            G += cell;
                                        }
                                    }
                                    G += "\r\n";
                                }

                                // When points were saved earlier in this same close, both files
                                // have now been written before the process exits.
                                StringWrite(saveDialog.FileName, G);
                                G = "";
                                MessageBox.Show(Language_Change("Form1_FormClosing_4"));
                                Environment.Exit(Environment.ExitCode);
                            }
                            else
                            {
                                // Cancelling the file dialog keeps the form open, but any point
                                // file written above stays on disk.
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // Declining the parameter save exits straight away, after any point
                            // save that already happened.
                            Environment.Exit(Environment.ExitCode);
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }

                // With both flags 0 there is nothing to save, so the process exits without showing
                // a prompt.
                if (part_save == 0 && point_save == 0)
                {
                    Environment.Exit(Environment.ExitCode);
                }
            }

            // This stop runs only when no branch above called Environment.Exit, which ends the
            // process at once, and the close was not cancelled; in practice that means a
            // save-state value other than 0 or 1. If the timer does not report stopping within the
            // wait, it is aborted so the form never waits on it indefinitely.
            if (!e.Cancel && !_microTimer.StopAndWait(1000))
            {
                _microTimer.Abort();
            }
        }
    }
}
