/*
 * Holds the program's fixed settings as public instance fields: relative path templates for
 * controller files, save and backup locations, CSV header rows, display text arrays, and tables of
 * command strings keyed by name. Nothing here runs logic. Callers read a field and usually fill
 * its {n} placeholders with String.Format, as Apollo does with the Apollo path templates and
 * FileUtil does with MOTOR_INDEX_FILENAME. Because the fields are instance members, each new
 * Config carries its own copy of every array and dictionary, so changing one instance's table does
 * not affect another.
 */
using System;
using System.Collections.Generic;

public class Config
{
    /// <summary>
    /// TC100 and XC100 match keys of CONTROLLER_INFO, but SC100 has no entry there, so looking it
    /// up with the indexer throws KeyNotFoundException.
    /// </summary>
    public enum CONTROLLER_TYPE
    {
        TC100,
        XC100,
        SC100
    }
    /// <summary>
    /// Maps a controller name to firmware version strings, each paired with an int array. Lookups
    /// use exact, case-sensitive strings, so a version must match digits and dot exactly as
    /// written.
    /// </summary>
    public Dictionary<String, Dictionary<string, int[]>> CONTROLLER_INFO = new Dictionary<String, Dictionary<string, int[]>>()
    {
        { "TC100",new Dictionary<string, int[]>(){
            { "02.22",new int[]{ 0,1}}
        }},
        { "XC100",new Dictionary<string, int[]>(){
            { "01.08",new int[]{0}}
        }}
    };

    /// <summary>
    /// Labels line up by position with MACHINE_SYSTEM: indices 0 to 3 pair with SingleAxis,
    /// Gripper, CR and LinearMotor, so reordering either one breaks the pairing.
    /// </summary>
    public string[] MACHINE_SYSTEM_CH_TXT = new string[] { "單軸", "夾爪", "CR", "線馬" };
    /// <summary>
    /// Apollo compares its singleAxisOrGripper argument with SingleAxis (0) and Gripper (1) to pick
    /// a path template; CR and LinearMotor have no template there.
    /// </summary>
    public enum MACHINE_SYSTEM
    {
        SingleAxis,
        Gripper,
        CR,
        LinearMotor
    }
    /// <summary>
    /// In Apollo, {0} is the controller (the first five characters of the firmware string) and {1}
    /// is the whole firmware string, giving one folder per firmware. The two templates differ only
    /// in the file name.
    /// </summary>
    public String SINGLE_AXIS_APOLLO_PATH_FORMAT = @"./{0}/PRX/Apollo/{1}/Apollo1.prx";
    public String GRIPPER_APOLLO_PATH_FORMAT = @"./{0}/PRX/Apollo/{1}/Apollo2.prx";
    /// <summary>
    /// Takes only {0}, the controller folder; FileUtil.GetMotorTypeIndex reads this file line by
    /// line.
    /// </summary>
    public String MOTOR_INDEX_FILENAME = @"./{0}/PRX/Athena.prx";
    public String PAR_FILENAME_FORMAT = @"./{0}/PAR/{1}/{2}.par";
    public String MOTOR_FILENAME_FORMAT = @"./{0}/MDC/{1}.MDC";
    public String ZEUS_FILENAME_FORMAT = @"./{0}/PRX/Zeus.prx";

    /// <summary>
    /// {0} must be a DateTime, and its time part uses hyphens because colons are not allowed in
    /// Windows file names. {1} to {6} come from the caller, with a literal L before {2}.
    /// </summary>
    public String SAVE_FILENAME_FORMAT = @"{0:yyyy-MM-dd HH-mm-ss} {1}-L{2}-{3}-{4}-{5}-{6}";
    public String SAVE_FILE_DIR = @"./Save/";
    /// <summary>
    /// WEIGHT_INFO_DIR and WEIGHT_INFO_FILENAME repeat these names as separate literals
    /// (SAVE_FILE_DIR plus this name, and the default name plus .csv), so renaming one does not
    /// update the others.
    /// </summary>
    public String SEARCH_DATA_OUTPUT_WEIGHT_FILENAME = @"WeightCsv";
    public String WEIGHT_INFO_DIR = @"./Save/WeightCsv/";
    public String SEARCH_DATA_OUTPUT_DEFAULT_FILENAME = "Current_Value_Detection";
    public String WEIGHT_INFO_FILENAME = @"Current_Value_Detection.csv";
    public String SAVE_VIDEO_DIR = @"./Video/";
    public String SAVE_CAPTURE_DIR = @"./Capture/";
    public String INI_FILENAME = @"./Settings.ini";
    /// <summary>
    /// Header row of the detection CSV. Both language versions hold 25 comma-separated names, so a
    /// data row needs 25 fields to line up under either header.
    /// </summary>
    public String DETECTION_FILE_COLUMNS = "批號+流水號,控制器序號,測試時間,控制器,型號,導程,行程,使用方向,馬達方向,荷重,RPM,mm/s,加速度,增益值PKp,增益值PKv,增益值PTv,增益值PKd,增益值PDv,增益值PKvp,最高電流,單趟測試時間,原點復歸電流限制,控制方式,電源輸入,測試結果";
    public String DETECTION_FILE_COLUMNS_EN = "Lot number,Serial number,Test time,Controller,Model,Lead,Stroke,User Direction,Motor Direction,Load,RPM,mm/s,Acceleration,PKp,PKv,PTv,PKd,PDv,Ff,Hightest current,Single test time,OrgTrqLimit,Control mode,Voltage input, Test result";

    public String SAVE_BACKUP_FILE_DIR = @"./Backup/";
    public String SAVE_BACKUP_WEIGHT_INFO_DIR = @"./Backup/WeightCsv/";
    /// <summary>
    /// Written out in full rather than built from SAVE_BACKUP_WEIGHT_INFO_DIR and
    /// WEIGHT_INFO_FILENAME, so all three must be kept in step by hand.
    /// </summary>
    public String WEIGHT_INFO_BACKUP_FILENAME = @"./Backup/WeightCsv/Current_Value_Detection.csv";

    public String CREATE_DATA_LOG_FILENAME = @"./CREATE_DATA.log";
    public String ADDRESS_WORD_FILENAME = @"./ADDRESS_WORD.csv";

    public String[] MOTOR_DIRECTION_TXT = new string[] { "BC", "M", "BL", "BR", "BM", "BW" };
    /// <summary>
    /// Splits the six MOTOR_DIRECTION_TXT codes into two groups, of two and four, with each code in
    /// exactly one group; a code's group is found by searching the lists.
    /// </summary>
    public List<String[]> MOTOR_DIRECTION_KIND = new List<string[]>()
    {
        new String[]{"BC","M"},
        new String[]{"BL","BR","BM","BW"}
    };

    /// <summary>
    /// Parallel arrays: the same index gives the Chinese and the English label of one direction.
    /// </summary>
    public String[] USE_DIRECTION_CH_TXT = new string[] { "水平", "垂直" };
    public String[] USE_DIRECTION_EN_TXT = new string[] { "Horizontal", "Vertical" };

    public String[] CONTROL_METHOD = new String[] { "扭力控制", "位置控制" };
    /// <summary>
    /// Each entry is text of space-separated hex byte pairs, the same text format as the command
    /// dictionaries below.
    /// </summary>
    public String[] currentCmd = new string[]{
        "30 33 31 30 30 37 30 30 30 31",
        "30 33 31 30 30 37 30 30 30 31",
        "30 33 31 30 31 30 30 30 30 31"
    };
    /// <summary>
    /// Sixteen entries with valid indices 0 to 15, and index 0 is the no-alarm text. Any index
    /// outside that range throws IndexOutOfRangeException.
    /// </summary>
    public String[] ERROR_STATUS_TXT = new String[]{"無警報",
                                                    "Loop error",
                                                    "Full Count",
                                                    "過速度",
                                                    "增益值調整不良",
                                                    "過電壓",
                                                    "初期化異常",
                                                    "EEPROM 異常",
                                                    "主迴路電源電壓不足",
                                                    "過電流",
                                                    "回生異常",
                                                    "緊急停止",
                                                    "馬達斷線",
                                                    "編碼器斷線",
                                                    "保護電流值",
                                                    "電源再投入"
    };

    /// <summary>
    /// Fifteen members with values 0 to 14 in declared order, so inserting a member in the middle
    /// shifts the value of every member after it.
    /// </summary>
    public enum RUN_STEP
    {
        InstructionTable,
        RunPoint,
        Org,
        SlowStop,
        ClearPoint,
        SetRPM,
        ServoOn,
        ServoOff,
        AlarmReset,
        Save,
        SetGain,
        SetExceution,
        SetOrgTrqLimit,
        SetMoveDistance,
        SetOtherGains
    };
    /// <summary>
    /// Keys are compared case-sensitively and must be used exactly as written: the ORG entry is
    /// keyed in capitals, while RUN_STEP spells Org. Entries containing {0} are templates that need
    /// String.Format before use; the others are complete.
    /// </summary>
    public Dictionary<string, string> actionCmd = new Dictionary<string, string>()
    {
        {"RunPoint",      "30 36 32 30 34 30"},
        {"ORG",           "30 36 32 30 31 45 30 30 30 33"},
        {"SlowStop",      "30 36 32 30 31 45 30 30 30 38"},
        {"ClearPoint",    "30 36 32 30 34 30 30 30 30 30"},
        {"SetRPM",        "31 30 30 38 30 32 30 30 30 32 30 34"},
        {"Save",          "30 36 39 39 39 39 30 30 30 30"},
        {"ServoOn",       "30 36 32 30 31 31 30 30 30 30"},
        {"ServoOff",      "30 36 32 30 31 31 30 30 30 31"},
        {"AlarmReset",    "30 36 32 30 31 45 30 30 30 36"},
        {"SetPkp",        "30 36 30 31 30 30"},
        {"SetPkd",        "30 36 30 31 30 33"},
        {"SetAccelSpeed", "30 36 39 {0} 41"},
        {"SetDecelSpeed", "30 36 39 {0} 42"},
        {"SetNextPoint",  "30 36 39 {0} 44"},
        {"SetOrgTrqLimit","30 36 30 39 30 37"},
        {"SetMoveDistance","31 30 39 {0} 31 30 30 30 32 30 34"}
    };
    /// <summary>
    /// AccelSpeed, NextPoint and MoveDistance contain {0} and must be formatted first. Key
    /// spellings differ from monitorCmd by case (PKV here, Pkv there), so the two tables cannot be
    /// used with each other's keys.
    /// </summary>
    public Dictionary<string, string> preReadCmd = new Dictionary<string, string>()
    {
        {"ControllerType", "30 33 31 30 45 30 30 30 31 30"}, //系統類型
        {"ControllerFirmware", "30 33 31 30 46 30 30 30 30 31 30 32 30 30 30 30 30 30 30 31"}, //控制器 Firmware 版本
        {"OpenModifyLV2", "31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 32 35 34 37 39 35 36 36 37"},//開啟修改數據等級 LV2
        {"PulseNum", "30 33 30 38 30 42 30 30 30 32 30 34 30 30 30 30 30 30 30 31"},//40位瓶號：編碼器 (SC及XC)
        {"PPS", "30 33 30 38 30 32 30 30 30 32 30 34 30 30 30 30 30 30 30 31"}, //10000
        {"SingleAxisOrGripper", "30 33 30 43 30 45 30 30 30 32 30 34 30 30 30 30 30 30 30 31"},//單軸或夾爪
        {"MotorType", "30 33 30 42 30 36 30 30 30 32 30 34 30 30 30 30 30 30 30 31"}, //40瓶號
        {"MotorDirection", "30 33 30 42 30 45 30 30 30 32 30 34 30 30 30 30 30 30 30 31"}, //馬達方向
        {"Stroke", "30 33 30 38 31 33 30 30 30 32 30 34 30 30 30 30 30 30 30 31"}, //40瓶號
        {"AccelSpeed", "30 33 39 {0} 41 30 30 30 31 30 32 30 30 30 30 30 30 30 31"},//加速度範本
        {"PKV", "30 33 30 31 30 31 30 30 30 31 30 32 30 30 30 30 30 30 30 31"},
        {"PTV", "30 33 30 31 30 32 30 30 30 31 30 32 30 30 30 30 30 30 30 31"},
        {"PDV", "30 33 30 31 30 34 30 30 30 31 30 32 30 30 30 30 30 30 30 31"},
        {"FF", "30 33 30 31 30 36 30 30 30 31 30 32 30 30 30 30 30 30 30 31"},
        {"NextPoint", "30 33 39 {0} 44 30 30 30 31"},//下一指令
        {"OrgTrqLimit", "30 33 30 39 30 37 30 30 30 31 30 32 30 30 30 30 30 30 30 31"},//原點復歸電流 BC方向時斷線重連時讀取
        {"MoveDistance", "30 33 39 {0} 31 30 30 30 32 30 34 30 30 30 30 30 30 30 31"}//行程
    };

    /// <summary>
    /// None of these entries has a {0} placeholder, so they are used without String.Format.
    /// </summary>
    public Dictionary<string, string> monitorCmd = new Dictionary<string, string>()
    {
        {"CurPosition", "30 33 31 30 30 41 30 30 30 32"}, //目前座標
        {"MonSpeed", "30 33 31 30 30 36 30 30 30 31"}, //目前速度
        {"Ready", "30 33 31 30 32 33 30 30 30 31"}, //ready狀態
        {"ORGS", "30 33 31 30 32 31 30 30 30 31"},
        {"ErrorStatus", "30 33 31 30 30 35 30 30 30 31"}, //錯誤狀態
        {"Pkp", "30 33 30 31 30 30 30 30 30 31"},
        {"Pkd", "30 33 30 31 30 33 30 30 30 31"},
        {"ServoStatus", "30 33 31 30 30 43 30 30 30 31"}, //伺服輸出狀態
        {"MonCurrent", ""}, //馬達在動作中的最大電流值
        {"Pkv", "30 33 30 31 30 31 30 30 30 31"},
        {"Ptv", "30 33 30 31 30 32 30 30 30 31"},
        {"Pdv", "30 33 30 31 30 34 30 30 30 31"},
        {"Pkvp", "30 33 30 31 30 35 30 30 30 31"},
        {"Ff", "30 33 30 31 30 36 30 30 30 31"}
    };
}
