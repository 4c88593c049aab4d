/*
 * Converts between the hex text used on the serial link and the values the form shows, and holds
 * the serial port and file helpers that go with it. Received frames arrive as dash-separated byte
 * text ("3A-30-..."), which LRC checks and hex_back_value, hex_back_point and hex_back_point2
 * decode field by field through ASCII_HextoChar_2 and ASCII_HextoChar_4. Outgoing frames are built
 * as space-separated byte text from DectoASCII_Hex_* and convert16, and closed with the checksum
 * from LRC2, as Generating_instruction_2014 does. The port helpers share the comport field, the
 * sending flag and the Comport1 to Comport4 settings that toolStripButton1_Click copies from
 * Form2. The Unit_Conversion_4 to 6_3 family scales values by the lead, Encoder_num and the gear
 * ratios in H010B, H010C, H080B and H080D.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns "1" when a received dash-separated frame has head byte 3A, tail 0D-0A and a
        /// matching checksum, and "0" otherwise; it never throws for short input, but a non-hex
        /// byte makes Convert.ToInt32 throw.
        /// </summary>
        static public string LRC(string n)
        {
            char[] dec_Data;
            string[] hex_Data;
            ushort[] tw_Data;          //16bits
            byte data = 0;
            string LRC_result = null;
            string in_string = n;

            string hp_LRC_data = "";
            string hp_LRC_sum = "";
            string hp_LRC_head = "";
            string hp_LRC_tail = "";

            // 17 characters is the shortest text from which all four substrings below can be cut
            // without going out of range.
            if (in_string.Length >= 17)
            {
                // The frame is read from the end: the two checksum bytes sit 13 characters from
                // the end, the tail 7 characters from the end, so two characters follow the tail;
                // the summed part runs from after "3A-" up to the dash before the checksum.
                hp_LRC_data = in_string.Substring(in_string.Length - 13, 5);
                hp_LRC_sum = in_string.Substring(3, in_string.Length - 17);
                hp_LRC_head = in_string.Substring(0, 2);
                hp_LRC_tail = in_string.Substring(in_string.Length - 7, 5);
            }
            else
            {
                LRC_result = "0";
                return LRC_result;
            }



            if (hp_LRC_head == "3A" && hp_LRC_tail == "0D-0A")
            {
                string Lrc_Data = hp_LRC_sum;

                string[] words = Lrc_Data.Split('-');   //分解字串

                dec_Data = new char[words.Length];      //新增dec_Data陣列
                hex_Data = new string[words.Length / 2];//新增hex_Data陣列
                tw_Data = new ushort[words.Length / 2];

                //為每一個字做LRC運算
                for (int i = 0; i < words.Length; i++)
                {
                    int j = Convert.ToInt32(words[i], 16);
                    dec_Data[i] = (char)j;          //先把字串轉換成 16進位，再轉換16進位數"值"成 10進位數"字"
                }

                // Each pair of received bytes forms one hex digit pair, so the summed part must
                // hold an even count of bytes. Example: 30-31-30-33 gives digits '0','1','0','3',
                // that is 0x01 and 0x03, sum 0x04.
                for (int i = 0, j = 0; i < words.Length; i += 2, j++)
                {
                    hex_Data[j] = dec_Data[i].ToString() + dec_Data[i + 1].ToString();
                    tw_Data[j] = (ushort)Convert.ToInt32(hex_Data[j], 16);
                    data += (byte)tw_Data[j];
                }
                // The byte sum wraps at 256; its two's complement is the checksum, e.g. sum 0x04
                // gives ~0x04 = 0xFB, plus 1 = 0xFC, and 0x04 + 0xFC wraps to 0.
                data = (byte)~data;
                data += 1;
                string A = Convert.ToString(data, 16);

                //為Lrc檢查值做轉換
                string sLrc = hp_LRC_data;
                string[] words_Lrc = sLrc.Split('-');   //分解字串

                int iLrc1 = Convert.ToInt32(words_Lrc[0], 16);
                char cLrc1 = (char)iLrc1;
                int iLrc2 = Convert.ToInt32(words_Lrc[1], 16);
                char cLrc2 = (char)iLrc2;

                string HexLrc = cLrc1.ToString() + cLrc2.ToString();
                A = A.PadLeft(2, '0');

                // The computed digits come out of Convert.ToString in lower case, so both sides
                // are upper-cased before they are compared.
                if (A.ToUpper() == HexLrc.ToUpper())
                {
                    LRC_result = "1";
                }
            else {
                    LRC_result = "0";
                    return LRC_result;
                }
            }
            else {
                LRC_result = "0";
                return LRC_result;
                }
            return LRC_result;
        }

        /// <summary>
        /// Same checksum as LRC, but over space-separated bytes with no head, tail or stored
        /// checksum; it returns the two digits in lower case, padded, e.g. 0x0A gives "0a".
        /// </summary>
        static public string LRC2(string n)
        {
            char[] dec_Data;
            string[] hex_Data;
            ushort[] tw_Data;          //16bits
            byte data = 0;
            string LRC_result = "";
            LRC_result = n;

            string Lrc_Data = LRC_result;
            string t = Lrc_Data;
            string[] words = t.Split(' ');   //分解字串

            dec_Data = new char[words.Length];      //新增dec_Data陣列
            hex_Data = new string[words.Length / 2];//新增hex_Data陣列
            tw_Data = new ushort[words.Length / 2];

            //為每一個字做LRC運算
            for (int i = 0; i < words.Length; i++)
            {
                int j = Convert.ToInt32(words[i], 16);
                dec_Data[i] = (char)j;          //先把字串轉換成 16進位，再轉換16進位數"值"成 10進位數"字"
            }

            for (int i = 0, j = 0; i < words.Length; i += 2, j++)
            {
                hex_Data[j] = dec_Data[i].ToString() + dec_Data[i + 1].ToString();
                tw_Data[j] = (ushort)Convert.ToInt32(hex_Data[j], 16);
                data += (byte)tw_Data[j];
            }
            data = (byte)~data;
            data += 1;
            string A = Convert.ToString(data, 16);
            A = A.PadLeft(2, '0');
            return A;
        }

        /// <summary>
        /// Writes each character's code as hex followed by a space, so "64" becomes "36 34 ";
        /// callers trim the trailing space.
        /// </summary>
        private string convert16(string instr)
        {
            char[] aa = instr.ToCharArray();
            string bb = "";
            foreach (char cc in aa)
                bb += Convert.ToString((int)cc, 16) + " ";
                return bb;
        }

        //輸入為整數十轉HEX。ex:100轉16--> ""64"" ,ASCII (4-4000h) 2byte+2bytes
        private string DectoASCII_Hex_2(string n)
        {
            // The pad is a minimum width only: 300 gives "12C", three digits and so three bytes,
            // and a negative input gives eight digits from its 32-bit two's complement.
            n = Convert.ToString(int.Parse(n), 16);
            n = n.PadLeft(2, '0').ToUpper();
            n = convert16(n).TrimEnd();
            return n;
        }

        //輸入為整數十轉HEX。ex:100轉16--> ""0064"" ,ASCII (20-1000h) 4byte+2bytes
        private string DectoASCII_Hex_4(string n)
        {
            n = Convert.ToString(int.Parse(n), 16);
            n = n.PadLeft(4, '0').ToUpper();
            n = convert16(n).TrimEnd();
            return n;
        }

        //輸入為整數十轉HEX。ex:100轉16--> ""00000064"" ,ASCII(80-10000h) 8byte+2bytes
        private string DectoASCII_Hex_8(string n)
        {
            n = Convert.ToString(int.Parse(n), 16);
            n = n.PadLeft(8, '0').ToUpper();
            n = convert16(n).TrimEnd();
            return n;
        }

        /// <summary>
        /// Decodes one register value from a dash-separated reply; the byte text at offset 18 (the
        /// seventh byte) chooses between 4 bytes (11 characters) and 8 bytes (23 characters)
        /// starting at offset 21, and any other byte gives "Error".
        /// </summary>
        public static string hex_back_value(string n)
        {
            string HexAddr = n;
            string hp_LRC2 = HexAddr.Substring(18, 2);
            string Lrc_Data = "";
            if (hp_LRC2 == "32")
            {
                Lrc_Data = HexAddr.Substring(21, 11);
                Lrc_Data = ASCII_HextoChar_2(Lrc_Data);
            }
            else if (hp_LRC2 == "34")
            {
                Lrc_Data = HexAddr.Substring(21, 23);
                Lrc_Data = ASCII_HextoChar_4(Lrc_Data);
            }
            else
                Lrc_Data = "Error";

            return Lrc_Data.ToString();
        }

        /// <summary>
        /// Cuts nine back-to-back fields of 4, 8, 4, 4, 4, 8, 8, 4 and 4 bytes starting at the
        /// eighth byte (offset 21), each byte taking three characters with its dash, and joins
        /// their decimal values with commas; the reply must be at least 164 characters long.
        /// </summary>
        public static string hex_back_point(string n)
        {
            string HexAddr = n;
            string tr0 = HexAddr.Substring(21, 11);
            string tr1 = HexAddr.Substring(33, 23);
            string tr2 = HexAddr.Substring(57, 11);
            string tr3 = HexAddr.Substring(69, 11);

            string tr4 = HexAddr.Substring(81, 11);
            string tr5 = HexAddr.Substring(93, 23);
            string tr6 = HexAddr.Substring(117, 23);
            string tr7 = HexAddr.Substring(141, 11);
            string tr8 = HexAddr.Substring(153, 11);

            string Point_1 = ASCII_HextoChar_2(tr0);
            string Point_2 = ASCII_HextoChar_4(tr1);
            string Point_3 = ASCII_HextoChar_2(tr2);
            string Point_4 = ASCII_HextoChar_2(tr3);
            string Point_5 = ASCII_HextoChar_2(tr4);
            string Point_6 = ASCII_HextoChar_4(tr5);
            string Point_7 = ASCII_HextoChar_4(tr6);
            string Point_8 = ASCII_HextoChar_2(tr7);
            string Point_9 = ASCII_HextoChar_2(tr8);

            string ReadBack = Point_1 + "," + Point_2 + "," + Point_3 + "," + Point_4 + "," + Point_5 + "," + Point_6 + "," + Point_7 + "," + Point_8 + "," + Point_9;

            return ReadBack;
        }

        /// <summary>
        /// Same layout as hex_back_point with two more 4-byte fields at offsets 165 and 177, giving
        /// eleven values and needing at least 188 characters.
        /// </summary>
        public static string hex_back_point2(string n)
        {
            string HexAddr = n;
            string tr0 = HexAddr.Substring(21, 11);
            string tr1 = HexAddr.Substring(33, 23);
            string tr2 = HexAddr.Substring(57, 11);
            string tr3 = HexAddr.Substring(69, 11);

            string tr4 = HexAddr.Substring(81, 11);
            string tr5 = HexAddr.Substring(93, 23);
            string tr6 = HexAddr.Substring(117, 23);
            string tr7 = HexAddr.Substring(141, 11);
            string tr8 = HexAddr.Substring(153, 11);
            string tr9 = HexAddr.Substring(165, 11);
            string tr10 = HexAddr.Substring(177, 11);

            string Point_1 = ASCII_HextoChar_2(tr0);
            string Point_2 = ASCII_HextoChar_4(tr1);
            string Point_3 = ASCII_HextoChar_2(tr2);
            string Point_4 = ASCII_HextoChar_2(tr3);
            string Point_5 = ASCII_HextoChar_2(tr4);
            string Point_6 = ASCII_HextoChar_4(tr5);
            string Point_7 = ASCII_HextoChar_4(tr6);
            string Point_8 = ASCII_HextoChar_2(tr7);
            string Point_9 = ASCII_HextoChar_2(tr8);
            string Point_10 = ASCII_HextoChar_2(tr9);
            string Point_11 = ASCII_HextoChar_2(tr10);

            string ReadBack = Point_1 + "," + Point_2 + "," + Point_3 + "," + Point_4 + "," + Point_5 + "," + Point_6 + "," + Point_7 + "," + Point_8 + "," + Point_9 + "," + Point_10 + "," + Point_11;
            return ReadBack;
        }

        /// <summary>
        /// Reads four bytes as four hex digits and returns their value as signed 16-bit decimal
        /// text: 30-30-36-34 gives "0064", that is "100", and 46-46-46-46 gives "FFFF", that is
        /// "-1".
        /// </summary>
        public static string ASCII_HextoChar_2(string n)
        {
            int Mergs2 = 0;
            string[] words1 = n.Split('-');
            int info1 = Convert.ToInt32(words1[0], 16);
            char tw_words_1 = (char)info1;
            int info2 = Convert.ToInt32(words1[1], 16);
            char tw_words_2 = (char)info2;
            int info3 = Convert.ToInt32(words1[2], 16);     //word3
            char tw_words_3 = (char)info3;
            int info4 = Convert.ToInt32(words1[3], 16);     //word4
            char tw_words_4 = (char)info4;

            string Merge_2 = tw_words_1.ToString() + tw_words_2.ToString() + tw_words_3.ToString() + tw_words_4.ToString();
            Mergs2 = Convert.ToInt16(Merge_2, 16);

            return Mergs2.ToString();
        }

        /// <summary>
        /// The eight-byte form: eight hex digits read as a signed 32-bit value, so "FFFFFFFF" gives
        /// "-1".
        /// </summary>
        public static string ASCII_HextoChar_4(string n)
        {
            int Mergs2 = 0;
            string[] words1 = n.Split('-');
            int info1 = Convert.ToInt32(words1[0], 16);
            char tw_words_1 = (char)info1;
            int info2 = Convert.ToInt32(words1[1], 16);
            char tw_words_2 = (char)info2;
            int info3 = Convert.ToInt32(words1[2], 16);     //word3
            char tw_words_3 = (char)info3;
            int info4 = Convert.ToInt32(words1[3], 16);     //word4
            char tw_words_4 = (char)info4;

            int info5 = Convert.ToInt32(words1[4], 16);
            char tw_words_5 = (char)info5;
            int info6 = Convert.ToInt32(words1[5], 16);
            char tw_words_6 = (char)info6;
            int info7 = Convert.ToInt32(words1[6], 16);     //word7
            char tw_words_7 = (char)info7;
            int info8 = Convert.ToInt32(words1[7], 16);     //word8
            char tw_words_8 = (char)info8;

            string Merge_2 = tw_words_1.ToString() + tw_words_2.ToString() + tw_words_3.ToString() + tw_words_4.ToString() + tw_words_5.ToString() + tw_words_6.ToString() + tw_words_7.ToString() + tw_words_8.ToString();
            Mergs2 = Convert.ToInt32(Merge_2, 16);

            return Mergs2.ToString();
        }

        /// <summary>
        /// Parses one hex byte into the character with that code, e.g. "30" gives '0'.
        /// </summary>
        public char HexToChar(string cha)
        {
            int n = Convert.ToInt32(cha, 16);
            char ch = (char)n;
            return (ch);

        }

        /// <summary>
        /// Turns a string of hex digit pairs into text decoded as Shift_JIS, dropping every 0x00
        /// byte; the input length must be even.
        /// </summary>
        public void ChgRecStr(string strWork, out string strComment)
        {
            int j, k;
            byte[] recComment = new byte[32];
            byte wk;

            j = 0;
            k = 0;

            for (j = 0; j < strWork.Length; j = j + 2)
            {
                wk = byte.Parse(strWork.Substring(j, 2), System.Globalization.NumberStyles.HexNumber);

                // Only the nonzero bytes are kept, packed in order into a 32-byte buffer, so at
                // most 32 of them fit.
                if (wk != 0x00)
                    recComment[k++] = wk;
            }

            byte[] wk2 = new byte[k];
            for (j = 0; j < k; j++)
                wk2[j] = recComment[j];

            strComment = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(wk2);

        }

        /// <summary>
        /// Returns 1 with the whole file in InData, or -1 with InData left as it was if any step
        /// throws.
        /// </summary>
        public static int StringRead(string OpenFileName, ref string InData)
        {
            try
            {
                // OpenOrCreate means a missing file is created empty and read as "" with result 1.
                FileStream file = System.IO.File.Open(OpenFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);    //開啟檔案
                StreamReader sr = new StreamReader(file);
                int Length = Convert.ToInt32(file.Length);
                InData = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns 1 once the text is written, or -1 if any step throws.
        /// </summary>
        public static int StringWrite(string SaveFileName, string InData)
        {
            try
            {
                // FileMode.Create truncates an existing file, so its old content is replaced, not
                // appended to.
                FileStream file = System.IO.File.Open(SaveFileName, FileMode.Create, FileAccess.ReadWrite);    //開啟檔案
                StreamWriter sw = new StreamWriter(file);
                sw.Write(InData);
                sw.Close();
                file.Close();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Keeps every even index and parses the two digits there: "0A1B" gives { 0x0A, 0x1B }; an
        /// odd length makes the last Substring throw.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// True only for a positive plain decimal with at least one nonzero digit: "10", "0.5" and
        /// "1.5" pass; "0", "0.0", "1.", "+1" and "-1" fail.
        /// </summary>
        public static bool IsPlusFloat(string input)
        {
            return Regex.IsMatch(input, @"^(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*))$");
        }

        /// <summary>
        /// True only for a negative whole number other than zero: "-5" and "-05" pass, "-0" and
        /// "-1.5" fail.
        /// </summary>
        public static bool IsPluNegative(string input)
        {
            return Regex.IsMatch(input, @"^-[0-9]*[1-9][0-9]*$");
        }

        /// <summary>
        /// Only the exact text "65535" is mapped to "-1"; every other text is returned unchanged.
        /// </summary>
        public static string Negative_point(string n)
        {
            string x = "";
            if (n == "65535")
            {
                x = "-1";
            }
            else
                x = n;

            return x;
        }

        /// <summary>
        /// A port passed in is returned as is; only a null port is built, from the name in
        /// Comport1, baud in Comport2 and data bits in Comport3, with one stop bit. Non-numeric
        /// baud or data bits make Convert.ToInt32 throw.
        /// </summary>
        private SerialPort CreateComport(SerialPort port)
        {
            if (port == null)
            {
                port = new SerialPort(Comport1, Convert.ToInt32(Comport2), Parity.None, Convert.ToInt32(Comport3), StopBits.One);

                string buf = Comport4.Trim();
                if (buf != null)
                {
                    // Parity text other than "None", "Even" or "Odd" keeps the Parity.None given
                    // to the constructor.
                    switch (buf)
                    {
                        case "None":
                            port.Parity = Parity.None;
                            break;
                        case "Even":
                            port.Parity = Parity.Even;
                            break;
                        case "Odd":
                            port.Parity = Parity.Odd;
                            break;
                    }
                }

            }

            return port;
        }

        /// <summary>
        /// Returns true when the port is open or was already open, and also when port is null,
        /// since nothing is tried then.
        /// </summary>
        private bool OpenComport(SerialPort port)
        {
            try
            {
                if (port != null)
                {

                    if (!port.IsOpen)
                        port.Open();
                }
                return true;
            }
            catch
            {
                // On failure the shared comport field is cleared, so the next connect builds a new
                // port through CreateComport, and the error 0x01 is shown through
                // Exception_Show(1).
                comport = null;
                label87.Text = "OpenComport";
                error_Code = "Error Codes：0x01";
                Exception_Show(1);
                return false;
            }
        }

        /// <summary>
        /// Closing is skipped while sending is set, which is why timer9_Tick clears sending just
        /// before calling here; a failed close is ignored.
        /// </summary>
        private void CloseComport(SerialPort port)
        {
            try
            {
                if (port != null && port.IsOpen && !sending)
                {
                    port.Close();
                    comport = null;
                }
            }
            catch
            {
            }
        }

        //程式讀取間隔時間
        private string Generating_instruction_2014(string n)
        {
            // SW_NUM must already be space-separated hex bytes, since LRC2 parses this whole text
            // byte by byte.
            string instruction_SW = SW_NUM + " 30 36";
            string instruction_type = "32 30 31 34"; //2014h 讀取一碼指令
            string instruction_data = n;
            //先轉成16進位，不足的補零
            instruction_data = Convert.ToString(int.Parse(instruction_data), 16);
            instruction_data = instruction_data.PadLeft(4, '0').ToUpper();
            // The value goes out as four ASCII hex digits: "100" gives "0064", that is "30 30 36
            // 34".
            instruction_data = convert16(instruction_data).TrimEnd();

            string instruction_LRC = instruction_SW + " " + instruction_type + " " + instruction_data;
            // The checksum covers everything between the head byte and the checksum. With SW_NUM
            // "30 31" and value 100 the digit pairs are 01, 06, 20, 14, 00, 64, summing to 0x9F,
            // so the checksum is 0x61, sent as "36 31".
            instruction_LRC = LRC2(instruction_LRC);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            string instruction_1 = instruction_SW + " " + instruction_type + " " + instruction_data + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_1 + " " + "0D" + " " + "0A";


            return instruction_end;
        }

        //單位轉換(mm,cm)
        private decimal Unit_Conversion_1_1(decimal n)
        {
            decimal n_change_value = 0;
            n_change_value = n;
            //ex: 5/100=0.05cm
            decimal Value = n_change_value / 100;
            return Value;

        }

        //單位轉換(cm,mm)
        private decimal Unit_Conversion_1_2(decimal n)
        {
            // The inverse of Unit_Conversion_1_1: 0.05 gives 5.
            decimal Value = n * 100;
            return Value;

        }

        //單位轉換( cm, mm)
        private double Unit_Conversion_1_3(float n)
        {
            // Scales by 100 and rounds half away from zero to a whole number: 0.125 gives 12.5,
            // then 13.
            double return_value =0 ;
            return_value = n * 100d;

            return_value = System.Math.Round(Convert.ToDouble(return_value), MidpointRounding.AwayFromZero);

            return return_value;
        }

        //單位轉換(英吋,mm)
        private double Unit_Conversion_2_2(double n)
        {
            // Result is a whole number: 10 gives 3.937, then 4.
            double Value = Math.Round((n * 0.3937), MidpointRounding.AwayFromZero);


            return Value;

        }

        //單位轉換(送轉速，減速比，導程值)
        private double Unit_Conversion_4(decimal n)
        {
            // Initial_Parameter runs before the parameter texts are parsed; a non-numeric text
            // throws FormatException, and a zero divisor throws DivideByZeroException in the
            // decimal math below.
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            //Encoder_docile/Encoder_dedocile=電機本體減速比

            double Value = 0;
            // n divided by Lead, times Encoder_num, times H080B/H080D, rounded half away from
            // zero. Example: n 10, Lead 5, Encoder_num 10000, H080B 1, H080D 2 gives 2 x 10000 x
            // 0.5 = 10000.
            Value = Convert.ToDouble((double)(n / decimal.Parse(Lead) * decimal.Parse(Encoder_num) * (Encoder_pulse_int / Encoder_mechanical_deceleration_int)));
            //送轉速的計算結果，利用1.設定分解能 2.轉數(分解能/1轉) 3.減速比
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);

            return Value;

        }

        //單位轉換(送轉速，減速比)
        private double Unit_Conversion_4_2(decimal n)
        {
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            //Encoder_docile/Encoder_dedocile=電機本體減速比

            double Value = 0;
            // Same as Unit_Conversion_4 but the ratio is H010C/H010B, the motor gear ratio turned
            // over.
            Value = Convert.ToDouble((double)(n / decimal.Parse(Lead) * decimal.Parse(Encoder_num) * (Encoder_dedocile_int / Encoder_docile_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        // 滾珠螺桿 pitch -- 滾珠
        double Unit_Conversion_4_3(decimal n)
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母

            double Conversion = 0;
            // Applies both ratios, H010C/H010B and H080B/H080D, to n / Lead x Encoder_num before
            // rounding.
            Conversion = (double)((n / (decimal.Parse(Lead))) * decimal.Parse(Encoder_num) * (dec_0x010C / dec_0x010B) * (dec_0x0404 / dec_0x0406));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);
            return Conversion;
        }

        //單位轉換(PC送轉速,減速比)
        private double Unit_Conversion_5(int n)
        {
            //減速比與導程值，為多少都不會影響轉換的數值
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            double Value = 0;
            // Scales only by H080B/H080D, so Lead and Encoder_num play no part; e.g. n 1000 with
            // ratio 1/2 gives 500.
            Value = Convert.ToDouble((double)((decimal)n * (Encoder_pulse_int / Encoder_mechanical_deceleration_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        //單位轉換(送轉速，減速比)
        private double Unit_Conversion_5_2(int n)
        {

            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            double Value = 0;
            // Scales only by H010C/H010B, the counterpart of Unit_Conversion_5 for the motor
            // ratio.
            Value = Convert.ToDouble((double)((decimal)n * (Encoder_dedocile_int / Encoder_docile_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        // pulse -- 減速機
        double Unit_Conversion_5_3(int n)
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母

            double Conversion = 0;
            // Both ratios of Unit_Conversion_4_3 without Lead and Encoder_num.
            Conversion = (double)((decimal)n * (dec_0x010C / dec_0x010B) * (dec_0x0404 / dec_0x0406));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);
            return Conversion;
        }

        //單位轉換(PC送轉速,減速比)
        private double Unit_Conversion_6(int n)
        {
            //減速比與導程值，為多少都不會影響轉換的數值
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            double Value = 0;
            // The inverse ratio of Unit_Conversion_5. Decimal division keeps 28 digits, so n 3
            // with H080B 3 and H080D 1 gives 3 x 0.333... = 0.999..., which rounding brings back
            // to 1.
            Value = Convert.ToDouble((double)((decimal)n * (Encoder_mechanical_deceleration_int / Encoder_pulse_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        // 馬達電子齒輪比 -- 軸
        double Unit_Conversion_6_2(int n)
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母

            double Conversion = 0;
            // The inverse of Unit_Conversion_5_2: multiplies by H010B/H010C.
            Conversion = (double)((decimal)n * (dec_0x010B / dec_0x010C));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);
            return Conversion;
        }

        // pulse -- 軸
        double Unit_Conversion_6_3(int n)
        {
            Initial_Parameter();

            decimal dec_0x010B = int.Parse(H010B);    //馬達電子齒輪比分子
            decimal dec_0x010C = int.Parse(H010C);    //馬達電子齒輪比分母
            decimal dec_0x0404 = int.Parse(H080B);    //外部編碼器電子齒輪比分子
            decimal dec_0x0406 = int.Parse(H080D);    //外部編碼器電子齒輪比分母

            double Conversion = 0;
            // The inverse of Unit_Conversion_5_3: multiplies by H010B/H010C and H080D/H080B, then
            // rounds half away from zero, e.g. 2.5 to 3.
            Conversion = (double)((decimal)n * (dec_0x010B / dec_0x010C) * (dec_0x0406 / dec_0x0404));
            Conversion = Math.Round(Convert.ToDouble(Conversion), MidpointRounding.AwayFromZero);
            return Conversion;
        }
    }
}
