/*
 * Builds the lists of framed text commands that write parameters and point settings back, storing
 * each finished frame as one row of a one-column "msg" DataTable. Parameter rows from part_DGV
 * become frames in part_change_Instruction_table. Unit conversion for those frames is chosen by
 * Release_TC100, H0514 and H0115, and fixed trailer frames follow. Point rows, from either
 * point_DGV or point_change_table, become frames in point_change_Instruction_table, followed by a
 * fixed closing frame and a TOP model frame. Every frame has the same shape: a space-separated
 * hex-text body, then the LRC2 value of that body passed through convert16, all between "3A" and
 * "0D 0A".
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;


namespace TC100
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds part_change_Instruction_table with one frame per part_DGV row, or two for key
        /// 010A. It then adds an optional TOP model frame, a frame carrying Software_Mode and, for
        /// Ver2 to Ver4, two frames carrying Maintenance_cycles. Cells 0 and 4 of every row must be
        /// non-null, since ToString() is called on them directly.
        /// </summary>
        private void Parameters_Writeback_MakeDataTable2()
        {
            // Clearing first keeps repeated calls from piling up frames from earlier runs; the
            // point methods below have no such step.
            part_change_Instruction_table.Clear();          //清空
            int k = part_DGV.Rows.Count;                    //參數筆數
            // Starts true so Yellow_Exception runs on the first row. Once it returns false the
            // flag stays false, and Yellow_Exception is skipped for every later row of this call.
            Yellow_Excep_key = true;

            // These locals are shared by all rows and the trailer frames. Each frame sets msg,
            // content and Ilen again before use, and data is set inside every branch that uses it.
            string msg = "";
            string com_no = "";
            string content = "";
            string data = "";
            string Ilen = "";
            string Iack = "";
            string Point_add = "";
            int i = 0;
            // Visits rows 0 to k - 1. An empty grid skips straight to the trailer frames, which
            // are still added.
            for (; i <= k - 1; i++)
            {
                // 異常判斷
                string A = part_DGV.Rows[i].Cells[0].Value.ToString();
                if ((Yellow_Excep_key == true))
                    Yellow_Excep_key = Yellow_Exception(A);

                //10及16進制判定，10進制用true，16進制用false
                bool aa = Ten_Exception(A);
                // Ten_Exception on the row key picks the frame layout. False builds a "31 30"
                // frame with a fixed data field and an eight-digit value; true builds a shorter
                // "30 36" frame with a four-digit value.
                if ((aa == false))
                {
                    // msg is set afresh for each row, so nothing from the previous row's frame
                    // carries over.
                    msg = SW_NUM + " 31 30";       // 10 ; 16

                    string part_number = part_DGV.Rows[i].Cells[0].Value.ToString();
                    // Drops the last character of the key, so a five-character key ABCDE becomes
                    // ABCD. An empty key makes Substring throw ArgumentOutOfRangeException.
                    part_number = part_number.Substring(0, (part_number.Length - 1));
                    #region "參數變更"

                    // For these six keys sp_par_change runs on the same row before the row's own
                    // frame is built. Each call gets a target string, the row index, 1, and 0 or 1
                    // as the last argument. Key 0815 gets three calls, the others two; all other
                    // keys skip this step.
                    if (part_number == "0108")
                    {
                        // 軟體高位幸限
                        sp_par_change("0B02", i, 1, 0);
                        //軟體高位幸限
                        sp_par_change("0C02", i, 1, 1);
                    }
                    else if (part_number == "0800")
                    {
                        // 最大行程設定
                        sp_par_change("0B16", i, 1, 0);
                        // 最大行程設定
                        sp_par_change("0C04", i, 1, 1);
                    }
                    else if (part_number == "0802")
                    {
                        // 3.判定距離設定
                        sp_par_change("0B18", i, 1, 0);
                        // 3.判定距離設定
                        sp_par_change("0C06", i, 1, 1);
                    }
                    else if (part_number == "0813")
                    {
                        // 停止判定時間
                        sp_par_change("0B1A", i, 1, 0);
                        // 停止判定時間
                        sp_par_change("0C08", i, 1, 1);
                    }
                    else if (part_number == "0815")
                    {
                        // Act Disable Time
                        sp_par_change("0B1C", i, 1, 0);
                        // 行程外繼續運轉檢出時間
                        sp_par_change("0B1E", i, 1, 0);
                        // Act Disable Time
                        sp_par_change("0C0A", i, 1, 1);
                    }
                    else if (part_number == "0905")
                    {
                        // 原點復歸速度
                        sp_par_change("0C00", i, 1, 0);
                        // 原點復歸速度
                        sp_par_change("0C0C", i, 1, 1);
                    }
                    #endregion

                    // com_no is the shortened key run through convert16, so the frame addresses
                    // the parameter the row names.
                    com_no = convert16(part_number).TrimEnd();    //參數NO
                    data = "30 30 30 32 30 34";
                    // Cell 4 supplies the value to write; cell 0 supplied the key.
                    content = part_DGV.Rows[i].Cells[4].Value.ToString();

                    // Runs on each row before H0514 and H0115 are tested below.
                    Initial_Parameter();

                    // The Ver1, Ver2 and Ver3/Ver4 branches apply identical conversions, so a
                    // change to one must be copied to the others. When Release_TC100 matches none
                    // of them, or H0514 is neither "1" nor "0", content is encoded as typed.
                    if (Release_TC100 == Ver1)
                    {
                        // H0514 "1" uses Unit_Conversion_5, 4 and 6. H0514 "0" with H0115 "2" uses
                        // the _3 variants, and H0514 "0" otherwise uses the _2 variants. The H0115
                        // test must stay ahead of the bare "0" test, or the _3 case could never be
                        // reached.
                        if (H0514 == "1")
                        {

                            //TC當地單位換算公制單位
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                // Removes the character just before the last one, which is the dot
                                // when exactly one digit follows it. For example, "12.5" becomes
                                // "125", ready for Int32.Parse.
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                // Keys 0800 and 0802 go through Int32.Parse, keys 0813, 0815 and
                                // 0905 through decimal.Parse, and key 0108 through Int32.Parse.
                                // Other keys are left unconverted.
                                content = (Unit_Conversion_5(Int32.Parse(content))).ToString();
                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                // decimal.Parse accepts a fractional input such as "1.5". The
                                // converted result must still come out as a whole number, since
                                // Convert.ToInt32 reads it as an integer string further down.
                                content = (Unit_Conversion_4(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6(Int32.Parse(content))).ToString();
                            }
                        }
                        else if (H0514 == "0" && H0115 == "2")
                        {
                            //TC當地單位換算英制單位(使用英制單位時(Dn514 = 0)，0x0115檔位須為"2")
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5_3(Int32.Parse(content))).ToString();
                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4_3(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6_3(Int32.Parse(content))).ToString();
                            }
                        }
                        else if (H0514 == "0")
                        {
                            //TC當地單位換算公制單位        
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5_2(Int32.Parse(content))).ToString();
                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4_2(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6_2(Int32.Parse(content))).ToString();
                            }
                        }
                    }
                    else if (Release_TC100 == Ver2)
                    {
                        // Same three-way choice of conversion functions as the Ver1 branch.
                        if (H0514 == "1")
                        {
                            //TC當地單位換算公制單位
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if (content.IndexOf(".") != -1)
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5(Int32.Parse(content))).ToString();
                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6(Int32.Parse(content))).ToString();
                            }
                        }
                        else if (H0514 == "0" && H0115 == "2")
                        {
                            //TC當地單位換算英制單位(使用英制單位時(Dn514 = 0)，0x0115檔位須為"2")
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5_3(Int32.Parse(content))).ToString();

                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4_3(decimal.Parse(content))).ToString();

                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6_3(Int32.Parse(content))).ToString();

                            }
                        }
                        else if (H0514 == "0")
                        {
                            //TC當地單位換算公制單位        
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5_2(Int32.Parse(content))).ToString();

                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4_2(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6_2(Int32.Parse(content))).ToString();
                            }
                        }
                    }
                    else if ((Release_TC100 == Ver3 || Release_TC100 == Ver4))
                    {
                        // Ver3 and Ver4 share one branch with the same conversions as Ver1 and
                        // Ver2.
                        if ((H0514 == "1"))
                        {
                            //TC當地單位換算公制單位
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5(Int32.Parse(content))).ToString();

                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6(Int32.Parse(content))).ToString();

                            }
                        }
                        else if ((H0514 == "0" && H0115 == "2"))
                        {
                            //TC當地單位換算英制單位(使用英制單位時(Dn514 = 0)，0x0115檔位須為"2")
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5_3(Int32.Parse(content))).ToString();
                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4_3(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6_3(Int32.Parse(content))).ToString();
                            }
                        }
                        else if ((H0514 == "0"))
                        {
                            //TC當地單位換算公制單位        
                            if ((part_number == "0800" || part_number == "0802"))
                            {
                                if ((content.IndexOf(".") != -1))
                                {
                                    content = content.Remove((content.Length - 2), 1);
                                }
                                content = (Unit_Conversion_5_2(Int32.Parse(content))).ToString();
                            }
                            if ((part_number == "0813" || part_number == "0815" || part_number == "0905"))
                            {
                                content = (Unit_Conversion_4_2(decimal.Parse(content))).ToString();
                            }
                            if (part_number == "0108")
                            {
                                content = (Unit_Conversion_6_2(Int32.Parse(content))).ToString();

                            }
                        }
                    }
                    // content must be an integer string here, or Convert.ToInt32 throws
                    // FormatException. The value is then written in hex, left-padded to eight
                    // digits and upper-cased: 300 gives "12c", then "0000012C", before convert16.
                    content = (System.Convert.ToInt32(content)).ToString();                              //十進制
                    content = System.Convert.ToString(Int32.Parse(content), 16);                         //十六進制
                    // PadLeft never shortens, and a negative value already comes out of
                    // ToString(int, 16) as eight digits; -1 gives "FFFFFFFF".
                    content = content.PadLeft(8, '0').ToUpper();                                       //不足補零、轉大寫
                    content = convert16(content).TrimEnd();                                           //轉16進制

                    // Body order is SW_NUM, the "31 30" code, com_no, the fixed data field, then
                    // content.
                    msg = msg + " " + com_no + " " + data + " " + content;
                    // The LRC2 value of the body is upper-cased, passed through convert16 and
                    // appended after the body, and the whole is wrapped between "3A" and "0D 0A".
                    // LRC2 gets the same msg that is sent, so the appended value matches the body.
                    Ilen = LRC2(msg);
                    Ilen = Ilen.ToUpper();                                                            //轉大寫
                    Ilen = convert16(Ilen).TrimEnd();                                               //轉16進制前面加30
                    Ilen = msg + " " + Ilen;
                    Iack = "3A " + Ilen + " 0D 0A";
                }
                else
                {
                    // 14進位 master 寫檔
                    string HEXCODE = part_DGV.Rows[i].Cells[0].Value.ToString();
                    // Same one-character trim as the other branch; an empty key throws here too.
                    HEXCODE = HEXCODE.Substring(0, (HEXCODE.Length - 1));

                    msg = SW_NUM + " 30 36";
                    // These four keys set sp_part_close to 1. Nothing in this method sets it back,
                    // so it stays 1 for the rest of the loop and after.
                    if ((HEXCODE == "0A00" || HEXCODE == "0A01" || HEXCODE == "0900" || HEXCODE == "0514"))
                    {
                        sp_part_close = 1;
                    }

                    // Key 010A first adds a separate "31 30" frame to parameter 0B04 carrying the
                    // same cell 4 value. It then goes on to build its usual "30 36" frame, so this
                    // row yields two frames.
                    if ((HEXCODE == "010A"))
                    {
                        msg = SW_NUM + " 31 30";       // 10 ; 16
                        com_no = convert16("0B04").TrimEnd(); //F0B04 16進位全停止
                        data = "30 30 30 32 30 34";                //寫檔長度 = 02，2byte
                        // This value gets the same eight-digit hex encoding as the other "31 30"
                        // frames, with no unit conversion.
                        content = part_DGV.Rows[i].Cells[4].Value.ToString();
                        content = (System.Convert.ToInt32(content)).ToString();                           //十進制
                        content = System.Convert.ToString(Int32.Parse(content), 16);                      //十六進制
                        content = content.PadLeft(8, '0').ToUpper();                                     //不足補零、轉大寫
                        content = convert16(content).TrimEnd();                                        //轉16進制
                        msg = msg + " " + com_no + " " + data + " " + content;
                        Ilen = LRC2(msg);
                        Ilen = Ilen.ToUpper();                                                           //轉大寫
                        Ilen = convert16(Ilen).TrimEnd();                                              //轉16進制前面加30
                        Ilen = msg + " " + Ilen;
                        Iack = "3A " + Ilen + " 0D 0A";
                        part_change_Instruction_MakeDataTable(Iack);
                        msg = SW_NUM + " 30 36";
                    }
                    // com_no is set from this row's key after the 010A frame, so the row's own
                    // frame still addresses its key.
                    com_no = convert16(HEXCODE).TrimEnd();                                            //參數NO
                    content = part_DGV.Rows[i].Cells[4].Value.ToString();
                    Initial_Parameter();
                    // The IsPluNegative result decides which of the two ways content becomes a
                    // four-digit hex field.
                    var negative = IsPluNegative(content);
                    //負數
                    if ((!negative))
                    {
                        // For the non-negative case, 300 gives "12c", padded to "012C". PadLeft
                        // never truncates, so values above 65535 give more than four digits.
                        content = (System.Convert.ToString(Int32.Parse(content), 16));                   //十六進制
                        content = content.PadLeft(4, '0').ToUpper();                                     //不足補零、轉大寫
                        content = convert16(content).TrimEnd();                                        //轉16進制
                    }
                    else
                    {
                        // ToString(int, 16) writes a negative value as eight two's-complement hex
                        // digits, and Substring(4) keeps the low four. For example, -300 gives
                        // "fffffed4", upper-cased "FFFFFED4", then "FED4". Input that does not
                        // parse as Int32 throws FormatException.
                        content = (System.Convert.ToString(Int32.Parse(content), 16));                   //十六進制                 
                        content = content.ToUpper();                                                     //轉大寫
                        content = content.Substring(4);
                        content = convert16(content).TrimEnd();                                        //轉16進制
                    }

                    // This layout has no data field: SW_NUM, "30 36", com_no and the four-digit
                    // content, with the LRC2 value appended the same way as in the other layout.
                    msg = SW_NUM + " 30 36" + " " + com_no + " " + content;
                    msg = LRC2(msg);
                    msg = msg.ToUpper();                                                                 //轉大寫
                    msg = convert16(msg).TrimEnd();                                                    //轉16進制前面加30
                    // msg held the LRC2 value until here, so the body is rebuilt from the same
                    // parts; they must stay identical to the ones passed to LRC2.
                    msg = SW_NUM + " 30 36" + " " + com_no + " " + content + " " + msg;
                    Iack = "3A " + msg + " 0D 0A";
                }
                // Added once per row, after any extra 010A frame, so the table order follows the
                // row order.
                part_change_Instruction_MakeDataTable(Iack);
            }
            // TOP Model Write
            if ((TOP_Model_Write_hex_key == 0))
            {
                // Added only when TOP_Model_Write_hex_key is 0; the body is a fixed string after
                // SW_NUM.
                msg = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";         //SW_IDX + write cmd + F9999 + 十六進制開啟寫入 + 請回0000
                msg = LRC2(msg);
                msg = msg.ToUpper();                                                               //轉大寫
                msg = convert16(msg).TrimEnd();                                                  //轉16進制前面加30
                string TOP_Model_Write_hex = "3A " + SW_NUM + " 30 36 39 39 39 39 30 30 30 30 " + msg + " 0D 0A";
                part_change_Instruction_MakeDataTable(TOP_Model_Write_hex);
            }
            // 參數區序號
            if ((Software_Mode == 0))
            {
                // 使用者模式
                Point_add = "0";
            }
            else if ((Software_Mode == 1))
            {
                // OEM模式
                Point_add = "1";
            }
            else if ((Software_Mode == 2))
            {
                // 維護模式
                Point_add = "2";
            }
            // Mobile TOP Model Write
            msg = SW_NUM + " 31 30";       // 10 ; 16
            // This frame targets 0C0E with the same "31 30" layout as the parameter frames, and it
            // is added on every call.
            string Mobile_msg1 = "30 43 30 45"; //寫入指令F0C0E 16進位
            data = "30 30 30 32 30 34";
            // Software_Mode must be 0, 1 or 2. Any other value leaves Point_add empty, and
            // Convert.ToInt32 below then throws FormatException. Mode 2 gives content "00000002"
            // before convert16.
            content = Point_add;
            content = (System.Convert.ToInt32(content)).ToString();                              //十進制
            content = System.Convert.ToString(Int32.Parse(content), 16);                         //十六進制
            content = content.PadLeft(8, '0').ToUpper();                                       //不足補零、轉大寫
            content = convert16(content).TrimEnd();                                           //轉16進制

            msg = msg + " " + Mobile_msg1 + " " + data + " " + content;
            Ilen = LRC2(msg);
            Ilen = Ilen.ToUpper();                                                            //轉大寫
            Ilen = convert16(Ilen).TrimEnd();                                               //轉16進制前面加30
            Ilen = msg + " " + Ilen;
            Iack = "3A " + Ilen + " 0D 0A";
            part_change_Instruction_MakeDataTable(Iack);

            // Mobile Maintenance cycles Write
            if ((Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4))
            {
                //通訊同步EPA2主機各項參數(0x0C10) > 將保固次數寫入EPA2主機(高位元16進位數值)
                string msg5 = System.Convert.ToString(Int32.Parse(Maintenance_cycles), 16);
                // Maintenance_cycles must parse as an Int32. Its hex form is padded to eight
                // digits and split into a high and a low four-digit half: 100000 gives "186a0",
                // then "000186A0", so msg1 is 1 and msg2 is 0x86A0 = 34464.
                msg5 = msg5.PadLeft(8, '0').ToUpper();
                int msg1 = (System.Convert.ToInt32(msg5.Substring(0, 4), 16));
                int msg2 = (System.Convert.ToInt32(msg5.Substring(4, 4), 16));
                //通訊同步EPA2主機各項參數(0x0C10)
                msg = SW_NUM + " 31 30";       // 10 ; 16
                // The high half goes to 0C10 and the low half to 0C12, each in its own frame, high
                // half first.
                Mobile_msg1 = "30 43 31 30"; //寫入指令 F0C10 16進位
                data = "30 30 30 32 30 34";
                content = msg1.ToString();
                // msg1 is already an int. The round trip through a string and Convert.ToInt32
                // leaves it unchanged before it is padded to eight hex digits, so 1 becomes
                // "00000001".
                content = (System.Convert.ToInt32(content)).ToString();                              //十進制
                content = System.Convert.ToString(Int32.Parse(content), 16);                         //十六進制
                content = content.PadLeft(8, '0').ToUpper();                                       //不足補零、轉大寫
                content = convert16(content).TrimEnd();                                           //轉16進制

                msg = msg + " " + Mobile_msg1 + " " + data + " " + content;
                Ilen = LRC2(msg);
                Ilen = Ilen.ToUpper();                                                            //轉大寫
                Ilen = convert16(Ilen).TrimEnd();                                               //轉16進制前面加30
                Ilen = msg + " " + Ilen;
                Iack = "3A " + Ilen + " 0D 0A";
                part_change_Instruction_MakeDataTable(Iack);

                //通訊同步EPA2主機各項參數(0x0C12) > 將保固次數寫入EPA2主機(低位元16進位數值)
                msg = SW_NUM + " 31 30";       // 10 ; 16
                Mobile_msg1 = "30 43 31 32"; //寫入指令 F0C12 16進位
                data = "30 30 30 32 30 34";
                // The low half takes the same path; for example, 34464 becomes "000086A0".
                content = msg2.ToString();
                content = (System.Convert.ToInt32(content)).ToString();                              //十進制
                content = System.Convert.ToString(Int32.Parse(content), 16);                         //十六進制
                content = content.PadLeft(8, '0').ToUpper();                                       //不足補零、轉大寫
                content = convert16(content).TrimEnd();                                           //轉16進制

                msg = msg + " " + Mobile_msg1 + " " + data + " " + content;
                Ilen = LRC2(msg);
                Ilen = Ilen.ToUpper();                                                            //轉大寫
                Ilen = convert16(Ilen).TrimEnd();                                               //轉16進制前面加30
                Ilen = msg + " " + Ilen;
                Iack = "3A " + Ilen + " 0D 0A";
                part_change_Instruction_MakeDataTable(Iack);

            }
        }
        /// <summary>
        /// Appends one frame as a new row in column "msg", and rows keep the order of the calls.
        /// The table must already have a "msg" column, or the DataRow indexer throws
        /// ArgumentException.
        /// </summary>
        private void part_change_Instruction_MakeDataTable(string n)
        {
            DataRow dr = part_change_Instruction_table.NewRow();
            dr["msg"] = n;
            part_change_Instruction_table.Rows.Add(dr);
        }
        /// <summary>
        /// Adds the single string column "msg" that point_change_Instruction_MakeDataTable writes
        /// into. A second call on the same table throws DuplicateNameException, so this runs once,
        /// before any frame is added.
        /// </summary>
        private void point_change_Instruction_new()
        {
            DataColumn RowID = new DataColumn();
            RowID.DataType = System.Type.GetType("System.String");
            RowID.ColumnName = "msg";
            point_change_Instruction_table.Columns.Add(RowID);
        }
        /// <summary>
        /// Converts three point_DGV columns from dataGridView2, then emits one frame per point_DGV
        /// row, followed by a fixed closing frame and a TOP model frame. All frames are appended to
        /// point_change_Instruction_table without clearing it first.
        /// </summary>
        private void Point_Writeback_MakeDataTable()
        {
            // The bound is inclusive, so both grids need at least TC_d00 + 1 rows. The move, rh
            // and rl cells are overwritten from dataGridView2 through Unit_Conversion_1_3, so the
            // frames below encode the converted values, not what point_DGV held before.
            for (int i = 0; i <= TC_d00; i++)
            {
                point_DGV.Rows[i].Cells[Point_move_add].Value = (Unit_Conversion_1_3(float.Parse(dataGridView2.Rows[i].Cells[Point_move_add].Value.ToString()))).ToString();
                point_DGV.Rows[i].Cells[Point_rh_add].Value = (Unit_Conversion_1_3(float.Parse(dataGridView2.Rows[i].Cells[Point_rh_add].Value.ToString()))).ToString();
                point_DGV.Rows[i].Cells[Point_rl_add].Value = (Unit_Conversion_1_3(float.Parse(dataGridView2.Rows[i].Cells[Point_rl_add].Value.ToString()))).ToString();
            }

            string msg = "";
            for (int j = 0; j <= (point_DGV.Rows.Count - 1); j++)
            {
                // com_no already holds SW_NUM and the "31 30 39" prefix, so the position number
                // follows it directly.
                string com_no = SW_NUM + " 31 30 39";
                // The position number is the row index j, so row 0 is written as position 0.
                string add_num = (j.ToString());                                                                                            //位置號碼
                add_num = DectoASCII_Hex_2(add_num);
                string content1 = "";
                //PC9999ver小於0.8
                if (Release_TC100 == Ver1) {
                    content1 = "30 30 30 30 43 31 38";                                                                                      //軟體1檔寫入指令 F0C18 16進位
                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    content1 = "30 30 30 30 45 31 43";                                                                                      //軟體2.3.4寫入指令 F0E1C 16進位
                }
                // The mode cell is passed through change_ComboBox_toValue, and its result is what
                // DectoASCII_Hex_4 encodes.
                string config = point_DGV.Rows[j].Cells[Point_mode_add].Value.ToString();
                config = change_ComboBox_toValue(config);
                config = DectoASCII_Hex_4(config);
                // Move, rh and rl use the eight-digit encoder. Speed, torque, port, wait, next,
                // acc and dec use the four-digit one.
                string SERVO_command = point_DGV.Rows[j].Cells[Point_move_add].Value.ToString();
                SERVO_command = DectoASCII_Hex_8(SERVO_command);
                string speed = point_DGV.Rows[j].Cells[Point_speed_add].Value.ToString();
                speed = DectoASCII_Hex_4(speed);
                string Torque_command = point_DGV.Rows[j].Cells[Point_torque_add].Value.ToString();
                Torque_command = DectoASCII_Hex_4(Torque_command);
                string Port_command = point_DGV.Rows[j].Cells[Point_Port_add].Value.ToString();
                Port_command = DectoASCII_Hex_4(Port_command);
                string shift_H = point_DGV.Rows[j].Cells[Point_rh_add].Value.ToString();
                shift_H = DectoASCII_Hex_8(shift_H);
                string shift_L = point_DGV.Rows[j].Cells[Point_rl_add].Value.ToString();
                shift_L = DectoASCII_Hex_8(shift_L);
                //ver1.0手動模式新增異常判斷value_Exception();10進制位置轉16進制
                if (Release_TC100 == Ver1) {
                    string time_counter = point_DGV.Rows[j].Cells[Point_wait_add].Value.ToString();
                    time_counter = DectoASCII_Hex_4(time_counter);
                    string NEXT_POINT = point_DGV.Rows[j].Cells[Point_next_add].Value.ToString();
                    NEXT_POINT = DectoASCII_Hex_4(NEXT_POINT);
                    // When the next-point encoding comes back as eight groups of 46, it is cut to
                    // four groups.
                    if ((NEXT_POINT == "46 46 46 46 46 46 46 46"))
                    {
                        NEXT_POINT = "46 46 46 46";
                    }
                    // The checksum input lists the fields in the same order as the frame string
                    // below. A field added or moved must change both strings, or the appended LRC2
                    // value no longer belongs to the body sent.
                    string encode1 = com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + time_counter + " " + NEXT_POINT;
                    encode1 = LRC2(encode1);
                    encode1 = encode1.ToUpper();                                                               //轉大寫
                    encode1 = convert16(encode1).TrimEnd();                                                  //轉16進制前面加30
                    msg = "3A " + com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + time_counter + " " + NEXT_POINT + " " + encode1 + " 0D 0A";
                    point_change_Instruction_MakeDataTable(msg);
                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    // Acc and Dec cells are read only for Ver2 to Ver4, so Ver1 grids need no
                    // values in them.
                    string Acc_time = point_DGV.Rows[j].Cells[Point_Acc_add].Value.ToString();
                    Acc_time = DectoASCII_Hex_4(Acc_time);
                    string Dec_time = point_DGV.Rows[j].Cells[Point_Dec_add].Value.ToString();
                    Dec_time = DectoASCII_Hex_4(Dec_time);
                    string time_counter = point_DGV.Rows[j].Cells[Point_wait_add].Value.ToString();
                    time_counter = DectoASCII_Hex_4(time_counter);
                    string NEXT_POINT = point_DGV.Rows[j].Cells[Point_next_add].Value.ToString();
                    NEXT_POINT = DectoASCII_Hex_4(NEXT_POINT);
                    if ((NEXT_POINT == "46 46 46 46 46 46 46 46"))
                    {
                        NEXT_POINT = "46 46 46 46";
                    }
                    string encode2 = com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + Acc_time + " " + Dec_time + " " + time_counter + " " + NEXT_POINT;
                    encode2 = LRC2(encode2);
                    encode2 = encode2.ToUpper();                                                               //轉大寫
                    encode2 = convert16(encode2).TrimEnd();                                                  //轉16進制前面加30
                    msg = "3A " + com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + Acc_time + " " + Dec_time + " " + time_counter + " " + NEXT_POINT + " " + encode2 + " 0D 0A";
                    point_change_Instruction_MakeDataTable(msg);
                }
            }
            // 寫入永久記憶體指令
            string msg00 = "";
            // After all point frames one fixed frame is added. Its body starts with the same "31
            // 30 39" prefix, position bytes and release-specific content1 bytes as the point
            // frames, followed by fixed values.
            if ((Release_TC100 == Ver1))
            {
                msg00 = SW_NUM + " 31 30 39 30 30 30 30 30 30 43 31 38 30 30 30 30 30 30 30 30 30 30 30 30 30 30 36 34 30 31 46 34 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 46 46 46 46";
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                msg00 = SW_NUM + " 31 30 39 30 30 30 30 30 30 45 31 43 30 30 30 30 30 30 30 30 30 30 30 30 30 30 36 34 30 33 45 38 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 31 32 43 30 31 32 43 30 30 30 30 46 46 46 46";
            }
            // Same framing as every other frame: LRC2 of the body, upper-cased, passed through
            // convert16, appended, then wrapped between "3A" and "0D 0A".
            msg = LRC2(msg00);
            msg = msg.ToUpper();                                                                               //轉大寫
            msg = convert16(msg).TrimEnd();                                                                  //轉16進制前面加30
            msg00 = msg00 + " " + msg;
            msg = "3A " + msg00 + " 0D 0A";
            point_change_Instruction_MakeDataTable(msg);
            // TOP Model Write
            string TOP_Model_Hex = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";         //SW_IDX + write cmd + F9999 + 十六進制開啟寫入 + 請回0000
            // Same fixed TOP model frame the parameter method builds. Here it is added on every
            // call, with no TOP_Model_Write_hex_key check, and always last.
            msg = LRC2(TOP_Model_Hex);
            msg = msg.ToUpper();                                                                               //轉大寫
            msg = convert16(msg).TrimEnd();                                                                  //轉16進制前面加30
            TOP_Model_Hex = SW_NUM + " 30 36 39 39 39 39 30 30 30 30" + " " + msg;
            string TOP_Model_Write_hex = "3A " + TOP_Model_Hex + " 0D 0A";
            point_change_Instruction_MakeDataTable(TOP_Model_Write_hex);
        }
        /// <summary>
        /// Builds frames the same way as Point_Writeback_MakeDataTable, but over point_change_table
        /// rows and with no unit conversion step. Frames are appended to
        /// point_change_Instruction_table without clearing it, followed by the same closing and TOP
        /// model frames.
        /// </summary>
        private void Point_Writeback_MakeDataTable2()
        {
            string msg = "";
            for (int i = 0; i < point_change_table.Rows.Count; i++)
            {
                string com_no = SW_NUM + " 31 30 39";
                // The position number comes from the row's Point_no_add column rather than from i,
                // so rows may skip positions or come in any order.
                string add_num = point_change_table.Rows[i][Point_no_add].ToString();
                add_num = DectoASCII_Hex_2(add_num);
                string content1 = "";
                //PC9999ver小於0.8
                if ((Release_TC100 == Ver1))
                {
                    content1 = "30 30 30 30 43 31 38";                                                                                      //軟體1檔寫入指令 F0C18 16進位
                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    content1 = "30 30 30 30 45 31 43";                                                                                      //軟體2.3.4寫入指令 F0E1C 16進位
                }
                // Columns are read by the same Point_*_add indexes used for grid cells, so
                // point_change_table must use the same column layout as point_DGV.
                string config = point_change_table.Rows[i][Point_mode_add].ToString();
                config = change_ComboBox_toValue(config);
                config = DectoASCII_Hex_4(config);
                string SERVO_command = point_change_table.Rows[i][Point_move_add].ToString();
                SERVO_command = DectoASCII_Hex_8(SERVO_command);
                string speed = point_change_table.Rows[i][Point_speed_add].ToString();
                speed = DectoASCII_Hex_4(speed);
                string Torque_command = point_change_table.Rows[i][Point_torque_add].ToString();
                Torque_command = DectoASCII_Hex_4(Torque_command);
                string Port_command = point_change_table.Rows[i][Point_Port_add].ToString();
                Port_command = DectoASCII_Hex_4(Port_command);
                string shift_H = point_change_table.Rows[i][Point_rh_add].ToString();
                shift_H = DectoASCII_Hex_8(shift_H);
                string shift_L = point_change_table.Rows[i][Point_rl_add].ToString();
                shift_L = DectoASCII_Hex_8(shift_L);
                //ver1.0手動模式新增異常判斷value_Exception();10進制位置轉16進制
                if ((Release_TC100 == Ver1))
                {
                    string time_counter = point_change_table.Rows[i][Point_wait_add].ToString();
                    time_counter = DectoASCII_Hex_4(time_counter);
                    string NEXT_POINT = point_change_table.Rows[i][Point_next_add].ToString();
                    NEXT_POINT = DectoASCII_Hex_4(NEXT_POINT);
                    // Same next-point shortening as in the point_DGV version.
                    if ((NEXT_POINT == "46 46 46 46 46 46 46 46"))
                    {
                        NEXT_POINT = "46 46 46 46";
                    }
                    // The field order here must match the frame string below it, as in the
                    // point_DGV version.
                    string encode1 = com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + time_counter + " " + NEXT_POINT;
                    encode1 = LRC2(encode1);
                    encode1 = encode1.ToUpper();                                                               //轉大寫
                    encode1 = convert16(encode1).TrimEnd();                                                  //轉16進制前面加30
                    msg = "3A " + com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + time_counter + " " + NEXT_POINT + " " + encode1 + " 0D 0A";
                    point_change_Instruction_MakeDataTable(msg);
                }
                else if ((Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4))
                {
                    // Acc and Dec columns are read only for Ver2 to Ver4.
                    string Acc_time = point_change_table.Rows[i][Point_Acc_add].ToString();
                    Acc_time = DectoASCII_Hex_4(Acc_time);
                    string Dec_time = point_change_table.Rows[i][Point_Dec_add].ToString();
                    Dec_time = DectoASCII_Hex_4(Dec_time);
                    string time_counter = point_change_table.Rows[i][Point_wait_add].ToString();
                    time_counter = DectoASCII_Hex_4(time_counter);
                    string NEXT_POINT = point_change_table.Rows[i][Point_next_add].ToString();
                    NEXT_POINT = DectoASCII_Hex_4(NEXT_POINT);
                    if ((NEXT_POINT == "46 46 46 46 46 46 46 46"))
                    {
                        NEXT_POINT = "46 46 46 46";
                    }
                    string encode2 = com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + Acc_time + " " + Dec_time + " " + time_counter + " " + NEXT_POINT;
                    encode2 = LRC2(encode2);
                    encode2 = encode2.ToUpper();                                                               //轉大寫
                    encode2 = convert16(encode2).TrimEnd();                                                  //轉16進制前面加30
                    msg = "3A " + com_no + " " + add_num + " " + content1 + " " + config + " " + SERVO_command + " " + speed + " " + Torque_command + " " + Port_command + " " + shift_H + " " + shift_L + " " + Acc_time + " " + Dec_time + " " + time_counter + " " + NEXT_POINT + " " + encode2 + " 0D 0A";
                    point_change_Instruction_MakeDataTable(msg);
                }
            }
            // 寫入永久記憶體指令
            string msg00 = "";
            // Same fixed closing frame as the point_DGV version, chosen by release.
            if ((Release_TC100 == Ver1))
            {
                msg00 = SW_NUM + " 31 30 39 30 30 30 30 30 30 43 31 38 30 30 30 30 30 30 30 30 30 30 30 30 30 30 36 34 30 31 46 34 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 46 46 46 46";
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                msg00 = SW_NUM + " 31 30 39 30 30 30 30 30 30 45 31 43 30 30 30 30 30 30 30 30 30 30 30 30 30 30 36 34 30 33 45 38 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 31 32 43 30 31 32 43 30 30 30 30 46 46 46 46";
            }
            msg = LRC2(msg00);
            msg = msg.ToUpper();                                                                               //轉大寫
            msg = convert16(msg).TrimEnd();                                                                  //轉16進制前面加30
            msg00 = msg00 + " " + msg;
            msg = "3A " + msg00 + " 0D 0A";
            point_change_Instruction_MakeDataTable(msg);
            // TOP Model Write
            string TOP_Model_Hex = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";         //SW_IDX + write cmd + F9999 + 十六進制開啟寫入 + 請回0000
            // The TOP model frame is added unconditionally and last.
            msg = LRC2(TOP_Model_Hex);
            msg = msg.ToUpper();                                                                               //轉大寫
            msg = convert16(msg).TrimEnd();                                                                  //轉16進制前面加30
            TOP_Model_Hex = SW_NUM + " 30 36 39 39 39 39 30 30 30 30" + " " + msg;
            string TOP_Model_Write_hex = "3A " + TOP_Model_Hex + " 0D 0A";
            point_change_Instruction_MakeDataTable(TOP_Model_Write_hex);
        }
        /// <summary>
        /// Appends one frame to the "msg" column of point_change_Instruction_table.
        /// point_change_Instruction_new must have run on that table first, or the indexer throws
        /// ArgumentException.
        /// </summary>
        private void point_change_Instruction_MakeDataTable(string n)
        {
            DataRow dr = point_change_Instruction_table.NewRow();
            dr["msg"] = n;
            point_change_Instruction_table.Rows.Add(dr);
        }
        /// <summary>
        /// Adds the "msg" string column to TOP_Model_table. Like the other *_new methods, it must
        /// run once before TOP_Model_Instruction_MakeDataTable is called.
        /// </summary>
        private void TOP_Model_Instruction_new()
        {
            DataColumn RowID = new DataColumn();
            RowID.DataType = System.Type.GetType("System.String");
            RowID.ColumnName = "msg";
            TOP_Model_table.Columns.Add(RowID);
        }
        /// <summary>
        /// Appends one frame to TOP_Model_table, keeping the order of the calls.
        /// </summary>
        private void TOP_Model_Instruction_MakeDataTable(string n)
        {
            DataRow dr = TOP_Model_table.NewRow();
            dr["msg"] = n;
            TOP_Model_table.Rows.Add(dr);
        }
        /// <summary>
        /// Adds the "msg" string column to Mobile_Instruction_table the same way. A second call on
        /// the same table throws DuplicateNameException.
        /// </summary>
        private void Mobile_Instruction_new()
        {
            DataColumn RowID = new DataColumn();
            RowID.DataType = System.Type.GetType("System.String");
            RowID.ColumnName = "msg";
            Mobile_Instruction_table.Columns.Add(RowID);
        }
    }
}
