/*
 * Handles the grid actions of the main form: read and write-back of points and parameters, row
 * copy and paste between point_DGV, dataGridView2 and part_DGV, and the mm/pulse unit toggle. Copy
 * and paste share two pieces of state. point_DGV_CellEnter stores the entered row in point_now,
 * and the point copy stores how many whole rows went to the clipboard in
 * save_point_DGV_SelectedRows_Count. A paste needs a point copy first, because a zero count only
 * shows a warning. Pasting splits the clipboard text into a row/cell dictionary with
 * ClipBoardValues and writes it from the top-left selected cell that GetStartCell finds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Number of whole rows the last point copy put on the clipboard. 0 means no point copy is
        /// pending. The part copy also resets it to 0, so a paste after a part copy is refused.
        /// </summary>
        int save_point_DGV_SelectedRows_Count = 0;

        /// <summary>
        /// 點讀取 / 參數讀取 (pic_TB7, pic_TB8): TC100 reads its points and parameters in one pass,
        /// the identify and full read that connecting runs (Perform_value_connection1, Form4), on
        /// the port and station chosen then. The monitor exchange ends first, its port stays open.
        /// </summary>
        private void pic_TB7_Click(object sender, EventArgs e)
        {
            // Commits any open cell edit in both grids before the connection state below is reset.
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            Action_stop();
            timer9.Enabled = false;
            Mobile_Out = 0;
            SendData2_key = 1;
            PVC_key_Form1 = 0;
            PVC_key_Form4 = 0;
            SendData1_Form1_key = 0;
            // Drops the pending parameter changes. Array.Clear zeroes the first TC_d00_2 (128)
            // entries, which is the whole point_table_num array.
            part_change_table.Clear();
            Array.Clear(point_table_num, 0, TC_d00_2);
            first_mm_key = 0;
            unk = 0;
            // The wait runs on its own thread so the UI thread keeps pumping messages while
            // sending is still true. It polls every 10 ms, then BeginInvoke queues
            // Perform_value_connection1 on the UI thread that owns the controls. IsBackground
            // keeps this thread from holding the process open if the form closes during the wait.
            Thread wait = new Thread(() =>
            {
                while (sending)
                {
                    Thread.Sleep(10);
                }
                BeginInvoke(new MethodInvoker(Perform_value_connection1));
            });
            wait.IsBackground = true;
            wait.Start();
        }

        /// <summary>全部回寫 (pic_TB11): the frames pic_TB9 and pic_TB10 write, the points first, in one pass.</summary>
        private void pic_TB11_Click(object sender, EventArgs e)
        {
            Point_frames();
            part_DGV.EndEdit();
            // Commits part_DGV's open edit so a value still in its editor is in the grid when
            // Parameters_Writeback_MakeDataTable2 builds the parameter frames.
            Parameters_Writeback_MakeDataTable2();
            // Merging into a copy leaves point_change_Instruction_table itself unchanged for later
            // use.
            DataTable frames = point_change_Instruction_table.Copy();
            frames.Merge(part_change_Instruction_table);
            Write_table(frames);
        }

        /// <summary>Records the row the user enters in point_DGV, because paste uses it as its start row.</summary>
        private void point_DGV_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Stored as text and parsed back with int.Parse by the paste;
                // Rows[e.RowIndex].Index is the same number as e.RowIndex. The header row (-1) is
                // skipped, so point_now only ever holds a data row index.
                point_now = point_DGV.Rows[e.RowIndex].Index.ToString();
            }
        }

        private void 複製ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            save_point_DGV_SelectedRows_Count = 0;
            if (point_DGV.SelectedCells.Count > 0)
            {
                if (point_DGV.GetClipboardContent() != null)
                {
                    // Only whole selected rows count.
                    if (point_DGV.SelectedRows.Count < 1)
                    {
                        MessageBox.Show(Language_Change("複製ToolStripMenuItem_Click_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else
                    {
                        // The count decides how many rows the paste marks later. The clipboard
                        // gets the grid's text form, with tabs between cells and newlines between
                        // rows, which ClipBoardValues splits again.
                        save_point_DGV_SelectedRows_Count = point_DGV.SelectedRows.Count;
                        Clipboard.SetDataObject(point_DGV.GetClipboardContent());
                    }
                }
            }
        }

        private void 複製ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            save_point_DGV_SelectedRows_Count = 0;
            // GetCellCount with the Selected state counts selected cells without building the
            // SelectedCells collection.
            if (part_DGV.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(part_DGV.GetClipboardContent());
            }
        }

        private void 貼上ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (save_point_DGV_SelectedRows_Count != 0)
            {
                // Selecting the entered row makes it part of the selection. GetStartCell then
                // starts at that row, or at a selected row above it.
                point_DGV.Rows[int.Parse(point_now)].Selected = true;
                PasteClipboardValue1();
                // Reads the same clipboard text into part_DGV from that grid's own selection. With
                // nothing selected there, it returns without writing.
                PasteClipboardValue2();
                // Marks each pasted row with a light cyan background and a 1 in point_table_num.
                // Outside mode 1, the mode cell (column 1, Point_mode_add) is shaded dark grey.
                // Example: 3 rows copied and row 10 entered marks rows 10, 11 and 12.
                for (int i = 0; i <= save_point_DGV_SelectedRows_Count - 1; i++)
                {
                    point_DGV.Rows[int.Parse(point_now) + i].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);
                    point_table_num[int.Parse(point_now) + i] = 1;
                    if (Software_Mode != 1)
                    {
                        point_DGV.Rows[int.Parse(point_now) + i].Cells[1].Style.BackColor = Color.FromArgb(88, 88, 88);
                    }
                }
                // Flags the points as changed, as point_save records.
                point_save = 1;
            }
            else if (save_point_DGV_SelectedRows_Count == 0)
            {
                MessageBox.Show(Language_Change("貼上ToolStripMenuItem_Click_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Pastes the clipboard text from the selected start cell, into point_DGV (never from row
        /// 0) and then into dataGridView2 from the same row.
        /// </summary>
        private void PasteClipboardValue1()
        {
            if (point_DGV.SelectedCells.Count == 0)
                return;
            // The clipboard is read as plain text, so its tab and newline layout decides where
            // each value lands.
            DataGridViewCell startCell = GetStartCell(point_DGV);
            Dictionary<int, Dictionary<int, string>> clipboardValues = ClipBoardValues(Clipboard.GetText());

            int iRowIndex = startCell.RowIndex;
            // Row 0 is never overwritten; a paste that starts there begins at row 1. Example: a
            // 2-row clipboard with start row 0 writes rows 1 and 2.
            if (iRowIndex == 0)
            {
                iRowIndex = 1;
            }
            foreach (int rowKey in clipboardValues.Keys)
            {
                int iColumnIndex = startCell.ColumnIndex;
                foreach (int colKey in clipboardValues[rowKey].Keys)
                {
                    // Cells past the last column or row are skipped, not wrapped, and the column
                    // resets to the start column for each clipboard row. Example: 12 columns (0 to
                    // 11), start column 10 and a row of 4 cells writes columns 10 and 11 and drops
                    // the other two.
                    if (iColumnIndex <= point_DGV.Columns.Count - 1 && iRowIndex <= point_DGV.Rows.Count - 1)
                    {
                        point_DGV[iColumnIndex, iRowIndex].Value = clipboardValues[rowKey][colKey];
                    }
                    ++iColumnIndex;
                }
                ++iRowIndex;
            }
            //dataGridView2
            iRowIndex = startCell.RowIndex == 0 ? 1 : startCell.RowIndex;
            foreach (int rowKey in clipboardValues.Keys)
            {
                int iColumnIndex = startCell.ColumnIndex;
                foreach (int colKey in clipboardValues[rowKey].Keys)
                {
                    if (iColumnIndex <= point_DGV.Columns.Count - 1 && iRowIndex <= point_DGV.Rows.Count - 1)
                    {
                        dataGridView2[iColumnIndex, iRowIndex].Value = clipboardValues[rowKey][colKey];
                    }
                    ++iColumnIndex;
                }
                ++iRowIndex;
            }
        }

        private void PasteClipboardValue2()
        {
            if (part_DGV.SelectedCells.Count == 0)
                return;
            DataGridViewCell startCell = GetStartCell(part_DGV);
            Dictionary<int, Dictionary<int, string>> clipboardValues = ClipBoardValues(Clipboard.GetText());

            // Unlike the point paste, part_DGV may be written from row 0.
            int iRowIndex = startCell.RowIndex;
            foreach (int rowKey in clipboardValues.Keys)
            {
                int iColumnIndex = startCell.ColumnIndex;
                foreach (int colKey in clipboardValues[rowKey].Keys)
                {
                    if (iColumnIndex <= part_DGV.Columns.Count - 1 && iRowIndex <= part_DGV.Rows.Count - 1)
                    {
                        part_DGV[iColumnIndex, iRowIndex].Value = clipboardValues[rowKey][colKey];
                    }
                    ++iColumnIndex;
                }
                ++iRowIndex;
            }
        }

        /// <summary>The top-left corner of the selection's bounding box; null when nothing is selected.</summary>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0) return null;

            // Starts from the last row and column and takes the minimum over all selected cells,
            // so the corner may be a cell that is not selected itself. Example: cells at (row 3,
            // column 2) and (row 5, column 1) give row 3, column 1.
            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;

            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex)
                    rowIndex = dgvCell.RowIndex;
                if (dgvCell.ColumnIndex < colIndex)
                    colIndex = dgvCell.ColumnIndex;
            }
            return dgView[colIndex, rowIndex];
        }

        /// <summary>Rows split on '\n', cells on '\t'.</summary>
        private Dictionary<int, Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            Dictionary<int, Dictionary<int, string>> copyValues = new Dictionary<int, Dictionary<int, string>>();

            // Every line becomes a row, including an empty one after a final newline. Keys are
            // 0-based line and cell positions. Example: "a\tb\nc" gives row 0 = {0: a, 1: b} and
            // row 1 = {0: c}.
            String[] lines = clipboardValue.Split('\n');

            for (int i = 0; i <= lines.Length - 1; i++)
            {
                copyValues[i] = new Dictionary<int, string>();
                String[] lineContents = lines[i].Split('\t');

                if (lineContents.Length == 0)
                    copyValues[i][0] = String.Empty;
                else
                {
                    for (int j = 0; j <= lineContents.Length - 1; j++)
                        copyValues[i][j] = lineContents[j];
                }
            }

            return copyValues;
        }

        /// <summary>
        /// 單位轉換 mm / pulse (pic_TB12 and the Unit button): Pulse_mm_key 0 = mm, 1 = pulse.
        /// The point grid, the move boxes and the unit texts change; dataGridView2 stays in mm.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // Each click flips the unit, so two clicks return to the starting one.
            Pulse_mm_key = Pulse_mm_key == 0 ? 1 : 0;
            bool pulse = Pulse_mm_key == 1;
            string unit = pulse ? "pulse)" : "mm)";
            // Rows 0 through TC_d00 inclusive (128 rows when it is 127) convert the position and
            // both range columns, read as decimal from their text. Toward pulse, the result is
            // cast to int, which drops any fraction; toward mm, it is formatted with two decimals.
            for (int i = 0; i <= TC_d00; i++)
            {
                foreach (int c in new int[] { Point_move_add, Point_rh_add, Point_rl_add })
                {
                    decimal v = decimal.Parse(point_DGV.Rows[i].Cells[c].Value.ToString());
                    point_DGV.Rows[i].Cells[c].Value = pulse ? ((int)Unit_Conversion_1_2(v)).ToString() : Unit_Conversion_1_1(v).ToString("f2");
                }
            }
            // 1 mm = 100 pulse; a growing range sets Maximum first, a shrinking one Minimum first.
            foreach (NumericUpDown n in new NumericUpDown[] { INCHING_value, move_value1, move_value2 })
            {
                // Example: a range of -5 to 5 mm becomes -500 to 500 pulse. Maximum becomes 500
                // before Minimum becomes -500, so Minimum never exceeds Maximum in between.
                n.DecimalPlaces = pulse ? 0 : 2;
                n.Increment = pulse ? 1 : 0.01m;
                if (pulse) { n.Maximum *= 100; n.Minimum *= 100; }
                else { n.Minimum /= 100; n.Maximum /= 100; }
            }
            toolStripButton11.Text = Language_Change("toolStripButton11_Click_1") + unit;
            label9.Text = pulse ? "pulse" : "mm";
            point_DGV.Columns[Point_move_add].HeaderText = Language_Change("toolStripButton11_Click_2") + unit;
            point_DGV.Columns[Point_rh_add].HeaderText = Language_Change("toolStripButton11_Click_3") + unit;
            point_DGV.Columns[Point_rl_add].HeaderText = Language_Change("toolStripButton11_Click_4") + unit;
            point_DGV.Invalidate();     // Mono repaints a changed header text only on request
            label19.Text = Language_Change("toolStripButton11_Click_5") + unit;
            label26.Text = label19.Text;
            label18.Text = Language_Change("toolStripButton11_Click_6") + unit;
            label141.Text = label18.Text;
            label4.Text = label18.Text;
            label22.Text = pulse ? Language_Change("toolStripButton11_Click_7") + unit : Language_Change("toolStripButton11_Click_15");
            label23.Text = pulse ? Language_Change("toolStripButton11_Click_8") + unit : Language_Change("toolStripButton11_Click_16");
            // Switches the toolbar image between its pulse and mm variants.
            pic_TB12.Image = LoadResourcImg(pulse ? "TB_單位轉換P" : "TB_單位轉換M");
        }
    }
}
