/*
 * Fills hex_table, a DataTable whose "msg" column holds framed message strings, with a fixed set
 * of rows chosen by comparing Release_XC100 against Ver1 and Ver2. The method first empties the
 * table. For either recognised release it passes a long literal list of four-character codes and
 * counts to hex_MakeDataTable_produce, then builds 128 rows by hand. It then appends eight more
 * hand-built rows in every case. Each hand-built row is made the same way: SW_NUM plus fixed
 * tokens goes through LRC2, ToUpper and convert16, and the result is joined on and wrapped between
 * a leading 3A and a trailing 0D 0A.
 */
namespace XC100
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Data;


    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds hex_table from empty on each call, so a repeat call after Release_XC100 or
        /// SW_NUM changes replaces the earlier rows instead of adding to them. The two release
        /// branches differ in exactly one entry of their hex_MakeDataTable_produce lists. Their 128
        /// hand-built rows are the same, token for token. When Release_XC100 equals neither Ver1
        /// nor Ver2, both branches are skipped and the table gets only the eight rows built after
        /// them. SW_NUM is read again for every row, so it must hold its intended value before this
        /// method starts.
        /// </summary>
        private void hex_MakeDataTable()
        {
            // Clearing first keeps repeated calls from stacking duplicate sets of rows. Rows.Clear
            // removes the rows outright, which DataRow.Delete does not do, but it keeps the
            // columns. The "msg" column written below must therefore already be in hex_table's
            // schema. If it is not, every row["msg"] assignment throws an ArgumentException.
            this.hex_table.Rows.Clear();
            // str, s and row are scratch variables reused by every hand-built row. str holds the
            // unframed token string. s passes through LRC2, ToUpper and convert16 and ends as str
            // plus its suffix. row is the DataRow being filled. None of them starts with a value,
            // and each block assigns all three before reading them, so no row picks up leftovers
            // from the one before.
            string str;
            string s;
            DataRow row;
            // This check picks which fixed list gets built. Both lists are written out literally
            // rather than produced by a loop, so adding, removing or moving a line changes the row
            // order of hex_table directly. A Release_XC100 that matches neither Ver1 nor Ver2
            // raises no error here. Control falls through to the shared rows at the end, and
            // hex_MakeDataTable_produce is never called.
            if (this.Release_XC100 == this.Ver1)
            {
                // Each hex_MakeDataTable_produce call passes a four-character code and a count,
                // and this list uses only the counts 1 and 2. The calls run in the written order
                // and all of them come before any hand-built row. Any rows that method puts into
                // hex_table therefore come ahead of the 128 built below. The codes are not sorted:
                // 01, 0B and 0C entries are interleaved, and that order is kept exactly.
                this.hex_MakeDataTable_produce("0100", 1);
                this.hex_MakeDataTable_produce("0101", 1);
                this.hex_MakeDataTable_produce("0102", 1);
                this.hex_MakeDataTable_produce("0103", 1);
                this.hex_MakeDataTable_produce("0104", 1);
                // The 01 codes jump from "0104" to "0106" here. No "0105" is passed to
                // hex_MakeDataTable_produce in this branch or in the Ver2 branch.
                this.hex_MakeDataTable_produce("0106", 1);
                this.hex_MakeDataTable_produce("0107", 1);
                // The count switches to 2 for the two 0B codes here, then returns to 1 for the 01
                // codes after them. The count belongs to each entry on its own and is not carried
                // over from the previous call, so an edited entry needs both of its arguments
                // checked.
                this.hex_MakeDataTable_produce("0B02", 2);
                this.hex_MakeDataTable_produce("0B04", 2);
                this.hex_MakeDataTable_produce("010B", 1);
                this.hex_MakeDataTable_produce("010C", 1);
                this.hex_MakeDataTable_produce("0114", 1);
                this.hex_MakeDataTable_produce("0115", 1);
                this.hex_MakeDataTable_produce("011D", 1);
                // The 04 group is the three consecutive codes 0400 to 0402, each with count 1. It
                // is the same in the Ver2 list.
                this.hex_MakeDataTable_produce("0400", 1);
                this.hex_MakeDataTable_produce("0401", 1);
                this.hex_MakeDataTable_produce("0402", 1);
                // The 05 group has gaps. It covers 0500-0503, 0506-050B, 0513-0515 and 0517-051F,
                // and leaves out 0504, 0505, 050C through 0512, and 0516. The Ver2 list has
                // exactly the same gaps.
                this.hex_MakeDataTable_produce("0500", 1);
                this.hex_MakeDataTable_produce("0501", 1);
                this.hex_MakeDataTable_produce("0502", 1);
                this.hex_MakeDataTable_produce("0503", 1);
                this.hex_MakeDataTable_produce("0506", 1);
                this.hex_MakeDataTable_produce("0507", 1);
                this.hex_MakeDataTable_produce("0508", 1);
                this.hex_MakeDataTable_produce("0509", 1);
                this.hex_MakeDataTable_produce("050A", 1);
                this.hex_MakeDataTable_produce("050B", 1);
                this.hex_MakeDataTable_produce("0513", 1);
                this.hex_MakeDataTable_produce("0514", 1);
                this.hex_MakeDataTable_produce("0515", 1);
                this.hex_MakeDataTable_produce("0517", 1);
                this.hex_MakeDataTable_produce("0518", 1);
                this.hex_MakeDataTable_produce("0519", 1);
                this.hex_MakeDataTable_produce("051A", 1);
                this.hex_MakeDataTable_produce("051B", 1);
                this.hex_MakeDataTable_produce("051C", 1);
                this.hex_MakeDataTable_produce("051D", 1);
                this.hex_MakeDataTable_produce("051E", 1);
                this.hex_MakeDataTable_produce("051F", 1);
                // In this branch the 06 run is unbroken from 0600 through 0613. It is the only
                // group in which the two release lists differ.
                this.hex_MakeDataTable_produce("0600", 1);
                this.hex_MakeDataTable_produce("0601", 1);
                this.hex_MakeDataTable_produce("0602", 1);
                this.hex_MakeDataTable_produce("0603", 1);
                this.hex_MakeDataTable_produce("0604", 1);
                this.hex_MakeDataTable_produce("0605", 1);
                this.hex_MakeDataTable_produce("0606", 1);
                this.hex_MakeDataTable_produce("0607", 1);
                this.hex_MakeDataTable_produce("0608", 1);
                // "0609" is passed only in this Ver1 branch, and the Ver2 list goes straight from
                // "0608" to "060A". That is the only difference between the two
                // hex_MakeDataTable_produce lists, and it gives this branch 119 calls against 118
                // for Ver2.
                this.hex_MakeDataTable_produce("0609", 1);
                this.hex_MakeDataTable_produce("060A", 1);
                this.hex_MakeDataTable_produce("060B", 1);
                this.hex_MakeDataTable_produce("060C", 1);
                this.hex_MakeDataTable_produce("060D", 1);
                this.hex_MakeDataTable_produce("060E", 1);
                this.hex_MakeDataTable_produce("060F", 1);
                this.hex_MakeDataTable_produce("0610", 1);
                this.hex_MakeDataTable_produce("0611", 1);
                this.hex_MakeDataTable_produce("0612", 1);
                this.hex_MakeDataTable_produce("0613", 1);
                // The 07 run is unbroken from 0700 to 0714, twenty-one codes, each with count 1.
                // The Ver2 list repeats it unchanged.
                this.hex_MakeDataTable_produce("0700", 1);
                this.hex_MakeDataTable_produce("0701", 1);
                this.hex_MakeDataTable_produce("0702", 1);
                this.hex_MakeDataTable_produce("0703", 1);
                this.hex_MakeDataTable_produce("0704", 1);
                this.hex_MakeDataTable_produce("0705", 1);
                this.hex_MakeDataTable_produce("0706", 1);
                this.hex_MakeDataTable_produce("0707", 1);
                this.hex_MakeDataTable_produce("0708", 1);
                this.hex_MakeDataTable_produce("0709", 1);
                this.hex_MakeDataTable_produce("070A", 1);
                this.hex_MakeDataTable_produce("070B", 1);
                this.hex_MakeDataTable_produce("070C", 1);
                this.hex_MakeDataTable_produce("070D", 1);
                this.hex_MakeDataTable_produce("070E", 1);
                this.hex_MakeDataTable_produce("070F", 1);
                this.hex_MakeDataTable_produce("0710", 1);
                this.hex_MakeDataTable_produce("0711", 1);
                this.hex_MakeDataTable_produce("0712", 1);
                this.hex_MakeDataTable_produce("0713", 1);
                this.hex_MakeDataTable_produce("0714", 1);
                // Two 0B codes with count 2 sit between the 07 and 08 runs. The 0B entries are
                // spread across the whole list rather than kept together: 0B02 and 0B04 near the
                // start, 0B16 and 0B18 here, then 0B1A, 0B1E and, much later, 0B1C.
                this.hex_MakeDataTable_produce("0B16", 2);
                this.hex_MakeDataTable_produce("0B18", 2);
                // The 08 group mixes counts: 0807, 080B, 080D and 0810 get 2, and the others get
                // 1. Within this group, each code with count 2 is followed by the listed code two
                // above it, for example 0807 then 0809 and 0810 then 0812. Each code with count 1
                // is followed by the code one above it, for example 0809 then 080A.
                this.hex_MakeDataTable_produce("0804", 1);
                this.hex_MakeDataTable_produce("0805", 1);
                this.hex_MakeDataTable_produce("0806", 1);
                this.hex_MakeDataTable_produce("0807", 2);
                this.hex_MakeDataTable_produce("0809", 1);
                this.hex_MakeDataTable_produce("080A", 1);
                this.hex_MakeDataTable_produce("080B", 2);
                this.hex_MakeDataTable_produce("080D", 2);
                this.hex_MakeDataTable_produce("080F", 1);
                this.hex_MakeDataTable_produce("0810", 2);
                this.hex_MakeDataTable_produce("0812", 1);
                // 0B1A and 0B1E, both with count 2, close the 08 area. 0B1C is not placed between
                // them; it appears further down, after 0C0C.
                this.hex_MakeDataTable_produce("0B1A", 2);
                this.hex_MakeDataTable_produce("0B1E", 2);
                // The 09 group runs 0900, 0901, 0902 (count 2) and 0904. Then 0C00 interrupts it
                // before the group resumes at 0907. Neither 0905 nor 0906 is passed.
                this.hex_MakeDataTable_produce("0900", 1);
                this.hex_MakeDataTable_produce("0901", 1);
                this.hex_MakeDataTable_produce("0902", 2);
                this.hex_MakeDataTable_produce("0904", 1);
                // "0C00" with count 2 sits inside the 09 group instead of with the other 0C codes.
                // The calls run in the written order, so moving this line would move whatever
                // hex_MakeDataTable_produce adds for it.
                this.hex_MakeDataTable_produce("0C00", 2);
                this.hex_MakeDataTable_produce("0907", 1);
                // 0908 with count 2, then 090A to 090C with count 1, close the 09 group. This
                // matches the 08 pattern of a count-2 code being followed by the code two above
                // it.
                this.hex_MakeDataTable_produce("0908", 2);
                this.hex_MakeDataTable_produce("090A", 1);
                this.hex_MakeDataTable_produce("090B", 1);
                this.hex_MakeDataTable_produce("090C", 1);
                // The 0A group is the unbroken run 0A00 to 0A04, each with count 1, and it is the
                // same in both branches.
                this.hex_MakeDataTable_produce("0A00", 1);
                this.hex_MakeDataTable_produce("0A01", 1);
                this.hex_MakeDataTable_produce("0A02", 1);
                this.hex_MakeDataTable_produce("0A03", 1);
                this.hex_MakeDataTable_produce("0A04", 1);
                // Six 0C codes follow, from 0C02 to 0C0C, each two above the one before and each
                // with count 2. 0C0E is not in the list, and 0C10 and 0C12 come only after the
                // 0B1C entry.
                this.hex_MakeDataTable_produce("0C02", 2);
                this.hex_MakeDataTable_produce("0C04", 2);
                this.hex_MakeDataTable_produce("0C06", 2);
                this.hex_MakeDataTable_produce("0C08", 2);
                this.hex_MakeDataTable_produce("0C0A", 2);
                this.hex_MakeDataTable_produce("0C0C", 2);
                // "0B1C" sits between 0C0C and 0C10, out of numeric order among both the 0B and
                // the 0C entries. Its place in the call order is kept as written.
                this.hex_MakeDataTable_produce("0B1C", 2);
                this.hex_MakeDataTable_produce("0C10", 2);
                // This is the last delegated call of the Ver1 branch. From the next line on, the
                // branch builds its rows directly instead of handing codes to
                // hex_MakeDataTable_produce.
                this.hex_MakeDataTable_produce("0C12", 2);
                // From here on, 128 rows are built by hand with one shared recipe. NewRow creates
                // a row with hex_table's columns that is not yet part of the table. Any columns
                // other than "msg" keep their default values. The row joins the table only at
                // Rows.Add, so an exception between these lines leaves that particular row out.
                row = this.hex_table.NewRow();
                // The body is SW_NUM followed by ten fixed space-separated tokens. Across the 128
                // rows only the fourth and fifth tokens change. The fifth steps through 30-39 and
                // then 41-46, sixteen values. After each full pass the fourth moves to the next of
                // 30 to 37, eight values, which gives 8 x 16 = 128 rows. Tokens one to three stay
                // "30 33 39", tokens six to nine stay "30", and the tenth is always "45". The
                // literal begins with a space, so SW_NUM needs none of its own.
                str = this.SW_NUM + " 30 33 39 30 30 30 30 30 30 45";
                // LRC2 receives the whole body including SW_NUM. A different SW_NUM therefore
                // changes every row's suffix even though the literal tokens stay the same. The 3A
                // prefix and the 0D 0A ending are added later and are never part of what LRC2
                // sees.
                s = LRC2(str);
                // Uppercasing sits between LRC2 and convert16, so convert16 always receives
                // capital letters whatever case LRC2 returns. Digits and spaces pass through
                // ToUpper unchanged.
                s = s.ToUpper();
                // TrimEnd with an empty char array trims trailing white space, exactly as a call
                // with no arguments would. Any spaces or line breaks at the end of convert16's
                // result are therefore dropped before the suffix is joined on. Without this step
                // the finished msg could hold a doubled space, or a stray line break, before 0D
                // 0A.
                s = this.convert16(s).TrimEnd(new char[0]);
                // The body and the converted suffix are joined with exactly one space. This
                // matches the single space used between every other token of the message. str
                // itself is left untouched, which is why LRC2 above saw only the body.
                s = str + " " + s;
                // The stored text is 3A, then SW_NUM, the ten body tokens, the converted suffix,
                // and finally 0D and 0A, each separated by a single space. For this first row that
                // is "3A " + SW_NUM + " 30 33 39 30 30 30 30 30 30 45 " + suffix + " 0D 0A". The
                // framing tokens are literals and are the same for every hand-built row in the
                // method.
                row["msg"] = "3A " + s + " 0D 0A";
                // Rows.Add appends at the end, so the row order in hex_table follows the order of
                // these blocks. This first hand-built row lands after whatever
                // hex_MakeDataTable_produce added above.
                this.hex_table.Rows.Add(row);
                // Each block needs its own NewRow. If this line were left out, row would still
                // point at the row just added. The msg assignment would then overwrite that row's
                // text, and Rows.Add would throw an ArgumentException because the row already
                // belongs to hex_table.
                row = this.hex_table.NewRow();
                // This second row matches the first except that its fifth body token is 31 instead
                // of 30. Only its LRC2 input, and so its suffix, differs.
                str = this.SW_NUM + " 30 33 39 30 31 30 30 30 30 45";
                // The suffix is worked out again for every row from that row's own body. Changing
                // any literal token therefore needs no separate suffix edit, because LRC2 and
                // convert16 pick up the change when the table is next rebuilt.
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Third row: the fifth token is 32. Every block keeps the same eight-line shape,
                // so rows can be found by their token pair alone when looking for a particular
                // entry.
                str = this.SW_NUM + " 30 33 39 30 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Here the fifth token skips from 39 to 41. No row uses any of 3A to 3F or 40 in
                // that place, which is why each pass has sixteen rows rather than twenty-three.
                // This is row 11 of the 128.
                str = this.SW_NUM + " 30 33 39 30 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Row 16 is the last of the first pass, with fifth token 46. The next block sets
                // the fifth token back to 30 and raises the fourth from 30 to 31.
                str = this.SW_NUM + " 30 33 39 30 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The second pass of sixteen starts here with the fourth token at 31 and the fifth
                // at 30. This is row 17 of the 128. The other eight tokens are unchanged from the
                // first pass.
                str = this.SW_NUM + " 30 33 39 31 30 30 30 30 30 45";
                // If LRC2 ever returned null, the ToUpper call on the next line would throw a
                // NullReferenceException. Because Clear has already run and earlier rows have been
                // added, the table would be left holding only the rows built so far.
                s = LRC2(str);
                s = s.ToUpper();
                // convert16's result is trimmed before anything checks it. A null result would
                // throw right here at TrimEnd, and an empty result would leave s empty, so the
                // join two lines down would produce a message with two spaces in a row before 0D
                // 0A.
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                // Every Rows.Add raises hex_table's RowChanging and RowChanged events. Any
                // handlers attached to the table therefore run once per row, 136 times for the
                // hand-built rows of a recognised release, plus any calls caused by
                // hex_MakeDataTable_produce.
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Row 27, fourth token 31 and fifth token 41. The jump from 39 to 41 happens in
                // every pass, not only the first.
                str = this.SW_NUM + " 30 33 39 31 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The third pass starts with the fourth token at 32, row 33 of the 128. The fifth
                // token starts again at 30 and will again run to 46 over sixteen rows.
                str = this.SW_NUM + " 30 33 39 32 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 38 30 30 30 30 45";
                // Nothing in this method catches an exception. If one is thrown at this row, row
                // 41, the rows added before it stay in hex_table and the rest are never built, so
                // callers can see a partly filled table.
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The fourth pass starts with the fourth token at 33, row 49. If SW_NUM were null,
                // C# concatenation would treat it as empty, and this and every other body would
                // then begin with the space from the literal.
                str = this.SW_NUM + " 30 33 39 33 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 38 30 30 30 30 45";
                s = LRC2(str);
                // The order of the steps matters. Moving ToUpper after convert16 would uppercase
                // the converted text instead of convert16's input, and moving the TrimEnd after
                // the join would trim the whole message rather than the suffix alone. Row 57 uses
                // fourth token 33 and fifth 37.
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                // s is reused: it holds LRC2's result, then the converted suffix, then body plus
                // suffix. str keeps the bare body throughout, which is why LRC2 could be given a
                // value that was not yet joined to anything.
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The fifth pass starts with the fourth token at 34, row 65. This is the halfway
                // point of the 128 rows; the same layout continues for four more passes.
                str = this.SW_NUM + " 30 33 39 34 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The sixth pass starts with the fourth token at 35, row 81. Apart from tokens
                // four and five, the body has the same ten tokens as row 1.
                str = this.SW_NUM + " 30 33 39 35 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                // Only the "msg" field of each row is written. Any other column hex_table may
                // define stays at its default, so the message is the only value these hand-built
                // rows carry.
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The seventh pass starts with the fourth token at 36, row 97. The fifth token
                // again runs 30 to 39 and then 41 to 46.
                str = this.SW_NUM + " 30 33 39 36 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                // For row 105, fourth token 36 and fifth 38, the stored text follows the same
                // layout as row 1: 3A, the body, its own suffix, then 0D 0A.
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The eighth and final pass starts with the fourth token at 37, row 113. No pass
                // in this method uses a fourth token above 37.
                str = this.SW_NUM + " 30 33 39 37 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Row 128, with fourth token 37 and fifth 46, is the last hand-built row of the
                // Ver1 branch. Once it is added, control skips the Ver2 branch and goes on to the
                // shared rows after it.
                str = this.SW_NUM + " 30 33 39 37 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                // After this Add the Ver1 branch has placed 128 hand-built rows, after the 119
                // delegated calls. Execution continues at the shared block that follows the
                // if/else.
                this.hex_table.Rows.Add(row);
            }
            else if (this.Release_XC100 == this.Ver2)
            {
                // The Ver2 list starts exactly like Ver1's, with the same codes, counts and order,
                // up to and including "0608".
                this.hex_MakeDataTable_produce("0100", 1);
                this.hex_MakeDataTable_produce("0101", 1);
                this.hex_MakeDataTable_produce("0102", 1);
                this.hex_MakeDataTable_produce("0103", 1);
                this.hex_MakeDataTable_produce("0104", 1);
                this.hex_MakeDataTable_produce("0106", 1);
                this.hex_MakeDataTable_produce("0107", 1);
                // As in Ver1, "0B02" and "0B04" with count 2 come before the 010B to 011D entries.
                // This part of the list does not differ between the releases.
                this.hex_MakeDataTable_produce("0B02", 2);
                this.hex_MakeDataTable_produce("0B04", 2);
                this.hex_MakeDataTable_produce("010B", 1);
                this.hex_MakeDataTable_produce("010C", 1);
                this.hex_MakeDataTable_produce("0114", 1);
                this.hex_MakeDataTable_produce("0115", 1);
                this.hex_MakeDataTable_produce("011D", 1);
                this.hex_MakeDataTable_produce("0400", 1);
                this.hex_MakeDataTable_produce("0401", 1);
                this.hex_MakeDataTable_produce("0402", 1);
                // The Ver2 05 group has the same gaps as Ver1. An edit made to one list's 05
                // entries is not picked up by the other list, since the two are separate literal
                // sequences.
                this.hex_MakeDataTable_produce("0500", 1);
                this.hex_MakeDataTable_produce("0501", 1);
                this.hex_MakeDataTable_produce("0502", 1);
                this.hex_MakeDataTable_produce("0503", 1);
                this.hex_MakeDataTable_produce("0506", 1);
                this.hex_MakeDataTable_produce("0507", 1);
                this.hex_MakeDataTable_produce("0508", 1);
                this.hex_MakeDataTable_produce("0509", 1);
                this.hex_MakeDataTable_produce("050A", 1);
                this.hex_MakeDataTable_produce("050B", 1);
                this.hex_MakeDataTable_produce("0513", 1);
                this.hex_MakeDataTable_produce("0514", 1);
                this.hex_MakeDataTable_produce("0515", 1);
                this.hex_MakeDataTable_produce("0517", 1);
                this.hex_MakeDataTable_produce("0518", 1);
                this.hex_MakeDataTable_produce("0519", 1);
                this.hex_MakeDataTable_produce("051A", 1);
                this.hex_MakeDataTable_produce("051B", 1);
                this.hex_MakeDataTable_produce("051C", 1);
                this.hex_MakeDataTable_produce("051D", 1);
                this.hex_MakeDataTable_produce("051E", 1);
                this.hex_MakeDataTable_produce("051F", 1);
                this.hex_MakeDataTable_produce("0600", 1);
                this.hex_MakeDataTable_produce("0601", 1);
                this.hex_MakeDataTable_produce("0602", 1);
                this.hex_MakeDataTable_produce("0603", 1);
                this.hex_MakeDataTable_produce("0604", 1);
                this.hex_MakeDataTable_produce("0605", 1);
                this.hex_MakeDataTable_produce("0606", 1);
                this.hex_MakeDataTable_produce("0607", 1);
                // "0608" is the last Ver2 entry before the only place where the two lists part
                // ways.
                this.hex_MakeDataTable_produce("0608", 1);
                // After "0608" this list continues at "060A" with no "0609" call. From here to the
                // end of the list, every code and count matches the Ver1 list.
                this.hex_MakeDataTable_produce("060A", 1);
                this.hex_MakeDataTable_produce("060B", 1);
                this.hex_MakeDataTable_produce("060C", 1);
                this.hex_MakeDataTable_produce("060D", 1);
                this.hex_MakeDataTable_produce("060E", 1);
                this.hex_MakeDataTable_produce("060F", 1);
                this.hex_MakeDataTable_produce("0610", 1);
                this.hex_MakeDataTable_produce("0611", 1);
                this.hex_MakeDataTable_produce("0612", 1);
                this.hex_MakeDataTable_produce("0613", 1);
                // The 07 run matches Ver1's unbroken run from 0700 to 0714.
                this.hex_MakeDataTable_produce("0700", 1);
                this.hex_MakeDataTable_produce("0701", 1);
                this.hex_MakeDataTable_produce("0702", 1);
                this.hex_MakeDataTable_produce("0703", 1);
                this.hex_MakeDataTable_produce("0704", 1);
                this.hex_MakeDataTable_produce("0705", 1);
                this.hex_MakeDataTable_produce("0706", 1);
                this.hex_MakeDataTable_produce("0707", 1);
                this.hex_MakeDataTable_produce("0708", 1);
                this.hex_MakeDataTable_produce("0709", 1);
                this.hex_MakeDataTable_produce("070A", 1);
                this.hex_MakeDataTable_produce("070B", 1);
                this.hex_MakeDataTable_produce("070C", 1);
                this.hex_MakeDataTable_produce("070D", 1);
                this.hex_MakeDataTable_produce("070E", 1);
                this.hex_MakeDataTable_produce("070F", 1);
                this.hex_MakeDataTable_produce("0710", 1);
                this.hex_MakeDataTable_produce("0711", 1);
                this.hex_MakeDataTable_produce("0712", 1);
                this.hex_MakeDataTable_produce("0713", 1);
                this.hex_MakeDataTable_produce("0714", 1);
                // As in Ver1, 0B16 and 0B18 with count 2 sit between the 07 and 08 runs.
                this.hex_MakeDataTable_produce("0B16", 2);
                this.hex_MakeDataTable_produce("0B18", 2);
                this.hex_MakeDataTable_produce("0804", 1);
                this.hex_MakeDataTable_produce("0805", 1);
                this.hex_MakeDataTable_produce("0806", 1);
                // The 08 counts match Ver1: 2 for 0807, 080B, 080D and 0810, and 1 for the others.
                this.hex_MakeDataTable_produce("0807", 2);
                this.hex_MakeDataTable_produce("0809", 1);
                this.hex_MakeDataTable_produce("080A", 1);
                this.hex_MakeDataTable_produce("080B", 2);
                this.hex_MakeDataTable_produce("080D", 2);
                this.hex_MakeDataTable_produce("080F", 1);
                this.hex_MakeDataTable_produce("0810", 2);
                this.hex_MakeDataTable_produce("0812", 1);
                this.hex_MakeDataTable_produce("0B1A", 2);
                this.hex_MakeDataTable_produce("0B1E", 2);
                this.hex_MakeDataTable_produce("0900", 1);
                this.hex_MakeDataTable_produce("0901", 1);
                this.hex_MakeDataTable_produce("0902", 2);
                this.hex_MakeDataTable_produce("0904", 1);
                // 0C00 again sits inside the 09 group, in the same position as in the Ver1 list.
                this.hex_MakeDataTable_produce("0C00", 2);
                this.hex_MakeDataTable_produce("0907", 1);
                this.hex_MakeDataTable_produce("0908", 2);
                this.hex_MakeDataTable_produce("090A", 1);
                this.hex_MakeDataTable_produce("090B", 1);
                this.hex_MakeDataTable_produce("090C", 1);
                this.hex_MakeDataTable_produce("0A00", 1);
                this.hex_MakeDataTable_produce("0A01", 1);
                this.hex_MakeDataTable_produce("0A02", 1);
                this.hex_MakeDataTable_produce("0A03", 1);
                this.hex_MakeDataTable_produce("0A04", 1);
                // The six 0C codes from 0C02 to 0C0C with count 2 match Ver1, including the lack
                // of 0C0E.
                this.hex_MakeDataTable_produce("0C02", 2);
                this.hex_MakeDataTable_produce("0C04", 2);
                this.hex_MakeDataTable_produce("0C06", 2);
                this.hex_MakeDataTable_produce("0C08", 2);
                this.hex_MakeDataTable_produce("0C0A", 2);
                this.hex_MakeDataTable_produce("0C0C", 2);
                // 0B1C stays between 0C0C and 0C10 here too, so both lists keep the same unusual
                // order.
                this.hex_MakeDataTable_produce("0B1C", 2);
                this.hex_MakeDataTable_produce("0C10", 2);
                // This is the 118th and last delegated call of the Ver2 branch; hand-built rows
                // follow.
                this.hex_MakeDataTable_produce("0C12", 2);
                // The Ver2 hand-built rows have the same 128 bodies in the same order as Ver1.
                // Choosing Ver2 over Ver1 therefore changes only whether "0609" is passed to
                // hex_MakeDataTable_produce; these rows come out the same for a given SW_NUM.
                row = this.hex_table.NewRow();
                // The first Ver2 body is identical to row 1 of Ver1. Its suffix is identical too,
                // provided LRC2 and convert16 return the same output for the same input.
                str = this.SW_NUM + " 30 33 39 30 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                // Both release branches use the same framing literals, "3A " and " 0D 0A". A
                // change to the framing has to be made in every block of both branches and in the
                // shared tail.
                row["msg"] = "3A " + s + " 0D 0A";
                // This Add places the first hand-built Ver2 row after whatever the 118 delegated
                // calls produced.
                this.hex_table.Rows.Add(row);
                // Each Ver2 block starts with a fresh NewRow for the same reason as in Ver1: the
                // row just added already belongs to hex_table and cannot be added again.
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Row 11 of the Ver2 run, where the fifth token jumps from 39 to 41, as it does in
                // Ver1.
                str = this.SW_NUM + " 30 33 39 30 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 30 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 second pass starts with the fourth token at 31, row 17. Its bodies
                // match the Ver1 rows block for block.
                str = this.SW_NUM + " 30 33 39 31 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 31 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 third pass starts with the fourth token at 32, row 33 of the 128 Ver2
                // hand-built rows.
                str = this.SW_NUM + " 30 33 39 32 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 32 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 fourth pass starts with the fourth token at 33, row 49. The other eight
                // body tokens stay "30 33 39" in front and "30 30 30 30 45" behind.
                str = this.SW_NUM + " 30 33 39 33 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 33 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 fifth pass starts with the fourth token at 34, row 65, the midpoint of
                // this branch's hand-built rows.
                str = this.SW_NUM + " 30 33 39 34 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 34 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 sixth pass starts with the fourth token at 35, row 81. As in Ver1, an
                // exception from LRC2 or convert16 at any row leaves the rows added before it in
                // place.
                str = this.SW_NUM + " 30 33 39 35 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 35 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 seventh pass starts with the fourth token at 36, row 97.
                str = this.SW_NUM + " 30 33 39 36 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 36 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // The Ver2 eighth and last pass starts with the fourth token at 37, row 113. Its
                // sixteen rows end the branch.
                str = this.SW_NUM + " 30 33 39 37 30 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 31 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 32 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 33 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 34 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 35 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 36 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 37 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 38 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 39 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 41 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 42 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 43 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 44 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                str = this.SW_NUM + " 30 33 39 37 45 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                this.hex_table.Rows.Add(row);
                row = this.hex_table.NewRow();
                // Row 128 of the Ver2 run, with fourth token 37 and fifth 46, is the last body in
                // this branch and matches the final Ver1 body.
                str = this.SW_NUM + " 30 33 39 37 46 30 30 30 30 45";
                s = LRC2(str);
                s = s.ToUpper();
                s = this.convert16(s).TrimEnd(new char[0]);
                s = str + " " + s;
                row["msg"] = "3A " + s + " 0D 0A";
                // After this Add the Ver2 branch is done, and control goes on to the shared rows
                // below exactly as it does after the Ver1 branch.
                this.hex_table.Rows.Add(row);
            }
            // This block runs after the Ver1 branch, after the Ver2 branch, or on its own when
            // neither matched. Its eight rows are therefore always the last rows of hex_table.
            // With an unrecognised release they are the only rows.
            row = this.hex_table.NewRow();
            // The body uses the same recipe with different tokens. Token three is 30 instead of 39
            // and token four is 42. Tokens five and six change from row to row. Tokens seven to
            // nine are "30 30 30", and the tenth is 32 instead of 45. The first two tokens, "30
            // 33", match the 128-row runs.
            str = this.SW_NUM + " 30 33 30 42 30 36 30 30 30 32";
            // LRC2 sees only this shorter-varied body, so these eight rows get suffixes of their
            // own even though they share SW_NUM and the first two tokens with the release rows.
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            // The framing is identical to every other hand-built row, so these tail rows can only
            // be told apart from the release rows by their body tokens.
            row["msg"] = "3A " + s + " 0D 0A";
            // This is the first tail row, with tokens five and six "30 36". The seven rows that
            // follow use "30 38", "30 41", "30 43", "30 45", "31 30", "31 32" and "31 34" in that
            // order.
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Second tail row: tokens five and six are "30 38". All other body tokens match the
            // first tail row.
            str = this.SW_NUM + " 30 33 30 42 30 38 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Third tail row: the pair is "30 41". Token five stays 30 for the first five tail
            // rows.
            str = this.SW_NUM + " 30 33 30 42 30 41 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Fourth tail row, with pair "30 43". Only token six differs from the row above.
            str = this.SW_NUM + " 30 33 30 42 30 43 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Fifth tail row, with pair "30 45". It is the last tail row whose token five is 30.
            str = this.SW_NUM + " 30 33 30 42 30 45 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Sixth tail row: token five becomes 31 and token six goes back to 30, giving "31 30".
            str = this.SW_NUM + " 30 33 30 42 31 30 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Seventh tail row, with pair "31 32".
            str = this.SW_NUM + " 30 33 30 42 31 32 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            this.hex_table.Rows.Add(row);
            row = this.hex_table.NewRow();
            // Eighth and last tail row, with pair "31 34". No further rows are added after it.
            str = this.SW_NUM + " 30 33 30 42 31 34 30 30 30 32";
            s = LRC2(str);
            s = s.ToUpper();
            s = this.convert16(s).TrimEnd(new char[0]);
            s = str + " " + s;
            row["msg"] = "3A " + s + " 0D 0A";
            // After this Add the method returns. hex_table then holds 136 hand-built rows after
            // the delegated ones for Ver1 or Ver2, or only these 8 rows when Release_XC100 matched
            // neither.
            this.hex_table.Rows.Add(row);
        }
    }
}
