/*
 * Sets up the form's DataTables. Three tables get a single string column named "msg": hex_table4,
 * Motor_Database and Yellow_Exception_table. Two tables get string columns whose headers come from
 * Language_Change: part_change_table with five and point_change_table with twelve. hex_table4 is
 * refilled with a fixed list of hex code strings chosen by Release_XC100. Each row builder finds
 * its cells by calling Language_Change again with the same keys, so it only works after the
 * matching column-creating method has run and while that translation still returns the same header
 * text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace XC100
{
    public partial class Form1 : Form
    {
        //====================================================================================================
        // Program


        //====================================================================================================
        // 명령어 해독 Data Table 자체에서 쓰기는 파기



        #region Yellow 예외처리 클래스
        void hex_new4()
        {
            // Gives hex_table4 its single string column "msg". Call it only once per table: a
            // second call adds a column with the same name, and DataColumnCollection.Add throws
            // DuplicateNameException for that.
            DataColumn msg = new DataColumn();
            // System.Type.GetType("System.String") resolves to typeof(string), so every cell in
            // this column holds text.
            msg.DataType = System.Type.GetType("System.String");
            msg.ColumnName = "msg";
            hex_table4.Columns.Add(msg);
        }

        /// <summary>
        /// Rebuilds the hex_table4 code list for the current release. It passes each code string,
        /// together with a count of 1 or 2, to hex_MakeDataTable_produce4. The two release branches
        /// have the same calls in the same order, except that the Ver2 list leaves out "0609".
        /// </summary>
        void hex_MakeDataTable4()
        {
            // Clears old rows first so that calling this again does not stack a second copy of the
            // list. If Release_XC100 matches neither Ver1 nor Ver2, no branch runs and the table
            // is left empty.
            hex_table4.Rows.Clear();

            // Release_XC100 is compared with Ver1 first and then with Ver2, so if both constants
            // held the same value, only the Ver1 list would be built.
            if (Release_XC100 == Ver1)
            {
                // Calls are grouped roughly by leading byte (01, 04, 05, 06, 07, 08, 09, 0A). Some
                // 0B and 0C codes sit inside those groups instead of in numeric order, so the
                // sequence here is the call order and is not sorted.
                hex_MakeDataTable_produce4("0100", 1);
                hex_MakeDataTable_produce4("0101", 1);
                hex_MakeDataTable_produce4("0102", 1);
                hex_MakeDataTable_produce4("0103", 1);
                hex_MakeDataTable_produce4("0104", 1);
                hex_MakeDataTable_produce4("0106", 1);
                hex_MakeDataTable_produce4("0107", 1);
                // The second argument tracks the gap to the next code. In consecutive runs, an
                // entry passed 2 is followed by a code two higher: 0B02 with 2 is followed by
                // 0B04, and 0807 with 2 is followed by 0809. When adding a code, keep this spacing
                // consistent with its neighbours.
                hex_MakeDataTable_produce4("0B02", 2);
                hex_MakeDataTable_produce4("0B04", 2);
                hex_MakeDataTable_produce4("010B", 1);
                hex_MakeDataTable_produce4("010C", 1);
                hex_MakeDataTable_produce4("0114", 1);
                hex_MakeDataTable_produce4("0115", 1);
                hex_MakeDataTable_produce4("011D", 1);

                hex_MakeDataTable_produce4("0400", 1);
                hex_MakeDataTable_produce4("0401", 1);
                hex_MakeDataTable_produce4("0402", 1);

                hex_MakeDataTable_produce4("0500", 1);
                hex_MakeDataTable_produce4("0501", 1);
                hex_MakeDataTable_produce4("0502", 1);
                hex_MakeDataTable_produce4("0503", 1);

                hex_MakeDataTable_produce4("0506", 1);
                hex_MakeDataTable_produce4("0507", 1);
                hex_MakeDataTable_produce4("0508", 1);
                hex_MakeDataTable_produce4("0509", 1);
                hex_MakeDataTable_produce4("050A", 1);
                hex_MakeDataTable_produce4("050B", 1);

                hex_MakeDataTable_produce4("0513", 1);
                hex_MakeDataTable_produce4("0514", 1);
                hex_MakeDataTable_produce4("0515", 1);

                hex_MakeDataTable_produce4("0517", 1);
                hex_MakeDataTable_produce4("0518", 1);
                hex_MakeDataTable_produce4("0519", 1);
                hex_MakeDataTable_produce4("051A", 1);
                hex_MakeDataTable_produce4("051B", 1);
                hex_MakeDataTable_produce4("051C", 1);
                hex_MakeDataTable_produce4("051D", 1);
                hex_MakeDataTable_produce4("051E", 1);
                hex_MakeDataTable_produce4("051F", 1);

                hex_MakeDataTable_produce4("0600", 1);
                hex_MakeDataTable_produce4("0601", 1);
                hex_MakeDataTable_produce4("0602", 1);
                hex_MakeDataTable_produce4("0603", 1);
                hex_MakeDataTable_produce4("0604", 1);
                hex_MakeDataTable_produce4("0605", 1);
                hex_MakeDataTable_produce4("0606", 1);
                hex_MakeDataTable_produce4("0607", 1);
                hex_MakeDataTable_produce4("0608", 1);
                // Ver1 includes "0609" between 0608 and 060A. This is the only code that differs
                // between the two branches.
                hex_MakeDataTable_produce4("0609", 1);
                hex_MakeDataTable_produce4("060A", 1);
                hex_MakeDataTable_produce4("060B", 1);
                hex_MakeDataTable_produce4("060C", 1);
                hex_MakeDataTable_produce4("060D", 1);
                hex_MakeDataTable_produce4("060E", 1);
                hex_MakeDataTable_produce4("060F", 1);
                hex_MakeDataTable_produce4("0610", 1);
                hex_MakeDataTable_produce4("0611", 1);
                hex_MakeDataTable_produce4("0612", 1);
                hex_MakeDataTable_produce4("0613", 1);

                hex_MakeDataTable_produce4("0700", 1);
                hex_MakeDataTable_produce4("0701", 1);
                hex_MakeDataTable_produce4("0702", 1);
                hex_MakeDataTable_produce4("0703", 1);
                hex_MakeDataTable_produce4("0704", 1);
                hex_MakeDataTable_produce4("0705", 1);
                hex_MakeDataTable_produce4("0706", 1);
                hex_MakeDataTable_produce4("0707", 1);
                hex_MakeDataTable_produce4("0708", 1);
                hex_MakeDataTable_produce4("0709", 1);
                hex_MakeDataTable_produce4("070A", 1);
                hex_MakeDataTable_produce4("070B", 1);
                hex_MakeDataTable_produce4("070C", 1);
                hex_MakeDataTable_produce4("070D", 1);
                hex_MakeDataTable_produce4("070E", 1);
                hex_MakeDataTable_produce4("070F", 1);
                hex_MakeDataTable_produce4("0710", 1);
                hex_MakeDataTable_produce4("0711", 1);
                hex_MakeDataTable_produce4("0712", 1);
                hex_MakeDataTable_produce4("0713", 1);
                hex_MakeDataTable_produce4("0714", 1);
                hex_MakeDataTable_produce4("0B16", 2);
                hex_MakeDataTable_produce4("0B18", 2);

                hex_MakeDataTable_produce4("0804", 1);
                hex_MakeDataTable_produce4("0805", 1);
                hex_MakeDataTable_produce4("0806", 1);
                // In this run the 2s match the gaps: 0807 (2) goes to 0809, 080B (2) to 080D, 080D
                // (2) to 080F, and 0810 (2) to 0812. The 1s step by one, as in 0809 to 080A.
                hex_MakeDataTable_produce4("0807", 2);
                hex_MakeDataTable_produce4("0809", 1);
                hex_MakeDataTable_produce4("080A", 1);
                hex_MakeDataTable_produce4("080B", 2);
                hex_MakeDataTable_produce4("080D", 2);
                hex_MakeDataTable_produce4("080F", 1);
                hex_MakeDataTable_produce4("0810", 2);
                hex_MakeDataTable_produce4("0812", 1);
                hex_MakeDataTable_produce4("0B1A", 2);
                hex_MakeDataTable_produce4("0B1E", 2);

                hex_MakeDataTable_produce4("0900", 1);
                hex_MakeDataTable_produce4("0901", 1);
                hex_MakeDataTable_produce4("0902", 2);
                hex_MakeDataTable_produce4("0904", 1);
                // 0C00 is passed a count of 2 but is placed between 0904 and 0907, outside its own
                // 0C group. This is a deliberate placement, and Ver2 repeats it at the same
                // position.
                hex_MakeDataTable_produce4("0C00", 2);      //  0.5초 이상 Click 할경우 명령어 조작하게끔...
                hex_MakeDataTable_produce4("0907", 1);
                hex_MakeDataTable_produce4("0908", 2);
                hex_MakeDataTable_produce4("090A", 1);
                hex_MakeDataTable_produce4("090B", 1);
                hex_MakeDataTable_produce4("090C", 1);

                hex_MakeDataTable_produce4("0A00", 1);
                hex_MakeDataTable_produce4("0A01", 1);
                hex_MakeDataTable_produce4("0A02", 1);
                hex_MakeDataTable_produce4("0A03", 1);
                hex_MakeDataTable_produce4("0A04", 1);
                hex_MakeDataTable_produce4("0C02", 2);
                hex_MakeDataTable_produce4("0C04", 2);
                hex_MakeDataTable_produce4("0C06", 2);
                hex_MakeDataTable_produce4("0C08", 2);
                hex_MakeDataTable_produce4("0C0A", 2);
                hex_MakeDataTable_produce4("0C0C", 2);
                hex_MakeDataTable_produce4("0B1C", 2);
                hex_MakeDataTable_produce4("0B08", 2);
            }
            else if (Release_XC100 == Ver2)
            {
                // This list is the Ver1 list minus "0609". Any change made to one branch has to be
                // copied into the other unless the releases are meant to diverge.
                hex_MakeDataTable_produce4("0100", 1);
                hex_MakeDataTable_produce4("0101", 1);
                hex_MakeDataTable_produce4("0102", 1);
                hex_MakeDataTable_produce4("0103", 1);
                hex_MakeDataTable_produce4("0104", 1);
                hex_MakeDataTable_produce4("0106", 1);
                hex_MakeDataTable_produce4("0107", 1);
                hex_MakeDataTable_produce4("0B02", 2);
                hex_MakeDataTable_produce4("0B04", 2);
                hex_MakeDataTable_produce4("010B", 1);
                hex_MakeDataTable_produce4("010C", 1);
                hex_MakeDataTable_produce4("0114", 1);
                hex_MakeDataTable_produce4("0115", 1);
                hex_MakeDataTable_produce4("011D", 1);

                hex_MakeDataTable_produce4("0400", 1);
                hex_MakeDataTable_produce4("0401", 1);
                hex_MakeDataTable_produce4("0402", 1);

                hex_MakeDataTable_produce4("0500", 1);
                hex_MakeDataTable_produce4("0501", 1);
                hex_MakeDataTable_produce4("0502", 1);
                hex_MakeDataTable_produce4("0503", 1);

                hex_MakeDataTable_produce4("0506", 1);
                hex_MakeDataTable_produce4("0507", 1);
                hex_MakeDataTable_produce4("0508", 1);
                hex_MakeDataTable_produce4("0509", 1);
                hex_MakeDataTable_produce4("050A", 1);
                hex_MakeDataTable_produce4("050B", 1);

                hex_MakeDataTable_produce4("0513", 1);
                hex_MakeDataTable_produce4("0514", 1);
                hex_MakeDataTable_produce4("0515", 1);

                hex_MakeDataTable_produce4("0517", 1);
                hex_MakeDataTable_produce4("0518", 1);
                hex_MakeDataTable_produce4("0519", 1);
                hex_MakeDataTable_produce4("051A", 1);
                hex_MakeDataTable_produce4("051B", 1);
                hex_MakeDataTable_produce4("051C", 1);
                hex_MakeDataTable_produce4("051D", 1);
                hex_MakeDataTable_produce4("051E", 1);
                hex_MakeDataTable_produce4("051F", 1);

                hex_MakeDataTable_produce4("0600", 1);
                hex_MakeDataTable_produce4("0601", 1);
                hex_MakeDataTable_produce4("0602", 1);
                hex_MakeDataTable_produce4("0603", 1);
                hex_MakeDataTable_produce4("0604", 1);
                hex_MakeDataTable_produce4("0605", 1);
                hex_MakeDataTable_produce4("0606", 1);
                hex_MakeDataTable_produce4("0607", 1);
                hex_MakeDataTable_produce4("0608", 1);
                // 0608 goes straight to 060A here because "0609" is not part of the Ver2 list.
                hex_MakeDataTable_produce4("060A", 1);
                hex_MakeDataTable_produce4("060B", 1);
                hex_MakeDataTable_produce4("060C", 1);
                hex_MakeDataTable_produce4("060D", 1);
                hex_MakeDataTable_produce4("060E", 1);
                hex_MakeDataTable_produce4("060F", 1);
                hex_MakeDataTable_produce4("0610", 1);
                hex_MakeDataTable_produce4("0611", 1);
                hex_MakeDataTable_produce4("0612", 1);
                hex_MakeDataTable_produce4("0613", 1);

                hex_MakeDataTable_produce4("0700", 1);
                hex_MakeDataTable_produce4("0701", 1);
                hex_MakeDataTable_produce4("0702", 1);
                hex_MakeDataTable_produce4("0703", 1);
                hex_MakeDataTable_produce4("0704", 1);
                hex_MakeDataTable_produce4("0705", 1);
                hex_MakeDataTable_produce4("0706", 1);
                hex_MakeDataTable_produce4("0707", 1);
                hex_MakeDataTable_produce4("0708", 1);
                hex_MakeDataTable_produce4("0709", 1);
                hex_MakeDataTable_produce4("070A", 1);
                hex_MakeDataTable_produce4("070B", 1);
                hex_MakeDataTable_produce4("070C", 1);
                hex_MakeDataTable_produce4("070D", 1);
                hex_MakeDataTable_produce4("070E", 1);
                hex_MakeDataTable_produce4("070F", 1);
                hex_MakeDataTable_produce4("0710", 1);
                hex_MakeDataTable_produce4("0711", 1);
                hex_MakeDataTable_produce4("0712", 1);
                hex_MakeDataTable_produce4("0713", 1);
                hex_MakeDataTable_produce4("0714", 1);
                hex_MakeDataTable_produce4("0B16", 2);
                hex_MakeDataTable_produce4("0B18", 2);

                hex_MakeDataTable_produce4("0804", 1);
                hex_MakeDataTable_produce4("0805", 1);
                hex_MakeDataTable_produce4("0806", 1);
                hex_MakeDataTable_produce4("0807", 2);
                hex_MakeDataTable_produce4("0809", 1);
                hex_MakeDataTable_produce4("080A", 1);
                hex_MakeDataTable_produce4("080B", 2);
                hex_MakeDataTable_produce4("080D", 2);
                hex_MakeDataTable_produce4("080F", 1);
                hex_MakeDataTable_produce4("0810", 2);
                hex_MakeDataTable_produce4("0812", 1);
                hex_MakeDataTable_produce4("0B1A", 2);
                hex_MakeDataTable_produce4("0B1E", 2);

                hex_MakeDataTable_produce4("0900", 1);
                hex_MakeDataTable_produce4("0901", 1);
                hex_MakeDataTable_produce4("0902", 2);
                hex_MakeDataTable_produce4("0904", 1);
                hex_MakeDataTable_produce4("0C00", 2);      //  0.5초 이상 Click 할경우 명령어 조작하게끔...
                hex_MakeDataTable_produce4("0907", 1);
                hex_MakeDataTable_produce4("0908", 2);
                hex_MakeDataTable_produce4("090A", 1);
                hex_MakeDataTable_produce4("090B", 1);
                hex_MakeDataTable_produce4("090C", 1);

                hex_MakeDataTable_produce4("0A00", 1);
                hex_MakeDataTable_produce4("0A01", 1);
                hex_MakeDataTable_produce4("0A02", 1);
                hex_MakeDataTable_produce4("0A03", 1);
                hex_MakeDataTable_produce4("0A04", 1);
                hex_MakeDataTable_produce4("0C02", 2);
                hex_MakeDataTable_produce4("0C04", 2);
                hex_MakeDataTable_produce4("0C06", 2);
                hex_MakeDataTable_produce4("0C08", 2);
                hex_MakeDataTable_produce4("0C0A", 2);
                hex_MakeDataTable_produce4("0C0C", 2);
                hex_MakeDataTable_produce4("0B1C", 2);
                hex_MakeDataTable_produce4("0B08", 2);
            }
        }
        #endregion

        #region Motor 제어기 데이터베이스 저장
        /// <summary>
        /// Gives Motor_Database its one string column "msg".
        /// Motor_Database_Instruction_MakeDataTable depends on that column existing.
        /// </summary>
        void Motor_Database_Instruction_new()
        {
            DataColumn msg = new DataColumn();
            msg.DataType = System.Type.GetType("System.String");
            msg.ColumnName = "msg";
            Motor_Database.Columns.Add(msg);
        }

        /// <summary>
        /// Appends a single row whose "msg" cell is n, so each call adds exactly one entry to the
        /// end of Motor_Database. Calling it twice with the same text adds two rows, because
        /// nothing checks for duplicates.
        /// </summary>
        void Motor_Database_Instruction_MakeDataTable(string n)
        {
            // NewRow creates a detached row that already has the table's columns. The row does not
            // become part of the table until Rows.Add below.
            DataRow dr = Motor_Database.NewRow();
            // Indexing by "msg" needs the column from Motor_Database_Instruction_new. Without that
            // column, the DataRow indexer throws ArgumentException.
            dr["msg"] = n;
            Motor_Database.Rows.Add(dr);
        }
        #endregion

        #region Yellow 예외처리 클래스
        /// <summary>
        /// Creates five string columns on part_change_table. Each header is the text
        /// Language_Change returns for keys part_change_MakeDataTable_1 through _5, in that order,
        /// so the visible column order follows the key numbers.
        /// </summary>
        void part_change_new()
        {
            DataColumn id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            // The header is the translated text, not the key. If two keys translated to the same
            // text (column names compare case-insensitively by default), Columns.Add would throw
            // DuplicateNameException.
            id.ColumnName = Language_Change("part_change_MakeDataTable_1");
            part_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("part_change_MakeDataTable_2");
            part_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("part_change_MakeDataTable_3");
            part_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("part_change_MakeDataTable_4");
            part_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("part_change_MakeDataTable_5");
            part_change_table.Columns.Add(id);
        }

        /// <summary>
        /// Creates twelve string columns on point_change_table from the point_change_new_ keys. The
        /// key order is 1, 2, 3, 4, 5, 12, 6, 7, 10, 11, 8, 9, which sets the on-screen column
        /// order.
        /// </summary>
        void point_change_new()
        {
            DataColumn id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_1");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_2");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_3");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_4");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_5");
            point_change_table.Columns.Add(id);

            // Key 12 is added sixth, right after key 5. Because of this, its position does not
            // match its number.
            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_12");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_6");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_7");
            point_change_table.Columns.Add(id);

            // Keys 10 and 11 come before 8 and 9. Only point_change_MakeDataTable2 fills these two
            // columns.
            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_10");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_11");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_8");
            point_change_table.Columns.Add(id);

            id = new DataColumn();
            id.DataType = System.Type.GetType("System.String");
            id.ColumnName = Language_Change("point_change_new_9");
            point_change_table.Columns.Add(id);
        }

        /// <summary>
        /// Builds one part_change_table row with st1 to st5 going into the columns for keys _1 to
        /// _5 respectively, then appends it. Every value is stored as given, including null.
        /// </summary>
        void part_change_MakeDataTable(string st1, string st2, string st3, string st4, string st5)
        {
            DataRow dr = part_change_table.NewRow();
            // Each cell is located by asking Language_Change for the header again. If the
            // translation changes after part_change_new has run, the name no longer matches any
            // column and the indexer throws ArgumentException.
            dr[Language_Change("part_change_MakeDataTable_1")] = st1;
            dr[Language_Change("part_change_MakeDataTable_2")] = st2;
            dr[Language_Change("part_change_MakeDataTable_3")] = st3;
            dr[Language_Change("part_change_MakeDataTable_4")] = st4;
            dr[Language_Change("part_change_MakeDataTable_5")] = st5;
            part_change_table.Rows.Add(dr);
        }

        /// <summary>
        /// Fills ten of the twelve point columns and leaves the key 10 and key 11 cells unset, so
        /// they stay DBNull. The arguments map to keys 1, 2, 3, 4, 5, 12, 6, 7, 8, 9, so st6 lands
        /// in the sixth column (key 12) and st9 goes to key 8.
        /// </summary>
        void point_change_MakeDataTable(string st1, string st2, string st3, string st4, string st5, string st6, string st7, string st8, string st9, string st10)
        {
            DataRow dr = point_change_table.NewRow();
            // The first five arguments go to keys 1 to 5 directly. After that, the positional
            // mapping follows the column order rather than the key numbers.
            dr[Language_Change("point_change_new_1")] = st1;
            dr[Language_Change("point_change_new_2")] = st2;
            dr[Language_Change("point_change_new_3")] = st3;
            dr[Language_Change("point_change_new_4")] = st4;
            dr[Language_Change("point_change_new_5")] = st5;
            // st6 goes to key 12, the sixth column created in point_change_new. This keeps
            // argument order equal to on-screen column order.
            dr[Language_Change("point_change_new_12")] = st6;
            dr[Language_Change("point_change_new_6")] = st7;
            dr[Language_Change("point_change_new_7")] = st8;
            // Here st9 and st10 go to keys 8 and 9. This skips the key 10 and key 11 columns,
            // which sit between key 7 and key 8 on screen.
            dr[Language_Change("point_change_new_8")] = st9;
            dr[Language_Change("point_change_new_9")] = st10;
            point_change_table.Rows.Add(dr);
        }

        /// <summary>
        /// Fills all twelve point columns, with the arguments in the same order as the columns were
        /// created. For example, st9 goes to key 10, st10 to key 11, st11 to key 8 and st12 to key
        /// 9.
        /// </summary>
        void point_change_MakeDataTable2(string st1, string st2, string st3, string st4, string st5, string st6, string st7, string st8, string st9, string st10, string st11, string st12)
        {
            DataRow dr = point_change_table.NewRow();
            dr[Language_Change("point_change_new_1")] = st1;
            dr[Language_Change("point_change_new_2")] = st2;
            dr[Language_Change("point_change_new_3")] = st3;
            dr[Language_Change("point_change_new_4")] = st4;
            dr[Language_Change("point_change_new_5")] = st5;
            dr[Language_Change("point_change_new_12")] = st6;
            dr[Language_Change("point_change_new_6")] = st7;
            dr[Language_Change("point_change_new_7")] = st8;
            // These two lines are the only difference from point_change_MakeDataTable. They fill
            // the key 10 and key 11 columns, so the last two arguments shift to keys 8 and 9.
            dr[Language_Change("point_change_new_10")] = st9;
            dr[Language_Change("point_change_new_11")] = st10;
            dr[Language_Change("point_change_new_8")] = st11;
            dr[Language_Change("point_change_new_9")] = st12;
            point_change_table.Rows.Add(dr);
        }

        /// <summary>
        /// Gives Yellow_Exception_table its single string column "msg". As with the other builders
        /// here, a second call on the same table throws DuplicateNameException.
        /// </summary>
        void Yellow_Exception_new()
        {
            DataColumn msg = new DataColumn();
            msg.DataType = System.Type.GetType("System.String");
            msg.ColumnName = "msg";
            Yellow_Exception_table.Columns.Add(msg);
        }
        #endregion
    }
}
