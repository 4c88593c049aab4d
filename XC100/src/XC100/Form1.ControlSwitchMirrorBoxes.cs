/*
 * Keeps a two-state flag (key8 to key14) for channels 8 to 14 and, on each change, rebuilds one
 * hex-text command frame for them. Each handler is paired with one mirror check box. If the mirror
 * does not yet match the state being entered, the handler sets the mirror's Checked and returns
 * without changing anything else. Otherwise it flips its key and, only when checkBox_ft is 1,
 * stores a per-channel hex value: the result of Point_moves_Carry when turning on, "0000" when
 * turning off. It then sums all fourteen checkBox_num fields, wraps the sum with an LRC2 check
 * value, writes the frame to Mobile_Instruction_table_1 and sets m_SendData1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;//dll

using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;

namespace XC100
{
    public partial class Form1 : Form
    {
        #region



        /// <summary>
        /// Last frame built by any handler here; it is copied into row 0, column 0 of
        /// Mobile_Instruction_table_1 right after being set, so the field and that cell hold the
        /// same text.
        /// </summary>
        string hex_value;
        /// <summary>
        /// Mirror boxes, paired by handler: checkBox14 with in_checkBox13, checkBox15 with
        /// in_checkBox14, in_checkBox11 with checkBox1, in_checkBox12 with checkBox2, in_checkBox9
        /// with checkBox3, in_checkBox10 with checkBox4, and in_checkBox8 with checkBox5.
        /// </summary>
        private CheckBox checkBox15;
        private CheckBox checkBox14;
        private CheckBox in_checkBox11;
        private CheckBox in_checkBox12;
        private CheckBox in_checkBox9;
        private CheckBox in_checkBox10;
        private CheckBox in_checkBox8;
        //发送的数据表格
        /// <summary>
        /// Shut-off toggle for channel 13, driven by checkBox14. A change only builds a frame when
        /// checkBox14 already matches the state being entered: checked when turning the shut-off
        /// on, unchecked when turning it off. Otherwise the handler sets checkBox14 and returns.
        /// </summary>
        private void in_checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            // key13 holds the current state, 0 or 1. Any other value matches neither branch, so
            // the handler does nothing at all.
            if (key13 == 0)
            {
                // The frame is built only once the mirror box already shows the target state.
                if (checkBox14.Checked == false)
                {
                    // Setting Checked to a new value raises the mirror's CheckedChanged event. The
                    // return leaves key13, checkBox_num13 and the table untouched for this call.
                    checkBox14.Checked = true;
                    return;
                }
                else
                {
                    // Frame pieces: SW_END1 and SW_END2 are fixed header parts, SW_VALY is the
                    // four-digit sum, fasong accumulates the body plus check value, and SW_END4 is
                    // the finished frame.
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    // SW_NUM leads the header, so every frame this handler builds starts with
                    // whatever SW_NUM currently holds.
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // key13 flips before the checkBox_ft test. The state therefore changes even
                    // when no frame is produced, and the next change will take the other branch.
                    key13 = 1;//关断
                    // When checkBox_ft is not 1, checkBox_num13 keeps its earlier value. Later
                    // frames from any channel will still add that old value into their sum.
                    if (checkBox_ft == 1)
                    {
                        // The stored value must be a hex string, because the next line parses
                        // every checkBox_num field in base 16.
                        checkBox_num13 = Point_moves_Carry("13");
                        // Adds the fourteen per-channel values as hex, so one frame carries every
                        // channel's contribution, not just channel 13's. Example: checkBox_num1
                        // "0001", checkBox_num13 "0100", all others "0000" gives 1 + 256 = 257. A
                        // null field parses as 0; a field that is not hex throws FormatException.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        // The decimal text is parsed back to the same int and then written in
                        // lowercase hex, so 257 becomes "101".
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);

                        // "101" becomes "0101". PadLeft only adds zeros and never cuts, so a sum
                        // above FFFF keeps five or more digits.
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        // The sum is stored in checkBox_total as well as used here. TrimEnd with
                        // an empty array strips trailing white space from the convert16 result.
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        // The check value covers the header and the value together, so any change
                        // to SW_NUM, the fixed parts or the sum changes it.
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // Whatever LRC2 returns is upper-cased and passed through convert16, in
                        // that order, before being appended.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        // The body is rebuilt from the unchanged pieces with the check value on
                        // the end, rather than by appending to fasong, because fasong now holds
                        // only the check value.
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // The fixed leading 3A and trailing 0D 0A surround the body, separated by
                        // single spaces like every other piece.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        // The frame goes into the first cell of row 0, replacing any earlier frame
                        // from any of these handlers. Row 0 must already exist.
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        // The flag is raised only after the cell holds the new frame.
                        m_SendData1 = true;
                    }
                }
            }
            else if (key13 == 1)
            {
                // Reverse case: turning channel 13 off waits until checkBox14 is already
                // unchecked.
                if (checkBox14.Checked == true)
                {
                    // Clearing the mirror raises its CheckedChanged, and the return keeps key13 at
                    // 1 for now.
                    checkBox14.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // The state returns to 0 before the checkBox_ft test, as in the on branch.
                    key13 = 0;
                    if (checkBox_ft == 1)
                    {
                        // "0000" removes channel 13 from the sum. With the earlier example, the
                        // total drops from 257 to 1 and SW_VALY becomes "0001".
                        checkBox_num13 = "0000";
                        // The other thirteen fields are summed as they stand, so channels that are
                        // still on keep their share.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value is recomputed from the new sum, so the on and off frames
                        // for a channel differ in both the value and the check part.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // The wrapping matches the on branch; only SW_VALY and the check value
                        // differ.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        // The off frame overwrites the same cell, so only the most recent frame
                        // remains in the table.
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as the channel 13 handler, applied to key14, checkBox15 and checkBox_num14.
        /// A change of state here alters the shared sum for every later frame.
        /// </summary>
        private void in_checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            // Only 0 and 1 are handled.
            if (key14 == 0)
            {
                if (checkBox15.Checked == false)
                {
                    // Raises checkBox15's CheckedChanged when the value changes. Nothing else is
                    // done on this pass.
                    checkBox15.Checked = true;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Flipped even if checkBox_ft is not 1.
                    key14 = 1;//关断
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry is asked with "14" and must return parseable hex for
                        // the sum below.
                        checkBox_num14 = Point_moves_Carry("14");
                        // Sums all fourteen channels in base 16, the same expression used by every
                        // handler here.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        // Four hex digits at minimum, upper case.
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value covers SW_NUM, the fixed header parts and the new sum.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // Same 3A … 0D 0A wrapping.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        // Replaces whatever frame another channel last left in this cell.
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key14 == 1)
            {
                // Turning channel 14 off first waits for checkBox15 to be unchecked.
                if (checkBox15.Checked == true)
                {
                    checkBox15.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Back to 0 before the checkBox_ft test.
                    key14 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Zeroes only channel 14's share; the other thirteen fields keep their
                        // values.
                        checkBox_num14 = "0000";
                        // Example: checkBox_num14 was "0200" and checkBox_num8 is "0001". The sum
                        // falls from 513 to 1, so SW_VALY is "0001".
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        // The check value is upper-cased before convert16, the same order as the
                        // on branch.
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        // Set after the table cell is updated.
                        m_SendData1 = true;
                    }
                }
            }
        }
        /// <summary>
        /// Despite its name, this handler drives channel 11: key11, in_checkBox11 and
        /// checkBox_num11. It follows the same mirror-then-build pattern.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only 0 and 1 are handled.
            if (key11 == 0)
            {
                if (in_checkBox11.Checked == false)
                {
                    // Raises in_checkBox11's CheckedChanged when the value changes, then stops
                    // without touching key11.
                    in_checkBox11.Checked = true;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Flipped before the checkBox_ft test, so the state changes even when no frame
                    // is built.
                    key11 = 1;//关断
                    if (checkBox_ft == 1)
                    {
                        // Channel 11's value comes from Point_moves_Carry("11") and must be hex.
                        checkBox_num11 = Point_moves_Carry("11");
                        // The sum includes checkBox_num11 just set, plus the thirteen other stored
                        // values.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);

                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        // checkBox_total keeps the padded sum after trailing white space is
                        // trimmed.
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // LRC2 runs over header plus value, as in the other handlers.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // Same wrapping.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        // Overwrites the shared cell.
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key11 == 1)
            {
                if (in_checkBox11.Checked == true)
                {
                    // Turning off waits for in_checkBox11 to be unchecked.
                    in_checkBox11.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Back to 0.
                    key11 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Channel 11 now adds nothing to the sum.
                        checkBox_num11 = "0000";
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value is recomputed from the reduced sum.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        // Overwrites the shared cell.
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles channel 12 (key12, in_checkBox12, checkBox_num12) the same way as checkBox1
        /// handles channel 11.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (key12 == 0)
            {
                if (in_checkBox12.Checked == false)
                {
                    // Raises in_checkBox12's CheckedChanged if the value changes, then returns
                    // with key12 unchanged.
                    in_checkBox12.Checked = true;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Flipped whether or not checkBox_ft is 1.
                    key12 = 1;//关断
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry("12") supplies channel 12's share of the sum.
                        checkBox_num12 = Point_moves_Carry("12");
                        // Every channel's stored value is added, so the frame reflects all
                        // fourteen.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // LRC2 input is the header, a space, then the value text.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // Same wrapping.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key12 == 1)
            {
                if (in_checkBox12.Checked == true)
                {
                    // Turning off waits for in_checkBox12 to be unchecked.
                    in_checkBox12.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    key12 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Removes channel 12's share.
                        checkBox_num12 = "0000";
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value is recomputed for the reduced sum.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        // Set after the cell write.
                        m_SendData1 = true;
                    }
                }
            }
        }
        /// <summary>
        /// Handles channel 9 (key9, in_checkBox9, checkBox_num9) with the same pattern.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (key9 == 0)
            {
                if (in_checkBox9.Checked == false)
                {
                    // Raises in_checkBox9's CheckedChanged if the value changes; key9 stays as it
                    // is.
                    in_checkBox9.Checked = true;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Flipped before the checkBox_ft test.
                    key9 = 1;//关断
                    if (checkBox_ft == 1)
                    {
                        // The argument is "9", with no leading zero, unlike the two-digit channel
                        // numbers in the other handlers.
                        checkBox_num9 = Point_moves_Carry("9");
                        // Same fourteen-term hex sum.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value covers the full header and the sum.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // Same wrapping.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key9 == 1)
            {
                if (in_checkBox9.Checked == true)
                {
                    // Turning off waits for in_checkBox9 to be unchecked.
                    in_checkBox9.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Back to 0.
                    key9 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Drops channel 9 from the total.
                        checkBox_num9 = "0000";
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value is recomputed.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        // Raised after the table update.
                        m_SendData1 = true;
                    }
                }
            }
        }
        /// <summary>
        /// Handles channel 10 (key10, in_checkBox10, checkBox_num10) with the same pattern.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (key10 == 0)
            {
                if (in_checkBox10.Checked == false)
                {
                    // Raises in_checkBox10's CheckedChanged if the value changes, then returns.
                    in_checkBox10.Checked = true;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Flipped whether or not a frame follows.
                    key10 = 1;//关断
                    if (checkBox_ft == 1)
                    {
                        // Point_moves_Carry("10") supplies channel 10's share.
                        checkBox_num10 = Point_moves_Carry("10");
                        // Same fourteen-term sum.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // LRC2 over header plus value.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // Same wrapping.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key10 == 1)
            {
                if (in_checkBox10.Checked == true)
                {
                    // Turning off waits for in_checkBox10 to be unchecked.
                    in_checkBox10.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Back to 0.
                    key10 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Removes channel 10's share.
                        checkBox_num10 = "0000";
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value is recomputed.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        // Raised after the cell write.
                        m_SendData1 = true;
                    }
                }
            }
        }
        /// <summary>
        /// Handles channel 8 (key8, in_checkBox8, checkBox_num8), the lowest channel kept here,
        /// with the same pattern.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (key8 == 0)
            {
                if (in_checkBox8.Checked == false)
                {
                    // Raises in_checkBox8's CheckedChanged if the value changes; key8 is left as
                    // it is.
                    in_checkBox8.Checked = true;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Flipped before the checkBox_ft test.
                    key8 = 1;//关断
                    if (checkBox_ft == 1)
                    {
                        // The argument is "8", written without a leading zero.
                        checkBox_num8 = Point_moves_Carry("8");
                        // Same fourteen-term sum. Channels 1 to 7 enter it only through their
                        // stored fields, which these handlers never write.
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value covers header and sum.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        // Same wrapping.
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        // Overwrites the shared cell.
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        m_SendData1 = true;
                    }
                }
            }
            else if (key8 == 1)
            {
                if (in_checkBox8.Checked == true)
                {
                    // Turning off waits for in_checkBox8 to be unchecked.
                    in_checkBox8.Checked = false;
                    return;
                }
                else
                {
                    string SW_END1;
                    string SW_END2;
                    string SW_VALY;
                    string SW_END4;
                    string fasong;
                    SW_END1 = SW_NUM + " 30 36";
                    SW_END2 = "32 30 34 30";
                    // Back to 0.
                    key8 = 0;
                    if (checkBox_ft == 1)
                    {
                        // Drops channel 8's share.
                        checkBox_num8 = "0000";
                        string SW_CS = (Convert.ToInt32(checkBox_num1, 16) + Convert.ToInt32(checkBox_num2, 16) + Convert.ToInt32(checkBox_num3, 16) + Convert.ToInt32(checkBox_num4, 16) + Convert.ToInt32(checkBox_num5, 16) + Convert.ToInt32(checkBox_num6, 16) + Convert.ToInt32(checkBox_num7, 16) + Convert.ToInt32(checkBox_num8, 16) + Convert.ToInt32(checkBox_num9, 16) + Convert.ToInt32(checkBox_num10, 16) + Convert.ToInt32(checkBox_num11, 16) + Convert.ToInt32(checkBox_num12, 16) + Convert.ToInt32(checkBox_num13, 16) + Convert.ToInt32(checkBox_num14, 16)).ToString();
                        SW_CS = Convert.ToString(Convert.ToInt32(SW_CS), 16);
                        SW_CS = SW_CS.PadLeft(4, '0').ToUpper();
                        checkBox_total = convert16(SW_CS).TrimEnd(new char[0]);
                        SW_VALY = checkBox_total;
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY;
                        // The check value is recomputed from the reduced sum.
                        fasong = LRC2(fasong);
                        fasong = fasong.ToUpper();
                        fasong = convert16(fasong).TrimEnd(new char[0]);
                        fasong = SW_END1 + " " + SW_END2 + " " + SW_VALY + " " + fasong;
                        SW_END4 = "3A " + fasong + " 0D 0A";
                        hex_value = SW_END4;
                        this.Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                        // Raised only after the cell holds the off frame.
                        m_SendData1 = true;
                    }
                }
            }
        }

        #endregion
    }
}
