/*
 * Fills the part_DGV parameter grid with rows for several parameter groups, copies selected cells
 * from the grids to the system clipboard, pastes clipboard text back into them, and adds max/min
 * columns to dtn1_table. Each of d6 through d10 appends rows of five cells: register address,
 * name, text from Language_Change, an allowed-range string and a default value. d6, d7 and d8 add
 * rows only when Release_XC100 equals Ver1 or Ver2, while d9 and d10 always add theirs. Pasting
 * turns the clipboard text into rows of strings through ClipBoardValues and writes them into the
 * grid from the cell GetStartCell returns.
 */
namespace XC100
{
    partial class Form1
    {
        /// <summary>
        /// Second target of PasteClipboardValue1, which writes each pasted value here at the same
        /// column and row it writes into point_DGV.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2; //其他徵號

        /// <summary>
        /// Appends rows 0600h to 0613h to part_DGV. The Ver1 and Ver2 lists match except that Ver2
        /// has no 0609h CONT_MODE row. Under Ver2, every row after START therefore sits one
        /// position higher than under Ver1. For any other Release_XC100 value nothing is added.
        /// Rows are appended, so a second call duplicates them after the existing ones.
        /// </summary>
        private void d6()
        {
            //加入列
            if (Release_XC100 == Ver1)
            {
                part_DGV.Rows.Add("0600h", "ORG", Language_Change("d6_1"), "1", 1);
                part_DGV.Rows.Add("0601h", "JOG+", Language_Change("d6_2"), "0、9～14", 0);
                part_DGV.Rows.Add("0602h", "JOG-", Language_Change("d6_3"), "0、9～14", 0);
                part_DGV.Rows.Add("0603h", "MANUAL", Language_Change("d6_4"), "0、±9～±14", 0);
                part_DGV.Rows.Add("0604h", "TEACH", Language_Change("d6_5"), "0、9～14", 9);
                part_DGV.Rows.Add("0605h", "ALM_RESET", Language_Change("d6_6"), "3", 3);
                part_DGV.Rows.Add("0606h", "SERVO ON/OFF", Language_Change("d6_7"), "-2", -2);
                part_DGV.Rows.Add("0607h", "LOCK", Language_Change("d6_8"), "0、±9～±14", 10);
                part_DGV.Rows.Add("0608h", "START", Language_Change("d6_9"), "4", 4);
                part_DGV.Rows.Add("0609h", "CONT_MODE", Language_Change("d6_10"), "0、±9～±14", 0);
                part_DGV.Rows.Add("060Ah", "PRGSEL0", Language_Change("d6_11"), "5", 5);
                part_DGV.Rows.Add("060Bh", "PRGSEL1", Language_Change("d6_12"), "6", 6);
                part_DGV.Rows.Add("060Ch", "PRGSEL2", Language_Change("d6_13"), "7", 7);
                part_DGV.Rows.Add("060Dh", "PRGSEL3", Language_Change("d6_14"), "8", 8);
                part_DGV.Rows.Add("060Eh", "PRGSEL4", Language_Change("d6_15"), "0、9～14", 9);
                part_DGV.Rows.Add("060Fh", "PRGSEL5", Language_Change("d6_16"), "0、9～14", 0);
                part_DGV.Rows.Add("0610h", "PRGSEL6", Language_Change("d6_17"), "0、9～14", 0);

                part_DGV.Rows.Add("0611h", "ORG_SIG", Language_Change("d6_18"), "0、±9～±14", 0);
                part_DGV.Rows.Add("0612h", "BK_OFF", Language_Change("d6_19"), "0、±9～±14", 0);
                part_DGV.Rows.Add("0613h", "FULL_COUNT", Language_Change("d6_20"), "0、±9～±14", 0);
            }
            else if(Release_XC100 == Ver2 )
            {
                part_DGV.Rows.Add("0600h", "ORG", Language_Change("d6_1"), "1", 1);
                part_DGV.Rows.Add("0601h", "JOG+", Language_Change("d6_2"), "0、9～14", 0);
                part_DGV.Rows.Add("0602h", "JOG-", Language_Change("d6_3"), "0、9～14", 0);
                part_DGV.Rows.Add("0603h", "MANUAL", Language_Change("d6_4"), "0、±9～±14", 0);
                part_DGV.Rows.Add("0604h", "TEACH", Language_Change("d6_5"), "0、9～14", 9);
                part_DGV.Rows.Add("0605h", "ALM_RESET", Language_Change("d6_6"), "3", 3);
                part_DGV.Rows.Add("0606h", "SERVO ON/OFF", Language_Change("d6_7"), "-2", -2);
                part_DGV.Rows.Add("0607h", "LOCK", Language_Change("d6_8"), "0、±9～±14", 10);
                part_DGV.Rows.Add("0608h", "START", Language_Change("d6_9"), "4", 4);
                part_DGV.Rows.Add("060Ah", "PRGSEL0", Language_Change("d6_11"), "5", 5);
                part_DGV.Rows.Add("060Bh", "PRGSEL1", Language_Change("d6_12"), "6", 6);
                part_DGV.Rows.Add("060Ch", "PRGSEL2", Language_Change("d6_13"), "7", 7);
                part_DGV.Rows.Add("060Dh", "PRGSEL3", Language_Change("d6_14"), "8", 8);
                part_DGV.Rows.Add("060Eh", "PRGSEL4", Language_Change("d6_15"), "0、9～14", 9);
                part_DGV.Rows.Add("060Fh", "PRGSEL5", Language_Change("d6_16"), "0、9～14", 0);
                part_DGV.Rows.Add("0610h", "PRGSEL6", Language_Change("d6_17"), "0、9～14", 0);

                part_DGV.Rows.Add("0611h", "ORG_SIG", Language_Change("d6_18"), "0、±9～±14", 0);
                part_DGV.Rows.Add("0612h", "BK_OFF", Language_Change("d6_19"), "0、±9～±14", 0);
                part_DGV.Rows.Add("0613h", "FULL_COUNT", Language_Change("d6_20"), "0、±9～±14", 0);
            }
        }

        /// <summary>
        /// Appends the 21 rows 0700h to 0714h, the same list for Ver1 and Ver2. Most rows share the
        /// range text "0、±2～±10"; ORG-S alone is fixed at "1". Any other Release_XC100 value adds
        /// nothing.
        /// </summary>
        private void d7()
        {
            //加入列
            if (Release_XC100 == Ver1|| Release_XC100 == Ver2)
            {
                part_DGV.Rows.Add("0700h", "INPOSITION", Language_Change("d7_1"), "0、±2～±10", 2);
                part_DGV.Rows.Add("0701h", "ALARM", Language_Change("d7_2"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0702h", "READY", Language_Change("d7_3"), "0、±2～±10", 3);
                part_DGV.Rows.Add("0703h", "MOVE", Language_Change("d7_4"), "0、±2～±10", 4);
                part_DGV.Rows.Add("0704h", "ORG-S", Language_Change("d7_5"), "1", 1);
                part_DGV.Rows.Add("0705h", "SERVO-S", Language_Change("d7_6"), "0、±2～±10", 5);
                part_DGV.Rows.Add("0706h", "PRGSEL0-S", Language_Change("d7_7"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0707h", "PRGSEL1-S", Language_Change("d7_8"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0708h", "PRGSEL2-S", Language_Change("d7_9"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0709h", "PRGSEL3-S", Language_Change("d7_10"), "0、±2～±10", 0);
                part_DGV.Rows.Add("070Ah", "PRGSEL4-S", Language_Change("d7_11"), "0、±2～±10", 0);
                part_DGV.Rows.Add("070Bh", "PRGSEL5-S", Language_Change("d7_12"), "0、±2～±10", 0);
                part_DGV.Rows.Add("070Ch", "PRGSEL6-S", Language_Change("d7_13"), "0、±2～±10", 0);
                part_DGV.Rows.Add("070Dh", "TRQ_LMT", Language_Change("d7_14"), "0、±2～±10", 0);
                part_DGV.Rows.Add("070Eh", "ERR0", Language_Change("d7_15"), "0、±2～±10", 0);
                part_DGV.Rows.Add("070Fh", "ERR1", Language_Change("d7_16"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0710h", "ERR2", Language_Change("d7_17"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0711h", "ERR3", Language_Change("d7_18"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0712h", "INRANGE", Language_Change("d7_19"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0713h", "NEAR", Language_Change("d7_20"), "0、±2～±10", 0);
                part_DGV.Rows.Add("0714h", "SOFTLMT", Language_Change("d7_21"), "0、±2～±10", 0);
            }
        }

        /// <summary>
        /// Appends 15 rows for Ver1 or Ver2. Addresses are not consecutive (0800h, 0802h, 0804h,
        /// 0805h…), so a row's position in the grid cannot be derived from its address. Some rows
        /// have an empty range string.
        /// </summary>
        private void d8()
        {
            //加入列
            if(Release_XC100 == Ver1 || Release_XC100 == Ver2 )
            {
                // These two defaults are the strings "100.0" and "1000.0", while the other rows
                // pass ints. The default column therefore holds mixed types, and code that casts
                // that cell straight to int would fail on these two rows.
                part_DGV.Rows.Add("0800h", "LowSpeed", Language_Change("d8_1"), "", "100.0");
                part_DGV.Rows.Add("0802h", "HighSpeed", Language_Change("d8_2"), "", "1000.0");
                part_DGV.Rows.Add("0804h", "AccelTime", Language_Change("d8_3"), "1~30000", 100);
                part_DGV.Rows.Add("0805h", "DecelTime", Language_Change("d8_15"), "1~30000", 100);
                part_DGV.Rows.Add("0806h", "Sratio", Language_Change("d8_4"), "0~100", 0);
                part_DGV.Rows.Add("0807h", "TrqLimitPress", Language_Change("d8_5"), "", 0);
                part_DGV.Rows.Add("0809h", "MoveDir", Language_Change("d8_6"), "0~1", 0);
                part_DGV.Rows.Add("080Ah", "MoveSttSet", Language_Change("d8_7"), "0~1", 0);
                part_DGV.Rows.Add("080Bh", "PulseNum", Language_Change("d8_8"), "1~65535", 1);
                part_DGV.Rows.Add("080Dh", "PulseDen", Language_Change("d8_9"), "1~65535", 1);
                part_DGV.Rows.Add("080Fh", "JogInchingSpd", Language_Change("d8_10"), "1~1000", 200);
                part_DGV.Rows.Add("0810h", "JogInchingData", Language_Change("d8_11"), "", 0);
                part_DGV.Rows.Add("0812h", "JogInchingWait", Language_Change("d8_12"), "0~1000", 0);
                part_DGV.Rows.Add("0813h", "PlusSoftLimit", Language_Change("d8_13"), "0~21474836.47", 0);
                part_DGV.Rows.Add("0815h", "MinusSoftLimit", Language_Change("d8_14"), "-21474836.48~0", 0);
            }
        }

        /// <summary>
        /// Appends ten rows, 0900h to 090Ch, whatever Release_XC100 is. Called more than once, it
        /// adds them again.
        /// </summary>
        private void d9()
        {
            //加入列
            part_DGV.Rows.Add("0900h", "OrgMode", Language_Change("d9_1"), "0~7", 0);
            part_DGV.Rows.Add("0901h", "OrgSpeed", Language_Change("d9_2"), "1~100", 100);
            part_DGV.Rows.Add("0902h", "OrgOffset", Language_Change("d9_3"), "", 0);
            part_DGV.Rows.Add("0904h", "OrgOffsetSpeed", Language_Change("d9_4"), "1~100", 100);
            part_DGV.Rows.Add("0905h", "OrgData", Language_Change("d9_5"), "", 0);
            part_DGV.Rows.Add("0907h", "OrgTrqLimit", Language_Change("d9_6"), "0~1000", 500);
            part_DGV.Rows.Add("0908h", "OrgOffset_Z", Language_Change("d9_7"), "", 0);
            part_DGV.Rows.Add("090Ah", "OrgTrqLmtTime", Language_Change("d9_8"), "0~10000", 0);
            part_DGV.Rows.Add("090Bh", "OrgSpeed_Z1", Language_Change("d9_9"), "1~100", 1);
            part_DGV.Rows.Add("090Ch", "OrgSpeed_Z2", Language_Change("d9_10"), "1~100", 1);
        }

        /// <summary>
        /// Appends five rows, 0A00h to 0A04h, with no version check. BaudRate starts at 1 and the
        /// others at 0, each inside its listed range.
        /// </summary>
        private void d10()
        {
            part_DGV.Rows.Add("0A00h", "BaudRate", Language_Change("d10_1"), "0~4", 1);
            part_DGV.Rows.Add("0A01h", "DataSize", Language_Change("d10_2"), "0~1", 0);
            part_DGV.Rows.Add("0A02h", "Parity", Language_Change("d10_3"), "0~2", 0);
            part_DGV.Rows.Add("0A03h", "Broadcast", Language_Change("d10_4"), "0~1", 0);
            part_DGV.Rows.Add("0A04h", "Protocol", Language_Change("d10_5"), "0~1", 0);
        }

        private void d15()
        {
        }

        /// <summary>
        /// Puts the selected cells of point_DGV on the system clipboard in the format DataGridView
        /// produces for its ClipboardCopyMode. When GetClipboardContent returns null, the clipboard
        /// keeps its previous content.
        /// </summary>
        private void CopyToClipboard1()//point
        {
            //取得剪貼簿
            System.Windows.Forms.DataObject dataObj = point_DGV.GetClipboardContent();
            if (dataObj != null)
                System.Windows.Forms.Clipboard.SetDataObject(dataObj);
        }


        /// <summary>
        /// Same as CopyToClipboard1, but copies the selection of part_DGV.
        /// </summary>
        private void CopyToClipboard2()
        {
            //取得剪貼簿
            System.Windows.Forms.DataObject dataObj = part_DGV.GetClipboardContent();
            if (dataObj != null)
                System.Windows.Forms.Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Pastes clipboard text into point_DGV and then into dataGridView2, starting at the cell
        /// GetStartCell picks. Values that would fall past the last column or row are dropped
        /// rather than wrapped or added as new rows.
        /// </summary>
        private void PasteClipboardValue1()//point
        {
            // With nothing selected there is no start cell, so the method returns before reading
            // the clipboard.
            if (point_DGV.SelectedCells.Count == 0)
                return;
            System.Windows.Forms.DataGridViewCell startCell = GetStartCell(point_DGV);//开始位置
            System.Collections.Generic.Dictionary<int,
                System.Collections.Generic.Dictionary<int, string>> clipboardValues = ClipBoardValues(System.Windows.Forms.Clipboard.GetText());

            int iRowIndex = startCell.RowIndex;

            // On point_DGV a paste never starts in row 0; a start cell in row 0 is moved down to
            // row 1. The second pass, into dataGridView2, starts from the same row.
            if (iRowIndex == 0)
            {
                iRowIndex = 1;
            }

            // The target position advances by one for each entry in the order the dictionaries
            // enumerate them. The row and column keys are used only to look values up, not to
            // place them, so a gap in the keys does not leave a gap in the grid.
            foreach (int rowKey in clipboardValues.Keys)
            {
                int rowIndex = rowKey;
                // Every clipboard row restarts at the start cell's column, so a pasted block keeps
                // its rectangular shape.
                int iColumnIndex = startCell.ColumnIndex;

                foreach (int colKey in clipboardValues[rowIndex].Keys)
                {
                    int colIndex = colKey;
                    // The column counter still advances when a cell is out of range. For example,
                    // starting at column 3 of a 5-column grid, a row of four values fills columns
                    // 3 and 4 and discards the last two.
                    if (iColumnIndex <= point_DGV.Columns.Count - 1 &&
                        iRowIndex <= point_DGV.Rows.Count - 1)
                    {
                        System.Windows.Forms.DataGridViewCell cell = point_DGV[iColumnIndex, iRowIndex];
                        cell.Value = clipboardValues[rowIndex][colIndex];
                    }

                    ++iColumnIndex;
                }
                ++iRowIndex;
            }
            //dataGridView2
            iRowIndex = startCell.RowIndex == 0 ? 1 : startCell.RowIndex;

            foreach (int rowKey in clipboardValues.Keys)
            {
                int rowIndex = rowKey;
                int iColumnIndex = startCell.ColumnIndex;

                foreach (int colKey in clipboardValues[rowIndex].Keys)
                {
                    int colIndex = colKey;
                    if (iColumnIndex <= point_DGV.Columns.Count - 1 &&
                     iRowIndex <= point_DGV.Rows.Count - 1)
                    {
                        System.Windows.Forms.DataGridViewCell cell = dataGridView2[iColumnIndex, iRowIndex];
                        cell.Value = clipboardValues[rowIndex][colIndex];
                    }

                    ++iColumnIndex;
                }
                ++iRowIndex;
            }

            
        }

        /// <summary>
        /// Pastes clipboard text into part_DGV from the cell GetStartCell picks. Unlike
        /// PasteClipboardValue1, row 0 is a valid start row and no second grid is written.
        /// </summary>
        private void PasteClipboardValue2()
        {

            if (part_DGV.SelectedCells.Count == 0)
                return;
            System.Windows.Forms.DataGridViewCell startCell = GetStartCell(part_DGV);//开始位置
            System.Collections.Generic.Dictionary<int,
                System.Collections.Generic.Dictionary<int, string>> clipboardValues = ClipBoardValues(System.Windows.Forms.Clipboard.GetText());

            int iRowIndex = startCell.RowIndex;

            // As in PasteClipboardValue1, placement follows enumeration order rather than key
            // values. Each clipboard row begins again at the start cell's column.
            foreach (int rowKey in clipboardValues.Keys)
            {
                int rowIndex = rowKey;
                int iColumnIndex = startCell.ColumnIndex;

                foreach (int colKey in clipboardValues[rowIndex].Keys)
                {
                    int colIndex = colKey;
                    // Out-of-range values are skipped while the counters keep moving, so pasting
                    // four rows starting two rows above the last row fills only the first two.
                    if (iColumnIndex <= part_DGV.Columns.Count - 1 &&
                        iRowIndex <= part_DGV.Rows.Count - 1)
                    {
                        System.Windows.Forms.DataGridViewCell cell = part_DGV[iColumnIndex, iRowIndex];

                        cell.Value = clipboardValues[rowIndex][colIndex];
                    }

                    ++iColumnIndex;
                }
                ++iRowIndex;
            }

        }

        /// <summary>
        /// Adds two string columns, "max" and "min", to dtn1_table. DataColumnCollection rejects a
        /// second column with an existing name, so calling this twice on the same table throws
        /// DuplicateNameException.
        /// </summary>
        private void dtn1_new()
        {
            System.Data.DataColumn dtn1_DataColumn1 = new System.Data.DataColumn();
            dtn1_DataColumn1.DataType = System.Type.GetType("System.String");
            dtn1_DataColumn1.ColumnName = "max";
            dtn1_table.Columns.Add(dtn1_DataColumn1);
            System.Data.DataColumn dtn1_DataColumn2 = new System.Data.DataColumn();
            dtn1_DataColumn2.DataType = System.Type.GetType("System.String");
            dtn1_DataColumn2.ColumnName = "min";
            dtn1_table.Columns.Add(dtn1_DataColumn2);
        }

    }
}
