/*
 * Builds the serial command frames that write edited parameters and point-table rows to a device,
 * and sets the output labels from a table. Each frame is text: space-separated two-digit hex bytes
 * that start with "3A", end with "0D 0A" and carry the LRC2 checksum of the body just before the
 * terminator. Each frame goes into its own row of a single-column DataTable ("msg"), and the row
 * order is the order the frames are queued. Parameter frames come from part_DGV, and after them
 * come fixed frames for the mode, the maintenance cycle and an optional terminator. Point frames
 * come from point_DGV or from point_change_table, followed by two fixed trailing frames. The *_new
 * methods add the "msg" column, and they must run before the matching MakeDataTable method, since
 * dr["msg"] needs that column.
 */
namespace XC100
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //---------------------------------------------
        private void Parameters_Writeback_MakeDataTable2()
        {
            // Rows from an earlier run are removed first, so the table holds only the frames built
            // by this call. Their order is part_DGV row order, then the mode frame, then the two
            // maintenance-cycle frames.
            part_change_Instruction_table.Clear();


            // Read once before the loop, so every row present at entry is visited exactly once,
            // from index 0 to T_part_DGV - 1.
            int T_part_DGV = part_DGV.Rows.Count;

            // Acts as a latch. It starts true and is passed through Yellow_Exception for each row
            // only while it stays true. After one row yields false, Yellow_Exception is not called
            // for the remaining rows and the flag stays false.
            Yellow_Excep_key = true;

            string msg0_part = "";
            string msg_part = "";
            string msg2_part = "";
            string msg3_part = "";
            string msg_hex_part = "";

            string msg107_part_end = "";

            int hr = 0;




            // Cells[0] holds the register text and Cells[4] the value to write. Each row normally
            // adds one frame at the end of the loop body, and the "010A" short-form case adds an
            // extra frame before it.
            for (; hr <= T_part_DGV - 1; hr++)
            {
                string wx1 = part_DGV.Rows[hr].Cells[0].Value.ToString();
                if (Yellow_Excep_key)
                {
                    Yellow_Excep_key = Yellow_Exception(wx1);
                }

                // The result of Ten_Exception picks the encoding for this row. False builds a
                // long-form frame with an 8-digit value, and true builds a short-form frame with a
                // 4-digit value.
                bool XC100B = Ten_Exception(wx1);


                if (!XC100B)
                {
                    // Long-form prefix: station number, then the fixed bytes "31 30". The mode and
                    // maintenance frames after the loop use the same prefix.
                    msg0_part = SW_NUM + " 31 30";

                    msg_part = part_DGV.Rows[hr].Cells[0].Value.ToString();
                    // Drops the last character of the cell text, so a cell ending in one extra
                    // digit maps to its four-character register key. The comparisons below and the
                    // address field both use this shortened key.
                    msg_part = msg_part.Substring(0, msg_part.Length - 1);//去D最后一个数字

                    // Six register keys also trigger sp_par_change calls with the current row
                    // index. "0815" makes two calls with last argument 0 and one with 1, and each
                    // other key makes one of each. Keys not listed here skip this step entirely.
                    if (msg_part == "0108")//位移量
                    {
                        string stop86 = "0B02";
                        sp_par_change(stop86, hr, 1, 0);
                        string dual86 = "0C02";
                        sp_par_change(dual86, hr, 1, 1);
                    }
                    else if (msg_part == "0800")//站外测1(原点偏移)
                    {
                        string stop86 = "0B16";
                        sp_par_change(stop86, hr, 1, 0);
                        string dual86 = "0C04";
                        sp_par_change(dual86, hr, 1, 1);
                    }
                    else if (msg_part == "0802")//站外测2(非原点偏移)
                    {
                        string stop86 = "0B18";
                        sp_par_change(stop86, hr, 1, 0);
                        string dual86 = "0C06";
                        sp_par_change(dual86, hr, 1, 1);
                    }
                    else if (msg_part == "0813")//站内1有效检测距离
                    {
                        string stop86 = "0B1A";
                        sp_par_change(stop86, hr, 1, 0);
                        string dual86 = "0C08";
                        sp_par_change(dual86, hr, 1, 1);
                    }
                    else if (msg_part == "0815")//站内3有效检测距离
                    {
                        string stop86 = "0B1C";
                        sp_par_change(stop86, hr, 1, 0);
                        string stop87 = "0B1E";
                        sp_par_change(stop87, hr, 1, 0);
                        string dual86 = "0C0A";
                        sp_par_change(dual86, hr, 1, 1);
                    }
                    else if (msg_part == "0905")//偏移量
                    {
                        string stop86 = "0C00";
                        sp_par_change(stop86, hr, 1, 0);
                        string dual86 = "0C0C";
                        sp_par_change(dual86, hr, 1, 1);
                    }

                    // Address field of the frame. The register key goes through convert16, and
                    // TrimEnd removes trailing whitespace so that exactly one space separates it
                    // from the next field.
                    msg2_part = convert16(msg_part).TrimEnd();//16进制
                    // Fixed field that every long-form frame in this file places between the
                    // address and the value.
                    msg3_part = "30 30 30 32 30 34";//写入

                    // Raw text of the value as shown in the grid. It is converted only by the
                    // unit-conversion branches below, and otherwise it is written as typed.
                    msg_hex_part = part_DGV.Rows[hr].Cells[4].Value.ToString();//文本值

                    // Runs before Release_XC100, H0514 and H0115 are read, so the branch chosen
                    // below reflects its effect.
                    Initial_Parameter();
                    // Unit conversion happens only for Ver1 or Ver2. Any other release sends the
                    // grid value unchanged.
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                    {
                        // The three cases are tested in order: H0514 "1", then "0" with H0115 "2",
                        // then plain "0". The combined test must stay before the plain "0" test,
                        // or it could never be reached. Any other H0514 value gets no conversion.
                        if (H0514 == "1")
                        {
                            if (msg_part == "0800" || msg_part == "0802")
                            {
                                // Removes the character two places from the end, which is the
                                // decimal point when one digit follows it. For example, "12.5"
                                // becomes "125" before int.Parse.
                                if (msg_hex_part.IndexOf(".") != -1)
                                {
                                    msg_hex_part = msg_hex_part.Remove(msg_hex_part.Length - 2, 1);

                                }
                                // The three sub-branches use the same register groups and differ
                                // only in the conversion suffix: none, _3 or _2.
                                msg_hex_part = Unit_Conversion_5(int.Parse(msg_hex_part)).ToString();
                            }
                            if (msg_part == "0813" || msg_part == "0815" || msg_part == "0905")
                            {
                                // These registers are parsed as decimal, so fractional text is
                                // accepted here without the point being stripped first.
                                msg_hex_part = Unit_Conversion_4(decimal.Parse(msg_hex_part)).ToString();
                            }
                            if (msg_part == "0108")
                            {
                                msg_hex_part = Unit_Conversion_6(int.Parse(msg_hex_part)).ToString();
                            }
                        }
                        else if (H0514 == "0" && H0115 == "2")
                        {
                            if (msg_part == "0800" || msg_part == "0802")
                            {
                                if (msg_hex_part.IndexOf(".") != -1)
                                {
                                    msg_hex_part = msg_hex_part.Remove(msg_hex_part.Length - 2, 1);

                                }
                                msg_hex_part = Unit_Conversion_5_3(int.Parse(msg_hex_part)).ToString();
                            }
                            if (msg_part == "0813" || msg_part == "0815" || msg_part == "0905")
                            {
                                msg_hex_part = Unit_Conversion_4_3(decimal.Parse(msg_hex_part)).ToString();
                            }
                            if (msg_part == "0108")
                            {
                                msg_hex_part = Unit_Conversion_6_3(int.Parse(msg_hex_part)).ToString();
                            }

                        }
                        else if (H0514 == "0")
                        {
                            if (msg_part == "0800" || msg_part == "0802")
                            {
                                if (msg_hex_part.IndexOf(".") != -1)
                                {
                                    msg_hex_part = msg_hex_part.Remove(msg_hex_part.Length - 2, 1);

                                }
                                msg_hex_part = Unit_Conversion_5_2(int.Parse(msg_hex_part)).ToString();
                            }
                            if (msg_part == "0813" || msg_part == "0815" || msg_part == "0905")
                            {
                                msg_hex_part = Unit_Conversion_4_2(decimal.Parse(msg_hex_part)).ToString();
                            }
                            if (msg_part == "0108")
                            {
                                msg_hex_part = Unit_Conversion_6_2(int.Parse(msg_hex_part)).ToString();
                            }
                        }
                    }

                    // Parses the value and prints it back as an integer, so text such as "007"
                    // becomes "7". Text that is not an integer throws here.
                    msg_hex_part = System.Convert.ToInt32(msg_hex_part).ToString();

                    // Converts to hex, left-pads to 8 digits and makes it upper case. For example,
                    // 300 becomes "12c", then "0000012C".
                    msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
                    msg_hex_part = msg_hex_part.PadLeft(8, '0').ToUpper();

                    // The value goes through convert16 too, and the body becomes prefix, address,
                    // fixed field and value, joined by single spaces.
                    msg_hex_part = convert16(msg_hex_part).TrimEnd();
                    msg_hex_part = msg0_part + " " + msg2_part + " " + msg3_part + " " + msg_hex_part;

                    // LRC2 is computed over the body before "3A" is added, so the start byte is
                    // outside the checksum. The result is upper-cased, passed through convert16
                    // and appended as the last field.
                    msg_part = LRC2(msg_hex_part);
                    msg_part = msg_part.ToUpper();

                    msg_part = convert16(msg_part).TrimEnd();
                    msg_part = msg_hex_part + " " + msg_part;

                    // The frame is wrapped with the start byte "3A" and the terminator "0D 0A".
                    // Every frame in this file gets the same wrapper.
                    msg107_part_end = "3A " + msg_part + " 0D 0A";

                }
                else
                {
                    //XC-100B 09-06
                    msg0_part = SW_NUM + " 30 36";

                    // Same key derivation as the long-form branch: the last character of Cells[0]
                    // is dropped.
                    msg_part = part_DGV.Rows[hr].Cells[0].Value.ToString();
                    msg_part = msg_part.Substring(0, msg_part.Length - 1);//去D最后一个数字

                    // These four keys set sp_part_close to 1. Nothing in this method sets it back,
                    // so one such row leaves the flag at 1 after the call.
                    if (msg_part == "0A00" || msg_part == "0A01" || msg_part == "0900" || msg_part == "0514")
                    {
                        sp_part_close = 1;
                    }


                    // For this register, an extra long-form write to 0B04 is queued before the
                    // short-form frame for the same row. msg0_part is then set back to the
                    // short-form prefix and msg_part, which held that frame, to the register.
                    if (msg_part == "010A")
                    {
                        // This extra frame writes the Cells[4] value as typed, without the unit
                        // conversion, padded to 8 hex digits. It is queued at once, so it comes
                        // just before the short-form frame for the same row.
                        msg0_part = SW_NUM + " 31 30";
                        msg2_part = convert16("0B04").TrimEnd();//16进制
                        msg3_part = "30 30 30 32 30 34";//写入

                        msg_hex_part = part_DGV.Rows[hr].Cells[4].Value.ToString();//文本值

                        msg_hex_part = System.Convert.ToInt32(msg_hex_part).ToString();

                        msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
                        msg_hex_part = msg_hex_part.PadLeft(8, '0').ToUpper();

                        msg_hex_part = convert16(msg_hex_part).TrimEnd();
                        msg_hex_part = msg0_part + " " + msg2_part + " " + msg3_part + " " + msg_hex_part;

                        msg_part = LRC2(msg_hex_part);
                        msg_part = msg_part.ToUpper();

                        msg_part = convert16(msg_part).TrimEnd();
                        msg_part = msg_hex_part + " " + msg_part;

                        msg107_part_end = "3A " + msg_part + " 0D 0A";
                        part_change_Instruction_MakeDataTable(msg107_part_end);

                        msg0_part = SW_NUM + " 30 36";
                        msg_part = "010A";
                    }
                    // Address field of the short-form frame, built from the key. For "010A" this
                    // is the key restored just above.
                    msg2_part = convert16(msg_part).TrimEnd();//16进制
                    msg_hex_part = part_DGV.Rows[hr].Cells[4].Value.ToString();//文本值

                    // Called here as well, before the value is encoded, so that both branches run
                    // it once per row.
                    Initial_Parameter();

                    // Whether IsPluNegative reports the value as negative decides how the 4-digit
                    // field is formed. Neither path applies unit conversion.
                    bool A1 = IsPluNegative(msg_hex_part);
                    if (!A1)
                    {
                        // Non-negative values are padded to 4 hex digits. For example, 1000
                        // becomes "3e8", then "03E8".
                        msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
                        msg_hex_part = msg_hex_part.PadLeft(4, '0').ToUpper();

                        msg_hex_part = convert16(msg_hex_part).TrimEnd();
                    }
                    else
                    {
                        // A negative int prints as 8 hex digits of its two's complement, so
                        // Substring(4) keeps the low 16 bits. For example, -5 becomes "fffffffb",
                        // then "FFFFFFFB", then "FFFB".
                        msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
                        msg_hex_part = msg_hex_part.ToUpper();
                        msg_hex_part = msg_hex_part.Substring(4);

                        msg_hex_part = convert16(msg_hex_part).TrimEnd();
                    }

                    // The short form has no fixed middle field: it is prefix, address and value
                    // only.
                    msg_hex_part = msg0_part + " " + msg2_part + " " + msg_hex_part;//发送

                    msg_part = LRC2(msg_hex_part);
                    msg_part = msg_part.ToUpper();

                    msg_part = convert16(msg_part).TrimEnd();
                    msg_part = msg_hex_part + " " + msg_part;

                    msg107_part_end = "3A " + msg_part + " 0D 0A";
                }
                //----------------------------------------------------------------------------------------

                part_change_Instruction_MakeDataTable(msg107_part_end);

            }


            // When this key is 0, a fixed short-form frame is queued after all row frames. The
            // point methods also append the same body as their last frame.
            if (TOP_Model_Write_hex_key == 0)
            {
                string TOP_Model_msg_end1 = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";
                TOP_Model_msg_end1 = LRC2(TOP_Model_msg_end1);
                TOP_Model_msg_end1 = TOP_Model_msg_end1.ToUpper();

                TOP_Model_msg_end1 = convert16(TOP_Model_msg_end1).TrimEnd();

                string msg107_TOP_Model_End = "3A " + SW_NUM + " 30 36 39 39 39 39 30 30 30 30 " + TOP_Model_msg_end1 + " 0D 0A";

                part_change_Instruction_MakeDataTable(msg107_TOP_Model_End);

            }


            //DFC 模式（站点）
            //DFC（参拾壹），模式（参拾）
            string D0D_Write_hex = "";

            // Only modes 0, 1 and 2 are mapped to a digit. Any other mode leaves the string empty
            // before it is parsed below.
            if (Software_Mode == 0)
            {
                D0D_Write_hex = "0";
            }
            else if (Software_Mode == 1)
            {
                D0D_Write_hex = "1";
            }
            else if (Software_Mode == 2)
            {
                D0D_Write_hex = "2";
            }



            // Mode frame, always queued after the optional terminator, in the long-form layout
            // with an 8-digit value.
            msg0_part = SW_NUM + " 31 30";
            msg2_part = "30 43 30 45";//D0E
            msg3_part = "30 30 30 32 30 34";//写入

            msg_hex_part = D0D_Write_hex;
            // Round-trips the single digit, so mode 2 gives the value field "00000002" before
            // convert16.
            msg_hex_part = System.Convert.ToInt32(msg_hex_part).ToString();

            msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
            msg_hex_part = msg_hex_part.PadLeft(8, '0').ToUpper();

            msg_hex_part = convert16(msg_hex_part).TrimEnd();
            msg_hex_part = msg0_part + " " + msg2_part + " " + msg3_part + " " + msg_hex_part;

            msg_part = LRC2(msg_hex_part);
            msg_part = msg_part.ToUpper();

            msg_part = convert16(msg_part).TrimEnd();
            msg_part = msg_hex_part + " " + msg_part;

            msg107_part_end = "3A " + msg_part + " 0D 0A";


            part_change_Instruction_MakeDataTable(msg107_part_end);



            //D10，保养周期（参拾叁）
            string Maintenance_cycles_ver = System.Convert.ToString(int.Parse(Maintenance_cycles), 16);

            // Maintenance_cycles is parsed, written as 8 hex digits and split into two 16-bit
            // halves. For example, 100000 gives "000186A0".
            Maintenance_cycles_ver = Maintenance_cycles_ver.PadLeft(8, '0').ToUpper();

            // From that example, C_H = 0x0001 = 1 and C_L = 0x86A0 = 34464. Each half is then sent
            // as its own long-form frame.
            int C_H = System.Convert.ToInt32(Maintenance_cycles_ver.Substring(0, 4), 16);
            int C_L = System.Convert.ToInt32(Maintenance_cycles_ver.Substring(4, 4), 16);



            msg0_part = SW_NUM + " 31 30";
            msg2_part = "30 43 31 30";//D10
            msg3_part = "30 30 30 32 30 34";//写入

            // The high half goes to D10 first and the low half to D12 next. Each half is
            // re-encoded as an 8-digit hex value, so 1 becomes "00000001".
            msg_hex_part = C_H.ToString();
            msg_hex_part = System.Convert.ToInt32(msg_hex_part).ToString();

            msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
            msg_hex_part = msg_hex_part.PadLeft(8, '0').ToUpper();

            msg_hex_part = convert16(msg_hex_part).TrimEnd();
            msg_hex_part = msg0_part + " " + msg2_part + " " + msg3_part + " " + msg_hex_part;

            msg_part = LRC2(msg_hex_part);
            msg_part = msg_part.ToUpper();

            msg_part = convert16(msg_part).TrimEnd();
            msg_part = msg_hex_part + " " + msg_part;

            msg107_part_end = "3A " + msg_part + " 0D 0A";


            part_change_Instruction_MakeDataTable(msg107_part_end);



            msg0_part = SW_NUM + " 31 30";
            msg2_part = "30 43 31 32";//D12
            msg3_part = "30 30 30 32 30 34";//写入

            // The low half is at most 0xFFFF, so its 8-digit field always starts with "0000".
            msg_hex_part = C_L.ToString();
            msg_hex_part = System.Convert.ToInt32(msg_hex_part).ToString();

            msg_hex_part = System.Convert.ToString(int.Parse(msg_hex_part), 16);
            msg_hex_part = msg_hex_part.PadLeft(8, '0').ToUpper();

            msg_hex_part = convert16(msg_hex_part).TrimEnd();
            msg_hex_part = msg0_part + " " + msg2_part + " " + msg3_part + " " + msg_hex_part;

            msg_part = LRC2(msg_hex_part);
            msg_part = msg_part.ToUpper();

            msg_part = convert16(msg_part).TrimEnd();
            msg_part = msg_hex_part + " " + msg_part;

            msg107_part_end = "3A " + msg_part + " 0D 0A";



            part_change_Instruction_MakeDataTable(msg107_part_end);



        }
        /// <summary>
        /// Appends one frame as a new row. The table must already have a string "msg" column.
        /// </summary>
        private void part_change_Instruction_MakeDataTable(string n)//换
        {
            System.Data.DataRow dr = part_change_Instruction_table.NewRow();
            dr["msg"] = n;
            part_change_Instruction_table.Rows.Add(dr);
        }


        //-----------------------------------------------------
        private void point_change_Instruction_new()
        {
            // Adds the string "msg" column that point_change_Instruction_MakeDataTable writes to.
            // Calling this twice on the same table would throw, because the column name would be
            // duplicated.
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "msg";
            point_change_Instruction_table.Columns.Add(dc);
        }

        /// <summary>
        /// Builds point frames from every row of point_DGV, after first copying unit-converted move
        /// and range values into it from dataGridView2.
        /// </summary>
        private void Point_Writeback_MakeDataTable()//1.修改后的dataGridView_data 2.修改后的point_change_table
        {
            // Earlier frames are removed, so the table holds only this call's point frames and the
            // two trailing frames.
            point_change_Instruction_table.Clear();

            if (1 == 1)
            {
                //修改点表数据
                for (int i = 0; i <= TC_d00; i++)
                {
                    // Runs for rows 0 to TC_d00 inclusive, so both grids need at least TC_d00 + 1
                    // rows. The move, high and low cells of point_DGV are overwritten with
                    // Unit_Conversion_1_3 of the dataGridView2 values, so the frames below use the
                    // converted numbers.
                    point_DGV.Rows[i].Cells[Point_move_add].Value = Unit_Conversion_1_3(float.Parse(dataGridView2.Rows[i].Cells[Point_move_add].Value.ToString())).ToString();
                    point_DGV.Rows[i].Cells[Point_rh_add].Value = Unit_Conversion_1_3(float.Parse(dataGridView2.Rows[i].Cells[Point_rh_add].Value.ToString())).ToString();
                    point_DGV.Rows[i].Cells[Point_rl_add].Value = Unit_Conversion_1_3(float.Parse(dataGridView2.Rows[i].Cells[Point_rl_add].Value.ToString())).ToString();
                }
            }

            string tempmsg = "";

            //点表

            for (int i = 0; i <= point_DGV.Rows.Count - 1; i++)
            {
                // One frame per point_DGV row. The row index itself is used as the point number.
                string msg_d0 = SW_NUM + " 31 30 39";
                string point_no = i.ToString();

                // Point number field, from the loop index, in the 2-digit encoding.
                point_no = DectoASCII_Hex_2(point_no);

                // Fixed field that every point frame carries between the point number and the
                // data.
                string msg4 = "30 30 30 30 45 31 43";//写点数
                string msg_point_mode = point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString();
                // The mode cell holds display text, and change_ComboBox_toValue maps it to a
                // numeric string before encoding.
                msg_point_mode = change_ComboBox_toValue(msg_point_mode);
                msg_point_mode = DectoASCII_Hex_4(msg_point_mode);


                // Move, high zone and low zone use the 8-digit encoding. Mode, speed, torque,
                // port, acceleration, deceleration, wait and next use the 4-digit one.
                string msg_move = point_DGV.Rows[i].Cells[Point_move_add].Value.ToString();
                msg_move = DectoASCII_Hex_8(msg_move);
                string msg_speed = point_DGV.Rows[i].Cells[Point_speed_add].Value.ToString();
                msg_speed = DectoASCII_Hex_4(msg_speed);
                string msg_torque = point_DGV.Rows[i].Cells[Point_torque_add].Value.ToString();
                msg_torque = DectoASCII_Hex_4(msg_torque);
                string msg_Port = point_DGV.Rows[i].Cells[Point_Port_add].Value.ToString();
                msg_Port = DectoASCII_Hex_4(msg_Port);
                string msg_High_Zone = point_DGV.Rows[i].Cells[Point_rh_add].Value.ToString();
                msg_High_Zone = DectoASCII_Hex_8(msg_High_Zone);
                string msg_Low_Zone = point_DGV.Rows[i].Cells[Point_rl_add].Value.ToString();
                msg_Low_Zone = DectoASCII_Hex_8(msg_Low_Zone);
                string msg_Acc = point_DGV.Rows[i].Cells[Point_Acc_add].Value.ToString();
                msg_Acc = DectoASCII_Hex_4(msg_Acc);
                string msg_Dec = point_DGV.Rows[i].Cells[Point_Dec_add].Value.ToString();
                msg_Dec = DectoASCII_Hex_4(msg_Dec);
                string msg_wait = point_DGV.Rows[i].Cells[Point_wait_add].Value.ToString();

                msg_wait = DectoASCII_Hex_4(msg_wait);
                string msg_next = point_DGV.Rows[i].Cells[Point_next_add].Value.ToString();
                msg_next = DectoASCII_Hex_4(msg_next);

                // When the 4-digit encoder returns eight "46" bytes, the field is cut to four.
                // This keeps the next-point field the same width as the other 4-digit fields.
                if (msg_next == "46 46 46 46 46 46 46 46")
                {
                    msg_next = "46 46 46 46";
                }





                // The fields are joined in a fixed order that the trailing fixed frame below also
                // follows. Reordering them changes the frame layout.
                string msg109end = msg_d0 + " " + point_no + " " + msg4 + " " +
                                    msg_point_mode + " " + msg_move + " " + msg_speed + " " + msg_torque + " " +
                                    msg_Port + " " + msg_High_Zone + " " + msg_Low_Zone + " " + msg_Acc + " " +
                                    msg_Dec + " " + msg_wait + " " + msg_next;

                // msg109end briefly holds only the checksum. The full frame is then rebuilt from
                // the same fields with "3A" before and the checksum and "0D 0A" after.
                msg109end = LRC2(msg109end);
                msg109end = msg109end.ToUpper();
                msg109end = convert16(msg109end).TrimEnd();
                msg109end = "3A " + msg_d0 + " " + point_no + " " + msg4 + " " +
                                    msg_point_mode + " " + msg_move + " " + msg_speed + " " + msg_torque + " " +
                                    msg_Port + " " + msg_High_Zone + " " + msg_Low_Zone + " " + msg_Acc + " " +
                                    msg_Dec + " " + msg_wait + " " + msg_next + " " + msg109end + " " + "0D 0A";

                tempmsg = msg109end;
                point_change_Instruction_MakeDataTable(tempmsg);

            }
            //加10行


            string tempmsg109end = "";
            // Fixed long-form point frame, appended after all rows. Its body is a literal, so only
            // SW_NUM and the checksum vary between calls.
            tempmsg109end = SW_NUM + " 31 30 39 30 30 30 30 30 30 45 31 43 30 30 30 30 30 30 30 30 30 30 30 30 30 30 36 34 30 33 45 38 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 31 32 43 30 31 32 43 30 30 30 30 46 46 46 46";
            string tempmsg109lrc = LRC2(tempmsg109end);
            tempmsg109lrc = tempmsg109lrc.ToUpper();

            tempmsg109lrc = convert16(tempmsg109lrc).TrimEnd();
            tempmsg109end = tempmsg109end + " " + tempmsg109lrc;

            tempmsg = "3A " + tempmsg109end + " 0D 0A";
            point_change_Instruction_MakeDataTable(tempmsg);


            //加7行

            string tempmsg107end = "";
            // Fixed short-form frame, queued last. It has the same body as the optional terminator
            // in Parameters_Writeback_MakeDataTable2.
            tempmsg107end = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";

            string tempmsg107lrc = LRC2(tempmsg107end);
            tempmsg107lrc = tempmsg107lrc.ToUpper();

            tempmsg107lrc = convert16(tempmsg107lrc).TrimEnd();
            tempmsg107end = tempmsg107end + " " + tempmsg107lrc;

            tempmsg = "3A " + tempmsg107end + " 0D 0A";
            point_change_Instruction_MakeDataTable(tempmsg);


        }

        /// <summary>
        /// Point_Writeback_MakeDataTable2 builds point frames from point_change_table instead of
        /// the grid. It does not clear point_change_Instruction_table, so its frames are appended
        /// after any rows already there.
        /// </summary>
        private void Point_Writeback_MakeDataTable2()//1.修改后的dataGridView_data 2.修改后的point_change_table
        {



            string tempmsg = "";

            //点表

            for (int i = 0; i <= point_change_table.Rows.Count - 1; i++)
            {
                string msg_d0 = SW_NUM + " 31 30 39";
                // The point number comes from the row's Point_no_add column, not the loop index,
                // so only the points listed in the table are written. They are written in table
                // order.
                string point_no = point_change_table.Rows[i][Point_no_add].ToString();
                point_no = DectoASCII_Hex_2(point_no);

                string msg4 = "30 30 30 30 45 31 43";//写点数
                // Values are read as stored in point_change_table, and no Unit_Conversion_1_3 is
                // applied here, unlike the grid-based version.
                string msg_point_mode = point_change_table.Rows[i][Point_mode_add].ToString();
                msg_point_mode = change_ComboBox_toValue(msg_point_mode);


                msg_point_mode = DectoASCII_Hex_4(msg_point_mode);

                string msg_move = point_change_table.Rows[i][Point_move_add].ToString();
                msg_move = DectoASCII_Hex_8(msg_move);
                string msg_speed = point_change_table.Rows[i][Point_speed_add].ToString();
                msg_speed = DectoASCII_Hex_4(msg_speed);
                string msg_torque = point_change_table.Rows[i][Point_torque_add].ToString();
                msg_torque = DectoASCII_Hex_4(msg_torque);
                string msg_Port = point_change_table.Rows[i][Point_Port_add].ToString();
                msg_Port = DectoASCII_Hex_4(msg_Port);
                string msg_High_Zone = point_change_table.Rows[i][Point_rh_add].ToString();
                msg_High_Zone = DectoASCII_Hex_8(msg_High_Zone);
                string msg_Low_Zone = point_change_table.Rows[i][Point_rl_add].ToString();
                msg_Low_Zone = DectoASCII_Hex_8(msg_Low_Zone);
                string msg_Acc = point_change_table.Rows[i][Point_Acc_add].ToString();
                msg_Acc = DectoASCII_Hex_4(msg_Acc);
                string msg_Dec = point_change_table.Rows[i][Point_Dec_add].ToString();
                msg_Dec = DectoASCII_Hex_4(msg_Dec);
                string msg_wait = point_change_table.Rows[i][Point_wait_add].ToString();
                msg_wait = DectoASCII_Hex_4(msg_wait);
                string msg_next = point_change_table.Rows[i][Point_next_add].ToString();
                msg_next = DectoASCII_Hex_4(msg_next);

                // Same width fix for the next-point field as in the grid-based version.
                if (msg_next == "46 46 46 46 46 46 46 46")
                {
                    msg_next = "46 46 46 46";
                }



                // Field order and encodings match Point_Writeback_MakeDataTable, so both methods
                // produce frames with the same layout.
                string msg109end = msg_d0 + " " + point_no + " " + msg4 + " " + msg_point_mode + " " + msg_move + " " + msg_speed + " " + msg_torque + " " + msg_Port + " " + msg_High_Zone + " " + msg_Low_Zone + " " + msg_Acc + " " + msg_Dec + " " + msg_wait + " " + msg_next;
                msg109end = LRC2(msg109end);
                msg109end = msg109end.ToUpper();
                msg109end = convert16(msg109end).TrimEnd();
                msg109end = "3A " + msg_d0 + " " + point_no + " " + msg4 + " " + msg_point_mode + " " + msg_move + " " + msg_speed + " " + msg_torque + " " + msg_Port + " " + msg_High_Zone + " " + msg_Low_Zone + " " + msg_Acc + " " + msg_Dec + " " + msg_wait + " " + msg_next + " " + msg109end + " " + "0D 0A";

                tempmsg = msg109end;
                point_change_Instruction_MakeDataTable(tempmsg);

            }
            //加10行


            string tempmsg109end = "";
            // Both fixed trailing frames are appended here too, after the changed points.
            tempmsg109end = SW_NUM + " 31 30 39 30 30 30 30 30 30 45 31 43 30 30 30 30 30 30 30 30 30 30 30 30 30 30 36 34 30 33 45 38 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 31 32 43 30 31 32 43 30 30 30 30 46 46 46 46";
            string tempmsg109lrc = LRC2(tempmsg109end);
            tempmsg109lrc = tempmsg109lrc.ToUpper();

            tempmsg109lrc = convert16(tempmsg109lrc).TrimEnd();
            tempmsg109end = tempmsg109end + " " + tempmsg109lrc;
            tempmsg = "3A " + tempmsg109end + " 0D 0A";
            point_change_Instruction_MakeDataTable(tempmsg);

            //加7行

            string tempmsg107end = "";
            tempmsg107end = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";
            string tempmsg107lrc = LRC2(tempmsg107end);
            tempmsg107lrc = tempmsg107lrc.ToUpper();

            tempmsg107lrc = convert16(tempmsg107lrc).TrimEnd();
            tempmsg107end = tempmsg107end + " " + tempmsg107lrc;

            tempmsg = "3A " + tempmsg107end + " 0D 0A";
            point_change_Instruction_MakeDataTable(tempmsg);
        }
        /// <summary>
        /// Appends one frame as a new row. It needs the "msg" column added by
        /// point_change_Instruction_new.
        /// </summary>
        private void point_change_Instruction_MakeDataTable(string n)//换
        {

            System.Data.DataRow dr = point_change_Instruction_table.NewRow();
            dr["msg"] = n;
            point_change_Instruction_table.Rows.Add(dr);

        }
        //---------------------------------------------------------
        private void TOP_Model_Instruction_new()
        {
            // Adds the string "msg" column that TOP_Model_Instruction_MakeDataTable writes to.
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "msg";
            TOP_Model_table.Columns.Add(dc);
        }
        /// <summary>
        /// Appends one frame as a new row of TOP_Model_table, with no clearing, so rows pile up
        /// across calls.
        /// </summary>
        private void TOP_Model_Instruction_MakeDataTable(string n)
        {
            System.Data.DataRow dr = TOP_Model_table.NewRow();
            dr["msg"] = n;
            TOP_Model_table.Rows.Add(dr);
        }
        //---------------------------------------------------------
        private void Mobile_Instruction_new()
        {
            // Adds the string "msg" column that Mobile_Instruction_MakeDataTable3 fills.
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "msg";
            Mobile_Instruction_table.Columns.Add(dc);
        }
        /// <summary>
        /// Mobile_Instruction_MakeDataTable3 refills Mobile_Instruction_table with sixteen fixed
        /// frames. Each uses the station number and a literal body, so only SW_NUM and the
        /// checksums depend on state.
        /// </summary>
        private void Mobile_Instruction_MakeDataTable3()
        {
            System.Data.DataRow dr;

            System.Data.DataTable table;
            table = Mobile_Instruction_table;
            // Rows.Clear keeps the "msg" column, so refilling needs no column setup. The rows are
            // re-added in this exact order on every call.
            table.Rows.Clear();

            // Each block builds one frame the same way: body, LRC2 checksum upper-cased and passed
            // through convert16, then the "3A" and "0D 0A" wrapper, then a new row.
            dr = Mobile_Instruction_table.NewRow();
            string msg_D0 = SW_NUM + " 30 33 31 30 30 43 30 30 30 31";
            string msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 30 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 31 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 34 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 35 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 36 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 37 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            // From here some bodies end in a different last field than the earlier blocks. The
            // frames are otherwise built identically.
            msg_D0 = SW_NUM + " 30 33 31 30 30 38 30 30 30 32";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 41 30 30 30 32";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 32 30 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 44 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 45 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 30 46 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 32 30 34 30 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 34 30 30 30 30 31";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

            dr = Mobile_Instruction_table.NewRow();
            msg_D0 = SW_NUM + " 30 33 31 30 46 32 30 30 30 32";
            msg_D0_end = LRC2(msg_D0);
            msg_D0_end = msg_D0_end.ToUpper();
            msg_D0_end = convert16(msg_D0_end).TrimEnd();
            msg_D0_end = msg_D0 + " " + msg_D0_end;
            dr["msg"] = "3A " + msg_D0_end + " 0D 0A";
            Mobile_Instruction_table.Rows.Add(dr);

        }
        //---------------------------------------------------------
        private void out_label_send()
        {
            // Resets all ten labels to their default names first, so a slot not named in dt07
            // shows its plain "OUTn" text.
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



            // The second label set gets the same defaults and later mirrors each name set on the
            // first set.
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


            // Column 4 of each dt07 row selects an output slot, and column 1 supplies its text.
            // Rows are scanned in order, so when two rows name the same slot, the later one wins.
            for (int i = 0; i <= dt07.Rows.Count - 1; i++)
            {
                string str = dt07.Rows[i][4].ToString();
                // The sign is ignored. For example, a row with column 4 = "-3" and column 1 =
                // "Clamp" sets both Out_label3 and Out2_label3 to "Clamp".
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
                    // Only the texts "1" to "10" and "-1" to "-10" match. Any other value in
                    // column 4, including spaced or padded text, leaves the labels unchanged.
                    Out_label10.Text = dt07.Rows[i][1].ToString();
                    Out2_label10.Text = Out_label10.Text;
                }
            }
        }
    }
}
