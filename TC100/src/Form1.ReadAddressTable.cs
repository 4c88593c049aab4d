/*
 * Builds the in-memory table layouts and row lists that the form uses for a device-address list, a
 * parts-exchange table, a point-exchange table and a motor message list. Each table gets its
 * string columns from a *_new method, and rows are added afterwards by the MakeDataTable methods,
 * so a column-setup method must run once before the matching row method. The address list and the
 * point-exchange columns both depend on the current Release_TC100 value compared with Ver1 to
 * Ver4. Several column names come from Language_Change, and part_change_MakeDataTable looks
 * columns up again by those same translated names.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TC100
{
    public partial class Form1 : Form
    {
        //デバイスアドレス定義
        private void hex_new4()
        {
            // Gives hex_table4 its single column, a string column named "msg". It must run once
            // before any rows are written that use "msg". Running it a second time on the same
            // table makes Columns.Add throw DuplicateNameException, because a DataTable does not
            // allow two columns with the same name.
            DataColumn dc = new DataColumn();
            // Type.GetType("System.String") resolves to the same type as typeof(string), so the
            // column holds plain .NET strings.
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "msg";
            hex_table4.Columns.Add(dc);
        }
        /// <summary>
        /// Rebuilds the device-address list for the release held in Release_TC100. It passes
        /// hex_MakeDataTable_produce4 a four-character hexadecimal address string and a count of 1
        /// or 2. The calls run in the order written, and each branch holds its own full list.
        /// Within a run, an entry passed 2 is usually followed by an address two higher: 0807 is
        /// followed by 0809, and 080B by 080D. An entry passed 1 is followed by the next address,
        /// as with 0100 then 0101. Keep that pairing in mind when adding or moving an entry.
        /// </summary>
        private void hex_MakeDataTable4()
        {
            // Clearing first means a second call, for example after the release selection changes,
            // starts from an empty row set. The column layout from hex_new4 is kept.
            hex_table4.Rows.Clear(); //いったん初期化する

            // Only the first branch whose version matches runs. If Release_TC100 equals none of
            // Ver1 to Ver4, nothing is added and the table stays empty after the clear above.
            if (Release_TC100 == Ver1)
            {
                // The Ver1 list is the shortest apart from a few addresses that only it has. It
                // covers 0100 to 0107, 0400 to 0402, 0600 to 0612 and 0700 to 0712 with count 1.
                // It has none of the 010D to 0113, 0117 to 011D, 0406, 0407, 0613, 0713, 0714 or
                // 090A to 090C entries that the later lists add.
                hex_MakeDataTable_produce4("0100",1);
                hex_MakeDataTable_produce4("0101",1);
                hex_MakeDataTable_produce4("0102",1);
                hex_MakeDataTable_produce4("0103",1);
                hex_MakeDataTable_produce4("0104",1);
                hex_MakeDataTable_produce4("0105",1);
                hex_MakeDataTable_produce4("0106",1);
                hex_MakeDataTable_produce4("0107",1);
                // The 0B02 and 0B04 pair sits between 0107 and 010B rather than in address order.
                // The list order, not the numeric order, decides the sequence of calls, and all
                // four branches use this same position.
                hex_MakeDataTable_produce4("0B02", 2);
                hex_MakeDataTable_produce4("0B04", 2);
                // Ver1 goes straight from 010C to 0114. The later releases fill the gap with 010D
                // and 010F to 0113.
                hex_MakeDataTable_produce4("010B",1);
                hex_MakeDataTable_produce4("010C",1);
                hex_MakeDataTable_produce4("0114",1);
                hex_MakeDataTable_produce4("0115",1);
                hex_MakeDataTable_produce4("0400",1);
                hex_MakeDataTable_produce4("0401",1);
                hex_MakeDataTable_produce4("0402",1);
                hex_MakeDataTable_produce4("0500", 1);
                hex_MakeDataTable_produce4("0501", 1);
                hex_MakeDataTable_produce4("0502", 1);
                hex_MakeDataTable_produce4("0503", 1);
                hex_MakeDataTable_produce4("0505", 1);
                hex_MakeDataTable_produce4("0506", 1);
                hex_MakeDataTable_produce4("0507", 1);
                // 050A appears only in the Ver1 list. The Ver2, Ver3 and Ver4 lists go from 0507
                // (or 0509) directly to 050E.
                hex_MakeDataTable_produce4("050A", 1);
                hex_MakeDataTable_produce4("050E", 1);
                hex_MakeDataTable_produce4("0513", 1);
                hex_MakeDataTable_produce4("0514", 1);
                hex_MakeDataTable_produce4("0515", 1);
                hex_MakeDataTable_produce4("0600", 1);
                hex_MakeDataTable_produce4("0601", 1);
                hex_MakeDataTable_produce4("0602", 1);
                hex_MakeDataTable_produce4("0603", 1);
                hex_MakeDataTable_produce4("0604", 1);
                hex_MakeDataTable_produce4("0605", 1);
                hex_MakeDataTable_produce4("0606", 1);
                hex_MakeDataTable_produce4("0607", 1);
                hex_MakeDataTable_produce4("0608", 1);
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
                // 0B16 and 0B18 with count 2 come between the 07xx block and the 08xx block in
                // every release's list.
                hex_MakeDataTable_produce4("0B16", 2);
                hex_MakeDataTable_produce4("0B18", 2);
                // In Ver1, 0804 is passed with count 2 and the next entry is 0806. The later
                // releases instead pass 0804 and 0805 separately with count 1 each.
                hex_MakeDataTable_produce4("0804", 2);
                hex_MakeDataTable_produce4("0806", 1);
                hex_MakeDataTable_produce4("0807", 2);
                hex_MakeDataTable_produce4("0809",1);
                hex_MakeDataTable_produce4("080A", 1);
                hex_MakeDataTable_produce4("080B", 2);
                hex_MakeDataTable_produce4("080D", 2);
                hex_MakeDataTable_produce4("080F", 1);
                hex_MakeDataTable_produce4("0810", 2);
                hex_MakeDataTable_produce4("0812", 1);
                hex_MakeDataTable_produce4("0B1A", 2);
                hex_MakeDataTable_produce4("0B1E", 2);
                hex_MakeDataTable_produce4("0900",1);
                hex_MakeDataTable_produce4("0901",1);
                hex_MakeDataTable_produce4("0902", 2);
                hex_MakeDataTable_produce4("0904", 1);
                // 0C00 with count 2 is placed between 0904 and 0907, not with the other 0Cxx
                // entries further down. Every branch repeats this placement.
                hex_MakeDataTable_produce4("0C00", 2);
                hex_MakeDataTable_produce4("0907", 1);
                hex_MakeDataTable_produce4("0908", 2);
                hex_MakeDataTable_produce4("0A00", 1);
                hex_MakeDataTable_produce4("0A01", 1);
                hex_MakeDataTable_produce4("0A02", 1);
                hex_MakeDataTable_produce4("0A03", 1);
                hex_MakeDataTable_produce4("0A04", 1);
                // The 0C02 to 0C0C entries step by two with count 2 each: 0C02, 0C04 and so on up
                // to 0C0C.
                hex_MakeDataTable_produce4("0C02", 2);
                hex_MakeDataTable_produce4("0C04", 2);
                hex_MakeDataTable_produce4("0C06", 2);
                hex_MakeDataTable_produce4("0C08", 2);
                hex_MakeDataTable_produce4("0C0A", 2);
                hex_MakeDataTable_produce4("0C0C", 2);
                // 0C10 and 0C12 are listed only for Ver1. The other releases stop the 0Cxx run at
                // 0C0C.
                hex_MakeDataTable_produce4("0C10", 2);
                hex_MakeDataTable_produce4("0C12", 2);
                // Every branch ends with 0B1C followed by 0B08, both with count 2, after the 0Cxx
                // run.
                hex_MakeDataTable_produce4("0B1C", 2);
                hex_MakeDataTable_produce4("0B08", 2);
            }
            else if(Release_TC100 == Ver2)
            {
                // The Ver2 list starts like Ver1 but adds entries in most blocks: 010D and 010F to
                // 0113; 0117 to 0119, 011C and 011D; 0406 and 0407; 0517 to 051A; 0613; 0713 and
                // 0714; 0805; and 090A to 090C. It drops 050A, 0C10 and 0C12.
                hex_MakeDataTable_produce4("0100", 1);
                hex_MakeDataTable_produce4("0101", 1);
                hex_MakeDataTable_produce4("0102", 1);
                hex_MakeDataTable_produce4("0103", 1);
                hex_MakeDataTable_produce4("0104", 1);
                hex_MakeDataTable_produce4("0105", 1);
                hex_MakeDataTable_produce4("0106", 1);
                hex_MakeDataTable_produce4("0107", 1);
                hex_MakeDataTable_produce4("0B02", 2);
                hex_MakeDataTable_produce4("0B04", 2);
                hex_MakeDataTable_produce4("010B", 1);
                hex_MakeDataTable_produce4("010C", 1);
                hex_MakeDataTable_produce4("010D", 1);
                hex_MakeDataTable_produce4("010F", 1);
                hex_MakeDataTable_produce4("0110", 1);
                hex_MakeDataTable_produce4("0111", 1);
                hex_MakeDataTable_produce4("0112", 1);
                hex_MakeDataTable_produce4("0113", 1);
                hex_MakeDataTable_produce4("0114", 1);
                hex_MakeDataTable_produce4("0115", 1);
                // 0117, 0118, 0119 and 011C are listed only for Ver2. The Ver3 and Ver4 lists keep
                // only 011D after 0115.
                hex_MakeDataTable_produce4("0117", 1);
                hex_MakeDataTable_produce4("0118", 1);
                hex_MakeDataTable_produce4("0119", 1);
                hex_MakeDataTable_produce4("011C", 1);
                hex_MakeDataTable_produce4("011D", 1);
                hex_MakeDataTable_produce4("0400", 1);
                hex_MakeDataTable_produce4("0401", 1);
                hex_MakeDataTable_produce4("0402", 1);
                hex_MakeDataTable_produce4("0406", 1);
                hex_MakeDataTable_produce4("0407", 1);
                hex_MakeDataTable_produce4("0500", 1);
                hex_MakeDataTable_produce4("0501", 1);
                hex_MakeDataTable_produce4("0502", 1);
                hex_MakeDataTable_produce4("0503", 1);
                hex_MakeDataTable_produce4("0505", 1);
                hex_MakeDataTable_produce4("0506", 1);
                hex_MakeDataTable_produce4("0507", 1);
                hex_MakeDataTable_produce4("050E", 1);
                hex_MakeDataTable_produce4("0513", 1);
                hex_MakeDataTable_produce4("0514", 1);
                hex_MakeDataTable_produce4("0515", 1);
                hex_MakeDataTable_produce4("0517", 1);
                hex_MakeDataTable_produce4("0518", 1);
                hex_MakeDataTable_produce4("0519", 1);
                hex_MakeDataTable_produce4("051A", 1);
                hex_MakeDataTable_produce4("0600", 1);
                hex_MakeDataTable_produce4("0601", 1);
                hex_MakeDataTable_produce4("0602", 1);
                hex_MakeDataTable_produce4("0603", 1);
                hex_MakeDataTable_produce4("0604", 1);
                hex_MakeDataTable_produce4("0605", 1);
                hex_MakeDataTable_produce4("0606", 1);
                hex_MakeDataTable_produce4("0607", 1);
                hex_MakeDataTable_produce4("0608", 1);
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
                // From Ver2 on, 0804 and 0805 are separate count-1 entries. In Ver1, 0804 is a
                // single count-2 entry.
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
                hex_MakeDataTable_produce4("0C00", 2);
                hex_MakeDataTable_produce4("0907", 1);
                hex_MakeDataTable_produce4("0908", 2);
                // 090A to 090C follow 0908 (count 2) in Ver2, Ver3 and Ver4, matching the two-step
                // gap after a count-2 entry.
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

            else if(Release_TC100 == Ver3) 
            {
                // The Ver3 list is the Ver2 list without 0117, 0118, 0119 and 011C. It adds 0508
                // and 0509 after 0507, and 051B to 051E after 051A. All other entries and counts
                // are the same as Ver2.
                hex_MakeDataTable_produce4("0100", 1);
                hex_MakeDataTable_produce4("0101", 1);
                hex_MakeDataTable_produce4("0102", 1);
                hex_MakeDataTable_produce4("0103", 1);
                hex_MakeDataTable_produce4("0104", 1);
                hex_MakeDataTable_produce4("0105", 1);
                hex_MakeDataTable_produce4("0106", 1);
                hex_MakeDataTable_produce4("0107", 1);
                hex_MakeDataTable_produce4("0B02", 2);
                hex_MakeDataTable_produce4("0B04", 2);
                hex_MakeDataTable_produce4("010B", 1);
                hex_MakeDataTable_produce4("010C", 1);
                hex_MakeDataTable_produce4("010D", 1);
                hex_MakeDataTable_produce4("010F", 1);
                hex_MakeDataTable_produce4("0110", 1);
                hex_MakeDataTable_produce4("0111", 1);
                hex_MakeDataTable_produce4("0112", 1);
                hex_MakeDataTable_produce4("0113", 1);
                hex_MakeDataTable_produce4("0114", 1);
                hex_MakeDataTable_produce4("0115", 1);
                hex_MakeDataTable_produce4("011D", 1);
                hex_MakeDataTable_produce4("0400", 1);
                hex_MakeDataTable_produce4("0401", 1);
                hex_MakeDataTable_produce4("0402", 1);
                hex_MakeDataTable_produce4("0406", 1);
                hex_MakeDataTable_produce4("0407", 1);
                hex_MakeDataTable_produce4("0500", 1);
                hex_MakeDataTable_produce4("0501", 1);
                hex_MakeDataTable_produce4("0502", 1);
                hex_MakeDataTable_produce4("0503", 1);
                hex_MakeDataTable_produce4("0505", 1);
                hex_MakeDataTable_produce4("0506", 1);
                hex_MakeDataTable_produce4("0507", 1);
                // 0508 and 0509 are listed only for Ver3 and Ver4.
                hex_MakeDataTable_produce4("0508", 1);
                hex_MakeDataTable_produce4("0509", 1);
                hex_MakeDataTable_produce4("050E", 1);
                hex_MakeDataTable_produce4("0513", 1);
                hex_MakeDataTable_produce4("0514", 1);
                hex_MakeDataTable_produce4("0515", 1);
                hex_MakeDataTable_produce4("0517", 1);
                hex_MakeDataTable_produce4("0518", 1);
                hex_MakeDataTable_produce4("0519", 1);
                hex_MakeDataTable_produce4("051A", 1);
                // 051B to 051E extend the 05xx run for Ver3 and Ver4 only.
                hex_MakeDataTable_produce4("051B", 1);
                hex_MakeDataTable_produce4("051C", 1);
                hex_MakeDataTable_produce4("051D", 1);
                hex_MakeDataTable_produce4("051E", 1);
                hex_MakeDataTable_produce4("0600", 1);
                hex_MakeDataTable_produce4("0601", 1);
                hex_MakeDataTable_produce4("0602", 1);
                hex_MakeDataTable_produce4("0603", 1);
                hex_MakeDataTable_produce4("0604", 1);
                hex_MakeDataTable_produce4("0605", 1);
                hex_MakeDataTable_produce4("0606", 1);
                hex_MakeDataTable_produce4("0607", 1);
                hex_MakeDataTable_produce4("0608", 1);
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
                hex_MakeDataTable_produce4("0C00", 2);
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
            else if(Release_TC100 == Ver4) 
            {
                // The Ver4 list is the same as the Ver3 list, entry for entry and count for count,
                // except that 0609 is not listed. That leaves one fewer call than the Ver3 branch.
                hex_MakeDataTable_produce4("0100", 1);
                hex_MakeDataTable_produce4("0101", 1);
                hex_MakeDataTable_produce4("0102", 1);
                hex_MakeDataTable_produce4("0103", 1);
                hex_MakeDataTable_produce4("0104", 1);
                hex_MakeDataTable_produce4("0105", 1);
                hex_MakeDataTable_produce4("0106", 1);
                hex_MakeDataTable_produce4("0107", 1);
                hex_MakeDataTable_produce4("0B02", 2);
                hex_MakeDataTable_produce4("0B04", 2);
                hex_MakeDataTable_produce4("010B", 1);
                hex_MakeDataTable_produce4("010C", 1);
                hex_MakeDataTable_produce4("010D", 1);
                hex_MakeDataTable_produce4("010F", 1);
                hex_MakeDataTable_produce4("0110", 1);
                hex_MakeDataTable_produce4("0111", 1);
                hex_MakeDataTable_produce4("0112", 1);
                hex_MakeDataTable_produce4("0113", 1);
                hex_MakeDataTable_produce4("0114", 1);
                hex_MakeDataTable_produce4("0115", 1);
                hex_MakeDataTable_produce4("011D", 1);
                hex_MakeDataTable_produce4("0400", 1);
                hex_MakeDataTable_produce4("0401", 1);
                hex_MakeDataTable_produce4("0402", 1);
                hex_MakeDataTable_produce4("0406", 1);
                hex_MakeDataTable_produce4("0407", 1);
                hex_MakeDataTable_produce4("0500", 1);
                hex_MakeDataTable_produce4("0501", 1);
                hex_MakeDataTable_produce4("0502", 1);
                hex_MakeDataTable_produce4("0503", 1);
                hex_MakeDataTable_produce4("0505", 1);
                hex_MakeDataTable_produce4("0506", 1);
                hex_MakeDataTable_produce4("0507", 1);
                hex_MakeDataTable_produce4("0508", 1);
                hex_MakeDataTable_produce4("0509", 1);
                hex_MakeDataTable_produce4("050E", 1);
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
                hex_MakeDataTable_produce4("0600", 1);
                hex_MakeDataTable_produce4("0601", 1);
                hex_MakeDataTable_produce4("0602", 1);
                hex_MakeDataTable_produce4("0603", 1);
                hex_MakeDataTable_produce4("0604", 1);
                hex_MakeDataTable_produce4("0605", 1);
                hex_MakeDataTable_produce4("0606", 1);
                hex_MakeDataTable_produce4("0607", 1);
                // In this branch, 0608 is followed directly by 060A, whereas the Ver1, Ver2 and
                // Ver3 lists pass 0609 between them.
                hex_MakeDataTable_produce4("0608", 1);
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
                hex_MakeDataTable_produce4("0C00", 2);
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
        //部品交換基板
        private void part_change_new()
        {
            // Adds five string columns to part_change_table, in key order 1 to 5. Each column is
            // named by the text Language_Change returns for the key, so the visible headers follow
            // the current language. Calling this again on the same table throws
            // DuplicateNameException. It also throws if two keys translate to the same text.
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // The translated text becomes the column's actual name. part_change_MakeDataTable must
            // therefore see Language_Change return the same strings when it adds rows, or its
            // lookups by name will fail.
            dc.ColumnName = Language_Change("part_change_MakeDataTable_1");
            part_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("part_change_MakeDataTable_2");
            part_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("part_change_MakeDataTable_3");
            part_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("part_change_MakeDataTable_4");
            part_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("part_change_MakeDataTable_5");
            part_change_table.Columns.Add(dc);
        }
        //ポイント交換
        private void point_change_new()
        {
            // Builds the point-exchange column layout from Language_Change texts. The order of
            // Columns.Add calls sets the column order. Keys 1 to 5 come first, then key 12, then
            // keys 6 and 7, then keys 10 and 11 for some releases only, and finally keys 8 and 9.
            // With Ver2, Ver3 or Ver4 the table has 10 columns; with any other Release_TC100 value
            // it has 8. Release_TC100 must therefore be settled before this runs.
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_1");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_2");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_3");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_4");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_5");
            point_change_table.Columns.Add(dc);

            // Key 12 is inserted between key 5 and key 6, so its column is the sixth one, not the
            // twelfth.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_12");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_6");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_7");
            point_change_table.Columns.Add(dc);
            
            //モータセンサ搭載
            if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                // These two extra columns (keys 10 and 11) are added only when Release_TC100 is
                // Ver2, Ver3 or Ver4. Any code that reads or fills point_change_table by position
                // must allow for the table having two fewer columns under Ver1.
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = Language_Change("point_change_new_10");
                point_change_table.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = Language_Change("point_change_new_11");
                point_change_table.Columns.Add(dc);
            }

            // Keys 8 and 9 are added after the optional pair under every release, so they are
            // always the last two columns. For Ver1 they are columns 7 and 8 counting from zero;
            // for the later releases they are columns 9 and 10.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_8");
            point_change_table.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = Language_Change("point_change_new_9");
            point_change_table.Columns.Add(dc);
        }
        //パラメータ設定ツール　モータ状態 モータ交換時
        private void Motor_Database_Instruction_new()
        {
            // Gives Motor_Database one string column named "msg". It must be called before
            // Motor_Database_Instruction_MakeDataTable adds any rows. A second call throws
            // DuplicateNameException because the column already exists.
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "msg";
            Motor_Database.Columns.Add(dc);
        }
        private void Motor_Database_Instruction_MakeDataTable(string n)
        {
            // Appends one row holding n in the "msg" column. NewRow creates a row shaped to
            // Motor_Database's current columns, and Rows.Add attaches it at the end, so messages
            // keep the order they were added in. If the "msg" column has not been created yet, the
            // indexer throws ArgumentException.
            DataRow dr = Motor_Database.NewRow();
            dr["msg"] = n;
            Motor_Database.Rows.Add(dr);
        }
        //部品交換基板
        private void part_change_MakeDataTable(String st1, string st2, string st3, string st4, string st5)
        {
            // Appends one row to part_change_table with st1 to st5 placed in the columns for keys
            // part_change_MakeDataTable_1 to _5, in that order. The columns are found by their
            // translated names. If the language text returned now differs from when
            // part_change_new created the columns, the indexer cannot find the column and throws
            // ArgumentException.
            DataRow dr = part_change_table.NewRow();
            dr[Language_Change("part_change_MakeDataTable_1")] = st1;
            dr[Language_Change("part_change_MakeDataTable_2")] = st2;
            dr[Language_Change("part_change_MakeDataTable_3")] = st3;
            dr[Language_Change("part_change_MakeDataTable_4")] = st4;
            dr[Language_Change("part_change_MakeDataTable_5")] = st5;
            // The row is added only after all five cells are set, so a failed lookup above leaves
            // the table unchanged.
            part_change_table.Rows.Add(dr);
        }
    }
}
