/*
 * Handles the edit events for two speed spin boxes and for the point table grid on the main form.
 * Each spin box copies its value into a scroll bar and builds an instruction string into
 * Mobile_Instruction_table_1. It also writes the raw value into dt04, sets m_SendData1 and moves
 * an arrow marker. For the grid, CellClick saves the clicked row in point_now and the cell's old
 * text in point_DGV_befor_j. CellEndEdit checks the new text against per-column limits, puts the
 * old text back if the check fails, and otherwise copies the value (converted to the active unit)
 * into dataGridView2, flags the row in point_table_num and recolors it. Double-clicking opens
 * Form9 to edit the whole current row and applies its result the same way.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on every value change of the first speed spin box. In order, it syncs hScrollBar6,
        /// rebuilds the 0400h instruction, stores the value in dt04, sets the send flag and moves
        /// the arrow picture. These steps share the fields hex_value, t1 and m_SendData1 with the
        /// rest of the form.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The empty catch swallows any exception. One example is a value outside hScrollBar6's
            // Minimum..Maximum, because ScrollBar.Value then throws. When that happens, every step
            // after the failing one is skipped: no instruction, no dt04 write, no send flag and no
            // arrow move.
            try
            {
                /////防止trackbar空白
                if (numericUpDown1.Text == "")
                {
                    // An empty box is reset to "0" first, so later reads of the text have a number
                    // to work with.
                    numericUpDown1.Text = "0";
                }

                // The value goes through its string form into an int. A value with a fractional
                // part would make Convert.ToInt32 throw on the string, and the catch would then
                // skip the rest of the handler.
                hScrollBar6.Value = Convert.ToInt32(numericUpDown1.Value.ToString());

                // hex_value is a form-wide field and each spin box overwrites it. Only the
                // instruction from the most recent change survives in it.
                hex_value = Generating_instruction_0400(@numericUpDown1.Value.ToString());
                // The first cell of the first row of Mobile_Instruction_table_1 holds the
                // instruction to be sent. Both spin boxes write to this same cell, so a change to
                // one replaces the other's pending instruction.
                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                // t1 is reset to -1 whenever a new instruction is queued. Both spin box handlers
                // do this.
                t1 = -1;
                //極為重要
                dt04.Rows[Search_par_location("4", "0400h")][4] = numericUpDown1.Value.ToString();
                // Set only after the instruction cell and the dt04 row are both updated, so the
                // flag is never raised before the data it refers to.
                m_SendData1 = true;
                //trackbar修改時影響箭頭

                decimal range = 1000; decimal current = numericUpDown1.Value; int arrow_left = 0;
                // Places the arrow marker proportionally along a 156-pixel track for a 0..1000
                // range, rounding halves away from zero. Example: value 500 gives 156 * 500 /
                // 1000 = 78, and 0 gives 0.
                arrow_left = (int)(Math.Round(Convert.ToDouble(156m * current / range), 0, MidpointRounding.AwayFromZero));
                // Only the horizontal position of the arrow changes; its vertical position stays
                // as it was.
                pictureBox124.Left = arrow_left;
            }
            catch { }
        }

        /// <summary>
        /// Swallows the Delete key, so Delete cannot clear the second spin box while the user is
        /// typing.
        /// </summary>
        private void numericUpDown2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // With Handled set, the control ignores the key and its text stays as it was.
                e.Handled = true;
            }
        }

        /// <summary>
        /// When focus leaves the second spin box with an empty text, the text is set to "0". This
        /// keeps an empty box from being left behind after editing.
        /// </summary>
        private void numericUpDown2_Leave(object sender, EventArgs e)
        {
            if (numericUpDown2.Text == "")
            {
                numericUpDown2.Text = "0";
            }
        }

        /// <summary>
        /// Does the same as the first spin box handler, but for hScrollBar7, the 0401h instruction
        /// and pictureBox135. It shares hex_value, Mobile_Instruction_table_1's first cell, t1 and
        /// m_SendData1 with that handler.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            // As in the first handler, any exception is swallowed and the steps after it do not
            // run.
            try
            {
                /////防止trackbar空白
                if (numericUpDown2.Text == "")
                {
                    // An empty box becomes "0" before the value is used, in the same way as the
                    // first spin box.
                    numericUpDown2.Text = "0";
                }

                // Out-of-range values make ScrollBar.Value throw, and the catch below then
                // abandons the whole update.
                hScrollBar7.Value = Convert.ToInt32(numericUpDown2.Value.ToString());

                // This overwrites the shared hex_value and, on the next line, the shared
                // instruction cell. Whichever spin box changed last decides the pending
                // instruction.
                hex_value = Generating_instruction_0401(@numericUpDown2.Value.ToString());
                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                // Reset to -1 in the same way as in the first spin box handler.
                t1 = -1;
                //極為重要
                dt04.Rows[Search_par_location("4", "0401h")][4] = numericUpDown2.Value.ToString();
                // Raised only after the instruction cell and the dt04 entry for 0401h are both
                // written.
                m_SendData1 = true;
                //trackbar修改時影響箭頭

                decimal range = 1000; decimal current = numericUpDown2.Value; int arrow_left = 0;
                // Same proportional placement as the first trackbar: 156 * value / 1000, so 250
                // gives 39.
                arrow_left = (int)(Math.Round(Convert.ToDouble(156m * current / range), 0, MidpointRounding.AwayFromZero));
                // Only the Left coordinate of pictureBox135 changes.
                pictureBox135.Left = arrow_left;
            }
            catch { }
        }

        /// <summary>
        /// Starts timer1 when label6 changes to exactly "Servo ON". Any other text leaves timer1 as
        /// it is, so this handler never stops the timer.
        /// </summary>
        private void label6_TextChanged(object sender, EventArgs e)
        {
            if (label6.Text == "Servo ON")
            {
                // A label that already shows "Servo ON" raises no new TextChanged, so setting the
                // same text again does not restart anything.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Enables timer16 on any text change of label69, but only while Origin_zero_key is 1. The
        /// new text itself is not checked.
        /// </summary>
        private void label69_TextChanged(object sender, EventArgs e)
        {
            if (Origin_zero_key == 1)
            {
                timer16.Enabled = true;
            }
        }

        /// <summary>
        /// Picks the grid's selection mode from the column pressed, before the click is processed.
        /// Pressing column 0 selects whole rows. Pressing any other cell, or a header (index -1),
        /// uses RowHeaderSelect, which allows single cells to be selected.
        /// </summary>
        private void point_DGV_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                point_DGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                point_DGV.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        /// <summary>
        /// Column 0 can never be edited in place. Cancelling the edit here keeps its value fixed,
        /// while clicking it still selects the row.
        /// </summary>
        private void point_DGV_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Saves the clicked row and the cell's text before any edit, for CellEndEdit and the
        /// double-click editor to use later. Header row clicks (RowIndex -1) are ignored.
        /// </summary>
        private void point_DGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // point_now stores the row index as a string. CellEndEdit's column-1 branch and
                // the double-click editor parse it back into the row index.
                point_now = point_DGV.Rows[e.RowIndex].Index.ToString();
                // The combo box index is one less than the row index. Row 3 selects item 2, and
                // row 0 gives -1, which clears the combo box selection.
                comboBox1.SelectedIndex = int.Parse(point_now) - 1;

                // A click on the row header (ColumnIndex -1) updates point_now but keeps the old
                // saved text.
                if (e.ColumnIndex != -1)
                {
                    // This text is what an invalid edit puts back. It is also compared with the
                    // new text to decide whether the row counts as changed.
                    point_DGV_befor_j = point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Runs when a cell edit ends. It checks the new value and either puts the old text back or
        /// accepts the value. Column 1 is copied to dataGridView2 without checks. Columns 2 to 11
        /// are checked against limits only when Release_XC100 equals Ver1 or Ver2. An accepted
        /// value is written back, copied to dataGridView2 in display units, and the row is flagged
        /// and highlighted if its text changed.
        /// </summary>
        private void point_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A null cell value throws here. The exception is swallowed, so point_DGV_now_j
                // keeps its previous contents and the change check below compares against that.
                point_DGV_now_j = point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }
            catch { }
            // Limits used by the per-column checks: Target Speed 0..100, Start-stop 1..1000,
            // acc&dec 0..27, Max Jog and Span Jog 1..30000, Span Dwell 0..30000. BBB and
            // absolute_position are the upper and lower bounds for the position columns, and are
            // set just below from Pulse_mm_key.
            decimal BBB = 0; int MP2PS = 100; int PS2RPM = 1000; int jogging_speed_max = 30000; int acc_dec_max = 27; decimal absolute_position = 0; int jogging_speed = 1; int jogging_speed_0 = 0;
            // Both new_link_key branches set the same bounds for each Pulse_mm_key. A Pulse_mm_key
            // outside 0..2 leaves BBB and absolute_position at 0, so 0 is then the only accepted
            // position.
            if (new_link_key == 1)
            {
                if (Pulse_mm_key == 1)
                {
                    // Pulse_mm_key 1 allows the full signed 32-bit range, ±2147483647
                    // (int.MaxValue).
                    BBB = 2147483647;
                    absolute_position = -2147483647;
                }
                else if (Pulse_mm_key == 0)
                {
                    // Pulse_mm_key 0 divides the int limit by 100 in decimal, giving ±21474836.47.
                    // A value with two decimal places up to that bound is accepted; 21474836.48 is
                    // rejected.
                    BBB = Convert.ToDecimal(2147483647) / 100;
                    absolute_position = -Convert.ToDecimal(2147483647) / 100;
                }
                else if (Pulse_mm_key == 2)
                {
                    BBB = 845464311;
                    absolute_position = -845464311;
                }
            }
            else
            {
                if (Pulse_mm_key == 1)
                {
                    BBB = 2147483647;
                    absolute_position = -2147483647;
                }
                else if (Pulse_mm_key == 0)
                {
                    BBB = Convert.ToDecimal(2147483647) / 100;
                    absolute_position = -Convert.ToDecimal(2147483647) / 100;
                }
                else if (Pulse_mm_key == 2)
                {
                    BBB = 845464311;
                    absolute_position = -845464311;
                }
            }

            // Text_Value holds the edited text and, after checking, the normalized text that is
            // copied to dataGridView2.
            string Text_Value = "";

            /////p1.DataGridView參數單位轉換
            if (e.ColumnIndex == 1 && e.RowIndex != -1 && (point_DGV.Rows[e.RowIndex].IsNewRow == false))
            {
                // Column 1 is copied to the matching cell of dataGridView2 exactly as typed, with
                // no checking or unit conversion.
                Text_Value = point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
            }

            /////p2.DataGridView參數判斷
            if (e.ColumnIndex != 1 && e.RowIndex != -1 && (point_DGV.Rows[e.RowIndex].IsNewRow == false))
            {
                string after_value = "";
                string min_value = "";
                string max_value = "";
                Text_Value = "";
                // An empty cell (null value) skips the text check and is treated as an error,
                // shown with its own message.
                if (point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    Text_Value = point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                    /////Text_Value判斷。
                    if (e.ColumnIndex == 2 | e.ColumnIndex == 6 | e.ColumnIndex == 7)
                    {
                        if (Pulse_mm_key == 0)
                        {
                            after_value = Text_Check2_2(Text_Value);
                        }
                        else if (Pulse_mm_key == 1 | Pulse_mm_key == 2)
                        {
                            after_value = Text_Check2(Text_Value);
                        }
                    }
                    else
                    {
                        after_value = Text_Check2(Text_Value);
                    }

                    // From here on Text_Value is the checked form of the input, not the raw text.
                    Text_Value = after_value;
                }
                else
                {
                    after_value = "Error";
                    MessageBox.Show(Language_Change("point_DGV_CellEndEdit_1"));
                }

                /////判斷
                if (after_value == "Error")
                {
                    //防止字元輸入
                    point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                }
                else
                {
                    // after_value has passed the text check, so it is parsed as decimal to compare
                    // with the column limits.
                    decimal int_Value = Decimal.Parse(after_value);
                    int c1 = e.ColumnIndex;
                    /////判斷
                    if (Release_XC100 == Ver1 | Release_XC100 == Ver2)
                    {
                        // Each column from 2 to 11 follows the same pattern: check the range,
                        // write the parsed decimal back, set point_save, flag and highlight the
                        // row if the text changed, then copy the value to dataGridView2. When the
                        // range check fails, the old text is put back and the range is shown.
                        if (c1 == 2)
                        {
                            /////Absolute Position 2
                            max_value = BBB.ToString();
                            min_value = absolute_position.ToString();
                            // Both bounds are inclusive. With Pulse_mm_key 2, exactly ±845464311
                            // is accepted.
                            if (int_Value <= BBB && int_Value >= absolute_position)
                            {
                                // The parsed decimal is written back in place of the typed text.
                                // This is how the grid ends up with the normalized value.
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                // point_save is set on every accepted value, even when the text
                                // did not change.
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    // The whole row gets the highlight background through
                                    // DefaultCellStyle, and point_table_num marks this row index
                                    // as changed.
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if(Software_Mode != 1)
                                    {
                                        // When Software_Mode is not 1, the mode cell keeps a dark
                                        // gray background instead of the row highlight.
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                // dataGridView2 shows the position in the active unit. Key 0
                                // copies the checked text. Key 1 converts a decimal with
                                // Unit_Conversion_1_1. Key 2 converts an int with
                                // Unit_Conversion_3_1. Both converted values are formatted to two
                                // decimals with "f2".
                                if (Pulse_mm_key == 0)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                                }
                                else if (Pulse_mm_key == 1)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Unit_Conversion_1_1(Decimal.Parse(Text_Value))).ToString("f2");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    // int.Parse is used here, so the text must be a whole number
                                    // for key 2.
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Unit_Conversion_3_1(int.Parse(Text_Value))).ToString("f2");
                                }
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                // The message is the localized prefix followed by "min~max)". For
                                // column 3 with input 150 it ends in "0~100)".
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2")+ min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 3)
                        {
                            /////Target Speed 3
                            max_value = MP2PS.ToString();
                            min_value = jogging_speed_0.ToString();
                            // Target speed must lie in 0..100 inclusive. For example, 100 is
                            // accepted and 101 is rejected.
                            if (int_Value <= MP2PS && int_Value >= jogging_speed_0)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if(Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                // Speed is copied to dataGridView2 as the checked text, with no
                                // unit conversion.
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 4)
                        {
                            /////Start - stop 4
                            max_value = PS2RPM.ToString();
                            min_value = jogging_speed.ToString();
                            // Start-stop must lie in 1..1000, so 0 is rejected here even though
                            // the speed column accepts it.
                            if (int_Value <= PS2RPM && int_Value >= jogging_speed)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 5)
                        {
                            /////acc&dec 5
                            max_value = acc_dec_max.ToString();
                            min_value = jogging_speed_0.ToString();
                            // Acc&dec must lie in 0..27 inclusive.
                            if (int_Value <= acc_dec_max && int_Value >= jogging_speed_0)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 6)
                        {
                            /////Jogging + position 6
                            max_value = BBB.ToString();
                            min_value = absolute_position.ToString();
                            // Same bounds and unit handling as column 2.
                            if (int_Value <= BBB && int_Value >= absolute_position)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                if (Pulse_mm_key == 0)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                                }
                                else if (Pulse_mm_key == 1)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Unit_Conversion_1_1(Decimal.Parse(Text_Value))).ToString("f2");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Unit_Conversion_3_1(int.Parse(Text_Value))).ToString("f2");
                                }
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 7)
                        {
                            /////Jogging - position 7
                            max_value = BBB.ToString();
                            min_value = absolute_position.ToString();
                            // Same bounds and unit handling as columns 2 and 6.
                            if (int_Value <= BBB && int_Value >= absolute_position)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                if (Pulse_mm_key == 0)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                                }
                                else if (Pulse_mm_key == 1)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Unit_Conversion_1_1(Decimal.Parse(Text_Value))).ToString("f2");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (Unit_Conversion_3_1(int.Parse(Text_Value))).ToString("f2");
                                }
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 8)
                        {
                            /////Max Jog 8
                            max_value = jogging_speed_max.ToString();
                            min_value = jogging_speed.ToString();
                            // Max Jog must lie in 1..30000.
                            if (int_Value <= jogging_speed_max && int_Value >= jogging_speed)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 9)
                        {
                            /////Span Jog 9
                            max_value = jogging_speed_max.ToString();
                            min_value = jogging_speed.ToString();
                            // Span Jog uses the same 1..30000 limits as Max Jog.
                            if (int_Value <= jogging_speed_max && int_Value >= jogging_speed)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 10)
                        {
                            /////Span Dwell 10
                            max_value = jogging_speed_max.ToString();
                            min_value = jogging_speed_0.ToString();
                            // Span Dwell may be 0, so its range is 0..30000.
                            if (int_Value <= jogging_speed_max && int_Value >= jogging_speed_0)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "~" + max_value + ")");
                            }
                        }
                        else if (c1 == 11)
                        {
                            /////Loop times 11
                            max_value = 127.ToString();
                            min_value = "-1";
                            // Loop times accepts -1 or 1..127 and rejects 0. For example, -1 and 5
                            // pass, while 0 and 128 are rejected.
                            if (int_Value <= 127 && int_Value >= -1 && int_Value != 0)
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int_Value;
                                point_save = 1;
                                /////判斷是否有參數修改及顏色，dataGridView底要先選到cell才會執行CellValueChanged
                                if (point_DGV_now_j != point_DGV_befor_j)
                                {
                                    point_DGV.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                                    point_table_num[e.RowIndex] = 1;
                                    /////Mode cell
                                    if (Software_Mode != 1)
                                    {
                                        point_DGV.Rows[e.RowIndex].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                                    }
                                }
                                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Text_Value;
                            }
                            else
                            {
                                point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = point_DGV_befor_j;
                                // The range message lists both allowed parts. It reads "-1、1~127)"
                                // after the localized prefix.
                                MessageBox.Show(Language_Change("point_DGV_CellEndEdit_2") + min_value + "、1"+"~" + max_value + ")");
                            }
                        }
                    }
                }
            }

            // After a column-1 edit that changed the text, the row in point_now (set by the last
            // CellClick) is flagged and its data cells are recolored.
            if (e.ColumnIndex == 1)//每一列的奇偶數標號換色，公式
            {
                if (point_DGV_now_j != point_DGV_befor_j)
                {
                    // The row is taken from point_now rather than e.RowIndex, so it relies on
                    // CellClick having run for this row first.
                    int c11 = int.Parse(point_now);
                    point_table_num[c11] = 1;
                    // The loop covers cell indices 2 up to Point_Rows inclusive, so the cell at
                    // Point_Rows is recolored as well.
                    for (int j = 2; j <= Point_Rows; j++)/////列數
                    {
                        point_DGV.Rows[c11].Cells[j].Style.BackColor = Color.FromArgb(196, 255, 255);
                        point_DGV.Rows[c11].Cells[j].Style.ForeColor = Color.FromArgb(0, 0, 0);
                    }
                    // The mode cell follows the row highlight in Software_Mode 1 and stays dark
                    // gray in any other mode. This matches the coloring for the other columns.
                    if (Software_Mode == 1)
                    {
                        point_DGV.Rows[c11].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(196, 255, 255);
                    }
                    else
                    {
                        point_DGV.Rows[c11].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                    }                    

                    /////Mode cell
                    string c3 = point_DGV.Rows[c11].Cells[Point_mode_add].Value.ToString();
                    // The mode text and row index are passed to Point_Combobox_Color_Refresh last,
                    // so it runs after the generic coloring above.
                    Point_Combobox_Color_Refresh(c3, c11);
                }
            }
        }

        /// <summary>
        /// Commits any open edit when the cursor leaves a cell, so CellEndEdit checks the value
        /// before another cell takes focus.
        /// </summary>
        private void point_DGV_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            point_DGV.EndEdit();
        }

        /// <summary>
        /// Opens Form9 to edit every field of the current row at once. Initial_Parameter and
        /// Initial_Parameter2 run on each double-click. Everything after them runs only in
        /// Software_Mode 1.
        /// </summary>
        private void point_DGV_DoubleClick(object sender, EventArgs e)
        {
            Initial_Parameter();
            Initial_Parameter2();
            if (Software_Mode == 1)
            {
                /////限制判斷
                int MP2S0 = 100;
                int RPM0 = 1;
                int PS2RPM = 1000;
                int mmS2RPM0 = 10;
                decimal absolute_position = 0; decimal absolute_position_2 = 0;
                if (new_link_key == 1)
                {
                    if (Pulse_mm_key == 1)
                    {
                        absolute_position = 2147483647; absolute_position_2 = -2147483647;
                    }
                    else if (Pulse_mm_key == 0)
                    {
                        // Pulse_mm_key 0 again gives ±21474836.47, the int limit divided by 100.
                        absolute_position = Convert.ToDecimal(2147483647) / 100;
                        absolute_position_2 = -Convert.ToDecimal(2147483647) / 100;
                    }
                    else if (Pulse_mm_key == 2)
                    {
                        absolute_position = 845464311; absolute_position_2 = -845464311;
                    }
                }
                else
                {
                    if (Pulse_mm_key == 1)
                    {
                        absolute_position = 2147483647; absolute_position_2 = -2147483647;
                    }
                    else if (Pulse_mm_key == 0)
                    {
                        absolute_position = Convert.ToDecimal(2147483647) / 100;
                        absolute_position_2 = -Convert.ToDecimal(2147483647) / 100;
                    }
                    else if (Pulse_mm_key == 2)
                    {
                        absolute_position = 845464311; absolute_position_2 = -845464311;
                    }
                }
                // The row edited is point_now from the last CellClick, not the row under the
                // double-click.
                int point_count = int.Parse(point_now);
                // Each field is read with ToString and parsed. A null or non-numeric cell throws
                // here, because this handler has no catch.
                string S1 = point_DGV.Rows[point_count].Cells[Point_mode_add].Value.ToString();
                decimal S2 = decimal.Parse(point_DGV.Rows[point_count].Cells[Point_move_add].Value.ToString());
                int S3 = int.Parse(point_DGV.Rows[point_count].Cells[Point_speed_add].Value.ToString());
                int S4 = int.Parse(point_DGV.Rows[point_count].Cells[Point_torque_add].Value.ToString());
                decimal S5 = decimal.Parse(point_DGV.Rows[point_count].Cells[Point_rh_add].Value.ToString());
                decimal S6 = decimal.Parse(point_DGV.Rows[point_count].Cells[Point_rl_add].Value.ToString());
                string S7 = point_DGV.Rows[point_count].Cells[Point_Rows].Value.ToString();

                // ShowDialog blocks until Form9 closes. After that, yesno equal to 1 means its
                // values s1..s7 should be applied.
                Form9 form9 = new Form9();
                // FM1 is set before FM9_Basic_Information and ShowDialog, so Form9 holds this form
                // while it runs.
                form9.FM1 = this;
                form9.FM9_Basic_Information(MP2S0, RPM0, PS2RPM, mmS2RPM0, absolute_position, absolute_position_2, point_count, S1, S2, S3, S4, S5, S6, Pulse_mm_key, S7);
                form9.ShowDialog();

                if (form9.yesno == 1)
                {
                    // For Pulse_mm_key 0, the values from Form9 are stored as strings.
                    if (Pulse_mm_key == 0)
                    {
                        point_DGV.Rows[point_count].Cells[Point_mode_add].Value = form9.s1;
                        point_DGV.Rows[point_count].Cells[Point_move_add].Value = form9.s2;
                        point_DGV.Rows[point_count].Cells[Point_speed_add].Value = form9.s3;
                        point_DGV.Rows[point_count].Cells[Point_torque_add].Value = form9.s4;
                        point_DGV.Rows[point_count].Cells[Point_rh_add].Value = form9.s5;
                        point_DGV.Rows[point_count].Cells[Point_rl_add].Value = form9.s6;
                        point_DGV.Rows[point_count].Cells[Point_Rows].Value = form9.s7;
                    }
                    else if (Pulse_mm_key == 1)
                    {
                        point_DGV.Rows[point_count].Cells[Point_mode_add].Value = form9.s1;
                        // For Pulse_mm_key 1 and 2, the position fields are cast to int, which
                        // drops the fraction. For example, "12.7" becomes 12 and "-12.7" becomes
                        // -12.
                        point_DGV.Rows[point_count].Cells[Point_move_add].Value = (int)(Decimal.Parse(form9.s2));
                        point_DGV.Rows[point_count].Cells[Point_speed_add].Value = form9.s3;
                        point_DGV.Rows[point_count].Cells[Point_torque_add].Value = form9.s4;
                        point_DGV.Rows[point_count].Cells[Point_rh_add].Value = (int)(Decimal.Parse(form9.s5));
                        point_DGV.Rows[point_count].Cells[Point_rl_add].Value = (int)(Decimal.Parse(form9.s6));
                        point_DGV.Rows[point_count].Cells[Point_Rows].Value = form9.s7;
                    }
                    else if (Pulse_mm_key == 2)
                    {
                        point_DGV.Rows[point_count].Cells[Point_mode_add].Value = form9.s1;
                        point_DGV.Rows[point_count].Cells[Point_move_add].Value = (int)(Decimal.Parse(form9.s2));
                        point_DGV.Rows[point_count].Cells[Point_speed_add].Value = form9.s3;
                        point_DGV.Rows[point_count].Cells[Point_torque_add].Value = form9.s4;
                        point_DGV.Rows[point_count].Cells[Point_rh_add].Value = (int)(Decimal.Parse(form9.s5));
                        point_DGV.Rows[point_count].Cells[Point_rl_add].Value = (int)(Decimal.Parse(form9.s6));
                        point_DGV.Rows[point_count].Cells[Point_Rows].Value = form9.s7;
                    }
                    // Mode, speed, torque and the Point_Rows cell are copied to dataGridView2
                    // without conversion. The position fields are converted below.
                    dataGridView2.Rows[point_count].Cells[Point_mode_add].Value = form9.s1;
                    dataGridView2.Rows[point_count].Cells[Point_speed_add].Value = form9.s3;
                    dataGridView2.Rows[point_count].Cells[Point_torque_add].Value = form9.s4;
                    dataGridView2.Rows[point_count].Cells[Point_Rows].Value = form9.s7;

                    if (Pulse_mm_key == 0)
                    {
                        // Key 0 stores decimals. Key 1 uses Unit_Conversion_1_1 and key 2 uses
                        // Unit_Conversion_3_1, both formatted "f2", which is the same conversion
                        // CellEndEdit uses.
                        dataGridView2.Rows[point_count].Cells[Point_move_add].Value = Decimal.Parse(form9.s2);
                        dataGridView2.Rows[point_count].Cells[Point_rh_add].Value = Decimal.Parse(form9.s5);
                        dataGridView2.Rows[point_count].Cells[Point_rl_add].Value = Decimal.Parse(form9.s6);
                    }
                    else if (Pulse_mm_key == 1)
                    {
                        dataGridView2.Rows[point_count].Cells[Point_move_add].Value = (Unit_Conversion_1_1(Decimal.Parse(form9.s2))).ToString("f2");
                        dataGridView2.Rows[point_count].Cells[Point_rh_add].Value = (Unit_Conversion_1_1(Decimal.Parse(form9.s5))).ToString("f2");
                        dataGridView2.Rows[point_count].Cells[Point_rl_add].Value = (Unit_Conversion_1_1(Decimal.Parse(form9.s6))).ToString("f2");
                    }
                    else if (Pulse_mm_key == 2)
                    {
                        // int.Parse is applied to Form9's strings here, so a fractional value for
                        // key 2 throws in this line.
                        dataGridView2.Rows[point_count].Cells[Point_move_add].Value = (Unit_Conversion_3_1(int.Parse(form9.s2))).ToString("f2");
                        dataGridView2.Rows[point_count].Cells[Point_rh_add].Value = (Unit_Conversion_3_1(int.Parse(form9.s5))).ToString("f2");
                        dataGridView2.Rows[point_count].Cells[Point_rl_add].Value = (Unit_Conversion_3_1(int.Parse(form9.s6))).ToString("f2");
                    }

                    // The row counts as unchanged only if the text of all seven cells matches what
                    // was read before the dialog. The comparison is of text, so 100 and "100" are
                    // equal, while "100.0" and "100" are not.
                    if (point_DGV.Rows[point_count].Cells[Point_mode_add].Value.ToString() == S1.ToString() && point_DGV.Rows[point_count].Cells[Point_move_add].Value.ToString() == S2.ToString() && point_DGV.Rows[point_count].Cells[Point_speed_add].Value.ToString() == S3.ToString() && point_DGV.Rows[point_count].Cells[Point_torque_add].Value.ToString() == S4.ToString() && point_DGV.Rows[point_count].Cells[Point_rh_add].Value.ToString() == S5.ToString() && point_DGV.Rows[point_count].Cells[Point_rl_add].Value.ToString() == S6.ToString() && point_DGV.Rows[point_count].Cells[Point_Rows].Value.ToString() == S7)
                    {
                    }
                    else
                    {
                        // Any difference flags the row and recolors cells 2 to Point_Rows, in the
                        // same way as a column-1 edit in CellEndEdit.
                        point_table_num[point_count] = 1;
                        /////列數
                        for (int j = 2; j <= Point_Rows; j++)
                        {
                            point_DGV.Rows[point_count].Cells[j].Style.BackColor = Color.FromArgb(196, 255, 255);
                            point_DGV.Rows[point_count].Cells[j].Style.ForeColor = Color.FromArgb(0, 0, 0);
                        }
                        if (Software_Mode == 1)
                        {
                            point_DGV.Rows[point_count].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(196, 255, 255);
                        }
                        else
                        {
                            point_DGV.Rows[point_count].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                        }
                        /////Mode cell
                        string S8 = point_DGV.Rows[point_count].Cells[Point_mode_add].Value.ToString();
                        // The mode text is read again after the write-back, so the combo box
                        // colors follow the new mode.
                        Point_Combobox_Color_Refresh(S8, point_count);
                    }
                }
            }
        }
    }
}
