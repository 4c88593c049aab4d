/*
 * Decodes one finished serial reply into screen state. When RxState is 3, the character pairs in
 * Str_RxBuffer become a byte frame, which is rendered as hyphenated hex in back_value and passed
 * to hex_back_value2 to get a single value string. The dispcont field, only read here, picks which
 * reading that value is. Each case writes labels, picture boxes, check boxes, timers and flags
 * that other cases and later replies read back, such as label41, label65, label38 and label48.
 * Every decoded value may then add a point to the three charts, and RxState and receiving are
 * cleared last.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Resources;
using System.IO.Ports;

#endregion
namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Acts only when RxState is 3, so it can be called repeatedly and does nothing in any
        /// other state. It expects Str_RxBuffer to hold an even number of characters, each pair
        /// being a decimal number from 0 to 255.
        /// </summary>
        private void ModbusRxProcess2()
        {
            // The reset at the end of this block returns RxState to 0, so one buffer is decoded
            // once and later calls do nothing until RxState is set to 3 again.
            if (RxState == 3)
            {
                byte temp;
                // Each two characters of the buffer become one byte below. An odd-length buffer
                // makes the loop read past the end and throw, and that happens before the try
                // block, so the exception leaves this method without resetting RxState.
                char[] someChars = Str_RxBuffer.ToCharArray();
                // 創建新陣列（大小為字符數量/2 + 3，含起始與結尾字元）

                byte[] start = new byte[someChars.Length / 2 + 3];
                // The frame is one byte per character pair plus three framing bytes: index 0 holds
                // 58 and the last two hold 13 and 10, the same values written as 3A and 0D 0A hex
                // in the command built for bar_key below. Example: a 6-character buffer gives 3
                // data bytes at indices 1 to 3 inside a 6-byte array.
                start[0] = 58;
                start[someChars.Length / 2 + 1] = 13;
                start[someChars.Length / 2 + 2] = 10;

                // 遍歷字符陣列並轉換為數值
                int i = 0;
                // j starts at 1 so the data bytes land after the leading 58 and stop just before
                // the trailing 13 and 10; i advances by two characters while j advances by one
                // byte.
                int j = 1;
                for (; i < someChars.Length; i += 2, j++)
                {
                    // byte.Parse with its default style reads the pair as a decimal number, first
                    // character as the tens digit, not as hex: "12" gives 12, while a pair
                    // containing a letter, such as "3A", throws a FormatException.
                    temp = byte.Parse(someChars[i].ToString() + someChars[i + 1].ToString());
                    start[j] = temp;
                }
                // back_value is cleared first so only this frame's text is passed on.
                // BitConverter.ToString writes each byte as two uppercase hex digits joined by
                // hyphens, and a CR LF pair is appended. Example: bytes 58, 1, 3, 13, 10 become
                // "3A-01-03-0D-0A" plus CR LF, 16 characters in all.
                back_value = "";
                back_value += string.Format("{0}{1}", BitConverter.ToString(start), "\r\n"); //接收到IO返回值
                //---------------------------------
                string value;
                value = "";
                // Decoding only runs while Mobile_Out is 1. Alarm code 15 below sets it to 0, so
                // every later frame is dropped here until Mobile_Out is set back to 1, although
                // RxState is still reset at the end.
                if (Mobile_Out == 1)
                {
                    try
                    {
                        // counter10 is zeroed for every reply accepted while Mobile_Out is 1,
                        // including replies whose value turns out empty, and before any parsing
                        // that could throw.
                        counter10 = 0;

                        // An n-byte frame renders to 3n - 1 characters plus CR LF, so its length
                        // is 3n + 1, and frames of five bytes or fewer (up to two data bytes) are
                        // ignored. Example: 5 bytes give 16 characters and an empty value; 6 bytes
                        // give 19 and are decoded.
                        if (back_value.Length < 18)
                        {
                            value = "";
                        }
                        else
                        {
                            // hex_back_value2 turns the rendered frame into one value string. Its
                            // "Error" result is folded into the empty string, so both cases skip
                            // the display update and the chart update alike.
                            value = hex_back_value2(back_value);
                            if (value == "Error")
                            {
                                value = "";
                            }
                        }

                        // An empty value skips both the whole switch and the chart block, so the
                        // screen keeps the previous reading for that field and no chart point is
                        // added.
                        if (value != "")
                        {
                            // dispcont picks which reading this reply belongs to. Any value
                            // outside 0 to 15 changes no display, but the chart block after the
                            // switch still runs.
                            switch (dispcont)
                            {

                                case 0:     //讀取Servo狀態----顯示Servo狀態
                                    switch (value)
                                    {
                                        case "1":
                                            // This exact text is compared again in case 9 and case
                                            // 14, so changing it here also breaks the servo-on
                                            // checks there.
                                            label41.Text = "1：servo ON";
                                            label35.Text = label41.Text;
                                            // try_servo_onoff_key is shared by both servo states,
                                            // so only the first servo reply after it is 0 starts a
                                            // timer: timer5 if the servo is on, timer4 if it is
                                            // off. Later replies only refresh the two labels.
                                            if (try_servo_onoff_key == 0)
                                            {
                                                timer5.Enabled = true;
                                                try_servo_onoff_key = 1;
                                            }
                                            break;

                                        case "0":
                                            label41.Text = "0：servo OFF";
                                            label35.Text = label41.Text;

                                            if (try_servo_onoff_key == 0)
                                            {
                                                timer4.Enabled = true;
                                                try_servo_onoff_key = 1;
                                            }

                                            break;
                                    }
                                    break;

                                case 1:      //running---------顯示運作狀態
                                    switch (value)
                                    {
                                        case "1":
                                            label42.Text = Language_Change("DisplayText2_1");//待機中

                                            // While first_servo_onoff_key2 is 0, count_A counts
                                            // standby replies and count_B, in the "0" branch,
                                            // counts stopped replies. Both counters are reset in
                                            // case 9 when the origin check first sees the servo
                                            // on.
                                            if (first_servo_onoff_key2 == 0)
                                            {
                                                first_servo_onoff_key2_count_A++;
                                            }

                                            // Move_Status picks the detail text for label91, and
                                            // values other than 1, 2 and 3 leave label91 as it
                                            // was. The "0" and "2" branches reset Move_Status to
                                            // 0, and nothing in this method sets it to 1, 2 or 3.
                                            if (Move_Status == 1)
                                            {
                                                label91.Text = Language_Change("DisplayText2_2");//移動中
                                            }
                                            else if (Move_Status == 2)
                                            {
                                                label91.Text = Language_Change("DisplayText2_3");//停止中
                                            }
                                            else if (Move_Status == 3)
                                            {
                                                label91.Text = Language_Change("DisplayText2_4");//上料待機
                                            }
                                            // In Software_Mode 2 a standby reply starts timer33,
                                            // and the "0" and "2" replies stop it and show the
                                            // P_stop image, so timer33 only runs while the drive
                                            // reports standby.
                                            if (Software_Mode == 2)
                                            {
                                                timer33.Enabled = true;
                                            }

                                            break;

                                        case "0":
                                            Move_Status = 0;

                                            // While label65 shows the discharge text written by
                                            // case 10 code 13, a stopped reply leaves label91's
                                            // red discharge banner in place. Otherwise label91
                                            // returns to the stopped text in black on white.
                                            if (label65.Text != Language_Change("DisplayText2_47"))
                                            {
                                                label91.Text = Language_Change("DisplayText2_5");//已停止
                                                label91.BackColor = System.Drawing.Color.White;
                                                label91.ForeColor = System.Drawing.Color.Black;
                                            }
                                            label42.Text = Language_Change("DisplayText2_6");

                                            if (first_servo_onoff_key2 == 0)
                                            {
                                                first_servo_onoff_key2_count_B++;
                                            }
                                            if (Software_Mode == 2)
                                            {
                                                timer33.Enabled = false;
                                                pictureBox95.Image = P_stop;
                                            }

                                            break;

                                        // "2" matches "0" in resetting Move_Status and stopping
                                        // timer33, but it writes its own texts and overwrites
                                        // label91 unconditionally, the discharge banner included.
                                        case "2":
                                            Move_Status = 0;
                                            label91.Text = Language_Change("DisplayText2_39");
                                            label91.BackColor = System.Drawing.Color.White;
                                            label91.ForeColor = System.Drawing.Color.Black;
                                            label42.Text = Language_Change("DisplayText2_7");
                                            if (Software_Mode == 2)
                                            {
                                                timer33.Enabled = false;
                                                pictureBox95.Image = P_stop;
                                            }
                                            break;
                                    }
                                    break;

                                case 2:     //DI_ON/OFF----顯示ON/OFF狀態
                                    // Only "1" and "0" are handled; any other value leaves label43
                                    // unchanged, and the same holds for label46 in the next case.
                                    switch (value)
                                    {
                                        case "1":
                                            label43.Text = Language_Change("DisplayText2_8");//ON
                                            break;

                                        case "0":
                                            label43.Text = Language_Change("DisplayText2_9");//OFF
                                            break;
                                    }
                                    break;

                                case 3:     //DO_ON/OFF
                                    switch (value)
                                    {
                                        case "1":
                                            label46.Text = Language_Change("DisplayText2_10");//ON
                                            break;

                                        case "0":
                                            label46.Text = Language_Change("DisplayText2_11");//OFF
                                            break;
                                    }
                                    break;

                                case 4:     //alarm
                                    // Code 0 is the only code that clears alarm_key and paints
                                    // label72 green; every other listed code paints it red.
                                    // Unlisted codes, such as 16 or anything above 17, leave
                                    // label47 and the colour as they were.
                                    switch (value)
                                    {
                                        case "0":
                                            label47.Text = Language_Change("DisplayText2_12");//Normal
                                            alarm_key = 0;
                                            label72.BackColor = System.Drawing.Color.FromArgb(30, 180, 57);//綠色
                                            break;
                                        case "1":
                                            label47.Text = Language_Change("DisplayText2_13");//EMG Stop
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "2":
                                            // Unlike its neighbours this text is fixed rather than
                                            // run through Language_Change, so it is the same in
                                            // every language and never equals the normal text
                                            // compared after the switch.
                                            label47.Text = "2：Full Count";
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "3":
                                            label47.Text = Language_Change("DisplayText2_14");//Over Speed
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "4":
                                            label47.Text = Language_Change("DisplayText2_15");//Lead Error
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "5":
                                            label47.Text = Language_Change("DisplayText2_16");//Over Torq
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "6":
                                            label47.Text = Language_Change("DisplayText2_17");//No Torq
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "7":
                                            label47.Text = Language_Change("DisplayText2_18");//Over Current
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "8":
                                            label47.Text = Language_Change("DisplayText2_19");//Over Load
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "9":
                                            label47.Text = Language_Change("DisplayText2_20");//Block Poop
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "10":
                                            label47.Text = Language_Change("DisplayText2_21");//EEP Error
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "11":
                                            label47.Text = Language_Change("DisplayText2_22");//Overrun
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "12":
                                            label47.Text = Language_Change("DisplayText2_23");//BCD Error
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "13":
                                            label47.Text = Language_Change("DisplayText2_24");//EMS Stop
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "14":
                                            label47.Text = Language_Change("DisplayText2_25");//Pipe Error
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                        case "15":
                                            // Code 15 stops timers 6, 8, 10, 16 and 17 and the
                                            // running count through Counter_Stop3, clears
                                            // Origin_zero_key, and calls Button_close. It then
                                            // clears Mobile_Out, so later frames skip decoding,
                                            // and starts timer9 in their place.
                                            link_timeout_key = 1;
                                            timer6.Enabled = false;
                                            timer8.Enabled = false;//顯示訊息
                                            Counter_Stop3();//關閉累計計時
                                            timer10.Enabled = false;
                                            timer16.Enabled = false;
                                            timer17.Enabled = false;
                                            Origin_zero_key = 0;
                                            Button_close();

                                            Mobile_Out = 0;//讀取程式暫停
                                            timer9.Enabled = true;//連線失效
                                            counter10 = 0;
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);//紅色
                                            // The three picture boxes are disabled and given the
                                            // same resource image before the reconnect picture is
                                            // shown. They stay locked until something outside this
                                            // method enables them again.
                                            pictureBox29.Enabled = false;
                                            pictureBox21.Enabled = false;
                                            pictureBox22.Enabled = false;
                                            pictureBox29.Image = LoadResourcImg("原點復歸1");
                                            pictureBox21.Image = LoadResourcImg("原點復歸1");
                                            pictureBox22.Image = LoadResourcImg("原點復歸1");
                                            label47.Text = Language_Change("DisplayText2_26");//斷線
                                            pictureBox137.Image = LoadResourcImg("恢復連線");
                                            pictureBox137.Visible = true;

                                            // With Power_cut_off set, the user is asked before the
                                            // case ends, and the default button is Cancel. OK
                                            // starts timer35. Cancel clears Power_cut_off, so the
                                            // next code 15 skips the question unless the flag is
                                            // set again. The box is modal and holds this method
                                            // until it is answered.
                                            if (Power_cut_off)
                                            {
                                                DialogResult result = MessageBox.Show(Language_Change("Exception_Show_6"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                                switch (result)
                                                {
                                                    case DialogResult.OK:
                                                        timer35.Enabled = true;
                                                        break;
                                                    case DialogResult.Cancel:
                                                        Power_cut_off = false;
                                                        break;
                                                }
                                            }
                                            break;
                                        case "17":
                                            label47.Text = Language_Change("DisplayText2_44");//BACK模式
                                            label72.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            break;
                                    }
                                    // label36 and label72 mirror label47 after every alarm reply,
                                    // including unlisted codes, where label47 kept its old text.
                                    label36.Text = label47.Text;
                                    label72.Text = label47.Text;
                                    // timer1 starts once each time the alarm leaves normal:
                                    // alarm_key goes to 1 here and only code 0 sets it back, so
                                    // repeated alarm replies do not restart the timer. The
                                    // comparison uses the same Language_Change key that code 0
                                    // writes, so the two must stay alike. Example: codes 0, 3, 3,
                                    // 0, 5 start timer1 on the first 3 and on the 5.
                                    if (alarm_key == 0 && label47.Text != Language_Change("DisplayText2_12"))
                                    {
                                        alarm_key = 1;
                                        timer1.Enabled = true;
                                    }
                                    break;

                                case 5:     //Jog_Speed
                                    // label48 keeps the raw jog speed string, which the chart
                                    // block later parses as a float for the speed series.
                                    label48.Text = value.ToString();
                                    label37.Text = label48.Text;

                                    string D224;
                                    // The speed is multiplied by Lead and divided by 60 in
                                    // decimal, then rounded to one place away from zero and given
                                    // a trailing ".0" when it is whole. Example: value 1200 with
                                    // Lead 10 gives 200, shown as "200.0"; value 100 with Lead 5
                                    // gives 8.333..., shown as "8.3". A non-numeric value or Lead
                                    // throws into the catch.
                                    D224 = ((decimal.Parse(value) * decimal.Parse(Lead)) / 60).ToString();
                                    string a123 = Math.Round(Convert.ToDouble(D224), 1, MidpointRounding.AwayFromZero).ToString();
                                    if (!a123.Contains("."))
                                    {
                                        a123 = a123 + ".0";
                                    }
                                    label99.Text = a123;
                                    break;

                                case 6:     //Jog_Stroke
                                    // The stroke is read as tenths, and a decimal point is put
                                    // before its last digit. For -9 to 9 a zero is also inserted
                                    // before the point: "5" becomes ".5" and then "0.5", "-5"
                                    // becomes "-0.5", and "0" becomes "0.0". Larger values only
                                    // get the point: "123" becomes "12.3" and "-12" becomes
                                    // "-1.2".
                                    if (Convert.ToInt32(value) <= 9 && Convert.ToInt32(value) >= -9)
                                    {
                                        value = value.Insert(value.Length - 1, ".");
                                        value = value.Insert(value.Length - 2, "0");
                                        // label38 holds the scaled text, and the chart block
                                        // multiplies it by 10 to plot the reply's tenths again.
                                        // Example: "12.3" is plotted as 123.
                                        label49.Text = value.ToString();
                                        label38.Text = label49.Text;
                                    }
                                    else
                                    {
                                        value = value.Insert(value.Length - 1, ".");
                                        label49.Text = value.ToString();
                                        label38.Text = label49.Text;
                                    }
                                    break;

                                case 7:    //now_position--------現在脈波位置
                                    // Pulse_mm_key picks the unit: 1 shows the raw value, 0 passes
                                    // it through Unit_Conversion_1_1 and 2 through
                                    // Unit_Conversion_2_2. Any other key leaves label39 as it was,
                                    // and label50 still copies it. int.Parse throws on text
                                    // outside the int range, and the catch handles that.
                                    if (Pulse_mm_key == 1)
                                    {
                                        label39.Text = value.ToString();
                                    }
                                    else if (Pulse_mm_key == 0)
                                    {
                                        int Q1;
                                        Q1 = int.Parse(value.ToString());
                                        label39.Text = Unit_Conversion_1_1(Q1).ToString();
                                    }
                                    else if (Pulse_mm_key == 2) //PSU
                                    {
                                        int Q1;
                                        Q1 = int.Parse(value.ToString());
                                        label39.Text = Unit_Conversion_2_2(Q1).ToString();
                                    }
                                    label50.Text = label39.Text;
                                    break;

                                case 8:     //now_position_change
                                    if (Pulse_mm_key == 1)
                                    {
                                        label51.Text = value.ToString();
                                    }
                                    else if (Pulse_mm_key == 0)
                                    {
                                        int Q1;
                                        Q1 = int.Parse(value.ToString());
                                        label51.Text = Unit_Conversion_1_1(Q1).ToString();
                                    }
                                    else if (Pulse_mm_key == 2) //PSU
                                    {
                                        int Q1;
                                        Q1 = int.Parse(value.ToString());
                                        label51.Text = Unit_Conversion_2_2(Q1).ToString();
                                    }

                                    // label109 always uses Unit_Conversion_1_1 with two decimals,
                                    // whatever Pulse_mm_key says, while label51, label40 and
                                    // label69 follow the selected unit.
                                    int Q2;//移動頁面 實際座標數值
                                    Q2 = int.Parse(value.ToString());
                                    label109.Text = Unit_Conversion_1_1(Q2).ToString("f2");
                                    label40.Text = label51.Text;
                                    label69.Text = label51.Text;//寸動頁面

                                    string position_text = "";
                                    position_text = label69.Text;
                                    // Only in unit mode 0 is label69 parsed again and formatted
                                    // with N2, which adds group separators, two decimals and a
                                    // trailing space. In the other modes it keeps label51's text.
                                    // Example: 1234.5 becomes "1,234.50 " under a culture that
                                    // uses commas for groups.
                                    if (Pulse_mm_key == 0)
                                    {
                                        position_text = string.Format("{0:N2} ", double.Parse(label69.Text.ToString()));
                                    }
                                    label69.Text = position_text;

                                    bool key_H = false;//負
                                    bool key_L = false;//正
                                    // key_L holds IsPluNegative of the bar's Minimum, and when it
                                    // is true the bar value is shifted by that minimum before it
                                    // is scaled to pixels.
                                    key_H = IsPluNegative(hScrollBar3.Maximum.ToString());//大於0:false ~~smaller than 0:true
                                    key_L = IsPluNegative(hScrollBar3.Minimum.ToString());
                                    //------------------------------------------
                                    int hScrollBar3_movemax = 0; //左/右 的 最大值
                                    int hScrollBar3_movemin = 0;
                                    int tempmove = 0;            //初始化屬性集

                                    // The bar limits are copied here and used for clamping and for
                                    // the shift; the pixel span below reads Maximum and Minimum
                                    // from the bar directly.
                                    hScrollBar3_movemax = hScrollBar3.Maximum;
                                    hScrollBar3_movemin = hScrollBar3.Minimum;
                                    tempmove = hScrollBar3_movemax + hScrollBar3_movemin;            //初始化屬性集
                                    //------------------------------------------------------------------
                                    decimal jog_value_now = decimal.Parse(value.ToString());//123,-654

                                    // With bar_key set, the reply does not move the bar. Instead,
                                    // three outgoing instructions are rebuilt in
                                    // Mobile_Instruction_table_3: the jog speed in row 0, the bar
                                    // value in row 1 and a fixed request in row 2.
                                    if (bar_key == 1)
                                    {
                                        // An empty Jog_Speed text is replaced with "0" before
                                        // Value is read for the row-0 instruction.
                                        if (Jog_Speed.Text == "")
                                        {
                                            Jog_Speed.Text = "0";
                                        }

                                        hex_value = Generating_instruction_2014(Jog_Speed.Value.ToString());
                                        Mobile_Instruction_table_3.Rows[0][0] = hex_value;

                                        // Row 1 is built from the bar's current Value, which this
                                        // reply did not change in this branch.
                                        hex_value = Generating_instruction_2002(hScrollBar3.Value.ToString());//hScrollBar3.Value
                                        Mobile_Instruction_table_3.Rows[1][0] = hex_value;

                                        // Row 2 is assembled by hand. SW_NUM and a fixed byte list
                                        // form the body, and LRC2 gives the check bytes, which are
                                        // upper-cased, passed through convert16, trimmed and
                                        // appended after one space. Body and check bytes are then
                                        // wrapped in "3A" and "0D 0A", all separated by spaces.
                                        string SW_123 = SW_NUM + " 30 36 32 30 31 45 30 30 30 31";
                                        string command_hex_back9 = LRC2(SW_123);
                                        command_hex_back9 = command_hex_back9.ToUpper();
                                        command_hex_back9 = convert16(command_hex_back9);
                                        command_hex_back9 = command_hex_back9.TrimEnd();

                                        command_hex_back9 = SW_123 + " " + command_hex_back9;

                                        Mobile_Instruction_table_3.Rows[2][0] = "3A" + " " + command_hex_back9 + " " + "0D 0A";

                                        // The flag is set only after all three rows have been
                                        // written.
                                        m_SendData3 = true;
                                    }
                                    else
                                    {
                                        // Without bar_key, the reply moves the bar and the drawing
                                        // only when Pulse_Range is 1; any other range leaves both
                                        // untouched.
                                        if (Pulse_Range == 1)
                                        {
                                            // A zero position is changed to 1, so the following
                                            // non-zero test always passes and a reported 0 is
                                            // drawn as if it were 1.
                                            if (jog_value_now == 0)
                                            {
                                                jog_value_now = 1;
                                            }

                                            if (jog_value_now != 0)
                                            {
                                                // The value is clamped into the bar's Minimum to
                                                // Maximum before it is assigned, because
                                                // ScrollBar.Value throws ArgumentOutOfRangeException
                                                // outside that range.
                                                if (jog_value_now <= hScrollBar3_movemin)
                                                {
                                                    jog_value_now = hScrollBar3_movemin;
                                                }
                                                else if (jog_value_now >= hScrollBar3_movemax)
                                                {
                                                    jog_value_now = hScrollBar3_movemax;
                                                }
                                                hScrollBar3.Value = (int)jog_value_now;

                                                int hScrollBar3_movemax_movemin = 0;
                                                int dis_valuemax = 0;
                                                // The span Maximum - Minimum is the divisor for
                                                // every pixel offset below. A span of 0 makes the
                                                // decimal division throw, and the catch handles
                                                // that.
                                                hScrollBar3_movemax_movemin = hScrollBar3.Maximum - hScrollBar3.Minimum;
                                                //--------------------------------------
                                                if (key_L == true)//正
                                                {
                                                    // When key_L is true, the offset is Value - Minimum.
                                                    // Example: Minimum -500, Maximum 1500 and value 500
                                                    // give an offset of 1000 over a span of 2000.
                                                    dis_valuemax = hScrollBar3.Value + hScrollBar3_movemin * -1;
                                                }
                                                else
                                                {
                                                    dis_valuemax = hScrollBar3.Value;
                                                }

                                                // Software_Mode picks what moves. Modes 0 and 2 move
                                                // pictureBox69 over 0 to 233 pixels, and mode 1
                                                // moves pictureBox88 and pictureBox86 over 0 to 20
                                                // pixels in opposite directions.
                                                if (Software_Mode == 0)
                                                {
                                                    // H0809 mirrors the drawing. For models BC and M,
                                                    // "0" places the picture at the offset and "1" at
                                                    // 233 minus it, and the BL, BR, BM and BW group
                                                    // below uses the opposite mapping. Any other model
                                                    // or H0809 value shows an "error" message box on
                                                    // each such reply.
                                                    if (TOP_Model_5 == "BC" || TOP_Model_5 == "M")
                                                    {
                                                        if (H0809 == "0")
                                                        {
                                                            int fan_movex_41;
                                                            // The offset times 233, divided by the span, is
                                                            // rounded to one decimal away from zero and then
                                                            // cast to int, which drops that decimal. Example:
                                                            // 1000 * 233 / 2000 = 116.5, which stays 116.5 after
                                                            // rounding, and the cast gives x = 116.
                                                            fan_movex_41 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 233 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);
                                                            pictureBox69.Location = new Point((int)fan_movex_41, 1);
                                                        }
                                                        else if (H0809 == "1")
                                                        {
                                                            int fan_movex_42;
                                                            fan_movex_42 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 233 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);//小數點第1位(小數點第2位後四捨五入)
                                                            // The mirrored position is 233 minus the same
                                                            // offset, so with the example above the picture
                                                            // lands at x = 117.
                                                            pictureBox69.Location = new Point((int)(233 - fan_movex_42), 1);
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("error");
                                                        }
                                                    }
                                                    else if (TOP_Model_5 == "BL" || TOP_Model_5 == "BR" || TOP_Model_5 == "BM" || TOP_Model_5 == "BW")
                                                    {
                                                        if (H0809 == "1")
                                                        {
                                                            int fan_movex_41;
                                                            fan_movex_41 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 233 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);
                                                            pictureBox69.Location = new Point((int)fan_movex_41, 1);
                                                        }
                                                        else if (H0809 == "0")
                                                        {
                                                            int fan_movex_42;
                                                            fan_movex_42 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 233 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);//小數點第1位(小數點第2位後四捨五入)
                                                            pictureBox69.Location = new Point((int)(233 - fan_movex_42), 1);
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("error");
                                                        }
                                                    }
                                                    else { MessageBox.Show("error"); }
                                                }
                                                else if (Software_Mode == 1)
                                                {
                                                    // In mode 1 the scale is 20 pixels, with one picture
                                                    // at the offset and the other at 20 minus it. For
                                                    // the CHZ, CHB and CHS group, H0809 "1" puts
                                                    // pictureBox86 at the offset; CHS2012 below swaps
                                                    // that mapping.
                                                    if (TOP_Model_1 == "CHZ20" || TOP_Model_1 == "CHZ25" || TOP_Model_1 == "CHB20" || TOP_Model_1 == "CHB25" || TOP_Model_1 == "CHS20" || TOP_Model_1 == "CHS25" || TOP_Model_1 == "CHS35")
                                                    {
                                                        if (H0809 == "1")
                                                        {
                                                            int fan_movex_41;
                                                            // Example: an offset of 500 over a span of 2000
                                                            // gives 500 * 20 / 2000 = 5, putting pictureBox88 at
                                                            // x = 15 and pictureBox86 at x = 5; an offset of
                                                            // 1000 puts both at x = 10.
                                                            fan_movex_41 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 20 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);
                                                            pictureBox88.Location = new Point((int)(20 - fan_movex_41), 0);//x要變小,y不變
                                                            pictureBox86.Location = new Point((int)fan_movex_41, 0);
                                                        }
                                                        else if (H0809 == "0")//左0右1
                                                        {
                                                            int fan_movex_42;
                                                            fan_movex_42 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 20 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);//小數點第1位(小數點第2位後四捨五入)
                                                            pictureBox88.Location = new Point((int)fan_movex_42, 0);
                                                            pictureBox86.Location = new Point((int)(20 - fan_movex_42), 0);
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("error");
                                                        }
                                                    }
                                                    else if (TOP_Model_1 == "CHS2012")
                                                    {
                                                        if (H0809 == "0")
                                                        {
                                                            int fan_movex_41;
                                                            fan_movex_41 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 20 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);
                                                            pictureBox88.Location = new Point((int)(20 - fan_movex_41), 0);//x要變小,y不變
                                                            pictureBox86.Location = new Point((int)fan_movex_41, 0);
                                                        }
                                                        else if (H0809 == "1")
                                                        {
                                                            int fan_movex_42;
                                                            fan_movex_42 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 20 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);//小數點第1位(小數點第2位後四捨五入)
                                                            pictureBox88.Location = new Point((int)fan_movex_42, 0);
                                                            pictureBox86.Location = new Point((int)(20 - fan_movex_42), 0);
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("error");
                                                        }
                                                    }
                                                    else { MessageBox.Show("error"); }
                                                }
                                                else if (Software_Mode == 2)
                                                {
                                                    // Mode 2 ignores the model and H0809 and always
                                                    // places pictureBox69 at the unmirrored offset on
                                                    // the 233-pixel scale.
                                                    int fan_movex_41;
                                                    fan_movex_41 = (int)System.Math.Round(Convert.ToDouble((decimal)dis_valuemax * 233 / hScrollBar3_movemax_movemin), 1, MidpointRounding.AwayFromZero);
                                                    pictureBox69.Location = new Point((int)fan_movex_41, 1);
                                                }
                                            }
                                        }
                                    }
                                    break;

                                case 9:     //DO1~DO10
                                    string w9;
                                    // The value is written in binary and padded to ten digits, so
                                    // index 0 is the highest of the ten bits and index 9 the
                                    // lowest. Example: 513 gives "1000000001", which sets the
                                    // first and last groups. A value of 1024 or more is longer
                                    // than ten digits and shifts every index, and a negative value
                                    // gives the 32-digit two's complement form.
                                    w9 = Convert.ToString(Convert.ToInt32(value), 2).PadLeft(10, '0');
                                    //enable--正轉--散料
                                    if (w9.Substring(0, 1) == "1")
                                    {
                                        // Each bit swaps two pairs of picture boxes: when the bit
                                        // is set, the first box of each pair is hidden and the
                                        // second shown, and when it is clear the reverse happens.
                                        // The same pattern repeats for all ten bits.
                                        pictureBox19.Visible = false;
                                        pictureBox20.Visible = true;
                                        pictureBox49.Visible = false;
                                        pictureBox50.Visible = true;
                                    }
                                    else if (w9.Substring(0, 1) == "0")
                                    {
                                        pictureBox19.Visible = true;
                                        pictureBox20.Visible = false;
                                        pictureBox49.Visible = true;
                                        pictureBox50.Visible = false;
                                    }
                                    //reverse--反轉--集料
                                    if (w9.Substring(1, 1) == "1")
                                    {
                                        pictureBox17.Visible = false;
                                        pictureBox18.Visible = true;
                                        pictureBox48.Visible = false;
                                        pictureBox51.Visible = true;
                                    }
                                    else if (w9.Substring(1, 1) == "0")
                                    {
                                        pictureBox17.Visible = true;
                                        pictureBox18.Visible = false;
                                        pictureBox48.Visible = true;
                                        pictureBox51.Visible = false;
                                    }
                                    //electromagnetic_chuck1--胎位水銀SW
                                    if (w9.Substring(2, 1) == "1")
                                    {
                                        pictureBox15.Visible = false;
                                        pictureBox16.Visible = true;
                                        pictureBox54.Visible = false;
                                        pictureBox61.Visible = true;
                                    }
                                    else if (w9.Substring(2, 1) == "0")
                                    {
                                        pictureBox15.Visible = true;
                                        pictureBox16.Visible = false;
                                        pictureBox54.Visible = true;
                                        pictureBox61.Visible = false;
                                    }
                                    //electromagnetic_chuck2
                                    if (w9.Substring(3, 1) == "1")
                                    {
                                        pictureBox13.Visible = false;
                                        pictureBox14.Visible = true;
                                        pictureBox57.Visible = false;
                                        pictureBox62.Visible = true;
                                    }
                                    else if (w9.Substring(3, 1) == "0")
                                    {
                                        pictureBox13.Visible = true;
                                        pictureBox14.Visible = false;
                                        pictureBox57.Visible = true;
                                        pictureBox62.Visible = false;
                                    }
                                    //electromagnetic_chuck3
                                    if (w9.Substring(4, 1) == "1")
                                    {
                                        pictureBox11.Visible = false;
                                        pictureBox12.Visible = true;
                                        pictureBox59.Visible = false;
                                        pictureBox63.Visible = true;
                                    }
                                    else if (w9.Substring(4, 1) == "0")
                                    {
                                        pictureBox11.Visible = true;
                                        pictureBox12.Visible = false;
                                        pictureBox59.Visible = true;
                                        pictureBox63.Visible = false;
                                    }
                                    //fan_dust1--吸風脈衝
                                    if (w9.Substring(5, 1) == "1")
                                    {
                                        pictureBox9.Visible = false;
                                        pictureBox10.Visible = true;
                                        pictureBox56.Visible = false;
                                        pictureBox64.Visible = true;
                                    }
                                    else if (w9.Substring(5, 1) == "0")
                                    {
                                        pictureBox9.Visible = true;
                                        pictureBox10.Visible = false;
                                        pictureBox56.Visible = true;
                                        pictureBox64.Visible = false;
                                    }
                                    //fan_dust2--集塵吸風
                                    if (w9.Substring(6, 1) == "1")
                                    {
                                        pictureBox7.Visible = false;
                                        pictureBox8.Visible = true;
                                        pictureBox53.Visible = false;
                                        pictureBox65.Visible = true;//P_fan_dust2_off
                                    }
                                    else if (w9.Substring(6, 1) == "0")
                                    {
                                        pictureBox7.Visible = true;
                                        pictureBox8.Visible = false;
                                        pictureBox53.Visible = true;
                                        pictureBox65.Visible = false;
                                    }

                                    //air_cylinder1--氣壓夾爪
                                    if (w9.Substring(7, 1) == "1")
                                    {
                                        pictureBox5.Visible = false;
                                        pictureBox6.Visible = true;
                                        pictureBox52.Visible = false;
                                        pictureBox60.Visible = true;
                                    }
                                    else if (w9.Substring(7, 1) == "0")
                                    {
                                        pictureBox5.Visible = true;
                                        pictureBox6.Visible = false;
                                        pictureBox52.Visible = true;
                                        pictureBox60.Visible = false;
                                    }
                                    //air_cylinder2---NC
                                    if (w9.Substring(8, 1) == "1")
                                    {
                                        pictureBox3.Visible = false;
                                        pictureBox4.Visible = true;
                                        pictureBox55.Visible = false;
                                        pictureBox66.Visible = true;
                                    }
                                    else if (w9.Substring(8, 1) == "0")
                                    {
                                        pictureBox3.Visible = true;
                                        pictureBox4.Visible = false;
                                        pictureBox55.Visible = true;
                                        pictureBox66.Visible = false;
                                    }
                                    //ready--回復原點
                                    if (w9.Substring(9, 1) == "1")
                                    {
                                        pictureBox1.Visible = false;
                                        pictureBox2.Visible = true;
                                        pictureBox40.Visible = false;
                                        pictureBox58.Visible = true;
                                    }
                                    else if (w9.Substring(9, 1) == "0")
                                    {
                                        pictureBox1.Visible = true;
                                        pictureBox2.Visible = false;
                                        pictureBox40.Visible = true;
                                        pictureBox58.Visible = false;
                                        // A clear ready bit restarts timer25 on every such reply,
                                        // not only when the bit changes.
                                        timer25.Enabled = true;
                                    }

                                    // Nothing here changes unless Out_label1 reads ORG-S.
                                    // First_Reply_Origin follows pictureBox2, which the ready bit
                                    // has just set, so it reflects this reply.
                                    if (Out_label1.Text == "ORG-S" && pictureBox2.Visible == true)
                                    {
                                        First_Reply_Origin = 1;
                                        // The first time the servo is seen on with the ready bit
                                        // set, first_servo_onoff_key goes to 1, the standby and
                                        // stopped counts from case 1 are cleared and timer26
                                        // starts; later replies skip this. label41 comes from case
                                        // 0, so it holds the last servo reply, not this one.
                                        if (first_servo_onoff_key == 0)
                                        {
                                            if (label41.Text == "1：servo ON")
                                            {
                                                first_servo_onoff_key = 1;

                                                first_servo_onoff_key2_count_A = 0;
                                                first_servo_onoff_key2_count_B = 0;
                                                timer26.Enabled = true;
                                            }
                                        }
                                    }
                                    else if (Out_label1.Text == "ORG-S" && pictureBox2.Visible == false)
                                    {
                                        First_Reply_Origin = 0;
                                    }
                                    break;

                                case 10:    //執行區----顯示操作模式
                                    // label65 is read back in case 1, which compares it with the
                                    // discharge text of code 13. Unlisted codes leave it
                                    // unchanged.
                                    switch (value)
                                    {
                                        case "0":
                                            label65.Text = Language_Change("DisplayText2_27");
                                            break;

                                        case "1":
                                            label65.Text = Language_Change("DisplayText2_28");//歸零模式
                                            break;

                                        case "2":
                                            label65.Text = Language_Change("DisplayText2_29");//寸動模式
                                            break;

                                        case "3":
                                            label65.Text = Language_Change("DisplayText2_30");//自動模式
                                            break;

                                        case "4":
                                            label65.Text = Language_Change("DisplayText2_31");//自動散料
                                            break;

                                        case "5":
                                            label65.Text = Language_Change("DisplayText2_32");//原點復歸
                                            break;

                                        case "6":
                                            label65.Text = Language_Change("DisplayText2_33");//再啟動ABS
                                            break;

                                        case "7":
                                            label65.Text = Language_Change("DisplayText2_34");//再啟動ENC
                                            break;

                                        case "8":
                                            label65.Text = Language_Change("DisplayText2_35");//速度設定模式
                                            break;

                                        case "9":
                                            // Code 9 uses fixed text rather than Language_Change,
                                            // so it is the same in every language.
                                            label65.Text = "9：LOCK";
                                            break;

                                        case "10":
                                            label65.Text = Language_Change("DisplayText2_36");//TORQ LIMIT

                                            break;

                                        case "11":
                                            label65.Text = Language_Change("DisplayText2_40");//自動散料模式
                                            break;

                                        case "12":
                                            label65.Text = Language_Change("DisplayText2_41");//停止模式
                                            break;

                                        case "13":
                                            label65.Text = Language_Change("DisplayText2_47");//DISCHARGE

                                            label91.Text = Language_Change("DisplayText2_47");
                                            label91.BackColor = System.Drawing.Color.FromArgb(229, 0, 18);
                                            label91.ForeColor = System.Drawing.Color.White;
                                            // pic43_switch makes the discharge warning appear
                                            // once: timer10 is held off while the modal box is
                                            // open and restarted afterwards, and the switch is
                                            // then cleared. The red banner and the hidden label94
                                            // are applied again on every code 13 reply.
                                            if (pic43_switch)
                                            {
                                                timer10.Enabled = false;
                                                MessageBox.Show(Language_Change("pictureBox43_Click_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                timer10.Enabled = true;
                                                pic43_switch = false;
                                            }

                                            label94.Visible = false;
                                            break;
                                    }
                                    break;

                                case 11:    //point_now----P畫面顯示區
                                    // A value of -1 is replaced by the point_now field, so the
                                    // label and the grid row both use that stored point instead.
                                    if (value == "-1")//飛拖脈衝超出數字字元的容量
                                    {
                                        value = point_now.ToString();
                                    }
                                    label73.Text = value;

                                    // The grid row is selected and made current at column 1 only
                                    // when START_Mode and START_B_key are both 0. The reply is
                                    // used as a row index, so a value outside the grid's row count
                                    // throws into the catch.
                                    if (START_Mode == 0)
                                    {
                                        if (START_B_key == 0)
                                        {
                                            point_DGV.Rows[int.Parse(value)].Selected = true;//反白
                                            point_DGV.CurrentCell = point_DGV.Rows[int.Parse(value)].Cells[1];
                                        }
                                    }

                                    break;

                                case 12:    //connect---顯示連線狀態
                                    // Only "1" and "0" change the two connection labels, and both
                                    // labels always carry the same text.
                                    switch (value)
                                    {
                                        case "1":
                                            label75.Text = Language_Change("DisplayText2_37");//Slove
                                            label77.Text = label75.Text;

                                            break;
                                        case "0":
                                            label75.Text = Language_Change("DisplayText2_38");//Not slove
                                            label77.Text = label75.Text;
                                            break;
                                    }
                                    break;

                                case 13://寸動頁面的按鈕更新
                                    string w1;
                                    // The 14 switch bits are written as binary padded to 14 digits
                                    // and read from the right. Index 13, the lowest bit, drives
                                    // key1 with in_checkBox1 and checkBox12, index 12 drives key2,
                                    // and index 0 drives key14. Example: 5 gives "00000000000101",
                                    // which sets key1 and key3 and clears the rest.
                                    w1 = Convert.ToString(Convert.ToInt32(value), 2).PadLeft(14, '0');
                                    // This block runs only while checkBox_ft is 0 and sets it to 1
                                    // at the end. The boxes are therefore loaded from the reply
                                    // once, and later replies of this kind change nothing until
                                    // checkBox_ft is cleared outside this method.
                                    if (checkBox_ft == 0)
                                    {
                                        if (w1.Substring(13, 1) == "1")
                                        {
                                            key1 = 1;

                                            // Setting Checked raises CheckedChanged when the state
                                            // changes, so any handlers attached to these boxes run
                                            // during this update.
                                            in_checkBox1.Checked = true;
                                            checkBox12.Checked = true;
                                        }
                                        else if (w1.Substring(13, 1) == "0")
                                        {
                                            key1 = 0;
                                            in_checkBox1.Checked = false;
                                            checkBox12.Checked = false;
                                        }

                                        if (w1.Substring(12, 1) == "1")
                                        {
                                            key2 = 1;
                                            in_checkBox2.Checked = true;
                                            checkBox11.Checked = true;
                                        }
                                        else if (w1.Substring(12, 1) == "0")
                                        {
                                            key2 = 0;
                                            in_checkBox2.Checked = false;
                                            checkBox11.Checked = false;
                                        }

                                        if (w1.Substring(11, 1) == "1")
                                        {
                                            key3 = 1;
                                            in_checkBox3.Checked = true;
                                            checkBox10.Checked = true;
                                        }
                                        else if (w1.Substring(11, 1) == "0")
                                        {
                                            key3 = 0;
                                            in_checkBox3.Checked = false;
                                            checkBox10.Checked = false;
                                        }

                                        if (w1.Substring(10, 1) == "1")
                                        {
                                            key4 = 1;
                                            in_checkBox4.Checked = true;
                                            checkBox9.Checked = true;
                                        }
                                        else if (w1.Substring(10, 1) == "0")
                                        {
                                            key4 = 0;
                                            in_checkBox4.Checked = false;
                                            checkBox9.Checked = false;
                                        }

                                        if (w1.Substring(9, 1) == "1")
                                        {
                                            key5 = 1;
                                            in_checkBox5.Checked = true;
                                            checkBox8.Checked = true;
                                        }
                                        else if (w1.Substring(9, 1) == "0")
                                        {
                                            key5 = 0;
                                            in_checkBox5.Checked = false;
                                            checkBox8.Checked = false;
                                        }

                                        if (w1.Substring(8, 1) == "1")
                                        {
                                            key6 = 1;
                                            in_checkBox6.Checked = true;
                                            checkBox7.Checked = true;
                                        }
                                        else if (w1.Substring(8, 1) == "0")
                                        {
                                            key6 = 0;
                                            in_checkBox6.Checked = false;
                                            checkBox7.Checked = false;
                                        }

                                        if (w1.Substring(7, 1) == "1")
                                        {
                                            key7 = 1;

                                            in_checkBox7.Checked = true;
                                            checkBox6.Checked = true;
                                        }
                                        else if (w1.Substring(7, 1) == "0")
                                        {
                                            key7 = 0;
                                            in_checkBox7.Checked = false;
                                            checkBox6.Checked = false;
                                        }

                                        if (w1.Substring(6, 1) == "1")
                                        {
                                            key8 = 1;

                                            in_checkBox8.Checked = true;
                                            checkBox5.Checked = true;
                                        }
                                        else if (w1.Substring(6, 1) == "0")
                                        {
                                            key8 = 0;
                                            in_checkBox8.Checked = false;
                                            checkBox5.Checked = false;
                                        }

                                        if (w1.Substring(5, 1) == "1")
                                        {
                                            key9 = 1;

                                            in_checkBox9.Checked = true;
                                            // The mirror boxes do not follow numeric order: key1
                                            // to key8 pair with checkBox12 down to checkBox5, key9
                                            // with checkBox3, key10 with checkBox4, key11 with
                                            // checkBox1, key12 with checkBox2, and key13 and key14
                                            // with checkBox14 and checkBox15.
                                            checkBox3.Checked = true;
                                        }
                                        else if (w1.Substring(5, 1) == "0")
                                        {
                                            key9 = 0;

                                            in_checkBox9.Checked = false;
                                            checkBox3.Checked = false;
                                        }

                                        if (w1.Substring(4, 1) == "1")
                                        {
                                            key10 = 1;

                                            in_checkBox10.Checked = true;
                                            checkBox4.Checked = true;
                                        }
                                        else if (w1.Substring(4, 1) == "0")
                                        {
                                            key10 = 0;
                                            in_checkBox10.Checked = false;
                                            checkBox4.Checked = false;
                                        }

                                        if (w1.Substring(3, 1) == "1")
                                        {
                                            key11 = 1;

                                            in_checkBox11.Checked = true;
                                            checkBox1.Checked = true;
                                        }
                                        else if (w1.Substring(3, 1) == "0")
                                        {
                                            key11 = 0;
                                            in_checkBox11.Checked = false;
                                            checkBox1.Checked = false;
                                        }

                                        if (w1.Substring(2, 1) == "1")
                                        {
                                            key12 = 1;

                                            in_checkBox12.Checked = true;
                                            checkBox2.Checked = true;
                                        }
                                        else if (w1.Substring(2, 1) == "0")
                                        {
                                            key12 = 0;
                                            in_checkBox12.Checked = false;
                                            checkBox2.Checked = false;
                                        }
                                        if (w1.Substring(1, 1) == "1")
                                        {
                                            key13 = 1;

                                            in_checkBox13.Checked = true;
                                            checkBox14.Checked = true;
                                        }
                                        else if (w1.Substring(1, 1) == "0")
                                        {
                                            key13 = 0;
                                            in_checkBox13.Checked = false;
                                            checkBox14.Checked = false;
                                        }
                                        if (w1.Substring(0, 1) == "1")
                                        {
                                            key14 = 1;

                                            in_checkBox14.Checked = true;
                                            checkBox15.Checked = true;
                                        }
                                        else if (w1.Substring(0, 1) == "0")
                                        {
                                            key14 = 0;
                                            in_checkBox14.Checked = false;
                                            checkBox15.Checked = false;
                                        }
                                        // The outer test guarantees checkBox_ft is 0 here, so this
                                        // always sets it to 1 once the boxes are loaded.
                                        if (checkBox_ft == 0)
                                        {
                                            checkBox_ft = 1;
                                        }
                                    }
                                    break;

                                case 14: //手輪 SW---輸入輸出checkbox
                                    string w2;
                                    // The live input bits are padded to 15 digits and again read
                                    // from the right. Index 14 colours in_checkBox1 and
                                    // checkBox12, index 13 the second pair, and so on down to
                                    // index 1 for in_checkBox14 and checkBox15; index 0 is not
                                    // read. Example: 3 gives "000000000000011", which lights the
                                    // first two pairs.
                                    w2 = Convert.ToString(Convert.ToInt32(value), 2).PadLeft(15, '0');
                                    //ready 啟動
                                    if (w2.Substring(14, 1) == "1")
                                    {
                                        // A set ready bit starts timer24 only while label41 shows
                                        // the servo-on text from case 0. A clear ready bit resets
                                        // F_O_IOBOX1 to 0 instead.
                                        if (label41.Text == "1：servo ON")//准許待機做手輪
                                        {
                                            timer24.Enabled = true;
                                        }

                                        // These are the same box pairs that case 13 ticks. Case 13
                                        // sets their checked state once, and this case refreshes
                                        // their colours on every reply: green when set,
                                        // transparent when clear.
                                        in_checkBox1.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);//綠色
                                        checkBox12.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(14, 1) == "0")
                                    {
                                        F_O_IOBOX1 = 0;

                                        in_checkBox1.BackColor = System.Drawing.Color.Transparent;
                                        checkBox12.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //stop
                                    if (w2.Substring(13, 1) == "1")
                                    {
                                        in_checkBox2.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox11.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(13, 1) == "0")
                                    {
                                        in_checkBox2.BackColor = System.Drawing.Color.Transparent;
                                        checkBox11.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //YC1
                                    if (w2.Substring(12, 1) == "1")
                                    {
                                        in_checkBox3.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox10.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(12, 1) == "0")
                                    {
                                        in_checkBox3.BackColor = System.Drawing.Color.Transparent;
                                        checkBox10.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //YC2
                                    if (w2.Substring(11, 1) == "1")
                                    {
                                        in_checkBox4.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox9.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(11, 1) == "0")
                                    {
                                        in_checkBox4.BackColor = System.Drawing.Color.Transparent;
                                        checkBox9.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //IFR
                                    if (w2.Substring(10, 1) == "1")
                                    {
                                        in_checkBox5.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox8.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(10, 1) == "0")
                                    {
                                        in_checkBox5.BackColor = System.Drawing.Color.Transparent;
                                        checkBox8.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //SENSOR3
                                    if (w2.Substring(9, 1) == "1")
                                    {
                                        in_checkBox6.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox7.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(9, 1) == "0")
                                    {
                                        in_checkBox6.BackColor = System.Drawing.Color.Transparent;
                                        checkBox7.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //EMG
                                    if (w2.Substring(8, 1) == "1")
                                    {
                                        in_checkBox7.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox6.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(8, 1) == "0")
                                    {
                                        in_checkBox7.BackColor = System.Drawing.Color.Transparent;
                                        checkBox6.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //MS
                                    if (w2.Substring(7, 1) == "1")
                                    {
                                        in_checkBox8.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox5.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(7, 1) == "0")
                                    {
                                        in_checkBox8.BackColor = System.Drawing.Color.Transparent;
                                        checkBox5.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //SENSOR2
                                    if (w2.Substring(6, 1) == "1")
                                    {
                                        in_checkBox9.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox3.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(6, 1) == "0")
                                    {
                                        in_checkBox9.BackColor = System.Drawing.Color.Transparent;
                                        checkBox3.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //YZ
                                    if (w2.Substring(5, 1) == "1")
                                    {
                                        in_checkBox10.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox4.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(5, 1) == "0")
                                    {
                                        in_checkBox10.BackColor = System.Drawing.Color.Transparent;
                                        checkBox4.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //CHECK
                                    if (w2.Substring(4, 1) == "1")
                                    {
                                        in_checkBox11.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox1.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(4, 1) == "0")
                                    {
                                        in_checkBox11.BackColor = System.Drawing.Color.Transparent;
                                        checkBox1.BackColor = System.Drawing.Color.Transparent;
                                    }

                                    //purged button
                                    if (w2.Substring(3, 1) == "1")
                                    {
                                        in_checkBox12.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox2.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(3, 1) == "0")
                                    {
                                        in_checkBox12.BackColor = System.Drawing.Color.Transparent;
                                        checkBox2.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //BACK
                                    if (w2.Substring(2, 1) == "1")
                                    {
                                        in_checkBox13.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox14.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(2, 1) == "0")
                                    {
                                        in_checkBox13.BackColor = System.Drawing.Color.Transparent;
                                        checkBox14.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    //下班按button
                                    if (w2.Substring(1, 1) == "1")
                                    {
                                        in_checkBox14.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                        checkBox15.BackColor = System.Drawing.Color.FromArgb(0, 255, 30);
                                    }
                                    else if (w2.Substring(1, 1) == "0")
                                    {
                                        in_checkBox14.BackColor = System.Drawing.Color.Transparent;
                                        checkBox15.BackColor = System.Drawing.Color.Transparent;
                                    }
                                    break;
                                case 15:
                                    // label115 holds the raw count, and the comparison below
                                    // parses it again. A count or Maintenance_cycles that is not
                                    // an int throws into the catch.
                                    label115.Text = value.ToString();
                                    // The maintenance message is shown once: timer10 is paused
                                    // around the modal box, Maintenance_cycles_Message_switch is
                                    // cleared and pictureBox90 appears. The test uses >=, so the
                                    // first reply at or past the limit triggers it. Example: with
                                    // Maintenance_cycles "5000", a count of 5000 triggers the
                                    // message and 4999 does not.
                                    if (Maintenance_cycles_Message_switch == true)
                                    {
                                        if (int.Parse(label115.Text) >= int.Parse(Maintenance_cycles))
                                        {
                                            timer10.Enabled = false;
                                            MessageBox.Show(Language_Change("DisplayText2_42"));
                                            timer10.Enabled = true;
                                            Maintenance_cycles_Message_switch = false;
                                            pictureBox90.Visible = true;

                                            // label115 is resized by language once the icon shows:
                                            // 194 for zh-TW and for any unlisted language, 174 for
                                            // ja-JP and 87 for en-US.
                                            if (Language_Mode == "zh-TW")
                                            {
                                                label115.Width = 194;
                                            }
                                            else if (Language_Mode == "ja-JP")
                                            {
                                                label115.Width = 174;
                                            }
                                            else if (Language_Mode == "en-US")
                                            {
                                                label115.Width = 87;
                                            }
                                            else
                                            {
                                                label115.Width = 194;
                                            }
                                        }
                                    }
                                    break;
                            }

                            // With Counter_Switch at 1, every decoded reply, whatever its
                            // dispcont, adds one point at PT_Count using the latest stroke in
                            // label38 times 10 and the latest speed in label48. Those values can
                            // come from earlier replies, and PT_Count is not advanced here.
                            if (Counter_Switch == 1)
                            {
                                // Up to chart_range_Maximum the axes are left alone; beyond it,
                                // each X axis window slides so that it ends at PT_Count. Example:
                                // with chart_range_Maximum 100 and PT_Count 150, each chart shows
                                // X from 50 to 150.
                                if (PT_Count <= chart_range_Maximum)
                                {
                                    chart1.Series["PT圖"].Points.AddXY(PT_Count, (float.Parse(label38.Text)) * 10);
                                    chart2.Series["VT圖"].Points.AddXY(PT_Count, float.Parse(label48.Text));
                                    chart3.Series["PT圖_VT圖_1"].Points.AddXY(PT_Count, (float.Parse(label38.Text)) * 10);
                                    chart3.Series["PT圖_VT圖_2"].Points.AddXY(PT_Count, float.Parse(label48.Text));
                                }
                                else //chart控件圖形逐漸右移
                                {
                                    // Each point is added before its axis window moves, so the
                                    // newest point sits at the right edge.
                                    chart1.Series["PT圖"].Points.AddXY(PT_Count, (float.Parse(label38.Text)) * 10);
                                    chart1.ChartAreas[0].AxisX.Minimum = PT_Count - chart_range_Maximum;
                                    chart1.ChartAreas[0].AxisX.Maximum = PT_Count;

                                    chart2.Series["VT圖"].Points.AddXY(PT_Count, float.Parse(label48.Text));
                                    chart2.ChartAreas[0].AxisX.Minimum = PT_Count - chart_range_Maximum;
                                    chart2.ChartAreas[0].AxisX.Maximum = PT_Count;

                                    chart3.Series["PT圖_VT圖_1"].Points.AddXY(PT_Count, (float.Parse(label38.Text)) * 10);
                                    chart3.Series["PT圖_VT圖_2"].Points.AddXY(PT_Count, float.Parse(label48.Text));
                                    chart3.ChartAreas[0].AxisX.Minimum = PT_Count - chart_range_Maximum;
                                    chart3.ChartAreas[0].AxisX.Maximum = PT_Count;
                                }

                                //chart--圖型刪除
                                if (chart1.Series["PT圖"].Points.Count > chart_range_Maximum)
                                {
                                    // Only chart1's point count is checked, and one point is
                                    // removed from each of the four series, so they stay trimmed
                                    // together only while all four grow in step.
                                    chart1.Series["PT圖"].Points.RemoveAt(0);
                                    chart2.Series["VT圖"].Points.RemoveAt(0);
                                    chart3.Series["PT圖_VT圖_1"].Points.RemoveAt(0);
                                    chart3.Series["PT圖_VT圖_2"].Points.RemoveAt(0);
                                }

                            }
                        }
                    }
                    catch
                    {
                        // Any exception inside the decoding, such as a parse failure, a zero span
                        // or an out-of-range row, ends here. label87, error_Code and
                        // Exception_Show(7) report it, and the rest of that reply's update is
                        // skipped.
                        label87.Text = "DisplayText2";
                        error_Code = "Error Codes：0x16";
                        Exception_Show(7);
                    }
                }
                // This runs whether the value was shown, was empty, failed inside the try or was
                // skipped because Mobile_Out was not 1, so the next frame can be accepted. Only an
                // exception while packing the bytes above skips it.
                RxState = 0;
                receiving = false;
            }
        }
    }
}
