/*
 * Handles on/off changes for points 6 through 12 and turns each change into one command frame.
 * Each point is tied to one partner check box. Each point keeps its own state in a key field (0
 * off, 1 on) and a four-digit hex word in checkBox_numN. Switching on fetches the word from
 * Point_moves_Carry; switching off sets it to 0000. The sum of all fourteen words becomes one
 * total word, which is placed after SW_NUM and a fixed group, checked with LRC2, and wrapped
 * between 3A and 0D 0A. The frame then goes to hex_value and row 0 of Mobile_Instruction_table_1,
 * and m_SendData1 is set true; frames are built only while checkBox_ft is 1.
 */
using System;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Drives point 6 from key6 and the partner checkBox7, which must already match the target
        /// state before anything is built. With key6 at 0, an unchecked checkBox7 is only checked,
        /// and a checked one lets the point switch on. With key6 at 1 the same happens the other
        /// way round. A key6 value other than 0 or 1 matches neither branch, so the call does
        /// nothing.
        /// </summary>
        private void in_checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            // key6 is changed only inside the inner else branches, so a single call moves the
            // point at most one step.
            if (key6 == 0)//判断6号状态
            {
                // Checking checkBox7 is all this call does: key6 stays 0 and no frame is built.
                // The switch-on happens on a later call that finds checkBox7 already checked.
                if (!checkBox7.Checked)
                    checkBox7.Checked = true;
                else
                {
                    // SW_NUM is read at this moment and copied into the frame text, so a later
                    // change to SW_NUM does not alter a frame already stored.
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key6 becomes 1 before checkBox_ft is tested. When checkBox_ft is not 1, the
                    // point counts as on while checkBox_num6, checkBox_total and the stored frame
                    // stay as they were.
                    key6 = 1;

                    //6号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // The word for point 6 comes from Point_moves_Carry, with the point number
                        // given as text. It is parsed as base 16 below, so it must be a hex string
                        // like the 0000 written on switch-off.
                        checkBox_num6 = Point_moves_Carry("6");

                        // Parses each of the fourteen words as base 16, adds them as int, and
                        // keeps the result as decimal text. Example: point 6 at 0120, point 9 at
                        // 0005 and the rest at 0000 give 288 + 5 = 293. A word that is not valid
                        // hex makes Convert.ToInt32 throw before anything is stored.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // The decimal text is parsed back to int and rewritten in base 16, which
                        // Convert gives in lower case: 293 becomes 125.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // Pads to four digits and upper-cases letters: 125 becomes 0125, and 2a
                        // becomes 002A.
                        add = add.PadLeft(4, '0').ToUpper();
                        // checkBox_total keeps the converted, right-trimmed total after the
                        // handler returns. Every rebuild here overwrites it with the sum of all
                        // fourteen words, not just the word that changed.
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        // LRC2 covers only the header groups and the total, joined by single
                        // spaces, so 3A and 0D 0A lie outside the check. Its result is upper-cased
                        // and passed through convert16 the same way as the total.
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        // The frame body is ordered header, fixed group, total, check value; LRC2
                        // saw the first three in this same order and spacing.
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        // Wraps the body between 3A and 0D 0A with single spaces, so the whole
                        // frame is one space-separated hex string.
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;                       
                    }
                }
            }
            else if (key6 == 1)
            {
                // Unchecking checkBox7 is the only effect here. key6 stays 1 and point 6 is still
                // counted until a later call finds checkBox7 already unchecked.
                if (checkBox7.Checked)
                    checkBox7.Checked = false;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key6 goes back to 0, and the word below is cleared to 0000. This drops point
                    // 6 out of the sum while the other points keep their words. This path rebuilds
                    // the frame only when checkBox_ft is 1.
                    key6 = 0;
                    // key6 is already 0 when this returns, so the next call can switch the point
                    // on again. Meanwhile checkBox_num6 keeps its old word, and a rebuild started
                    // by another point still adds it in.
                    if (checkBox_ft != 1)
                        return;

                    //6号关闭，将该点命令改为00 00，存储
                    checkBox_num6 = "0000";

                    // The same total as on switch-on, now with checkBox_num6 parsing to 0.
                    // Example: with point 6 at 0120 and point 9 at 0005 before, the sum falls from
                    // 293 to 5, which pads to 0005.
                    string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                    add = Convert.ToString((Convert.ToInt32(add)), 16);
                    add = add.PadLeft(4, '0').ToUpper();
                    checkBox_total = convert16(add).TrimEnd();
                    string hexString_3 = checkBox_total;
                    //LRC校验
                    string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                    LRCtest = LRCtest.ToUpper();
                    LRCtest = convert16(LRCtest).TrimEnd();
                    string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                    string sendData = "3A" + " " + finish + " " + "0D 0A";

                    //发送命令
                    hex_value = sendData;
                    //将命令存储到本地数据库中                     
                    this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                    //启动命令发送程序
                    m_SendData1 = true;
                }
            }
        }

        /// <summary>
        /// Point 7 takes the same steps with key7, using checkBox6 as its partner. Only
        /// checkBox_num7 is rewritten, and the frame still carries the sum of all fourteen words.
        /// </summary>
        private void in_checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (key7 == 0)
            {
                // key7 stays 0 on this call; the point turns on only when this handler runs with
                // checkBox6 already checked.
                if (!checkBox6.Checked)
                    checkBox6.Checked = true;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // As for point 6, key7 flips before the checkBox_ft test, so the point can
                    // read as on while no word for it has been fetched.
                    key7 = 1;

                    //7号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // Replaces any earlier word for point 7. A switch-on after a switch-off
                        // asks Point_moves_Carry again rather than reusing the old value.
                        checkBox_num7 = Point_moves_Carry("7");

                        // Example: points 1 and 7 at 0100 and 00FF, with the rest at 0000, sum to
                        // 256 + 255 = 511.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // 511 in base 16 is 1ff.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // 1ff becomes 01FF, the total word sent for this case.
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";


                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }
                }
            }
            else if (key7 == 1)
            {
                // Unchecking checkBox6 is the whole effect. key7 is still 1, so the next call,
                // finding checkBox6 unchecked, performs the switch-off.
                if (checkBox6.Checked)
                    checkBox6.Checked = false;

                //7号关闭，将该点命令改为00 00，存储
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    key7 = 0;
                    // As in point 6's switch-off path, clearing point 7 depends on checkBox_ft.
                    // When it is not 1, only key7 changes and the old word stays in the sum.
                    if (checkBox_ft == 1)
                    {
                        // 0000 parses to 0, so point 7 adds nothing to the total; the other
                        // thirteen words are used as they stand.
                        checkBox_num7 = "0000";

                        // Example: with point 1 at 0100 and point 7 cleared from 00FF, the total
                        // drops from 511 to 256 and is sent as 0100.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }

                }
            }
        }

        /// <summary>
        /// Point 8 follows the same two-call pattern with key8, using checkBox5 as its partner; its
        /// word is held in checkBox_num8.
        /// </summary>
        private void in_checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (key8 == 0)
            {
                // A call that finds checkBox5 unchecked only checks it and returns with key8 still
                // 0.
                if (!checkBox5.Checked)
                    checkBox5.Checked = true;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key8 is set before the checkBox_ft test, so it reads 1 even if no frame
                    // follows.
                    key8 = 1;

                    //8号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry receives "8". Whatever hex word it returns becomes
                        // this point's share of the total.
                        checkBox_num8 = Point_moves_Carry("8");

                        // Example: with only point 8 non-zero, at 0A00, the sum is 2560.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // 2560 in base 16 is a00.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // a00 becomes 0A00, equal to the single word because all others are zero.
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }
                }
            }
            else if (key8 == 1)
            {
                // Only checkBox5 changes on this call; key8 stays 1, so the switch-off waits for a
                // call that finds checkBox5 unchecked.
                if (checkBox5.Checked)
                    checkBox5.Checked = false;

                //8号关闭，将该点命令改为00 00，存储
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key8 is cleared before the checkBox_ft test, as for the other points, so the
                    // next switch-on can proceed even if the clear below is skipped.
                    key8 = 0;

                    if (checkBox_ft == 1)
                    {
                        // Clearing to 0000 keeps the word parseable as hex while removing point 8
                        // from the sum.
                        checkBox_num8 = "0000";

                        // Example: clearing 0A00 when it was the only non-zero word leaves a total
                        // of 0.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // 0 in base 16 is the single digit 0, which the next step pads to 0000.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }

                }
            }
        }

        /// <summary>
        /// Point 9 uses key9 with partner checkBox3; the partner's number does not follow the
        /// point's number.
        /// </summary>
        private void in_checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (key9 == 0)
            {
                // Only checkBox3 is checked here; key9 stays 0 until a call finds checkBox3
                // already checked.
                if (!checkBox3.Checked)
                    checkBox3.Checked = true;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key9 turns 1 even when checkBox_ft is not 1, and then checkBox_num9 keeps
                    // its previous word.
                    key9 = 1;

                    //9号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // The fetched word for point 9 joins the thirteen others in the sum below.
                        checkBox_num9 = Point_moves_Carry("9");

                        // The sum always uses all fourteen fields, so a stale word left on another
                        // point by a skipped clear is still counted here.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // Fourteen words of at most FFFF sum to at most 917490, within int range.
                        // That sum prints as DFFF2, and PadLeft only adds digits, so all five are
                        // kept.
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }
                }
            }
            else if (key9 == 1)
            {
                // Unchecking checkBox3 is the whole effect; key9 stays 1 for the next call.
                if (checkBox3.Checked)
                    checkBox3.Checked = false;

                //9号关闭，将该点命令改为00 00，存储
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key9 returns to 0 before the checkBox_ft test, so the on/off state can
                    // change while the words stay as they are.
                    key9 = 0;
                    if (checkBox_ft == 1)
                    {
                        // With checkBox_num9 at 0000, point 9 adds 0 to every later total until it
                        // is switched on again.
                        checkBox_num9 = "0000";

                        // Example: point 9 at 0005 and point 6 at 0120 gave 293; clearing point 9
                        // gives 288, which is 0120.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }

                }
            }
        }

        /// <summary>
        /// Point 10 uses key10 with partner checkBox4, and Point_moves_Carry is asked with the
        /// two-character text "10".
        /// </summary>
        private void in_checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (key10 == 0)
            {
                // Checking checkBox4 ends this call with key10 still 0.
                if (!checkBox4.Checked)
                    checkBox4.Checked = true;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key10 becomes 1 before checkBox_ft is tested, as with the other points.
                    key10 = 1;

                    //10号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // The word for point 10 must parse as base 16 in the sum below.
                        checkBox_num10 = Point_moves_Carry("10");

                        // Example: points 10 and 11 at 1000 and 0200 sum to 4096 + 512 = 4608.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // 4608 in base 16 is 1200.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // 1200 already has four digits, so padding leaves it unchanged.
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }
                }
            }
            else if (key10 == 1)
            {
                // Unchecking checkBox4 alone; key10 stays 1 until a call finds checkBox4
                // unchecked.
                if (checkBox4.Checked)
                    checkBox4.Checked = false;

                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key10 returns to 0 whether or not the word below is cleared.
                    key10 = 0;

                    //10号关闭，将该点命令改为00 00，存储
                    if (checkBox_ft == 1)
                    {
                        // The cleared word parses to 0, so point 10 no longer adds to the total.
                        checkBox_num10 = "0000";

                        // Example: clearing point 10 at 1000 while point 11 holds 0200 leaves 512,
                        // sent as 0200.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }

                }
            }
        }

        /// <summary>
        /// Point 11 uses key11 with partner checkBox1; its word is checkBox_num11.
        /// </summary>
        private void in_checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (key11 == 0)
            {
                // Only checkBox1 is checked on this call; key11 stays 0.
                if (!checkBox1.Checked)
                    checkBox1.Checked = true;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key11 is set before checkBox_ft is tested, so the state can read on with no
                    // fetched word.
                    key11 = 1;

                    //11号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry receives "11"; its result replaces any earlier word
                        // for point 11.
                        checkBox_num11 = Point_moves_Carry("11");

                        // Example: point 11 at 0200 alone gives a sum of 512.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // 512 in base 16 is 200.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // 200 pads to 0200.
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }
                }
            }
            else if (key11 == 1)
            {
                // Unchecking checkBox1 is the only effect; key11 stays 1 for the next call.
                if (checkBox1.Checked)
                    checkBox1.Checked = false;

                //关闭，将该点命令改为00 00，存储
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key11 returns to 0 before the checkBox_ft test.
                    key11 = 0;

                    if (checkBox_ft == 1)
                    {
                        // 0000 takes point 11 out of the sum and leaves the other words untouched.
                        checkBox_num11 = "0000";

                        // Example: with point 11 the only non-zero word, clearing it gives a total
                        // of 0, which pads to 0000.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }

                }
            }
        }

        /// <summary>
        /// Point 12 uses key12 with partner checkBox2; its word is checkBox_num12.
        /// </summary>
        private void in_checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (key12 == 0)
            {
                // Only checkBox2 is checked here; key12 stays 0 until a call finds it checked.
                if (!checkBox2.Checked)
                    checkBox2.Checked = true;
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key12 flips to 1 before the checkBox_ft test, like the other points.
                    key12 = 1;

                    //12号开启，将该点命令写入，存储
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry receives "12", and its hex result becomes the word for
                        // point 12.
                        checkBox_num12 = Point_moves_Carry("12");

                        // Example: point 12 at 0030 and point 1 at 0100 sum to 48 + 256 = 304.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        // 304 in base 16 is 130.
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        // 130 pads to 0130.
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        // Every handler here overwrites row 0, column 0 of
                        // Mobile_Instruction_table_1, so the table holds only the last frame
                        // built. The table must already have a row 0, or the store that follows
                        // throws.
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }
                }
            }
            else if (key12 == 1)
            {
                // Unchecking checkBox2 is the whole effect; key12 stays 1 until a call finds
                // checkBox2 unchecked.
                if (checkBox2.Checked)
                    checkBox2.Checked = false;

                //12号关闭，将该点命令改为00 00，存储
                else
                {
                    string hexString_1 = SW_NUM + " " + "30 36";
                    string hexString_2 = "32 30 34 30";
                    // key12 returns to 0 before the checkBox_ft test.
                    key12 = 0;

                    if (checkBox_ft == 1)
                    {
                        // Clearing to 0000 drops point 12 from the sum while the word still parses
                        // as hex.
                        checkBox_num12 = "0000";

                        // Example: clearing point 12 at 0030 with point 1 at 0100 leaves 256, sent
                        // as 0100.
                        string add = Convert.ToString((Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)));
                        add = Convert.ToString((Convert.ToInt32(add)), 16);
                        add = add.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(add).TrimEnd();
                        string hexString_3 = checkBox_total;
                        //LRC校验
                        string LRCtest = LRC2(hexString_1 + " " + hexString_2 + " " + hexString_3);
                        LRCtest = LRCtest.ToUpper();
                        LRCtest = convert16(LRCtest).TrimEnd();
                        string finish = hexString_1 + " " + hexString_2 + " " + hexString_3 + " " + LRCtest;
                        // m_SendData1 is set true on every rebuild; nothing in these handlers sets
                        // it back to false.
                        string sendData = "3A" + " " + finish + " " + "0D 0A";

                        //发送命令
                        hex_value = sendData;
                        //将命令存储到本地数据库中                     
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;

                        //启动命令发送程序
                        m_SendData1 = true;
                    }

                }
            }
        }

    }
}
