/*
 * Declares the main form's shared state and builds the form. The fields hold the serial link and
 * Modbus receive state, the controller's identity and register values, the point and parameter
 * DataTables with their row counts, the column layout of a point row, page and grid flags, chart
 * series and tab image names. Form1's methods, such as the copy and paste handlers, read and write
 * these fields. The constructor runs in a fixed order. It reads the INI files through the Win32
 * GetPrivateProfileString and sets the thread's UI culture. It then shows Form5 modally, reads
 * Software_Mode and the release choice, and only after that calls InitializeComponent and shows
 * the panels for the mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MicroLibrary;

namespace TC100
{
    /// <summary>
    /// A delegate type for methods with no parameters and no return value.
    /// </summary>
    delegate void PacketProcess();

    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 INI reader. It copies the value of key under section into retVal, at most size
        /// characters, or def when the key or file is missing, and returns the number of characters
        /// copied. CharSet.Unicode binds the wide-character entry point, matching the
        /// StringBuilder.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        // Controller releases; Release_TC100 is model + "_" + version as the controller reports it.
        string Ver1 = "TC100_01.01";
        string Ver2 = "TC100_02.16";
        string Ver3 = "TC100_02.22";
        string Ver4 = "TC100_02.27";
        public string Release_TC100 = "";           //顯示目前的控制器版本
        /// <summary>
        /// Defaults to the same text as Ver4; the constructor replaces it only for INI Version 0 to
        /// 3.
        /// </summary>
        string Release_TC100_now = "TC100_02.27";   //INI [Version] 選的版本
        public string trademark = "TC100";
        string Software_Version = "Ver.7.0.0";      //目前工具的版本
        string strModel = "TC100";                  //程式用的名稱

        /// <summary>
        /// Program INI ([Language], [Mode], [Version]) and controller INI ([Mode]), relative to the
        /// working directory.
        /// </summary>
        public string modefilename = "TC100.ini";
        public string modefilename2 = "TC100-Single.ini";
        string Language_Mode = "";          //INI的語系
        string Controller_Mode = "";        //INI的控制器模式
        string select_Language = "";        //Form5選的語系
        int select_Controller = 0;          //Form5選的控制器
        int Software_Mode = 0;              //軟體模式
        int Software_Mode_new = 0;          //控制器回報的軟體模式
        int Software_Version_Error = 0;
        /// <summary>
        /// Primary screen height in pixels, captured once when the form is created.
        /// </summary>
        int screenHeight = Screen.PrimaryScreen.Bounds.Height;
        MicroTimer _microTimer;
        private System.ComponentModel.IContainer components = null;

        // Serial link
        SerialPort comport;
        string Comport1 = null;
        string Comport2 = null;
        string Comport3 = null;
        string Comport4 = null;
        /// <summary>
        /// pic_TB7_Click's wait thread polls this flag and starts the read only once it is false.
        /// </summary>
        bool sending = false;
        bool receiving = false;
        int RxState = 0;                    //Modbus 接收狀態
        string Str_RxBuffer = "";           //接收的位元組(十進位文字)
        string back_value = null;
        string hex_value;
        string kon = null;
        string strWork = null;
        string strVer = null;
        string strType = null;
        string SW_NUM = "";                 //站號
        string SW_ID_name = " ";
        string error_Code = "";             //錯誤訊息碼
        int error_link_key = 0;
        int link_timeout_key = 0;
        int Exception_message_key = 0;
        int stop_link_key = 0;
        int new_data_key = 0;               //檢查是否有新先建檔
        int new_link_key = 0;               //檢查是否有新先開檔
        /// <summary>
        /// pic_TB7_Click resets it to 0 before each read.
        /// </summary>
        int unk = 0;                        //讀取回應的序號
        int counter11 = 0;
        int PVC_key_Form1 = 0;
        int PVC_key_Form4 = 0;
        int SendData1_Form1_key = 0;        //取得資訊Key
        int SendData1_key = 0;
        int SendData2_key = 0;
        int Modbus1_A1 = 0;
        int Modbus1_A2 = 0;
        int Modbus1_time_count = 0;
        int Mobile_Out = 0;
        bool m_SendData1 = false;
        Form6 FM6 = null;                   //進度條

        // Controller data
        string Parameter_Level = "";
        string TOP_Model_1 = "";            //型號碼
        string TOP_Model_2 = "";
        string TOP_Model_3 = "";
        string TOP_Model_4 = "";
        string TOP_Model_5 = "";
        string TOP_Model_6 = "";
        string TOP_Model_7 = "";
        string TOP_Model_8 = "";
        int TOP_Model_Write_hex_key = 0;
        string MC1 = "0";
        string MC2 = "0";
        string Maintenance_cycles = "100000";   //保養計數
        string Encoder_num = "";
        string Wavenumber = "";
        string Lead = "";                   //使用螺桿導程
        string Motor_Type = "";
        string OrgData1 = "";
        string SelCommand = "";
        string save_name2 = "";             //存檔時的名稱
        string H0108 = "";
        string H010B = "";
        string H010C = "";
        string H0115 = "";
        string H0514 = "";
        string H0606 = "";
        string H0607 = "";
        string H0608 = "";
        string H060A = "";
        string H060B = "";
        string H060C = "";
        string H060D = "";
        string H060E = "";
        string H060F = "";
        string H0610 = "";
        string H0800 = "";
        string H0802 = "";
        string H0809 = "";
        string H080B = "";
        string H080D = "";
        string H0813 = "";
        string H0815 = "";
        string H0905 = "";

        // Tables: dt00 points, dt01..dt10 parameter groups
        DataTable dt00 = new DataTable();
        DataTable dt01 = new DataTable();
        DataTable dt02 = new DataTable();
        DataTable dt03 = new DataTable();
        DataTable dt04 = new DataTable();
        DataTable dt05 = new DataTable();
        DataTable dt06 = new DataTable();
        DataTable dt07 = new DataTable();
        DataTable dt08 = new DataTable();
        DataTable dt09 = new DataTable();
        DataTable dt10 = new DataTable();
        DataTable dt15 = new DataTable();
        DataTable dtn1_table = new DataTable();
        DataTable hex_table = new DataTable();
        DataTable hex_table2 = new DataTable();
        DataTable hex_table3 = new DataTable();
        DataTable hex_table4 = new DataTable();
        DataTable part_change_table = new DataTable();
        DataTable part_change_Instruction_table = new DataTable();
        DataTable point_change_Instruction_table = new DataTable();
        DataTable Ten_Exception_table = new DataTable();
        DataTable TOP_Model_table = new DataTable();
        DataTable Mobile_Instruction_table = new DataTable();
        DataTable Mobile_Instruction_table_1 = new DataTable();
        DataTable Mobile_Instruction_table_2 = new DataTable();
        DataTable Mobile_Instruction_table_3 = new DataTable();
        DataTable Mobile_Instruction_table_4 = new DataTable();
        DataTable Motor_Database = new DataTable();
        string[] bb1;                       //檔案內容分割後的陣列
        string G;                           //準備寫入的字串

        // Row counts (last index) of the tables and the reply ranges of the bulk read (Par_Num)
        int TC_d00 = 127;
        int TC_d00_2 = 128;
        int TC_d01, TC_d04, TC_d05, TC_d06, TC_d07, TC_d08, TC_d09, TC_d10;
        int TC_d04_1 = 0, TC_d04_2 = 0;
        int TC_d05_1 = 0, TC_d05_2 = 0;
        int TC_d06_1 = 0, TC_d06_2 = 0;
        int TC_d07_1 = 0, TC_d07_2 = 0;
        int TC_d08_1 = 0, TC_d08_1_1 = 0, TC_d08_2 = 0, TC_d08_2_2 = 0;
        int TC_d09_1 = 0, TC_d09_2 = 0;
        int TC_d10_1 = 0, TC_d10_2 = 0;
        int Par_0813h_add = 12;             //0813h 在 dt08 的列
        int Par_0815h_add = 13;             //0815h 在 dt08 的列
        int Par_0905h_add = 4;              //0905h 在 dt09 的列

        /// <summary>
        /// Column indices of one point row; Point_Rows is the last index (Initial_Parameter2).
        /// </summary>
        int Point_no_add = 0;
        int Point_mode_add = 1;
        int Point_move_add = 2;
        int Point_speed_add = 3;
        int Point_torque_add = 4;
        int Point_Port_add = 5;
        int Point_rh_add = 6;
        int Point_rl_add = 7;
        int Point_Acc_add = 8;
        int Point_Dec_add = 9;
        int Point_wait_add = 10;
        int Point_next_add = 11;
        int Point_Rows = 11;

        // Page and grid state
        int t1 = -1;                        //part_DGV 目前的表
        int t2 = -1;                        //目前的頁面
        int t3 = 1;
        int o0 = 0, o1 = 0, o2 = 0, o3 = 0, o4 = 0, o5 = 0, o6 = 0, o7 = 0, o8 = 0, o9 = 0, o10 = 0, o15 = 0;   //表已建立
        int point_save = 0;                 //檢查point是否有被更動
        int part_save = 0;                  //檢查part是否有被更動
        int[] point_table_num = new int[128];
        int[] d6_num = new int[20];
        int[] d7_num = new int[21];
        int d06_open_key = 0;
        int d07_open_key = 0;
        int part_hide_key = 0;
        int bar_updata_key = 0;
        int tab_key = 0;
        int first_mm_key = 0;
        int Pulse_Range = 0;
        int Pulse_mm_key = 0;               //單位
        int Write_key = 0;
        int sp_part_close = 0;
        int Move_Status = 0;
        int Origin_zero_key = 0;
        int First_Reply_Origin = 0;
        int FormWindowsSwitch = 0;
        bool Yellow_Excep_key = false;
        bool switch_datagridview_point = true;
        /// <summary>
        /// Row index kept as text, "0" until a cell is entered; the paste parses it with int.Parse.
        /// </summary>
        string point_now = "0";
        Color _BorderColor = Color.FromArgb(192, 192, 192);

        // Charts
        int chart_range_Maximum = 20000;
        /// <summary>
        /// With a 20000 range, a 2000 interval gives ten intervals on the axis.
        /// </summary>
        int chart_range_Interval = 2000;
        Series series1 = new Series("PT圖");
        Series series2 = new Series("VT圖");
        Series series3_1 = new Series("PT圖_VT圖_1");
        Series series3_2 = new Series("PT圖_VT圖_2");

        // Image resource names of the parameter tabs ("LP_" on tall screens, Form1_Load)
        string 共通參數 = "SP_共通參數";
        string 共通參數1 = "SP_共通參數1";
        string 共通參數2 = "SP_共通參數2";
        string 共通參數3 = "SP_共通參數3";
        string 原點參數 = "SP_原點參數";
        string 原點參數1 = "SP_原點參數1";
        string 原點參數2 = "SP_原點參數2";
        string 原點參數3 = "SP_原點參數3";
        string 馬達參數 = "SP_馬達參數";
        string 馬達參數1 = "SP_馬達參數1";
        string 馬達參數2 = "SP_馬達參數2";
        string 馬達參數3 = "SP_馬達參數3";
        string 推力參數 = "SP_推力參數";
        string 推力參數1 = "SP_推力參數1";
        string 推力參數2 = "SP_推力參數2";
        string 推力參數3 = "SP_推力參數3";
        string 通訊參數 = "SP_通訊參數";
        string 通訊參數1 = "SP_通訊參數1";
        string 通訊參數2 = "SP_通訊參數2";
        string 通訊參數3 = "SP_通訊參數3";
        string 速度參數 = "SP_速度參數";
        string 速度參數1 = "SP_速度參數1";
        string 速度參數2 = "SP_速度參數2";
        string 速度參數3 = "SP_速度參數3";
        string 輸入參數 = "SP_輸入設定";
        string 輸入參數1 = "SP_輸入設定1";
        string 輸入參數2 = "SP_輸入設定2";
        string 輸入參數3 = "SP_輸入設定3";
        string 輸出參數 = "SP_輸出設定";
        string 輸出參數1 = "SP_輸出設定1";
        string 輸出參數2 = "SP_輸出設定2";
        string 輸出參數3 = "SP_輸出設定3";

        /// <summary>
        /// Reads the language and the controller INI, sets the UI culture, asks Form5 for language
        /// and controller, reads Software_Mode and the release from the program INI, then builds
        /// the controls. The culture must be set before InitializeComponent loads the resources.
        /// </summary>
        public Form1()
        {
            // Dpi mode with 96-DPI design dimensions scales controls by the screen DPI over 96,
            // for example by 1.5 at 144 DPI. Both are set before InitializeComponent creates the
            // controls.
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            // One 3000-character buffer is reused for every read. Each call overwrites it, and a
            // longer value is cut to fit.
            const int INI_SIZE = 3000;
            var sb = new StringBuilder(INI_SIZE);
            // A missing key gives an empty string because def is "". If the call itself throws,
            // the catch leaves both modes at their empty defaults.
            try
            {
                GetPrivateProfileString("Language", "var1", "", sb, INI_SIZE, (@".\" + modefilename));
                Language_Mode = Convert.ToString(sb);           //讀取語系

                GetPrivateProfileString("Mode", "var1", "", sb, INI_SIZE, (@".\" + modefilename2));
                Controller_Mode = Convert.ToString(sb);         //讀取控制器模式
            }
            catch { }

            // An empty or unknown language falls back to the culture of the system (LCID 1028
            // zh-TW, 1041 ja-JP, 1033 en-US).
            string culture = Language_Mode;
            if (culture != "zh-TW" && culture != "ja-JP" && culture != "en-US")
            {
                int lcid = Application.CurrentCulture.LCID;
                // Example: LCID 1041 gives "ja-JP". Any other LCID gives "", and the thread keeps
                // its current UI culture.
                culture = lcid == 1028 ? "zh-TW" : lcid == 1041 ? "ja-JP" : lcid == 1033 ? "en-US" : "";
            }
            if (culture != "")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }

            // Form5 gets this form through FM1, and ShowDialog blocks until it closes. Its chosen
            // language and controller are stored in select_Language and select_Controller.
            Form5 dialog = new Form5();                         //語系與控制器選擇
            dialog.FM1 = this;
            dialog.ShowDialog();
            select_Language = dialog.Language_Mode;
            select_Controller = dialog.Controller_Mode;

            //模式調整   Mode0 單軸, Mode1 夾爪, Mode2 旋轉
            try
            {
                // Both values are parsed inside one try. An empty or non-numeric Mode throws
                // before Version is read, so Software_Mode stays 0 and Release_TC100_now keeps
                // Ver4's text. Example: Mode 1 and Version 2 give the gripper mode and Ver3.
                GetPrivateProfileString("Mode", "var1", "", sb, INI_SIZE, (@".\" + modefilename));
                Software_Mode = int.Parse(Convert.ToString(sb));

                // Version 0 to 3 selects Ver1 to Ver4; anything else keeps Release_TC100_now.
                GetPrivateProfileString("Version", "var1", "", sb, INI_SIZE, (@".\" + modefilename));
                int version = int.Parse(Convert.ToString(sb));
                if (version == 0) { Release_TC100_now = Ver1; }
                else if (version == 1) { Release_TC100_now = Ver2; }
                else if (version == 2) { Release_TC100_now = Ver3; }
                else if (version == 3) { Release_TC100_now = Ver4; }
            }
            catch { }

            InitializeComponent();

            // Mode 0 and 2 use the single-axis panel (panel2), mode 1 the gripper panels; in mode 1
            // the point grid is single-select and read-only.
            if (Software_Mode == 0 || Software_Mode == 2)
            {
                panel2.Visible = true;
            }
            else if (Software_Mode == 1)
            {
                panel4.Visible = true;
                panel5.Visible = true;
                point_DGV.MultiSelect = false;
                point_DGV.ReadOnly = true;
            }

            // Form1_FormClosing stops it; nothing in TC100 starts it.
            _microTimer = new MicroTimer();
        }
    }
}
