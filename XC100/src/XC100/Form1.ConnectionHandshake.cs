/*
 * Runs the serial exchanges with the controller. A toolbar handler resets the form and shows a
 * port dialog. The Perform_value_connection methods open the shared comport and start a background
 * thread. Each SendData thread writes one framed ASCII request and feeds the received bytes
 * through the RxState framing machine. After every chunk the thread calls its matching
 * ModbusRxProcess method on the UI thread through Invoke. That method acts only once RxState is 3:
 * it rebuilds the frame into back_value, decodes it into kon, uses the reply (motor-model
 * comparison, version string or progress steps), starts a follow-up timer, then resets RxState and
 * clears receiving, which ends the thread's loop. A registry search also lists COM ports whose
 * device ID matches a given VID and PID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Reflection;

namespace XC100
{
    public partial class Form1 : Form
    {
        #region 通訊參數設定  Declare global variables for serial communication

        /// <summary>
        /// Reset to -1 on each connection attempt in toolStripButton1_Click; the threads started in
        /// Perform_value_connection12 and 13 are held in locals of the same name, so they never
        /// touch this field.
        /// </summary>
        int t1 = -1;

        /// <summary>
        /// Last received frame as dash-separated hex pairs plus a trailing CR LF, e.g. bytes 3A 30
        /// 31 0D 0A give "3A-30-31-0D-0A" and a line break; the ModbusRxProcess methods rebuild it
        /// per frame and then split it on '-'.
        /// </summary>
        string back_value = null;
        /// <summary>
        /// Filled from the dialog's s1 to s4 after a successful link; Comport2 is compared with
        /// "9600" to choose Thread_Sleep_number.
        /// </summary>
        string Comport1 = null;
        string Comport2 = null;
        string Comport3 = null;
        string Comport4 = null;
        /// <summary>
        /// Slice of the decoded reply text: 64 characters for the model reply in ModbusRxProcess12,
        /// 4 characters for the version reply in ModbusRxProcess13.
        /// </summary>
        string strWork = null;
        /// <summary>
        /// Reply text rebuilt with one character per hex pair of back_value; it starts with ':' and
        /// ends with the CR, because the last "0A" piece is skipped.
        /// </summary>
        string kon = null;
        /// <summary>
        /// Two characters, a dot, then two more characters taken from the 4-character version
        /// slice.
        /// </summary>
        string strVer = null;
        /// <summary>
        /// Output of ChgRecStr for the 64-character model slice; it is copied into
        /// Motor_Model_Controller.
        /// </summary>
        string strType = null;



        /// <summary>
        /// Shared by the UI thread and the worker threads. The read loops in SendData12 and
        /// SendData13 poll this field rather than their port argument, so it must not be replaced
        /// while a loop runs.
        /// </summary>
        SerialPort comport = null;   // CreateComport builds it with the chosen port
        /// <summary>
        /// Set just before a request is written and cleared in the worker's finally block. The
        /// Perform_value_connection methods will not start a new exchange while it is true.
        /// </summary>
        bool sending = false;
        /// <summary>
        /// Keeps a worker's read loop running. It is set before the thread starts and cleared on
        /// the UI thread by the ModbusRxProcess method once a complete frame has been handled,
        /// which ends the loop.
        /// </summary>
        bool receiving = false;



        #endregion

        #region Control Definitions
        private System.Windows.Forms.TreeView treeView1;
        private System.IO.Ports.SerialPort SerialPort;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.SplitContainer splitContainer5;

        private System.Windows.Forms.Timer timer8;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.PictureBox pictureBox72;
        private System.Windows.Forms.ToolStripMenuItem 動作ToolStripMenuItem;

        private System.Windows.Forms.DataGridView point_DGV;
        private System.Windows.Forms.DataGridView part_DGV;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Timer timer17;
        private System.Windows.Forms.Timer timer19;
        private System.Windows.Forms.Timer timer20;
        private System.Windows.Forms.Timer timer21;
        private System.Windows.Forms.Timer timer22;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Timer Modbus11_time;
        private System.Windows.Forms.PictureBox pictureBox93;
        private SplitContainer splitContainer3;
        private PictureBox pic_TB13;
        private PictureBox pic_TB12;
        private PictureBox pic_TB6;
        private PictureBox pic_TB5;
        private PictureBox pic_TB4;
        private PictureBox pic_TB3;
        private PictureBox pic_TB1;
        private PictureBox pic_TB2;
        private Label label116;
        private Panel panel16;
        private Panel panel22;
        private System.Windows.Forms.Timer timer38;

        #endregion

        #region Variable Declaration

        // XC-100 Drivers Variables



        //Variables for TOP TOOL STRIP



        //Variables for Modbus RX buffer

        //Variables for Modbus1.1

        //Stop Button Message
        //Create DataTable 

        #endregion



        private void UpdateUI11()
        {
            // Puts the form back into the offline new-data state. It stops Modbus11_time, closes
            // the port, sets new_data_key to 1 and new_link_key to 0, and reports error code 0x39
            // through Exception_Show(2) before the toolbar is reset.
            Modbus11_time.Enabled = false;
            CloseComport(comport);
            new_data_key = 1;
            new_link_key = 0;
            label87.Text = "UpdateUI11";

            error_Code = "Error Codes：0x39";

            Exception_Show(2);

            // Only pic_TB1 and pic_TB2 stay usable; in this file the image names ending in 1 go
            // with disabled buttons.
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");

            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");

            //for PRO_Point_Teach.Image file
            pic_TB_State_switch(false);

            // pic_TB12 is first greyed with the image for the unit mode in Pulse_mm_key (1, 2 or
            // 0); any other value leaves it as it was.
            if (Pulse_mm_key == 1)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
            }
            else if (Pulse_mm_key == 2)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
            }
            else if (Pulse_mm_key == 0)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            }

            pic_TB13.Enabled = false;
            pic_TB13.Image = LoadResourcImg("TB_連線終止1");

            splitContainer5.Visible = true;
            panel16.Visible = false;
            動作ToolStripMenuItem.Enabled = false;
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;

            // Selecting the root and then its first child leaves the child selected; the tree must
            // hold a root with at least one child, or the indexer throws.
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            // Switching to ColumnHeader and then back to Fill makes the mode actually change, so
            // Fill sizing is applied to point_DGV again.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            splitContainer3.Panel1Collapsed = true;
            panel22.Visible = false;
            switch_POINT_PAGE(false);
            pictureBox93.Visible = false;
            label95.Visible = false;

            // This second pass sets the final state of pic_TB12. It stays disabled with the M1
            // image when Software_Mode is 2; otherwise it is enabled again with the image for the
            // current Pulse_mm_key.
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
        }



        private void ModbusRxProcess11()
        {
            // Works only when the framing machine has reached state 3, meaning ':' through CR LF
            // was seen; in any earlier state the call does nothing and the worker keeps waiting.
            if (RxState == 3)
            {
                Modbus11_A1++;
                //Convert ASCII-bytestream to HEX
                byte bPack;
                char[] cSBuf;
                byte[] sBuf;

                // Str_RxBuffer holds each received byte as its decimal text, so '0' (0x30) arrives
                // as "48". The loop below parses each pair of digits back into one byte. This
                // works only for bytes from 10 to 99 in decimal, which covers ASCII digits and the
                // upper-case letters A to F.
                cSBuf = Str_RxBuffer.ToCharArray();
                // Room for ':', one byte per digit pair, then CR LF; e.g. "4849" has 4 digits and
                // gives 5 bytes: 3A 30 31 0D 0A.
                sBuf = new byte[(cSBuf.Length / 2) + 3];
                sBuf[0] = 0x3A;
                sBuf[cSBuf.Length / 2 + 1] = 0x0D;
                sBuf[cSBuf.Length / 2 + 2] = 0x0A;

                for (int cCount = 0, bCount = 1; cCount < cSBuf.Length; cCount += 2, bCount++)
                {
                    bPack = byte.Parse(cSBuf[cCount].ToString() + cSBuf[cCount + 1].ToString());
                    sBuf[bCount] = bPack;
                }

                // Rebuilt from scratch for every frame, so back_value never mixes two replies.
                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(sBuf),
                                                             "\r\n");


                // Motor_Database_loding is only read here. The value 0 does nothing; 1 calls
                // FM6_color("0") and reports 30. Later checkpoints at 20, 40, 60, 80 and 90
                // percent of the last row index report 40 to 80. E.g. with 101 rows the last index
                // is 100, so the checkpoints are 20, 40, 60, 80 and 90, and 100 finishes.
                if (Motor_Database_loding == 0)
                {

                }
                else if (Motor_Database_loding == 1)
                {
                    FM6.FM6_color("0");
                    backgroundWorker1.ReportProgress(30);

                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));

                }
                else if (Motor_Database_loding == (int)((Motor_Database.Rows.Count - 1) * 0.2))
                {
                    backgroundWorker1.ReportProgress(40);

                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));

                }
                else if (Motor_Database_loding == (int)((Motor_Database.Rows.Count - 1) * 0.4))
                {
                    backgroundWorker1.ReportProgress(50);

                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == (int)((Motor_Database.Rows.Count - 1) * 0.6))
                {
                    backgroundWorker1.ReportProgress(60);

                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == (int)((Motor_Database.Rows.Count - 1) * 0.8))
                {
                    backgroundWorker1.ReportProgress(70);

                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == (int)((Motor_Database.Rows.Count - 1) * 0.9))
                {
                    backgroundWorker1.ReportProgress(80);

                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == Motor_Database.Rows.Count - 1)
                {
                    // At the last row index no progress is reported: Modbus11_time is stopped,
                    // Motor_Database_Out is set to 1 and timer19 is started.
                    Modbus11_time.Enabled = false;

                    Motor_Database_Out = 1;
                    timer19.Enabled = true;
                }


                // Resetting RxState to 0 makes the framing machine look for the next ':'. Clearing
                // receiving ends the loop of the worker that invoked this method.
                RxState = 0;
                receiving = false;

            }
        }


        private void DisplayText11(byte[] buffer)
        {
            // Same role as ModbusRxProcess11, but it takes bytes that are already framed and uses
            // fixed checkpoints. Values 40 to 80 of Motor_Database_loding report that same
            // percentage; 84 ends the load by setting Motor_Database_Out and starting timer19.
            if (RxState == 3)
            {
                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(buffer),
                                                             "\r\n");


                Modbus11_A1++;
                if (Motor_Database_loding == 40)
                {
                    FM6.FM6_color("0");
                    backgroundWorker1.ReportProgress(40);
                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == 50)
                {
                    backgroundWorker1.ReportProgress(50);
                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == 60)
                {
                    backgroundWorker1.ReportProgress(60);
                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == 70)
                {
                    backgroundWorker1.ReportProgress(70);
                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == 80)
                {
                    backgroundWorker1.ReportProgress(80);
                    FM6.FM6_text(string.Format(Language_Change("DisplayText11_2"), progressBar1.Value, "100"));
                }
                else if (Motor_Database_loding == 84)
                {
                    Motor_Database_Out = 1;

                    timer19.Enabled = true;
                }


                RxState = 0;
                receiving = false;

            }
        }



        private void Perform_value_connection12()
        {
            // CreateComport supplies the port, which is stored in the shared comport field; reads
            // time out after 2000 ms.
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            // A new exchange starts only when no request is being written and the port opens.
            // Otherwise UpdateUI6 is queued with BeginInvoke, so this method returns without
            // waiting for it.
            if (sending != true && OpenComport(comport))
            {
                // Stale input is discarded so that the framing machine sees only the reply to this
                // request.
                comport.DiscardInBuffer();
                // The worker runs SendData12 with the port as its argument. As a background thread
                // it does not keep the process running once the foreground threads end.
                Thread t1 = new Thread(new ParameterizedThreadStart(SendData12));
                receiving = true;
                t1.IsBackground = true;
                t1.Start(comport);
                // The calling thread blocks for 100 ms after starting the worker.
                Thread.Sleep(100);
            }
            else
            {
                MethodInvoker mi = new MethodInvoker(UpdateUI6);
                this.BeginInvoke(mi, null);
            }
        }




        private void SendData12(object port)
        {
            // A null port makes the method return at once without writing anything.
            if (port != null)
            {
                try
                {
                    // Request body: SW_NUM followed by a fixed byte sequence, all as spaced hex
                    // pairs. LRC2 computes the check value over this text; the value is
                    // upper-cased, passed through convert16, trimmed and appended.
                    string bPack1 = SW_NUM + " 30 33 31 30 44 30 30 30 31 30";
                    string LRC = LRC2(bPack1);
                    LRC = LRC.ToUpper();
                    LRC = convert16(LRC).TrimEnd();
                    LRC = bPack1 + " " + LRC;

                    // Frame layout is 3A, body, check value, 0D 0A. hex_value keeps the spaced
                    // form; the copy with spaces removed goes through StringToByteArray to give
                    // the bytes that are written.
                    hex_value = "3A" + " " + LRC + " " + "0D 0A";
                    string test = hex_value;
                    test = test.Replace(" ", "");
                    byte[] bytesArray = StringToByteArray(test);

                    sending = true;

                    ((SerialPort)port).Write(bytesArray, 0, bytesArray.Length);


                    receiving = true;

                    //--------------------   等待接收資料
                    Byte[] buffer = new byte[1024];
                    // Polls BytesToRead on the shared comport until receiving is cleared on the UI
                    // thread.
                    while (receiving)
                    {
                        if (comport.BytesToRead > 0)
                        {

                            int readLen = comport.Read(buffer, 0, buffer.Length);
                            // buffer is shrunk to the bytes actually read and grown back to 1024
                            // after the handler runs, so every Read can fill up to 1024 bytes.
                            Array.Resize(ref buffer, readLen);

                            // Framing machine: state 0 waits for ':' (0x3A); state 1 collects
                            // bytes until CR (0x0D); state 2 expects LF (0x0A) and moves to 3, any
                            // other byte drops back to 0. A ':' in state 1 or 2 restarts
                            // collection. In state 3, further bytes in the chunk are ignored until
                            // the handler resets the state.
                            for (int readCount = 0; readCount < readLen; readCount++)
                            {
                                if (RxState == 0)
                                {
                                    if (buffer[readCount] == 0x3A)
                                    {
                                        RxState = 1;
                                        Str_RxBuffer = "";
                                    }
                                }
                                else if (RxState == 1)
                                {
                                    if (buffer[readCount] == 0x3A)
                                    {
                                        RxState = 1;
                                        Str_RxBuffer = "";
                                    }
                                    else if (buffer[readCount] == 0x0D)
                                    {
                                        RxState = 2;
                                    }
                                    else
                                    {
                                        // Each byte is appended as its decimal text, e.g. 0x41
                                        // becomes "65"; ModbusRxProcess12 parses these digit pairs
                                        // back into bytes.
                                        Str_RxBuffer += buffer[readCount].ToString();
                                    }
                                }
                                else if (RxState == 2)
                                {
                                    if (buffer[readCount] == 0x3A)
                                    {
                                        RxState = 1;
                                        Str_RxBuffer = "";
                                    }
                                    else if (buffer[readCount] == 0x0A)
                                    {
                                        RxState = 3;
                                    }
                                    else
                                    {
                                        RxState = 0;
                                    }
                                }
                                else
                                {

                                }
                            }
                            // The handler runs synchronously on the UI thread after every chunk,
                            // not only after a full frame, and returns at once unless RxState is
                            // 3. Any exception it throws is rethrown here by Invoke and caught
                            // below.
                            PacketProcess mi = new PacketProcess(ModbusRxProcess12);
                            this.Invoke(mi);
                            Array.Resize(ref buffer, 1024);


                        }
                        else
                        {
                        }
                    }

                    //----------------- end

                }
                catch
                {
                    // Any failure while writing, reading or handling the reply queues UpdateUI6 on
                    // the UI thread.
                    MethodInvoker mi = new MethodInvoker(UpdateUI6);
                    this.BeginInvoke(mi, null);
                }
                finally
                {
                    // Clearing sending in finally lets the next Perform_value_connection call go
                    // ahead even after an error.
                    sending = false;
                }
            }
        }



        private void ModbusRxProcess12()
        {
            // Model reply handler. After rebuilding the frame it reads the model list file and
            // decodes the reply. It then compares the controller's model with Motor_Type to decide
            // which timer continues the sequence.
            if (RxState == 3)
            {
                
                //Convert ASCII-bytestream to HEX
                byte bPack;

                char[] cSBuf;
                byte[] sBuf;

                cSBuf = Str_RxBuffer.ToCharArray();
                sBuf = new byte[(cSBuf.Length / 2) + 3];
                sBuf[0] = 0x3A;
                sBuf[cSBuf.Length / 2 + 1] = 0x0D;
                sBuf[cSBuf.Length / 2 + 2] = 0x0A;

                for (int cCount = 0, bCount = 1; cCount < cSBuf.Length; cCount += 2, bCount++)
                {
                    bPack = byte.Parse(cSBuf[cCount].ToString() + cSBuf[cCount + 1].ToString());
                    sBuf[bCount] = bPack;

                }
                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(sBuf),
                                                             "\r\n");

                string str21 = "";
                //Read the module file
                StringRead("./XC100/PRX/Athena.prx", ref str21);

                // With lines of the form key=value, turning line breaks into '=' and splitting
                // gives a flat array of alternating keys and values. So bb1[1] is the value on the
                // first line and bb1[2n+1] the value on line n.
                bb1 = str21.Replace("\r\n", "=").Split('=');

                Motor_Model_Link_error = 1;

                kon = "";
                string result3 = back_value;
                string[] oddAry3 = result3.Split('-');
                // The loop stops one piece short of the end, so the trailing "0A" and line break
                // are dropped. Every other hex pair becomes one character through HexToChar,
                // giving ':' followed by the reply text and the CR.
                for (int k = 0; k <= oddAry3.Length - 2; k++)  //控制資料筆數
                {
                    char all = HexToChar(oddAry3[k]);      //字串(16進位)轉ASCII碼
                    kon = kon + all;
                }
                // Takes the 64 characters after the first seven, the ':' included. kon must be at
                // least 71 characters long; a shorter reply throws, and the exception reaches the
                // worker's catch through Invoke.
                strWork = kon.Substring(7, 64);
                ChgRecStr(strWork, out strType);
                Motor_Model_Controller = strType;

                // A model mismatch while new_data_key is 1 asks the user before going on; Button2
                // (Cancel) is the default button.
                if (Motor_Model_Controller != Motor_Type && new_data_key == 1)
                {

                    DialogResult dr;
                    dr = MessageBox.Show(Language_Change("DisplayText12_1"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.OK)
                    {
                        // On OK a new Form6 is shown owned by this form. Both its bar and
                        // progressBar1 get a maximum of 100, and 1 is reported through
                        // backgroundWorker1.
                        FM6 = new Form6();
                        FM6.Show(this);
                        FM6.FM6_Bar_max(100);
                        progressBar1.Maximum = 100;
                        backgroundWorker1.ReportProgress(1);

                        FM6.FM6_text(string.Format(Language_Change("DisplayText12_2"), progressBar1.Value, "100"));

                        //select text.Motor_Type
                        int bb1E = int.Parse(bb1[1]);//bb1Ecount

                        //Compare motor versions
                        for (int bb1Ecount = 0; bb1Ecount <= bb1E; bb1Ecount++)
                        {
                            if (Motor_Type == bb1[(bb1Ecount * 2) + 1])
                            {
                                Motor_Model_New_data_id = bb1Ecount.ToString();
                            }
                        }

                        //A4E packet
                        string SW_NUM1 = SW_NUM + " 31 30";
                        // Write request built from SW_NUM1, two fixed byte groups and the model
                        // index. Like the read requests, it gets an LRC2 check value and the 3A
                        // ... 0D 0A framing.
                        string bPack1 = "30 42 30 30";
                        string bPack2 = "30 30 30 32 30 34";
                        string bPack3 = Motor_Model_New_data_id;
                        // Converts the index to eight upper-case hex digits before convert16, e.g.
                        // id "12" gives 12, then "c", then "0000000c", then "0000000C".
                        bPack3 = System.Convert.ToInt32(bPack3).ToString();
                        bPack3 = System.Convert.ToString(int.Parse(bPack3), 16);
                        bPack3 = bPack3.PadLeft(8, '0'); //左邊補0
                        bPack3 = bPack3.ToUpper();
                        bPack3 = convert16(bPack3).TrimEnd();

                        bPack1 = SW_NUM1 + " " + bPack1 + " " + bPack2 + " " + bPack3;
                        string LRC = LRC2(bPack1);
                        LRC = LRC.ToUpper();
                        LRC = convert16(LRC).TrimEnd();
                        LRC = bPack1 + " " + LRC;
                        LRC = "3A" + " " + LRC + " " + "0D 0A";
                        // The finished frame is only stored here; starting timer21 hands the
                        // sequence on.
                        Motor_Model_New_data_hex = LRC;
                        timer21.Enabled = true;

                    }
                    else
                    {
                        if (new_data_key == 1)
                        {
                            timer3.Enabled = true;
                        }
                        else
                        {
                            timer2.Enabled = true;
                        }

                    }
                }

                else if (Motor_Model_Controller != strType && new_link_key == 1)
                {
                    System.Windows.Forms.MessageBox.Show(Language_Change("DisplayText12_3"), "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    //All written to register
                    if (All_written_key == 1)
                    {
                        timer38.Enabled = true;
                    }
                    else
                    {
                        timer20.Enabled = true;
                    }
                }
                else
                {
                    // When no mismatch prompt is needed, timer38 follows if All_written_key is 1;
                    // otherwise timer20 does.
                    if (All_written_key == 1)
                    {
                        timer38.Enabled = true;
                    }
                    else
                    {
                        timer20.Enabled = true;
                    }
                }


                RxState = 0;
                receiving = false;

            }
        }

        private void Perform_value_connection13()
        {
            // Same opening sequence as Perform_value_connection12, but the worker runs SendData13.
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            if (sending != true && OpenComport(comport))
            {
                comport.DiscardInBuffer();
                Thread t1 = new Thread(new ParameterizedThreadStart(SendData13));
                receiving = true;
                t1.IsBackground = true;
                t1.Start(comport);
                Thread.Sleep(100);
            }
            else
            {
                MethodInvoker mi = new MethodInvoker(UpdateUI6);
                this.BeginInvoke(mi, null);
            }
        }





        private void SendData13(Object port)
        {
            if (port != null)
            {
                try
                {
                    // Same framing and read loop as SendData12, only with a different fixed body;
                    // each chunk is passed to ModbusRxProcess13.
                    string bPack1 = SW_NUM + " 30 33 31 30 46 30 30 30 30 31";
                    string LRC = LRC2(bPack1);
                    LRC = LRC.ToUpper();
                    LRC = convert16(LRC).TrimEnd();
                    LRC = bPack1 + " " + LRC;

                    hex_value = "3A" + " " + LRC + " " + "0D 0A";
                    string test = hex_value;
                    test = test.Replace(" ", "");
                    byte[] bytesArray = StringToByteArray(test);

                    sending = true;

                    ((SerialPort)port).Write(bytesArray, 0, bytesArray.Length);


                    receiving = true;

                    //--------------------   等待接收資料
                    Byte[] buffer = new byte[1024];
                    while (receiving)
                    {
                        if (comport.BytesToRead > 0)
                        {

                            int readLen = comport.Read(buffer, 0, buffer.Length);
                            Array.Resize(ref buffer, readLen);

                            for (int readCount = 0; readCount < readLen; readCount++)
                            {
                                if (RxState == 0)
                                {
                                    if (buffer[readCount] == 0x3A)
                                    {
                                        RxState = 1;
                                        Str_RxBuffer = "";
                                    }
                                }
                                else if (RxState == 1)
                                {
                                    if (buffer[readCount] == 0x3A)
                                    {
                                        RxState = 1;
                                        Str_RxBuffer = "";
                                    }
                                    else if (buffer[readCount] == 0x0D)
                                    {
                                        RxState = 2;
                                    }
                                    else
                                    {
                                        Str_RxBuffer += buffer[readCount].ToString();
                                    }
                                }
                                else if (RxState == 2)
                                {
                                    if (buffer[readCount] == 0x3A)
                                    {
                                        RxState = 1;
                                        Str_RxBuffer = "";
                                    }
                                    else if (buffer[readCount] == 0x0A)
                                    {
                                        RxState = 3;
                                    }
                                    else
                                    {
                                        RxState = 0;
                                    }
                                }
                                else
                                {

                                }
                            }
                            PacketProcess mi = new PacketProcess(ModbusRxProcess13);
                            this.Invoke(mi);
                            Array.Resize(ref buffer, 1024);


                        }
                        else
                        {
                        }
                    }



                    //----------------- end

                }
                catch
                {
                    MethodInvoker mi = new MethodInvoker(UpdateUI6);
                    this.BeginInvoke(mi, null);
                }
                finally
                {
                    sending = false;
                }
            }
        }








        private void ModbusRxProcess13()
        {
            // Version reply handler: it rebuilds and decodes the frame as ModbusRxProcess12 does,
            // then takes four characters after the first seven and formats them into strVer.
            if (RxState == 3)
            {
                //Convert ASCII-bytestream to HEX
                byte bPack;

                char[] cSBuf;
                byte[] sBuf;

                cSBuf = Str_RxBuffer.ToCharArray();
                sBuf = new byte[(cSBuf.Length / 2) + 3];
                sBuf[0] = 0x3A;
                sBuf[cSBuf.Length / 2 + 1] = 0x0D;
                sBuf[cSBuf.Length / 2 + 2] = 0x0A;

                for (int cCount = 0, bCount = 1; cCount < cSBuf.Length; cCount += 2, bCount++)
                {
                    bPack = byte.Parse(cSBuf[cCount].ToString() + cSBuf[cCount + 1].ToString());
                    sBuf[bCount] = bPack;

                }

                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(sBuf),
                                                             "\r\n");

                kon = "";

                string result3 = back_value;
                string[] oddAry3 = result3.Split('-');
                for (int k = 0; k <= oddAry3.Length - 2; k++)
                {
                    char all = HexToChar(oddAry3[k]);
                    kon = kon + all;
                }

                // kon must hold at least 11 characters; e.g. the slice "0213" yields strVer
                // "02.13".
                strWork = kon.Substring(7, 4);
                strVer = strWork.Substring(0, 2) + "." + strWork.Substring(2, 2);

                //Close top left mean label
                Close_top_left_mean();



                // timer22 starts only when Exception_message_key is 0; Close_top_left_mean runs in
                // either case.
                if (Exception_message_key == 0)
                {
                    timer22.Enabled = true;

                }





                RxState = 0;
                receiving = false;

            }
        }

        #region Search Port COM
        //---------------- 搜尋 COM port

        List<string> ComPortNames(string VID, string PID)
        {
            // The pattern matches device-ID keys that start with VID_ and the given VID, then any
            // single character, then PID_ and the given PID, ignoring case; e.g. VID "1234" and
            // PID "5678" match "VID_1234&PID_5678". VID and PID are inserted as regex text, not
            // escaped.
            String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();

            // Walks HKLM\SYSTEM\CurrentControlSet\Enum: enumerator keys, then device-ID keys, then
            // instance keys, reading PortName from each instance's Device Parameters subkey.
            RegistryKey rk1 = Registry.LocalMachine;
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            // GetPortNames acts as a filter: a registry entry is returned only if its port name is
            // in the list the system reports right now.
            string[] comportAry = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string s1 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s1);
                foreach (string s2 in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s2).Success)
                    {
                        RegistryKey rk4 = rk3.OpenSubKey(s2);
                        foreach (string s3 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s3);
                            RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");

                            if (((string)rk6.GetValue("PortName")) != null)
                            {
                                for (int i = 0; i <= comportAry.Count() - 1; i++)
                                {
                                    // A name is added once for each equal entry in comportAry, and
                                    // again if another matching instance lists the same name; an
                                    // empty list means nothing matched.
                                    if (comportAry[i] == ((string)rk6.GetValue("PortName")))
                                    {
                                        comports.Add((string)rk6.GetValue("PortName"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return comports;
        }

        #endregion

        #region  連線校正

        #region  PRO click link

        /// <summary>
        /// Toolbar handler for a new connection. While a connection or data page is open it first
        /// asks for confirmation. It then resets the link state and shows Form2 modally to choose
        /// the port settings. If Form2 reports success, it stores the settings, starts the link and
        /// updates the toolbar and tree. When Software_Version_Error is set, it only shows a
        /// message.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (Software_Version_Error == 0)
            {
                // Commits pending cell edits so that values being typed are written into both
                // grids before the state is reset.
                part_DGV.EndEdit();
                point_DGV.EndEdit();


                // Confirmation is asked only when splitContainer5 is visible and new_link_key or
                // new_data_key is 1. Button2 (Cancel) is the default, and Cancel changes nothing.
                if ((new_link_key == 1 && splitContainer5.Visible == true) || (new_data_key == 1 && (splitContainer5.Visible == true)))
                {
                    DialogResult dr;
                    dr = MessageBox.Show(Language_Change("toolStripButton1_Click_1"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);

                    switch (dr)
                    {
                        case DialogResult.OK:
                            {
                                // Unlike the unconfirmed path below, this one also stops timer8,
                                // timer17 and the counter, calls Action_stop, sets Power_cut_off,
                                // and clears checkBox_ft and first_mm_key. It also leaves
                                // stop_link_key at 0 instead of 1.
                                Maintenance_cycles_Message_switch = true;
                                label95.Visible = false;
                                timer8.Enabled = false;
                                Counter_Stop3();

                                timer17.Enabled = false;


                                Power_cut_off = true;
                                Origin_zero_key = 0;
                                Write_key = 0;
                                sp_part_close = 0;
                                Exception_message_key = 0;
                                error_link_key = 0;
                                Move_Status = 0;
                                label91.Text = Language_Change("label91_Text_2");
                                label91.BackColor = System.Drawing.Color.White;
                                label91.ForeColor = System.Drawing.Color.Black;
                                try_servo_onoff_key = 0;
                                stop_link_key = 0;
                                label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
                                checkBox_ft = 0;
                                first_servo_onoff_key = 0;
                                first_servo_onoff_key2 = 0;
                                Action_stop();
                                PVC_key_Form1 = 0;
                                PVC_key_Form4 = 0;
                                SendData1_Form1_key = 0;
                                bar_updata_key = 0;
                                new_data_key = 0;
                                // Clears the first TC_d00_2 entries of point_table_num; TC_d00_2
                                // must not exceed the array length, or Array.Clear throws.
                                Array.Clear(point_table_num, 0, TC_d00_2);
                                panel16.Visible = false;
                                switch_POINT_PAGE(true);
                                t1 = -1;
                                splitContainer5.Visible = false;

                                switch_page(4);

                                first_mm_key = 0;
                                unk = 0;

                                // The dialog receives the port names the system reports right now
                                // and a reference back to this form through FM1; ShowDialog blocks
                                // until the dialog closes.
                                string[] ComPortNames = System.IO.Ports.SerialPort.GetPortNames();

                                Form2 FM2 = new Form2();
                                FM2.FM1 = this;
                                FM2.TextBoxMsg = ComPortNames;
                                FM2.ShowDialog();

                                // pic_TB3 to pic_TB6, pic_TB12 and pic_TB13 are greyed before the
                                // result is checked, so a failed attempt also leaves them
                                // disabled.
                                pic_TB3.Enabled = false;
                                pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
                                pic_TB4.Enabled = false; ;
                                pic_TB4.Image = LoadResourcImg("TB_儲存1");
                                pic_TB5.Enabled = false;
                                pic_TB5.Image = LoadResourcImg("TB_複製1");
                                pic_TB6.Enabled = false;
                                pic_TB6.Image = LoadResourcImg("TB_貼上1");

                                //for PRO_Point_Teach.Image file
                                pic_TB_State_switch(false);

                                if (Pulse_mm_key == 1)
                                {
                                    pic_TB12.Enabled = false;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    pic_TB12.Enabled = false;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                                }
                                else if (Pulse_mm_key == 0)
                                {
                                    pic_TB12.Enabled = false;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                                }


                                pic_TB13.Enabled = false;
                                pic_TB13.Image = LoadResourcImg("TB_連線終止1");


                                // yesorno true marks a successful dialog. pic_TB1 and pic_TB2 are
                                // greyed, the action menu and pictureBox72 are enabled, the root
                                // node shows ONLINE, and the dialog's s1 to s5 become the port
                                // settings and SW_NUM.
                                if (FM2.yesorno == true)
                                {
                                    pic_TB1.Enabled = false ;
                                    pic_TB1.Image = LoadResourcImg("TB_新增連線1");
                                    pic_TB2.Enabled = false ;
                                    pic_TB2.Image = LoadResourcImg("TB_新增資料1");
                                    動作ToolStripMenuItem.Enabled = true;
                                    pictureBox72.Image = LoadResourcImg("監測");
                                    pictureBox72.Enabled = true;
                                    treeView1.Nodes[0].Text = trademark + " - (ONLINE)　　";
                                    treeView1.Nodes[0].ForeColor = Color.FromArgb(0, 105, 70);
                                    Comport1 = FM2.s1;
                                    Comport2 = FM2.s2;
                                    Comport3 = FM2.s3;
                                    Comport4 = FM2.s4;
                                    SW_NUM = FM2.s5;
                                    new_link_key = 1;
                                    new_data_key = 0;
                                    // Thread_Sleep_number is 0 only when Comport2 is exactly
                                    // "9600", and 1 for any other value, null included.
                                    if (Comport2 == "9600")
                                    {
                                        Thread_Sleep_number = 0;
                                    }
                                    else
                                    {
                                        Thread_Sleep_number = 1;
                                    }
                                    Perform_value_connection1();



                                    //Data form is cleared
                                    part_change_table.Clear(); //Data form is cleared
                                    // This path reloads defaults with Initial_Parameter and takes
                                    // the raw 0800h and 0802h values from H0800 and H0802; the
                                    // unconfirmed path reuses the values already in dt08 instead.
                                    Initial_Parameter();

                                    //szlCoefA2 and szlCoefA6 note a decimal point
                                    string A2val = H0800;
                                    // A decimal point is inserted before the last character, e.g.
                                    // "125" becomes "12.5"; an empty string throws, because Insert
                                    // then gets -1.
                                    dt08.Rows[Search_par_location("8", "0800h")][4] = A2val.Insert(A2val.Length - 1, "."); //replace a
                                    string A6val = H0802;
                                    dt08.Rows[Search_par_location("8", "0802h")][4] = A6val.Insert(A6val.Length - 1, "."); //replace b

                                    treeView1.ExpandAll();
                                    Button_close();
                                }
                                else
                                {
                                    // An error is shown only if the dialog set s1; when s1 is
                                    // null, nothing is reported.
                                    if(FM2.s1 != null)
                                    {
                                       System.Windows.Forms.MessageBox.Show(Language_Change("toolStripButton1_Click_3"));

                                    }
                                    //link fail

                                }

                            }
                            break;
                        case DialogResult.Cancel:
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // No connection page is open, so the same reset runs without asking;
                    // stop_link_key is set to 1 here.
                    Maintenance_cycles_Message_switch = true;
                    sp_part_close = 0;
                    label95.Visible = false;
                    Origin_zero_key = 0;
                    Write_key = 0;
                    Exception_message_key = 0;
                    error_link_key = 0;
                    Move_Status = 0;
                    label91.Text = Language_Change("label91_Text_2");
                    label91.BackColor = System.Drawing.Color.White;
                    label91.ForeColor = System.Drawing.Color.Black;
                    try_servo_onoff_key = 0;
                    stop_link_key = 1;
                    label116.Text = trademark + "-" + Software_Version + Language_Change("this_Text_1");
                    PVC_key_Form1 = 0;
                    PVC_key_Form4 = 0;
                    first_servo_onoff_key = 0;
                    first_servo_onoff_key2 = 0;
                    SendData1_Form1_key = 0;
                    new_data_key = 0;
                    bar_updata_key = 0;
                    Array.Clear(point_table_num, 0, TC_d00_2);
                    panel16.Visible = false;
                    switch_POINT_PAGE(true);
                    t1 = -1;
                    splitContainer5.Visible = false;

                    switch_page(4);
                    unk = 0;

                    string[] ComPortNames = System.IO.Ports.SerialPort.GetPortNames();



                    Form2 FM2 = new Form2();
                    FM2.FM1 = this;
                    FM2.TextBoxMsg = ComPortNames;
                    FM2.ShowDialog();



                    pic_TB3.Enabled = false;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
                    pic_TB4.Enabled = false;
                    pic_TB4.Image = LoadResourcImg("TB_儲存1");
                    pic_TB5.Enabled = false;
                    pic_TB5.Image = LoadResourcImg("TB_複製1");
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");

                    //for PRO_Point_Teach.Image file
                    pic_TB_State_switch(false);

                    if (Pulse_mm_key == 1)
                    {
                        pic_TB12.Enabled = false;
                        pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                    }
                    else if (Pulse_mm_key == 2)
                    {
                        pic_TB12.Enabled = false;
                        pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                    }
                    else if (Pulse_mm_key == 0)
                    {
                        pic_TB12.Enabled = false;
                        pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                    }


                    pic_TB13.Enabled = false;
                    pic_TB13.Image = LoadResourcImg("TB_連線終止1");


                    if (FM2.yesorno == true)
                    {
                        pic_TB1.Enabled = false;
                        pic_TB1.Image = LoadResourcImg("TB_新增連線1");
                        pic_TB2.Enabled = false;
                        pic_TB2.Image = LoadResourcImg("TB_新增資料1");
                        動作ToolStripMenuItem.Enabled = true;
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox72.Enabled = true;
                        treeView1.Nodes[0].Text = trademark + " - (ONLINE)　　";
                        treeView1.Nodes[0].ForeColor = Color.FromArgb(0, 105, 70);
                        Comport1 = FM2.s1;
                        Comport2 = FM2.s2;
                        Comport3 = FM2.s3;
                        Comport4 = FM2.s4;
                        SW_NUM = FM2.s5;
                        new_link_key = 1;
                        new_data_key = 0;
                        if (Comport2 == "9600")
                        {
                            Thread_Sleep_number = 0;
                        }
                        else
                        {
                            Thread_Sleep_number = 1;
                        }
                        Perform_value_connection1();

                        //Data form is cleared
                        part_change_table.Clear(); //Data form is cleared
                     
                        // Reads the current 0800h and 0802h cells of dt08 and inserts the decimal
                        // point before their last character, e.g. "300" becomes "30.0".
                        string A2val = (dt08.Rows[Search_par_location("8", "0800h")][4]).ToString();
                        dt08.Rows[Search_par_location("8", "0800h")][4] = A2val.Insert(A2val.Length - 1, "."); //replace a
                        string A6val = (dt08.Rows[Search_par_location("8", "0802h")][4]).ToString();
                        dt08.Rows[Search_par_location("8", "0802h")][4] = A6val.Insert(A6val.Length - 1, "."); //replace b
                        treeView1.ExpandAll();
                        Button_close();
                    }
                    else
                    {
                        //link fail
                        if (FM2.s1 != null)
                        {
                            System.Windows.Forms.MessageBox.Show(Language_Change("toolStripButton1_Click_3"));

                        }
                    }




                }
            }
            else
            {
                // With Software_Version_Error set, no state is reset; only this message is shown.
                System.Windows.Forms.MessageBox.Show(Language_Change("Software_Version_Error_1"));
            }
        }

        #endregion
        #endregion



    }
}
