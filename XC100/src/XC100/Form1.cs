/*
 * Holds the main window's state and startup for a controller tool. The constructor picks a UI
 * culture from an INI file or the OS culture, shows a Form5 dialog, reads the software mode and
 * release from the INI, then builds the controls and shows the panel for that mode. Three
 * alternative elapsed-time counters feed the shared Timecount and PT_Count fields: a thread that
 * adds one per short sleep, a MicroTimer whose callback writes elapsed milliseconds, and a thread
 * that copies a Stopwatch reading. Each Start method resets the counters and sets Counter_Switch
 * to 1, and should be paired with the Stop method of the same number. When the first counter's
 * thread is running, setting Timecount to 0 makes it show the reconnect prompt and end.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Reflection;
using System.Data.Sql;
using System.Xml.Linq;
using Application = System.Windows.Forms.Application;
using Microsoft.SqlServer.Server;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;
using MicroLibrary;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When true, the counter-stop path asks the user whether to reconnect. Choosing Cancel
        /// sets it false, so later stops skip that prompt.
        /// </summary>
        bool Power_cut_off = true;       //檢查是否斷電，並可連線
        /// <summary>
        /// Counter_Start3 resets and restarts this stopwatch, and Counter_Time reads it to set
        /// PT_Count.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        string select_Language = "";               //語系暫時變數

        int TC_d04_1 = 0;   //PV1，PV2，PV3 ，未使用的參數    //右(空出)PV3
        int TC_d04_2 = 0;                               //下PV2
        int TC_d05_1 = 0;   //原點方式 : Pressing
        int TC_d05_2 = 0;   //修改原點位置(使感測器狀態反轉)
        int TC_d06_1 = 0;   //推送回力(一般模式)
        int TC_d06_2 = 0;   //推送回力 (閉次模式)
        int TC_d07_1 = 0;   //\推送回力 (再回次速度)
        int TC_d07_2 = 0;   //推送回力判定中
        int TC_d08_1 = 0;   /* 原點方式(減速停止)開→設定狀態 開中
                                 關→推送動作動作中 */
        int TC_d08_1_1 = 0; //減速動作舊檔
        int TC_d08_2 = 0;   //設定狀態 (推送方向) 切換中
        int TC_d08_2_2 = 0; //閉次(推送方向切換)舊檔

        int TC_d09_1 = 0;    /* 閉次型(推定數量) 開→切換推送動作 開中
                                	 關→原點方式(SITE/TRACE)動作中 */
        int TC_d09_2 = 0;   //原點方式(SITE/TRACE)的選取數字
        int TC_d10_1 = 0;   //切換 (拉出來)  msp_origin1
        int TC_d10_2 = 0;   //切換 (隱藏)    msp_origin2
        int TC_d00 = 127;   //三角圖案切換色彩的暫存變數
        int TC_d00_2 = 128; //三角圖案切換色彩的暫存變數

        int t3 = 1;         //PVC按鍵切換判斷用(第1個按鍵按下，點選第2按鍵時用)
        int o0 = 0;         //沒用到(0527)
        int o1 = 0;         //原點方式(SITE/TRACE)的選取數字
        int o2 = 0;         //推送回力 (閉次模式) 數值暫時保存使用
        int o3 = 0;         /* 補助暫存參數_1 暫存Function_Memory_dis(DATA1,2,3,4)等數值
                               數值範圍0.01~120.00mm，由拉桿上的螺絲調整位置 */ 
        int o4 = 0;         /* 補助暫存參數_2 array使用(o4~o7)，用來辨識型態指定使用 */
        int o5 = 0;         //型態指定(推送動作)
        int o6 = 0;         //型態指定(無)
        int o7 = 0;         //型態指定(推送動作)
        int o8 = 0;         //推送判定(推力)
        int o9 = 0;         //切換判定(推送方向切換)
        int o10 = 0;        //切換判定(拉出來)
        int o15 = 0;        //未使用
        int unk = 0;        //未使用
        int Mobile_Out = 0; //偵測馬達解碼是否第1次接收
        int dispcont = 0;   //true

        int point_save = 0; //檢查point是否有被更動
        int part_save = 0;  //檢查part是否有被更動
        int new_data_key = 0;//檢查是否有新先建檔
        int new_link_key = 0;//檢查是否有新先開檔
        int key1 = 0;
        int key2 = 0;       /* 切換連線Port顏色 */
        int key3 = 0;       /* 切換連線Port顏色 */
        int key4 = 0;
        int key5 = 0;       //儲存連線的Port代號
        int key6 = 0;       /* 切換連線Port顏色 */
        int key7 = 0;       //檢查連線Port舊代號，為了正確跳色
        int key8 = 0;       //檢查連線Port舊代號，為了正確跳色
        int key9 = 0;       //儲存連線的Port代號
        int key10 = 0;
        int key11 = 0;
        int key12 = 0;
        int key13 = 0;
        int key14 = 0;
        int All_written_key = 0;    //點選全部寫入按鈕時，判斷是否成功寫入
        int[] d6_num = new int[20];
        int[] d7_num = new int[21];

        int[] point_table_num = new int[128];

        int d06_open_key = 0;
        int d07_open_key = 0;
        int START_B_key = 1;
        int SlowStop_key = 0;

        int First_Reply_Origin = 0;         //上電初次判定原點復歸信號
        int Origin_zero_key = 0;            //PVC狀態中原點初始化
        int on_off_Key = 1;                 //Servo ON/OFF
        int Pulse_mm_key = 0;               //換算mm/s 是否按下
        int counter1 = 0;                   //關史型- 推送判定
        int counter2 = 0;                   //位置循環
        int counter2_2 = 0;                 //位置循環切換
        int counter3 = 0;                   //連續循環
        int counter4 = 0;                   //轉換類型真偽
        int counter5 = 0;                   //PVC切換頁面
        int counter6 = 0;                   //原點復歸-停止信號
        int counter7 = 0;                   //閉史型 - 推送動作
        int counter8 = 0;                   //閉史型 - PVC正反轉
        int counter9 = 0;                   //原點復歸按鈕下完，解讀信號和檢查訊號
        int counter10 = 0;                  //閉史型 - 完了信號輸入
        int counter11 = 0;                  //完了標記
        int counter12 = 0;                  //原點方式-關閉LS
        int counter13 = 0;                  //原點方式-SITE
        int counter14 = 0;                  //原點方式-TRACE
        int counter15 = 0;                  //目前位置
        int counter36 = 0;                  //面板原點復歸信號
        int counter37 = 0;                  //面板停止信號

        int bar_key = 0;                        //不使用
        int Error_List_message_key = 0;         //On=Error_History is Visible
        int first_mm_key = 0;
        int Pulse_Range = 0;
        int save_point_DGV_SelectedRows_Count = 0;  //point而存先選到的行數
        int Write_key = 0;                          //寫入鍵
        int Write_key_2 = 0;                        //單pont寫入key

        int All_Point_Write_key = 0;                //point的寫入按鍵
        int All_part_Write_key = 0;                 //part的寫入按鍵

        int checkBox_ft = 0;
        int Move_Status = 0;     //此時MOVE信號輸出

        int ORG_S_Shelter_key = 0;          //原點復歸中斷Key
        int error_link_key = 0;
        int Thread_Sleep_number = 1;        //執行緒停止時間
        int stop_link_key = 0;
        int Software_Mode = 0;              //軟體模式
        int Software_Mode_new = 0;          //軟體模式舊值
        int START_Mode = 0;
        int TOP_Model_Write_hex_key = 0;    //型號碼改正key
        int Generating_instruction_2015_X = 0;

        int Par_0813h_add = 12;             //0813模式位置
        int Par_0815h_add = 13;             //0815模式位置
        int Par_0905h_add = 4;              //0905值
        /// <summary>
        /// The Point_*_add fields are fixed positions 0 to 11 for a point row. Point_mode_add is 1,
        /// the same slot CreateUnboundButtonColumn rebuilds in point_DGV, and Point_Rows equals the
        /// last position, 11.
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

        int Check_last_par = 0;//未使用到
        int pic93_switch = 0;               //SECURITY LOCK
        int bar_updata_key = 0;             //是否清空datagridview
        int part_hide_key = 0;              //隱藏part
        int tab_key = 0;

        int count1 = 1;

        int count2 = 1;
        int counter16 = 0;                  //RD/ORG顯示文字循環
        int counter17 = 0;                  //瞬間伺服ON key //int value
        int timer22_Firmware_check = 0;           //韌體版本暫存
        int counter25 = 0;                  //列印顯示文字循環
        int counter26 = 0;                  //暫停顯示文字循環
        int time_add = 0;                   //暫不使用的時間按鍵key
        int counter29 = 0;                  //改變DGV顏色
        int chart_range_Maximum = 20000;    //按下一次 +20000，兩次為 40000
        int chart_range_Interval = 2000;    //按下一次 +2000，兩次為 4000
        /// <summary>
        /// A value of 0 means stopped. The Counter thread treats 0 as its signal to show the
        /// reconnect prompt and end, so Counter_Start sets it to 1 before starting that thread.
        /// While running, it holds a pass count or elapsed milliseconds, depending on which counter
        /// is in use.
        /// </summary>
        int Timecount = 0;           //時間計數器
        int Counter_Switch = 0;             //On = Timecount is allow +1
        int SendData1_Form1_key = 0;        //取得資訊Key
        int PVC_key_Form4 = 0;
        int PVC_key_Form1 = 0;
        int SendData2_key = 0;
        int SendData2_ex_no = 0;
        int first_servo_onoff_key = 0;
        int first_servo_onoff_key2 = 0;
        int first_servo_onoff_key2_count_A = 0;
        int first_servo_onoff_key2_count_B = 0;
        int try_servo_onoff_key = 0;
        int RxState = 0;                    //MSS傳輸資訊與監控用
        int SendData1_key = 0;
        int Software_Version_Error = 0;     //馬達型號錯誤
        int link_timeout_key = 0;
        int F_O_IOBOX1 = 0;
        int alarm_key = 0;

        /// <summary>
        /// Elapsed-time reading shared by all three counters. It is one per Counter loop pass,
        /// elapsed microseconds divided by 1000 from OnTimedEvent, or rounded Stopwatch
        /// milliseconds from Counter_Time.
        /// </summary>
        int PT_Count = 0;
        int Motor_Database_Out2 = 0;        //取參數開啟form2要再取得一次馬達參數
        int sp_part_close = 0;
        int Modbus1_A1 = 0;
        int Modbus1_A2 = 0;
        int Modbus1_time_count = 0;
        int Modbus5_A1 = 0;
        int Modbus5_A2 = 0;
        int Modbus5_time_count = 0;
        int Modbus6_A1 = 0;
        int Modbus6_A2 = 0;
        int Modbus6_time_count = 0;
        int Modbus8_A1 = 0;
        int Modbus8_A2 = 0;
        int Modbus8_time_count = 0;
        int Modbus9_A1 = 0;
        int Modbus9_A2 = 0;
        int Modbus9_time_count = 0;
        int Modbus10_A1 = 0;
        int Modbus10_A2 = 0;
        int Modbus10_time_count = 0;
        int Modbus11_A1 = 0;
        int Modbus11_A2 = 0;
        int Modbus11_time_count = 0;
        int Motor_Database_loding = 0;
        int Motor_Database_Out = 0;
        int LEVEL_Out = 0;

        int Motor_Model_New_data_hex_temp = 0;
        int Motor_Model_Link_error = 0;
        int Exception_message_key = 0;
        /// <summary>
        /// Captured once, when the form object is built. Later changes to the primary screen's
        /// resolution are not reflected here.
        /// </summary>
        int screenHeight = Screen.PrimaryScreen.Bounds.Height;

        string SW_NUM = "";
        string point_now = "0";
        string checkBox_num1 = "0000"; //point dgv選到的第1個
        string checkBox_num2 = "0000"; //point dgv選到的第2個
        string checkBox_num3 = "0000"; //point dgv選到的第3個
        string checkBox_num4 = "0000"; //point dgv選到的第4個
        string checkBox_num5 = "0000"; //point dgv選到的第5個
        string checkBox_num6 = "0000"; //point dgv選到的第6個
        string checkBox_num7 = "0000"; //point dgv選到的第7個
        string checkBox_num8 = "0000"; //point dgv選到的第8個
        string checkBox_num9 = "0000"; //point dgv選到的第9個
        string checkBox_num10 = "0000";//point dgv選到的第10個
        string checkBox_num11 = "0000";//point dgv選到的第11個
        string checkBox_num12 = "0000";//point dgv選到的第12個
        string checkBox_num13 = "0000";//point dgv選到的第13個
        string checkBox_num14 = "0000";//point dgv選到的第14個
        string checkBox_total = "0000";//point選到的總個數

        string point_DGV_befor_j = "0";       //point修改DGV時，的暫存參數(確認前)
        string error_Code = "";             //錯誤訊息碼

        string OrgData1 = "";               //剛開啟馬達時的y PC確認
        string save_name2 = "";             //存檔時的名稱，Title上的名稱

        public string Release_XC100 = "";         //顯示目前的控制器版本
        string Encoder_num = "";            //encoder數值
        string Wavenumber = "";             //encoder音波數
        string Lead = "";                   //使用螺桿導程
        public string TOP_Model_1 = "";           //型號碼
        string Parameter_Level = "";        //判斷參數級別
        string TOP_Model_2 = "";            //型號碼
        string TOP_Model_3 = "";            //型號碼
        string TOP_Model_4 = "";            //型號碼
        string TOP_Model_5 = "";            //型號碼
        string TOP_Model_6 = "";            //型號碼
        string TOP_Model_7 = "";            //型號碼
        string TOP_Model_8 = "";            //型號碼
        string Motor_Comport2 = "";         //使用這個MOS時候的暫存
        string Motor_Comport3 = "";         //使用這個MOS時候的暫存
        string Motor_Comport4 = "";         //使用這個MOS時候的暫存
        string SW_ID_name = " ";            //使用到T類型MOTOR的顯示
        string strModel = "XC100";          //程式用的名稱
        string Motor_Model_Controller = ""; //型號碼

        string Motor_Type = "";             //使用馬達功率的型號碼12
        string Motor_Model_New_data_id = ""; //使用修改型號碼工具
        string Motor_Model_New_data_hex = ""; //使用修改型號碼工具

        string Str_RxBuffer = "";  /* Modbus的COM port數值轉換字串 */
        string H0108 = "";  //Modbus的值
        string H0606 = "";  //原點復歸後的座標參數
        string H0607 = "";  //原點復歸後的座標參數(word)
        string H0608 = "";  //原點復歸後的座標參數(word)
        string H060A = "";  //原點復歸後的座標參數
        string H060B = "";  //原點復歸後的座標參數
        string H060C = "";  //原點復歸後的座標參數(word)
        string H060D = "";  //原點復歸後的座標參數(word)
        string H060E = "";  //原點復歸後的座標參數
        string H060F = "";  //原點復歸後的座標參數
        string H0610 = "";  //原點復歸後的座標參數
        string H0800 = "";  //現在狀態的參數(Software版本)
        string H0802 = "";  //現在狀態的參數(Alarm look)
        public string H0809 = "";  //現在狀態的參數(Encoder位置值)
        string H080B = "";  //現在狀態的參數(Error位置 Low)
        string H080D = "";  //現在狀態的參數(current值)DC'S
        string H0813 = "";  //現在狀態的參數
        string H0815 = "";  //現在狀態的參數
        string H0905 = "";  //現在狀態的參數
        string H010B = "";  //現在狀態的參數
        string H010C = "";  //現在狀態的參數
        string H0115 = "";  //現在狀態的參數
        string H0514 = "";  //現在輸入的參數

        string str_LEVEL = "2";     //等級切換

        bool timer34_switch = false;         //使用這個計時器，準備進行下一個動作
        string timer34_Run_function = "";    //使用這個計時器，準備進行下一個動作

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

        string Maintenance_cycles = "100000";    //保養計數，學術期間為0，出貨時為100000
        bool Maintenance_cycles_Message_switch = true; //是否顯示保養訊息

        public string trademark = "Evvivo-Single";      //Evvivo-Single，Talvolia
        /// <summary>
        /// The constructor chooses one of these when the INI Version key reads 0 or 1. Any other or
        /// unreadable value leaves Release_XC100_now at its default.
        /// </summary>
        string Ver1 = "XC100_01.08";            //0604把舊版本的資料重新補回去
        string Ver2 = "XC100_01.12";            //0604把舊版本的資料重新補回去

        string Release_XC100_now = "XC100_01.12";  //確認目前軟體下載的
        string Software_Version = "Ver.7.0.0"; //目前工具的版本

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
        DataTable point_change_table = new DataTable();
        DataTable part_change_Instruction_table = new DataTable();
        DataTable Yellow_Exception_table = new DataTable();
        DataTable Ten_Exception_table = new DataTable();
        DataTable point_change_Instruction_table = new DataTable();
        DataTable TOP_Model_table = new DataTable();
        DataTable Mobile_Instruction_table = new DataTable();
        DataTable Mobile_Instruction_table_1 = new DataTable();
        DataTable Mobile_Instruction_table_2 = new DataTable();
        DataTable Mobile_Instruction_table_3 = new DataTable();
        DataTable Mobile_Instruction_table_4 = new DataTable();
        DataTable Motor_Database = new DataTable();

        bool m_SendData3 = false;   //即時伺服狀態傳送暫存的變數值
        bool m_SendData2 = false;
        bool m_SendData1 = false;
        Color _BorderColor = Color.FromArgb(192, 192, 192);     //DataGridView色彩調整

        bool pic43_switch = false;                      //剛開始啟動時用的

        List<TabPage> savepage = new List<TabPage>();       //暫時保存tabpage

        Series series1 = new Series("PT圖");                 //按下圖表顯示距離-時間
        Series series2 = new Series("VT圖");                 //按下圖表顯示S型-號碼
        Series series3_1 = new Series("PT圖_VT圖_1");
        Series series3_2 = new Series("PT圖_VT圖_2");

        int FormWindowsSwitch = 0;                           //使用此變數來切換tabpage

        /// <summary>
        /// The constructor reads this file, relative to the process's current directory, for its
        /// Language, Mode and Version keys. The second file is read only for its Mode key, which
        /// goes to Controller_Mode.
        /// </summary>
        public string modefilename = "XC100.ini";

        public string modefilename2 = "Evvivo-Single.ini";

        string timer23_Run_function = "";    //使用這個計時器，準備進行下一個動作

        float timer33_A = 0;       //保存timer33初始值
        float timer33_B = 0;       //保存timer33最終值

        Image P_left = Properties.Resources.CR_left;    //馬達的正轉
        Image P_right = Properties.Resources.CR_right;  //馬達的反轉
        Image P_stop = Properties.Resources.CR_stop;    //馬達的停止

        int P_num = 0;

        int dream77 = 0;       //暱稱:祈求  第1次啟動後，第1次按下+1，對應XY圖使用 改成配合ABC圖使用
        int dream78 = 0;       //暱稱:祈求  第1次啟動後，第1次按下+1，對應XY圖使用 改成配合ABC圖使用
        int[] dream778 = new int[127];
        int counter28 = 0;          //小視窗的變換

        /// <summary>
        /// Created by a field initializer, which runs before the constructor body sets the UI
        /// culture. Any culture-dependent setup inside Form11 therefore sees the thread's culture
        /// from before that choice.
        /// </summary>
        Form11 FM11 = new Form11();

        int pic30 = 0;              //windows原點復歸寫入暫存Key

        int Password = 0;           //登入後的權限值

        string rand_text2 = "";     //發送指令後的暫存值

        ToolTip Type_show = new ToolTip();         //datagridview

        bool switch_datagridview_point = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the UI culture first so that Form5 and the controls built by InitializeComponent
        /// pick it up. It then shows Form5 modally and reads the mode and release. Only after
        /// InitializeComponent does it toggle panels, because the controls do not exist before that
        /// call.
        /// </summary>
        public Form1()
        {
            // Scales the form by screen DPI relative to 96.
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            //初始化讀取語系
            const int INI_SIZE = 3000;         //存放字串的大小

            // One buffer is reused for every INI read. Each GetPrivateProfileString call copies
            // its value into the buffer, replacing the previous one.
            var sb = new StringBuilder(INI_SIZE);                                   //宣告StringBuilder物件
            try
            {
                // When the key or file is absent, the default argument is copied instead. That
                // matches none of the three codes below, so the OS culture decides.
                GetPrivateProfileString("Language", "var1", "", sb, INI_SIZE, (@".\" + modefilename));
                Language_Mode = Convert.ToString(sb);       //讀取語系

                GetPrivateProfileString("Mode", "var1", "", sb, INI_SIZE, (@".\" + modefilename2));
                Controller_Mode = Convert.ToString(sb);         //讀取模式(Evvivo-Single)
            }
            catch { }

            // An explicit INI code wins over the OS culture. Only these three strings are
            // recognized, and == compares them case-sensitively.
            if (Language_Mode == "zh-TW")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
                CultureInfo ci = new CultureInfo("zh-TW");
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }
            else if (Language_Mode == "ja-JP")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                CultureInfo ci = new CultureInfo("ja-JP");
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            }
            else if (Language_Mode == "en-US")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                CultureInfo ci = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            }
            else
            {
                // Falls back on the LCID of the thread's formatting culture: 1028 selects zh-TW,
                // 1041 selects ja-JP and 1033 selects en-US. Any other LCID leaves the UI culture
                // unchanged.
                int isTW = Application.CurrentCulture.LCID;

                if (isTW == 1028)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
                    CultureInfo ci = new CultureInfo("zh-TW");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
                else if (isTW == 1041)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                    CultureInfo ci = new CultureInfo("ja-JP");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
                else if (isTW == 1033)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    CultureInfo ci = new CultureInfo("en-US");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
            }

            // ShowDialog blocks the constructor until Form5 closes. Form5 receives this form
            // before InitializeComponent has run, so none of this form's controls exist while the
            // dialog is open.
            Form5 dialog = new Form5();                         //語系初始化畫面，使用而已
            dialog.FM1 = this;                                  //form1傳遞給form5
            dialog.ShowDialog();                                //顯示form5為dialog
            // The choices made in Form5 are only stored here. The UI culture was already fixed
            // above.
            select_Language = dialog.Language_Mode;           //取得表幕的語系內容-
            select_Controller = dialog.Controller_Mode;       //取得控制器模式

            //模式調整   Mode0為即時伺服模式 Mode1為點模型版本 Mode2為未知的模式
            try
            {
                GetPrivateProfileString("Mode", "var1", "", sb, INI_SIZE, (@".\" + modefilename));
                // int.Parse throws on a non-numeric value, and the catch then skips the Version
                // read as well. In that case Software_Mode stays 0 (the real-time panel) and
                // Release_XC100_now keeps XC100_01.12.
                Software_Mode = int.Parse(Convert.ToString(sb));    //Software mode       

                GetPrivateProfileString("Version", "var1", "", sb, INI_SIZE, (@".\" + modefilename));
                if (int.Parse(Convert.ToString(sb)) == 0) { Release_XC100_now = Ver1; }
                else if (int.Parse(Convert.ToString(sb)) == 1) { Release_XC100_now = Ver2; }
            }
            catch { }

            // Builds the designer controls in the UI culture chosen above. The panel and grid
            // changes below depend on these controls existing.
            InitializeComponent();

            // Software_Mode picks one layout. 0 shows panel7; 1 shows panel6 and reworks
            // point_DGV; 2 shows panel9 and hides toolStripButton11. Other values leave the panels
            // as InitializeComponent set them.
            if (Software_Mode == 0)         //馬達即時模式
            {
                panel7.Visible = true;
            }
            else if (Software_Mode == 1)    //馬達點模式
            {
                panel6.Visible = true;
                // Rebuilds the grid's mode column, then limits the grid to one selected row and
                // blocks in-cell editing.
                CreateUnboundButtonColumn();
                point_DGV.MultiSelect = false;
                point_DGV.ReadOnly = true;
            }
            else if (Software_Mode == 2)     //未知
            {
                //修改版本用，檢查是否真的連線
                toolStripButton11.Visible = false;
                panel9.Visible = true;
            }

            // OnTimedEvent runs on the MicroTimer's own thread, not the UI thread. Of the methods
            // here, only Counter_Start2 starts this timer.
            _microTimer = new MicroTimer();
            _microTimer.MicroTimerElapsed +=
                new MicroTimer.MicroTimerElapsedEventHandler(OnTimedEvent);
        }
        /// <summary>
        /// Thread body for Counter_Start. Each pass adds one to Timecount and PT_Count and sleeps 1
        /// ms, so a pass takes at least a millisecond and often more; the counts are pass counts,
        /// not exact milliseconds. The loop is left when Timecount reads 0, as set by Counter_Stop,
        /// and the outer catch swallows whatever ends the thread.
        /// </summary>
        public void Counter()    //使用 = o = + 定位訊號用
        {
            try
            {
                while (Timecount >= 0)
                {
                    if (Timecount == 0)
                    {
                        // Invoke is synchronous, so this thread waits while the UI thread shows
                        // the reconnect image and, if Power_cut_off is set, a modal prompt.
                        this.Invoke(new MethodInvoker(() =>
                        {
                        pictureBox137.Image = LoadResourcImg("恢復連線");
                        pictureBox137.Visible = true;

                        if (Power_cut_off == true)
                        {
                            // Button2 is the default, so pressing Enter chooses Cancel, which
                            // declines reconnecting and clears Power_cut_off. OK enables timer35
                            // instead.
                            switch (MessageBox.Show(Language_Change("Exception_Show_6"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                            {
                                case DialogResult.OK:
                                    timer35.Enabled = true;
                                    break;
                                case DialogResult.Cancel:
                                    Power_cut_off = false;                  //重置斷電重啟連線Key
                                    break;
                            }
                        }
                        button4.Text = "開始計時";
                        }));
                        try
                        {
                            // Aborting the current thread raises ThreadAbortException. The inner
                            // catch swallows it, but the runtime raises it again at the end of
                            // each catch, so the thread ends here and never reaches the increments
                            // below.
                            Thread myThread = Thread.CurrentThread;
                            myThread.Abort();
                        }
                        catch (ThreadAbortException)
                        {
                        }
                    }
                    Timecount += 1;
                    PT_Count += 1;
                    Thread.Sleep(1);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Timecount is set to 1 before the thread starts, because a 0 would send the new thread
        /// straight into the stop path.
        /// </summary>
        public void Counter_Start()
        {
                PT_Count = 0;
                Timecount = 1;

                Thread myThread = new Thread(new ThreadStart(Counter));      //開計時用執行緒
                myThread.Start();
                // This is a process-wide static switch. It turns off WinForms' check on control
                // access from non-UI threads for every thread, not just the counter thread.
                Control.CheckForIllegalCrossThreadCalls = false;
                Counter_Switch = 1;

        }
        /// <summary>
        /// Setting Timecount to zero is what ends a running Counter thread: on its next pass it
        /// shows the reconnect prompt and aborts itself. The thread is not joined, so it may still
        /// be in that path after this method returns.
        /// </summary>
        public void Counter_Stop()
        {
            PT_Count = 0;
            Timecount = 0;
            Counter_Switch = 0;
        }

        /// <summary>
        /// Converts elapsed microseconds to whole milliseconds by dropping the last three digits of
        /// the decimal string. For example, 1234567 becomes "1234" and then 1234. Readings of three
        /// digits or fewer (under 1000) leave both counters unchanged. Both fields are written from
        /// the timer thread.
        /// </summary>
        private void OnTimedEvent(object sender, MicroTimerEventArgs timerEventArgs)
        {
        
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                }));
            }
            String cnt = timerEventArgs.ElapsedMicroseconds.ToString();
            if (cnt.Length > 3)
            {
                Timecount = int.Parse(cnt.Remove(cnt.Length - 3, 3));
                PT_Count = int.Parse(cnt.Remove(cnt.Length - 3, 3));
            }

        }


        /// <summary>
        /// Timer-driven variant. It resets the counters and starts _microTimer with a fixed period,
        /// after which OnTimedEvent replaces Timecount and PT_Count with elapsed milliseconds.
        /// </summary>
        public void Counter_Start2()
        {
            PT_Count = 0;
            Timecount = 1;
            Counter_Switch = 1;
            if (Timecount == 0)
            {
                button4.Text = "開始計時";
                pictureBox137.Image = LoadResourcImg("恢復連線");
                pictureBox137.Visible = true;

                if (Power_cut_off == true)
                {
                    switch (MessageBox.Show(Language_Change("Exception_Show_6"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                    {
                        case DialogResult.OK:
                            timer35.Enabled = true;
                            break;
                        case DialogResult.Cancel:
                            Power_cut_off = false;                  //重置斷電重啟連線Key
                            break;
                    }
                }

            }

            long Period;
            {
                // Period comes from the literal 1111.
                bool b = long.TryParse("1111", out Period);
                if (!b)
                {
                    return;
                }

                _microTimer.Interval = Period;      //設定執行週期
                // IgnoreEventIfLateBy gets half the period: 1111 / 2 = 555 with long division.
                _microTimer.IgnoreEventIfLateBy = Period / 2;

                _microTimer.Start();
            }
        }

        /// <summary>
        /// Pairs with Counter_Start2. Besides zeroing the counters, it stops _microTimer so
        /// OnTimedEvent stops overwriting them.
        /// </summary>
        public void Counter_Stop2()
        {
            PT_Count = 0;
            Timecount = 0;
            Counter_Switch = 0;
            _microTimer.Stop();
        }

        /// <summary>
        /// Thread body for Counter_Start3. It copies sw's elapsed time into PT_Count about once per
        /// millisecond. Convert.ToInt32 rounds half to even, so 12.5 gives 12 and 13.5 gives 14.
        /// The loop has no exit condition; it ends when Counter_Stop3 aborts the thread, and the
        /// catch then writes the exception message to the console.
        /// </summary>
        public void Counter_Time()    //使用 = o = + 定位訊號用
        {
            try
            {

                while (true)
                {
                    PT_Count = Convert.ToInt32(sw.Elapsed.TotalMilliseconds);
                    Thread.Sleep(1);
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

        }
        /// <summary>
        /// In this mode only PT_Count advances, and Timecount stays at 1. The thread starts before
        /// sw is reset and restarted, so its first readings can still show the previous elapsed
        /// time.
        /// </summary>
        public void Counter_Start3()
        {
            PT_Count = 0;
            Timecount = 1;
            Counter_Switch = 1;
            counter = new Thread(new ThreadStart(Counter_Time));      //開計時用執行緒
            counter.Start();
            sw.Reset();
            sw.Start();
            if (Timecount == 0)
            {
                button4.Text = "開始計時";
                pictureBox137.Image = LoadResourcImg("恢復連線");
                pictureBox137.Visible = true;

                if (Power_cut_off == true)
                {
                    switch (MessageBox.Show(Language_Change("Exception_Show_6"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                    {
                        case DialogResult.OK:
                            timer35.Enabled = true;
                            break;
                        case DialogResult.Cancel:
                            Power_cut_off = false;                  //重置斷電重啟連線Key
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Aborts the thread stored in counter, ignoring any exception from Abort. Each
        /// Counter_Start3 call overwrites counter, so after several starts only the most recent
        /// thread is stopped here.
        /// </summary>
        public void Counter_Stop3()
        {
            PT_Count = 0;
            Timecount = 0;
            Counter_Switch = 0;
            try { counter.Abort(); } catch { }
        }

        /// <summary>
        /// Swaps point_DGV's "mode" column for a plain text box column of the same name at index 1,
        /// the second column, with a localized header. Remove by name throws if no column called
        /// mode exists, so this must run after InitializeComponent has built the grid. The
        /// constructor calls it only in Software_Mode 1.
        /// </summary>
        private void CreateUnboundButtonColumn()
        {
            //用程式來修改DATA Grid View的model欄位
            point_DGV.Columns.Remove("mode");

            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = "mode";
            textBoxColumn.HeaderText = Language_Change("CreateUnboundButtonColumn_1");
            point_DGV.Columns.Insert(1, textBoxColumn);
        }

    }
}
