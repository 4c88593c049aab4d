/*
 * Starts the main form and runs the table-driven serial exchanges that read the alarm history and
 * the points. Form1_Load hands over to another program or restarts when the INI settings disagree
 * with the selection; otherwise it builds the instruction tables, grids, tree, charts and toolbar.
 * For a read, a Perform_value_connection method fills a frame table, and
 * Perform_value_connection_table sends it on a background thread through SendData_table. That
 * thread and the UI-thread reply handler share RxState, Str_RxBuffer, receiving and sending. The
 * handler clears receiving once a reply frame is complete, which lets the thread send the next
 * frame, and any failure posts the given UpdateUI method.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using MicroLibrary;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Signature of the reply handlers that SendData_table invokes on the UI thread after each
        /// read from the port.
        /// </summary>
        delegate void PacketProcess();
        delegate void Display(byte[] buffer);

        /// <summary>
        /// Win32 INI-file read and write through kernel32.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

        string Language_Mode = "";          //INI的語系
        string Controller_Mode = "";        //INI的控制器模式
        int select_Controller = 1;          //Form5選的控制器
        string SelCommand = "";
        string MC1 = "0";
        string MC2 = "0";
        string part_DGV_now_j = "";         //part修改前的值
        string point_DGV_now_j = "";        //point修改前的值
        bool Yellow_Excep_key = false;
        int t2 = -1;                        //目前的頁面
        int nClickX = 0, nClickY = 0;       //視窗移動
        int nOldWndLeft = 0, nOldWndTop = 0;
        bool MoveFlag, MoveFlag2, MoveFlag3, MoveFlag_103, MoveFlag_124, MoveFlag_132, MoveFlag_135, MoveFlag_142;
        int xPos, xPos2, xPos3, xPos_103, xPos_124, xPos_132, xPos_135, xPos_142;
        int yPos, yPos2, yPos3;
        string[] dream780;                  //跳躍清單
        Thread counter;
        MicroTimer _microTimer;

        /// <summary>
        /// Controller_Mode must hold an integer here, or int.Parse throws before any setup runs.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // A controller other than the one this program serves starts the other program; a new
            // language restarts this one, which then reads the language Form5 wrote to the INI.
            if (select_Controller != int.Parse(Controller_Mode))
            {
                // TC100.exe is resolved from the current directory rather than from this
                // executable's folder. The return after Dispose keeps the rest of the setup from
                // running on a disposed form.
                new Process
                {
                    StartInfo =
                    {
                        FileName = System.IO.Path.GetFullPath("./TC100.exe"),
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                }.Start();
                Dispose();
                return;
            }
            else if (select_Language != Language_Mode)
            {
                Process.Start(Application.ExecutablePath);
                Dispose();
                return;
            }
            label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
            Release_XC100 = Release_XC100_now;
            Initial_Parameter2();
            Par_Num();
            Point_location_Row_Adjustment();

            groupBox1.Paint += PaintBorderlessGroupBox;
            groupBox11.Paint += PaintBorderlessGroupBox;
            groupBox14.Paint += PaintBorderlessGroupBox;

            // Each frame table holds one frame per row in column 0, as space-separated hex tokens,
            // which is the form SendData_table reads.
            hex_table.Columns.Add("msg");
            hex_table2.Columns.Add("msg");
            hex_table3.Columns.Add("msg");
            dtn1_new();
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

            // Each page is cleared and its counter reset before its seedN runs, then seed().
            point_DGV.Rows.Clear(); o0 = 0; seed0(); seed();
            part_DGV.Rows.Clear(); o1 = 0; seed1(); seed();
            part_DGV.Rows.Clear(); o2 = 0; seed2(); seed();
            part_DGV.Rows.Clear(); o3 = 0; seed3(); seed();
            part_DGV.Rows.Clear(); o4 = 0; seed4(); seed();
            part_DGV.Rows.Clear(); o5 = 0; seed5(); seed();
            part_DGV.Rows.Clear(); o6 = 0; seed6(); seed();
            part_DGV.Rows.Clear(); o7 = 0; seed7(); seed();
            part_DGV.Rows.Clear(); o8 = 0; seed8(); seed();
            part_DGV.Rows.Clear(); o9 = 0; seed9(); seed();
            part_DGV.Rows.Clear(); o10 = 0; seed10(); seed();
            part_DGV.Rows.Clear(); o15 = 0; seed15(); seed();

            point_DGV.ContextMenuStrip = contextMenuStrip1;
            part_DGV.ContextMenuStrip = contextMenuStrip2;

            // The point numbers 1 to 127; SelectedIndex 0 is point 1.
            for (int point = 1; point <= 127; point++)
            {
                comboBox1.Items.Add(point.ToString());
            }
            comboBox2.Items.AddRange(new object[] { "1", "2", "3", "4" });

            switch_page(4);
            // This is a static event, so the subscription keeps a reference to this form until it
            // is removed.
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;

            Change_button();
            複製ToolStripMenuItem.Text = Language_Change("複製ToolStripMenuItem_Click_2");
            貼上ToolStripMenuItem.Text = Language_Change("貼上ToolStripMenuItem_Click_2");
            複製ToolStripMenuItem1.Text = Language_Change("複製ToolStripMenuItem_Click_2");

            // Pages are found by index (treeView1_AfterSelect), so the order of the nodes matters.
            treeView1.Nodes.Add("0", trademark + " (ON)");
            TreeNode rootNode = treeView1.Nodes[0];
            rootNode.Nodes.Add("0", "點位置");
            rootNode.Nodes.Add("1", "動作");
            rootNode.Nodes.Add("2", "監測");
            rootNode.Nodes.Add("3", "參數");
            // Nodes[3] is the 參數 node just added, so the eight parameter pages become its children
            // with indexes 0 to 7.
            TreeNode parameterNode = treeView1.Nodes[0].Nodes[3];
            parameterNode.Nodes.Add("0", "參數01:位置控制用參數");
            parameterNode.Nodes.Add("1", "參數04:推壓控制用參數");
            parameterNode.Nodes.Add("2", "參數05:共通參數");
            parameterNode.Nodes.Add("3", "參數06:輸入port分配");
            parameterNode.Nodes.Add("4", "參數07:輸出port分配");
            parameterNode.Nodes.Add("5", "參數08:位置控制用參數");
            parameterNode.Nodes.Add("6", "參數09:原點復歸參數");
            parameterNode.Nodes.Add("7", "參數10:通信設定參數");
            treeView1.ExpandAll();

            switch_DataGridViewComboBoxColumn();
            switch_POINT_PAGE(true);

            // chart3 gets two series, one red and one blue, on one shared axis. All three charts
            // have a fixed X range from 0 to chart_range_Maximum.
            chart1.Legends.Clear();
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.FromArgb(231, 31, 19);
            chart1.Series.Add(series1);
            chart2.Legends.Clear();
            series2.ChartType = SeriesChartType.Line;
            series2.Color = Color.FromArgb(231, 31, 19);
            chart2.Series.Add(series2);
            chart3.Legends.Clear();
            series3_1.ChartType = SeriesChartType.Line;
            series3_1.Color = Color.FromArgb(231, 31, 19);
            chart3.Series.Add(series3_1);
            series3_2.ChartType = SeriesChartType.Line;
            series3_2.Color = Color.FromArgb(3, 164, 251);
            chart3.Series.Add(series3_2);
            foreach (Chart chart in new Chart[] { chart1, chart2, chart3 })
            {
                chart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart.ChartAreas[0].AxisX.Minimum = 0d;
                chart.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart.ChartAreas[0].AxisX.Title = "T(0.001s)";
            }
            chart1.ChartAreas[0].AxisY.Title = "Cur.(0.1%)";
            chart2.ChartAreas[0].AxisY.Title = "RPM";
            chart3.ChartAreas[0].AxisY.Title = "Cur.(0.1%)/RPM";

            // Only the connect and new-data buttons start enabled.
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
            pic_TB14.Image = LoadResourcImg("TB_Language");
            pictureBox137.Image = LoadResourcImg("恢復連線1");
            pictureBox137.Visible = false;
        }

        /// <summary>
        /// Comms failure while writing parameters and points together (SendData7): the same reset
        /// as UpdateUI6.
        /// </summary>
        private void UpdateUI7()
        {
            // label87 is set after UpdateUI6 returns, so the last text written there is this
            // method's name.
            UpdateUI6();
            label87.Text = "UpdateUI7";
        }

        /// <summary>
        /// Builds one range rule per part_DGV row from its range text (column 3) for
        /// part_DGV_CellEndEdit: "A", "B", "C" for the port bands, "D" and "E" for the decimal
        /// bounds, "*" for no range, else max and min.
        /// </summary>
        private void dtn1_MakeDataTable()
        {
            // Row i of dtn1_table is the rule for row i of part_DGV, so the table has to be
            // rebuilt whenever the rows of part_DGV change. An empty range text keeps both bounds
            // "*".
            dtn1_table.Rows.Clear();
            for (int i = 0; i <= part_DGV.Rows.Count - 1; i++)
            {
                string range = Convert.ToString(part_DGV.Rows[i].Cells[3].Value);
                string max = "*", min = "*";
                if (range == "0、9～14") { max = "A"; }
                else if (range == "0、±9～±14") { max = "B"; }
                else if (range == "0、±2～±10") { max = "C"; }
                else if (range == "0~21474836.47") { max = "D"; }
                else if (range == "-21474836.48~0") { max = "E"; }
                else if (range != "")
                {
                    // The search starts at 1 so that a leading minus is not taken as the separator.
                    int k = range.IndexOf('~', 1);
                    // Example: "-100~100" gives k 4, max "100" and min "-100". "-5" has no
                    // separator after its first character, so k is -1 and both bounds are "-5".
                    max = (k < 0) ? range : range.Substring(k + 1);
                    min = (k < 0) ? range : range.Substring(0, k);
                }
                dtn1_table.Rows.Add(max, min);
            }
        }

        /*連線執行緒副程式block8 : 錯誤訊息列表*/
        private void Perform_value_connection8()
        {
            Modbus8_A1 = 0;
            Modbus8_A2 = 0;
            Modbus8_time_count = 0;
            Modbus8_time.Enabled = true;
            // The monitor's watchdog, left running by pictureBox82_MouseDown, would cut this
            // exchange short (timer10_Tick clears receiving, then reports 0x41).
            timer10.Enabled = false;

            // One read of one word a history entry, 1100h to 1131h.
            hex_table2.Rows.Clear();
            for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
            {
                // For i 0 the address is "1100", and ToASCIIModBus gives the tokens of the
                // function code, the address and word count 1. The station number goes in front
                // and the LRC of both goes after. One frame is built per grid row, so the grid's
                // row count sets how many entries are read.
                Command cmd = new Command(Command.StatusCode.Read, (0x1100 + i).ToString("X4"), 1, 1, "");
                string s1 = SW_NUM + " " + cmd.ToASCIIModBus();
                // TrimEnd(null) drops any trailing whitespace before the closing 0D 0A is added.
                string s2 = convert16(LRC2(s1).ToUpper()).TrimEnd(null);
                hex_table2.Rows.Add("3A " + s1 + " " + s2 + " 0D 0A");
            }
            Perform_value_connection_table(hex_table2, ModbusRxProcess8, UpdateUI8);
        }

        /*連線執行緒副程式block9 : 讀取128點*/
        private void Perform_value_connection9()
        {
            Modbus9_A1 = 0;
            Modbus9_A2 = 0;
            Modbus9_time_count = 0;
            Modbus9_time.Enabled = true;
            // hex_MakeDataTable3 fills hex_table3. Its frames are then sent one by one, with
            // ModbusRxProcess9 taking the replies and UpdateUI9 as the failure path.
            hex_MakeDataTable3();
            Perform_value_connection_table(hex_table3, ModbusRxProcess9, UpdateUI9);
        }

        /// <summary>
        /// Opens the port and sends the frames of table on a thread, one at a time, as
        /// Perform_value_connection10 and SendData10 do; each reply goes to process.
        /// </summary>
        private void Perform_value_connection_table(DataTable table, PacketProcess process, MethodInvoker fail)
        {
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            // Nothing starts while another exchange is still sending. In that case, or if the port
            // fails to open, fail is posted to the UI thread instead.
            if ((sending == false) && (OpenComport(comport) == true))
            {
                // Stale bytes are dropped so that an earlier reply is not read as the answer to
                // the first frame.
                comport.DiscardInBuffer();
                Thread thread = new Thread(() => SendData_table(comport, table, process, fail));
                receiving = true;
                thread.IsBackground = true;
                thread.Start();
                Thread.Sleep(100);
            }
            else
            {
                BeginInvoke(fail);
            }
        }

        private void SendData_table(SerialPort port, DataTable table, PacketProcess process, MethodInvoker fail)
        {
            try
            {
                for (int i = 0; i <= table.Rows.Count - 1; i++)
                {
                    // The spaces are removed, and each pair of hex digits becomes one byte.
                    byte[] byscommand = StringToByteArray(table.Rows[i][0].ToString().Replace(" ", ""));
                    sending = true;
                    port.Write(byscommand, 0, byscommand.Length);

                    receiving = true;
                    byte[] RxBuffer = new byte[1024];
                    // The thread stays in this loop until the reply handler clears receiving;
                    // ModbusRxProcess8 does so once RxState reaches 3.
                    while (receiving)
                    {
                        if (port.BytesToRead > 0)
                        {
                            int bytesRead = port.Read(RxBuffer, 0, RxBuffer.Length);
                            // Frame states as in SendData10: 0 waits for ':', 1 collects until CR,
                            // 2 expects LF, 3 means complete.
                            for (int k = 0; k < bytesRead; k++)
                            {
                                // A colon starts a new frame wherever it arrives, dropping any
                                // partial text.
                                if (RxBuffer[k] == 0x3A)
                                {
                                    RxState = 1;
                                    Str_RxBuffer = "";
                                }
                                else if (RxState == 1)
                                {
                                    // Appending a byte adds its decimal value as text, so ':' '0'
                                    // '1' gives "4849". ModbusRxProcess8 reads this back two
                                    // digits per byte, which holds for bytes from 10 to 99, the
                                    // range of the ASCII digits and of capital A to F.
                                    if (RxBuffer[k] == 0x0D) { RxState = 2; }
                                    else { Str_RxBuffer += RxBuffer[k]; }
                                }
                                else if (RxState == 2)
                                {
                                    // Anything other than LF after CR throws the frame away.
                                    RxState = (RxBuffer[k] == 0x0A) ? 3 : 0;
                                }
                            }
                            // Invoke waits for the handler, which runs on every chunk read.
                            // ModbusRxProcess8 acts only when RxState is 3.
                            Invoke(process);
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the exchange, whether from the port or from invoking on the
                // form, ends the whole table and posts fail.
                BeginInvoke(fail);
            }
            finally
            {
                // sending is cleared in every case, so that Perform_value_connection_table can
                // start the next exchange.
                sending = false;
            }
        }

        /*接收解析副程式block8 : 錯誤訊息列表*/
        private void ModbusRxProcess8()
        {
            if (RxState == 3)
            {
                Modbus8_A1++;
                char[] array = Str_RxBuffer.ToCharArray();
                // The frame is rebuilt as bytes: ':' at index 0, then one byte per two digits,
                // then CR and LF. "4849" gives 5 bytes: 3A 30 31 0D 0A.
                byte[] RxBuffer = new byte[(array.Length / 2) + 3];
                RxBuffer[0] = 0x3A;
                RxBuffer[(array.Length / 2) + 1] = 0x0D;
                RxBuffer[(array.Length / 2) + 2] = 0x0A;
                for (int i = 0, j = 1; i < array.Length; i += 2, j++)
                {
                    RxBuffer[j] = byte.Parse(array[i].ToString() + array[i + 1].ToString());
                }
                // BitConverter.ToString joins the bytes as dash-separated hex pairs such as
                // "3A-30-31-0D-0A". CR LF follows, which is the text LRC and hex_back_value take.
                back_value = string.Format("{0}{1}", BitConverter.ToString(RxBuffer), "\r\n");

                if (LRC(back_value) == "1")
                {
                    // Column 0 is the entry number, column 1 the alarm code in hex.
                    int code = int.Parse(hex_back_value(back_value));
                    // unk counts the replies taken and is also the row they fill, which depends on
                    // the frames being answered one at a time and in order.
                    dataGridView1.Rows[unk].Cells[0].Value = (unk + 1).ToString();
                    dataGridView1.Rows[unk].Cells[1].Value = code.ToString("X2");
                    unk++;
                    backgroundWorker1.ReportProgress(unk);
                    if (unk == dataGridView1.Rows.Count)
                    {
                        // Done: the monitor loop is started again by timer7, which also tells the
                        // user that the list was read (Error_List_message_key).
                        Modbus8_time.Enabled = false;
                        // The progress is reset and unk and counter7 are set back to 0 before
                        // timer7 starts, so the next read begins at row 0.
                        FM6.Close();
                        backgroundWorker1.ReportProgress(0);
                        unk = 0;
                        counter7 = 0;
                        timer7.Enabled = true;
                    }
                }
                else
                {
                    Modbus8_time.Enabled = false;
                    label87.Text = "DisplayText8";
                    error_Code = "Error Codes：0x48";
                    Exception_Show(6);
                }
                // Both are reset after a good or a bad LRC, which frees SendData_table to write
                // the next frame.
                RxState = 0;
                receiving = false;
            }
        }

        /*更新UI8() : 錯誤訊息列表逾時*/
        private void UpdateUI8()
        {
            // This is the failure path of the alarm-list read. The port is closed,
            // Error_List_message_key is reset, and pictureBox82 is enabled again so the read can
            // be started anew.
            Modbus8_time.Enabled = false;
            CloseComport(comport);
            label87.Text = "UpdateUI8";
            error_Code = "Error Codes：0x49";
            Error_List_message_key = 0;
            Exception_Show(2);
            pictureBox82.Enabled = true;
            pictureBox82.Image = LoadResourcImg("顯示");
        }
    }
}
