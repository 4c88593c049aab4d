using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// An edited point cell goes to dataGridView2 too (in mm, a length typed in pulses is
        /// converted), which Save_point_data and Point_Writeback_MakeDataTable read; the exit then
        /// offers to save the points.
        /// </summary>
        private void point_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            object value = point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (Pulse_mm_key == 1 && (e.ColumnIndex == Point_move_add || e.ColumnIndex == Point_rh_add || e.ColumnIndex == Point_rl_add))
            {
                value = Unit_Conversion_1_1(decimal.Parse(value.ToString())).ToString("f2");
            }
            dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
            point_save = 1;
        }

        /// <summary>
        /// An edited parameter is taken into its table by seed(); the exit then offers to save the
        /// parameters.
        /// </summary>
        private void part_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            part_save = 1;
        }

        /// <summary>點回寫 (pic_TB9): the frames of Point_Writeback_MakeDataTable.</summary>
        private void pic_TB9_Click(object sender, EventArgs e)
        {
            Point_frames();
            Write_table(point_change_Instruction_table);
        }

        /// <summary>
        /// Point_Writeback_MakeDataTable's frames; the lengths it leaves in the grid as pulses are
        /// shown in mm again, as XC100's ModbusRxProcess6 does.
        /// </summary>
        private void Point_frames()
        {
            point_DGV.EndEdit();
            point_change_Instruction_table.Clear();
            Point_Writeback_MakeDataTable();
            for (int z = 0; z <= TC_d00 && Pulse_mm_key == 0; z++)
            {
                foreach (int c in new int[] { Point_move_add, Point_rh_add, Point_rl_add })
                {
                    point_DGV.Rows[z].Cells[c].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[z].Cells[c].Value.ToString())).ToString("f2");
                }
            }
        }

        /// <summary>參數回寫 (pic_TB10): the frames of Parameters_Writeback_MakeDataTable2 for the page shown.</summary>
        private void pic_TB10_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            Parameters_Writeback_MakeDataTable2();
            Write_table(part_change_Instruction_table);
        }

        /// <summary>
        /// Sends the frames (spaced hex text, column 0) one by one on the port the monitor exchange
        /// uses: the exchange is stopped first and started again after the last reply.
        /// </summary>
        private void Write_table(DataTable frames)
        {
            string[] rows = new string[frames.Rows.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = frames.Rows[i][0].ToString();
            }
            Write_key = 1;
            Mobile_Out = 0;
            SendData2_key = 1;
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (sending)
                    {
                        Thread.Sleep(10);
                    }
                    foreach (string frame in rows)
                    {
                        SendData2_frame(comport, frame);
                    }
                    sending = false;
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        Write_key = 0;
                        Perform_value_connection2();
                    }));
                }
                catch
                {
                    sending = false;
                    BeginInvoke(new MethodInvoker(UpdateUI2));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Push force (推壓): the slider and the box for 0400h (hScrollBar6, numericUpDown1) and
        /// 0401h (hScrollBar7, numericUpDown2) follow each other; a new value is written through
        /// the monitor exchange (Mobile_Instruction_table_1, m_SendData1) and kept in dt04. The
        /// marker sits at 156 x value / 1000.
        /// </summary>
        private void hScrollBar6_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown1.Value = hScrollBar6.Value;
        }

        private void hScrollBar7_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown2.Value = hScrollBar7.Value;
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            Push_force(numericUpDown1, hScrollBar6, pictureBox124, "0400");
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            Push_force(numericUpDown2, hScrollBar7, pictureBox135, "0401");
        }

        private void Push_force(NumericUpDown box, HScrollBar bar, PictureBox marker, string register)
        {
            try
            {
                bar.Value = (int)box.Value;
                marker.Left = (int)Math.Round(156 * box.Value / 1000, 0, MidpointRounding.AwayFromZero);
                dt04.Rows[Search_par_location("4", register + "h")][4] = box.Value.ToString();
                Mobile_Instruction_table_1.Rows[0][0] = Generating_instruction_06(register, box.Value.ToString());
                t1 = -1;
                m_SendData1 = true;
            }
            catch { }
        }

        /// <summary>
        /// Function 06 frame writing n to register (four hex digits), as Generating_instruction_2014.
        /// </summary>
        private string Generating_instruction_06(string register, string n)
        {
            string body = SW_NUM + " 30 36 " + convert16(register).TrimEnd() + " " + convert16(Convert.ToString(int.Parse(n), 16).PadLeft(4, '0').ToUpper()).TrimEnd();
            return "3A " + body + " " + convert16(LRC2(body).ToUpper()).TrimEnd() + " 0D 0A";
        }

        /// <summary>
        /// Page tabs: 點位置 (pictureBox70), 監測 (72), 參數 (73) and the eight parameter groups
        /// (74..81) select their tree node, which opens the page (treeView1_AfterSelect).
        /// </summary>
        private void Tab_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            TreeNode root = treeView1.Nodes[0];
            PictureBox[] tabs = { pictureBox70, pictureBox72, pictureBox73, pictureBox74, pictureBox75, pictureBox76, pictureBox77, pictureBox78, pictureBox79, pictureBox80, pictureBox81 };
            int tab = Array.IndexOf(tabs, sender);
            treeView1.SelectedNode = tab == 0 ? root.Nodes[0] : tab == 1 ? root.Nodes[2] : root.Nodes[3].Nodes[Math.Max(tab - 3, 0)];
        }

        /// <summary>
        /// Chart tabs of the point page: PT (pictureBox116, chart1), VT (118, chart2) and both
        /// (119, chart3) in place of the point list (t3 1, switch_POINT_PAGE).
        /// </summary>
        private void pictureBox116_Click(object sender, EventArgs e)
        {
            Chart_page(2);
        }

        private void pictureBox118_Click(object sender, EventArgs e)
        {
            Chart_page(3);
        }

        private void pictureBox119_Click(object sender, EventArgs e)
        {
            Chart_page(4);
        }

        private void Chart_page(int page)
        {
            splitContainer8.Panel1Collapsed = true;
            splitContainer8.Panel2Collapsed = false;
            splitContainer9.Panel1Collapsed = page != 2;
            splitContainer9.Panel2Collapsed = page == 2;
            splitContainer10.Panel1Collapsed = page != 3;
            splitContainer10.Panel2Collapsed = page == 3;
            t3 = page;
            panel17.Visible = false;
        }
    }
}
