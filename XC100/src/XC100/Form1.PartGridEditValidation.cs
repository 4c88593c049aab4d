/*
 * Validates each value typed into the part_DGV grid, either keeping it and logging it in
 * part_change_table or putting back the value held in part_DGV_now_j. It also syncs several scroll
 * bars with their numeric controls and paints a group box with a custom border. An edit is checked
 * in three stages: first a checker chosen from the open keys and the row's code in column 0, then
 * a range rule from the matching row of dtn1_table, and last an extra check for three codes that
 * calls seed. The scroll-bar mouse-leave handlers write into Mobile_Instruction_table_1 and dt04
 * and then set m_SendData1. That flag is set last, so the flag goes up only once the table and
 * dt04 are filled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using Microsoft.VisualBasic;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs after a grid cell edit ends. It reads the row's code from column 0 and uses row
        /// e.RowIndex of dtn1_table as that row's range rule, so both must have the same row order.
        /// Column 4 holds the checked value, and part_DGV_now_j is the value put back when an edit
        /// is rejected. An early return on rejection skips the final code-specific check at the
        /// bottom.
        /// </summary>
        private void part_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string d04_ex;
            d04_ex = part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            // A lone "0" is kept exactly as typed. Every other value goes through TrimBefore with
            // '0' and the result is written back to the cell before it is checked.
            if (d04_ex != "0")
            {
                d04_ex = TrimBefore(d04_ex, '0');
                part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = d04_ex;
            }
            string p_time;
            p_time  = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
            int i_time;
            i_time = e.RowIndex;
            string a;
            string part_text_c = "";
            // Picks the checker. While d06_open_key or d07_open_key is 1, Text_Check3 is always
            // used. Otherwise "0800h" and "0802h" use Text_Check4, "0813h", "0815h" and "0905h"
            // use Text_Check3, and all other codes use Text_Check.
            if (d06_open_key == 1 || d07_open_key == 1)
            {
                a = Text_Check3(d04_ex, p_time);
            }
            else
            {
                if (p_time == "0800h" || p_time == "0802h")
                {
                    a = Text_Check4(d04_ex, p_time);
                }
                else if (p_time == "0813h" || p_time == "0815h" || p_time == "0905h")
                {
                    a = Text_Check3(d04_ex, p_time);
                }
                else
                {
                    a = Text_Check(d04_ex, p_time);
                }
            }
            // The checker's result overwrites column 4 even when it is "Error". Any non-null
            // result marks the grid as needing a save.
            part_DGV.Rows[e.RowIndex].Cells[4].Value = a;
            if (a != null)
            {
                this.part_save = 1;
            }
            // The inspection routines run only when the checker did not return "Error". If both
            // open keys are 1, both routines run and the dt07 result replaces the dt06 one in
            // part_text_c.
            if (a != "Error")
            {
                if (d06_open_key == 1)
                {
                    part_text_c = Inspection_Input_dt06(d04_ex, i_time);
                }
                if (d07_open_key == 1)
                {
                    part_text_c = Inspection_Input_dt07(d04_ex, i_time);
                }
            }
            // For every code outside the five special ones, the result must parse as an int. If it
            // does not, only the local a becomes "Error"; the text already written to column 4
            // stays. This is what lets the int.Parse range checks below run on a numeric string.
            if (p_time != "0800h" && p_time != "0802h" && p_time != "0813h" && p_time != "0815h" && p_time != "0905h")
            {
                try
                {
                    int i = int.Parse(a);
                }
                catch 
                {
                    a = "Error";
                }
            }

            // Accept path. Column 0 of the dtn1_table row picks the rule: "*" means no range
            // check, "A" to "E" are fixed ranges, and anything else is read as a numeric upper
            // bound, with column 1 as the lower bound.
            if (a != "Error" && part_text_c != "Error" && part_text_c != "Error2")
            {
                // A "*" row accepts any value that passed the checker. It is recorded as a change
                // whenever it differs from part_DGV_now_j.
                if (dtn1_table.Rows[e.RowIndex][0].ToString() == "*")
                {
                    string part_1;
                    string part_2;
                    string part_2a;
                    string part_3;
                    string part_4;
                    string substring1;
                    part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                    part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                    part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                    part_3 = part_DGV_now_j;
                    part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                    substring1 = part_1.Substring(0, part_1.Length - 1);
                    int i9 = part_change_table.Rows.Count;
                    // Only a real change is logged. If part_change_table already has rows whose
                    // column 0 equals this code, every match has its column 4 set to the new value
                    // and column 3 is left alone. For example, editing 5 to 7 and then 7 to 9
                    // leaves one row with old 5 and new 9.
                    if (part_3 != part_4)
                    {
                        if (i9 != 0)
                        {
                            int check3 = 0;
                            for (int i = 0; i <= i9 - 1; i++)
                            {
                                if (part_1 == part_change_table.Rows[i][0].ToString())
                                {
                                    part_change_table.Rows[i][4] = part_4;
                                    check3 = 1;
                                }
                            }
                            // check3 stays 0 when no existing row matched. Only then is
                            // part_change_MakeDataTable called with the code, columns 1 and 2, the
                            // old value and the new value.
                            if (check3 != 1)
                            {
                                part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                            }
                        }
                        else
                        {
                            // With an empty change table the loop would find nothing, so the
                            // record call is made directly.
                            part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                        }
                    }
                }
                else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "A")
                {
                    // "A" rows are range-checked and logged only when Release_XC100 equals Ver1 or
                    // Ver2. For any other release nothing is checked or recorded here.
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                    {
                        // Because && binds tighter than ||, this accepts 9 to 14 inclusive, or
                        // exactly 0. For example, 12 and 0 pass, but 8 and 15 are rejected.
                        if (int.Parse(a) <= 14 && int.Parse(a) >= 9 || int.Parse(a) == 0)
                        {
                            string part_1;
                            string part_2;
                            string part_2a;
                            string part_3;
                            string part_4;
                            part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                            part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                            part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                            part_3 = part_DGV_now_j;
                            part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                            int i9 = part_change_table.Rows.Count;
                            if (part_3 != part_4)
                            {
                                if (i9 != 0)
                                {
                                    int check3 = 0;
                                    for (int i = 0; i <= i9 - 1; i++)
                                    {
                                        if (part_1 == part_change_table.Rows[i][0].ToString())
                                        {
                                            part_change_table.Rows[i][4] = part_4;
                                            check3 = 1;
                                        }
                                    }
                                    if (check3 != 1)
                                    {
                                        part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                    }
                                }
                                else
                                {
                                    part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                }
                            }
                        }
                        else
                        {
                            // Rejection: the edited cell gets part_DGV_now_j back. If dt06 is
                            // open, the first 17 entries of d6_num are cleared and read_null_dt06
                            // runs. The message is then shown, and the return skips the seed check
                            // at the end.
                            part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                            if (d06_open_key == 1)
                            {
                                Array.Clear(d6_num, 0, 17);
                                read_null_dt06();
                            }
                            MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                            return;
                        }
                    }
                }
                else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "B")
                {

                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                    {
                        // "B" accepts 9 to 14, -14 to -9, or 0. For example, -10 passes, while 5
                        // and -15 are rejected.
                        if (int.Parse(a) <= 14 && int.Parse(a) >= 9 || int.Parse(a) <= -9 && int.Parse(a) >= -14 || int.Parse(a) == 0)
                        {
                            string part_1;
                            string part_2;
                            string part_2a;
                            string part_3;
                            string part_4;
                            part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                            part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                            part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                            part_3 = part_DGV_now_j;
                            part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                            int i9 = part_change_table.Rows.Count;
                            if (part_3 != part_4)
                            {
                                if (i9 != 0)
                                {
                                    int check3 = 0;
                                    for (int i = 0; i <= i9 - 1; i++)
                                    {
                                        if (part_1 == part_change_table.Rows[i][0].ToString())
                                        {
                                            part_change_table.Rows[i][4] = part_4;
                                            check3 = 1;
                                        }
                                    }
                                    if (check3 != 1)
                                    {
                                        part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                    }
                                }
                                else
                                {
                                    part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                }
                            }
                        }
                        else
                        {
                            part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                            if (d06_open_key == 1)
                            {
                                Array.Clear(d6_num, 0, 17);
                                read_null_dt06();
                            }
                            MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                            return;
                        }
                    }
                }
                else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "C")
                {
                    // "C" is checked for every release. It accepts 2 to 10, -10 to -2, or 0, so 1
                    // and 11 are rejected.
                    if (int.Parse(a) <= 10 && int.Parse(a) >= 2 || int.Parse(a) <= -2 && int.Parse(a) >= -10 || int.Parse(a) == 0)
                    {
                        string part_1;
                        string part_2;
                        string part_2a;
                        string part_3;
                        string part_4;
                        part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                        part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                        part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                        part_3 = part_DGV_now_j;
                        part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                        int i9 = part_change_table.Rows.Count;
                        if (part_3 != part_4)
                        {
                            if (i9 != 0)
                            {
                                int check3 = 0;
                                for (int i = 0; i <= i9 - 1; i++)
                                {
                                    if (part_1 == part_change_table.Rows[i][0].ToString())
                                    {
                                        part_change_table.Rows[i][4] = part_4;
                                        check3 = 1;
                                    }
                                }
                                if (check3 != 1)
                                {
                                    part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                }
                            }
                            else
                            {
                                part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                            }
                        }

                    }
                    else
                    {
                        // The "C" rejection clears the first 20 entries of d7_num and calls
                        // read_null_dt07 when dt07 is open, in place of the dt06 reset.
                        part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                        if (d07_open_key == 1)
                        {
                            Array.Clear(d7_num, 0, 20);
                            read_null_dt07();
                        }
                        MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                        return;
                    }
                }
                else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "D")
                {
                    // "D" is parsed as a double and must lie from 0 to 21474836.47 inclusive. For
                    // example, 21474836.48 and -1 are rejected. This rejection resets no arrays.
                    if (double.Parse(a) <= 21474836.47 && double.Parse(a) >= 0)
                    {
                        string part_1;
                        string part_2;
                        string part_2a;
                        string part_3;
                        string part_4;
                        part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                        part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                        part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                        part_3 = part_DGV_now_j;
                        part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                        int i9 = part_change_table.Rows.Count;
                        if (part_3 != part_4)
                        {
                            if (i9 != 0)
                            {
                                int check3 = 0;
                                for (int i = 0; i <= i9 - 1; i++)
                                {
                                    if (part_1 == part_change_table.Rows[i][0].ToString())
                                    {
                                        part_change_table.Rows[i][4] = part_4;
                                        check3 = 1;
                                    }
                                }
                                if (check3 != 1)
                                {
                                    part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                }
                            }
                            else
                            {
                                part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                            }
                        }
                    }
                    else
                    {
                        part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                        MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                        return;
                    }
                }
                else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "E")
                {
                    // "E" is the matching negative range, from -21474836.48 up to 0 inclusive.
                    if (double.Parse(a) <= 0 && double.Parse(a) >= -21474836.48)
                    {
                        string part_1;
                        string part_2;
                        string part_2a;
                        string part_3;
                        string part_4;
                        part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                        part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                        part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                        part_3 = part_DGV_now_j;
                        part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                        int i9 = part_change_table.Rows.Count;
                        if (part_3 != part_4)
                        {
                            if (i9 != 0)
                            {
                                int check3 = 0;
                                for (int i = 0; i <= i9 - 1; i++)
                                {
                                    if (part_1 == part_change_table.Rows[i][0].ToString())
                                    {
                                        part_change_table.Rows[i][4] = part_4;
                                        check3 = 1;
                                    }
                                }
                                if (check3 != 1)
                                {
                                    part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                }
                            }
                            else
                            {
                                part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                            }
                        }
                    }
                    else
                    {
                        part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                        MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                        return;
                    }
                }
                else
                {
                    // For any other code, dtn1_table column 0 is the inclusive maximum and column
                    // 1 the inclusive minimum, both parsed as int. For example, with "100" and
                    // "-5", an input of 101 is rejected and -5 is accepted.
                    if (int.Parse(a) <= int.Parse(dtn1_table.Rows[e.RowIndex][0].ToString()) && int.Parse(a) >= int.Parse(dtn1_table.Rows[e.RowIndex][1].ToString()))
                    {
                        string part_1;
                        string part_2;
                        string part_2a;
                        string part_3;
                        string part_4;
                        part_1 = part_DGV.Rows[e.RowIndex].Cells[0].Value.ToString();
                        part_2 = part_DGV.Rows[e.RowIndex].Cells[1].Value.ToString();
                        part_2a = part_DGV.Rows[e.RowIndex].Cells[2].Value.ToString();
                        part_3 = part_DGV_now_j;
                        part_4 = part_DGV.Rows[e.RowIndex].Cells[4].Value.ToString();
                        int i9 = part_change_table.Rows.Count;
                        if (part_3 != part_4)
                        {
                            if (i9 != 0)
                            {
                                int check3 = 0;
                                for (int i = 0; i <= i9 - 1; i++)
                                {
                                    if (part_1 == part_change_table.Rows[i][0].ToString())
                                    {
                                        part_change_table.Rows[i][4] = part_4;
                                        check3 = 1;
                                    }
                                }
                                if (check3 != 1)
                                {
                                    part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                                }
                            }
                            else
                            {
                                part_change_MakeDataTable(part_1, part_2, part_2a, part_3, part_4);
                            }
                        }
                    }
                    else
                    {
                        part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                        MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                        return;
                    }
                }
            }
            else
            {
                // "Error2" always ends with the cell set back to part_DGV_now_j. An out-of-range
                // value gives message 1 and returns. An in-range value gives message 2, and the
                // code then goes on to the seed check.
                if (part_text_c == "Error2")
                {
                    if (dtn1_table.Rows[e.RowIndex][0].ToString() == "A")
                    {
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            // The empty block is the in-range case. It falls through to message 2
                            // and the restore below.
                            if (int.Parse(a) <= 14 && int.Parse(a) >= 9 || int.Parse(a) == 0)
                            {
                            }
                            else
                            {
                                part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                                MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                                return;
                            }
                            MessageBox.Show(Language_Change("part_DGV_CellEndEdit_2"));
                            part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                        }
                    }
                    else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "B")
                    {

                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            if (int.Parse(a) <= 14 && int.Parse(a) >= 9 || int.Parse(a) <= -9 && int.Parse(a) >= -14 || int.Parse(a) == 0)
                            {
                            }
                            else
                            {
                                part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                                MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                                return;
                            }
                            MessageBox.Show(Language_Change("part_DGV_CellEndEdit_2"));
                            part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                        }
                    }
                    else if (dtn1_table.Rows[e.RowIndex][0].ToString() == "C")
                    {
                        if (int.Parse(a) <= 10 && int.Parse(a) >= 2 || int.Parse(a) <= -2 && int.Parse(a) >= -10 || int.Parse(a) == 0)
                        {
                        }
                        else
                        {
                            part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                            MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                            return;
                        }
                        MessageBox.Show(Language_Change("part_DGV_CellEndEdit_2"));
                        part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                    }
                    else
                    {
                        if (int.Parse(a) <= int.Parse(dtn1_table.Rows[e.RowIndex][0].ToString()) && int.Parse(a) >= int.Parse(dtn1_table.Rows[e.RowIndex][1].ToString()))
                        {
                        }
                        else
                        {
                            part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                            MessageBox.Show(Language_Change("part_DGV_CellEndEdit_1"));
                            return;
                        }
                        MessageBox.Show(Language_Change("part_DGV_CellEndEdit_2"));
                        part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                    }
                }
                else
                {
                    // Any other failure, where the checker or inspection returned "Error", shows
                    // message 3 and then puts back the old value. Here the message comes before
                    // the restore.
                    MessageBox.Show(Language_Change("part_DGV_CellEndEdit_3"));
                    part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                }
            }
            //AXH12.07===mute
            if (p_time == "0813h" || p_time == "0815h" || p_time == "0905h")
            {
                // Reached for the three Text_Check3 codes whenever no earlier return happened,
                // including after the error paths. seed runs first, and if H0813 and H0815 are
                // then both "0", the cell is set back and message 4 is shown.
                seed();
                if (H0813 == "0" && H0815 == "0")
                {
                    part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = part_DGV_now_j;
                    MessageBox.Show(Language_Change("part_DGV_CellEndEdit_4"));
                }
            }
        }

        /// <summary>
        /// Copies the scroll bar position into the jog speed control. An out-of-range position
        /// would throw from the control's Value setter.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            Jog_Speed.Value = hScrollBar1.Value;
        }
        private void hScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            move_Speed1.Value = hScrollBar2.Value;
        }

        /// <summary>
        /// An empty text box is first set to "0". Pulse_mm_key 0 divides the position by 100 (250
        /// becomes 2.50), keys 1 and 2 copy it unchanged, and any other key leaves the value alone.
        /// </summary>
        private void hScrollBar4_ValueChanged(object sender, EventArgs e)
        {
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Pulse_mm_key == 0)
            {
                INCHING_value.Value = (decimal)hScrollBar4.Value / 100;
            }
            else if (Pulse_mm_key == 1 || Pulse_mm_key == 2)
            {
                INCHING_value.Value = (decimal)hScrollBar4.Value;
            }
        }

        private void hScrollBar5_ValueChanged(object sender, EventArgs e)
        {
            move_Speed2.Value = hScrollBar5.Value;
        }

        /// <summary>
        /// numericUpDown1 follows the bar, and pictureBox124 is moved to round(156 * value / 1000),
        /// with halves rounded away from zero. For example, 500 gives 78, 1000 gives 156, and 3
        /// gives 0.
        /// </summary>
        private void hScrollBar6_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown1.Value = hScrollBar6.Value;
            decimal out1 = 1000;
            decimal in1 = numericUpDown1.Value;
            int v1 = 0;
            v1 = Convert.ToInt32(Math.Round(Convert.ToDouble(156 * in1 / out1), 0, MidpointRounding.AwayFromZero));//定義給函數
            pictureBox124.Left = v1;
        }

        /// <summary>
        /// Pushes the numeric value out when the mouse leaves the bar. The bar is synced back, a
        /// 0400 instruction is built into Mobile_Instruction_table_1 row 0, t1 is reset to -1, and
        /// dt04 column 4 of the "0400h" row is updated before m_SendData1 is raised.
        /// </summary>
        private void hScrollBar6_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (numericUpDown1.Text == "")
                {
                    numericUpDown1.Text = "0";
                }
                // Convert.ToInt32 on the decimal's text throws when the value has a fraction, and
                // the bar's Value setter throws outside its range. Either one ends the handler
                // through the empty catch before anything is sent.
                hScrollBar6.Value = Convert.ToInt32(numericUpDown1.Value.ToString());
                hex_value = Generating_instruction_0400(numericUpDown1.Value.ToString());
                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                t1 = -1;
                dt04.Rows[Search_par_location("4", "0400h")][4] = numericUpDown1.Value.ToString();
                m_SendData1 = true;
            }
            catch { }

        }
        /// <summary>
        /// Same mapping as hScrollBar6, for numericUpDown2 and pictureBox135. For example, a value
        /// of 250 places the picture at left 39.
        /// </summary>
        private void hScrollBar7_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown2.Value = hScrollBar7.Value;
            decimal out1 = 1000;
            decimal in1 = numericUpDown2.Value;
            int v1 = 0;
            v1 = Convert.ToInt32(Math.Round(Convert.ToDouble(156 * in1 / out1), 0, MidpointRounding.AwayFromZero));//定義給函數
            pictureBox135.Left = v1;
        }

        /// <summary>
        /// Same sequence as hScrollBar6_MouseLeave, but for the 0401 instruction and the "0401h"
        /// row of dt04. Any exception ends it silently, and steps that already ran stay done.
        /// </summary>
        private void hScrollBar7_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (numericUpDown2.Text == "")
                {
                    numericUpDown2.Text = "0";
                }
                hScrollBar7.Value = Convert.ToInt32(numericUpDown2.Value.ToString());
                hex_value = Generating_instruction_0401(numericUpDown2.Value.ToString());
                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                t1 = -1;
                dt04.Rows[Search_par_location("4", "0401h")][4] = numericUpDown2.Value.ToString();
                m_SendData1 = true;
            }
            catch { }
        }

        //去背景框
        //==start==
        private void PaintBorderlessGroupBox(object sender, PaintEventArgs p)
        {
            // Must be wired only to the Paint event of a GroupBox, because the sender cast throws
            // for any other control.
            GroupBox box = (GroupBox)sender;
            p.Graphics.Clear(SystemColors.Control); // filled in background Color

            // Draw String    
            p.Graphics.DrawString(box.Text, box.Font, Brushes.Black, 0, 0);
            // The caption is measured with the form's font, not the box's font, and that size sets
            // the patch cleared behind the caption below.
            Size txtSize = TextRenderer.MeasureText(box.Text, this.Font);

            // Draw border 
            Rectangle rectBorder = new Rectangle(p.ClipRectangle.Y, this.Font.Height / 2, p.ClipRectangle.Width - 1, p.ClipRectangle.Height - 1 - this.Font.Height / 2);
            // The border's top edge is half a form-font height down, so the caption line crosses
            // it until the patch below covers it.
            p.Graphics.DrawRectangle(new Pen(BorderColor), rectBorder); // Border Boundary

            // Redraw text and Border
            p.Graphics.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(2, 0, txtSize.Width, txtSize.Height));
            // Blanks the border behind the caption with the form's BackColor starting at x = 2,
            // then redraws the caption one pixel right in the form's font and ForeColor, so this
            // second drawing is the one left visible.
            p.Graphics.DrawString(box.Text, this.Font, new Pen(this.ForeColor).Brush, 3, 0);
        }
        //==end==
    }
}
