/*
 * Describes the controller's parameters for each release and turns them into grids, tables and
 * Modbus ASCII frames. The dN methods fill part_DGV from the Par_Rows catalog. Par_Num gives each
 * group's last row index and its place in the bulk read that hex_MakeDataTable builds.
 * Initial_Parameter2 finds register positions and the point grid layout. Each seedN method builds
 * its page on the first visit and later refills it from the dtNN snapshot that seed takes of the
 * grid named by t1. Search_par_location and Initial_Parameter read values back out of those
 * snapshots, and sp_par_change turns one value into a write frame.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rows of the parameter tables by address: address|name|LanguagePack key of the
        /// description|range text|default. Names, texts and defaults are XC100's for the same
        /// address; an address missing here is named by itself and has no description, no range
        /// and default 0.
        /// </summary>
        static readonly string[] Par_Rows =
        {
            "0100h|PKp|d1_1||120", "0101h|PKv|d1_2||60", "0102h|PTv|d1_3||25", "0103h|PKd|d1_4||320",
            "0104h|PDv|d1_5|0~20|5", "0106h|Ff|d1_7|0~100|0", "0107h|ErrCountClr|d1_8|0~1|1",
            "0108h|FullCountValue|d1_9|1~100000|30000", "010Ah|InPositionZone|d1_10|0~1000|4",
            "010Bh|ElectroGearNum|d1_11|1~10000|1", "010Ch|ElectroGearDen|d1_12|1~10000|1",
            "0114h|PosDir|d1_13|0~1|0", "0115h|SelComPulse|d1_14|0~2|0", "011Dh|NearZone|d1_26|0~10000|4",
            "0400h|DigPushTrqRateCw|d4_1|0~1000|1000", "0401h|DigPushTrqRateCcw|d4_2|0~1000|1000",
            "0402h|TrqLmtTime|d4_3|0~10000|1000",
            "0500h|MaxTrqRate|d5_1|0~650|650", "0501h|FullTrqTime|d5_2|500~10000|1000",
            "0502h|SelChangeMode|d5_3|2|2", "0503h|ModeSwitch|d5_4|0~1|0", "0506h|AutoPfDetect|d5_6|0~2|0",
            "0507h|PfDetectMode|d5_7|0~3|0", "0508h|SelMon1|d5_20|0~2|0", "0509h|SelMon2|d5_21|0~2|0",
            "050Ah|ScaleFactorMon1|d5_22|1~20|1", "0513h|LpfSpeed|d5_10|0~3|0", "0514h|SelCommand|d5_11|0~1|1",
            "0515h|ServoState|d5_12|0~1|0", "0517h|InitializeDelay|d5_13|0~32767|0",
            "0518h|BrakeEnable|d5_14|0~1|0", "0519h|BrakeOnTime|d5_15|0~1000|0", "051Ah|BrakeOffTime|d5_16|0~1000|0",
            "051Bh|OrgRetRestrict|d5_17|0~1|1", "051Ch|OverCrntDetctVal|d5_18|0~1000|950",
            "051Dh|OverCrentDetctTime|d5_19|0~32767|5000", "051Eh|UseTotalRev|d5_29|0~1|0",
            "0600h|ORG|d6_1|1|1", "0601h|JOG+|d6_2|0、9～14|0", "0602h|JOG-|d6_3|0、9～14|0",
            "0603h|MANUAL|d6_4|0、±9～±14|0", "0604h|TEACH|d6_5|0、9～14|9", "0605h|ALM_RESET|d6_6|3|3",
            "0606h|SERVO ON/OFF|d6_7|-2|-2", "0607h|LOCK|d6_8|0、±9～±14|10", "0608h|START|d6_9|4|4",
            "0609h|CONT_MODE|d6_10|0、±9～±14|0", "060Ah|PRGSEL0|d6_11|5|5", "060Bh|PRGSEL1|d6_12|6|6",
            "060Ch|PRGSEL2|d6_13|7|7", "060Dh|PRGSEL3|d6_14|8|8", "060Eh|PRGSEL4|d6_15|0、9～14|9",
            "060Fh|PRGSEL5|d6_16|0、9～14|0", "0610h|PRGSEL6|d6_17|0、9～14|0", "0611h|ORG_SIG|d6_18|0、±9～±14|0",
            "0612h|BK_OFF|d6_19|0、±9～±14|0", "0613h|FULL_COUNT|d6_20|0、±9～±14|0",
            "0700h|INPOSITION|d7_1|0、±2～±10|2", "0701h|ALARM|d7_2|0、±2～±10|0", "0702h|READY|d7_3|0、±2～±10|3",
            "0703h|MOVE|d7_4|0、±2～±10|4", "0704h|ORG-S|d7_5|1|1", "0705h|SERVO-S|d7_6|0、±2～±10|5",
            "0706h|PRGSEL0-S|d7_7|0、±2～±10|0", "0707h|PRGSEL1-S|d7_8|0、±2～±10|0", "0708h|PRGSEL2-S|d7_9|0、±2～±10|0",
            "0709h|PRGSEL3-S|d7_10|0、±2～±10|0", "070Ah|PRGSEL4-S|d7_11|0、±2～±10|0", "070Bh|PRGSEL5-S|d7_12|0、±2～±10|0",
            "070Ch|PRGSEL6-S|d7_13|0、±2～±10|0", "070Dh|TRQ_LMT|d7_14|0、±2～±10|0", "070Eh|ERR0|d7_15|0、±2～±10|0",
            "070Fh|ERR1|d7_16|0、±2～±10|0", "0710h|ERR2|d7_17|0、±2～±10|0", "0711h|ERR3|d7_18|0、±2～±10|0",
            "0712h|INRANGE|d7_19|0、±2～±10|0", "0713h|NEAR|d7_20|0、±2～±10|0", "0714h|SOFTLMT|d7_21|0、±2～±10|0",
            "0800h|LowSpeed|d8_1||100.0", "0802h|HighSpeed|d8_2||1000.0", "0804h|AccelTime|d8_3|1~30000|100",
            "0805h|DecelTime|d8_15|1~30000|100", "0806h|Sratio|d8_4|0~100|0", "0807h|TrqLimitPress|d8_5||0",
            "0809h|MoveDir|d8_6|0~1|0", "080Ah|MoveSttSet|d8_7|0~1|0", "080Bh|PulseNum|d8_8|1~65535|1",
            "080Dh|PulseDen|d8_9|1~65535|1", "080Fh|JogInchingSpd|d8_10|1~1000|200", "0810h|JogInchingData|d8_11||0",
            "0812h|JogInchingWait|d8_12|0~1000|0", "0813h|PlusSoftLimit|d8_13|0~21474836.47|0",
            "0815h|MinusSoftLimit|d8_14|-21474836.48~0|0",
            "0900h|OrgMode|d9_1|0~7|0", "0901h|OrgSpeed|d9_2|1~100|100", "0902h|OrgOffset|d9_3||0",
            "0904h|OrgOffsetSpeed|d9_4|1~100|100", "0905h|OrgData|d9_5||0", "0907h|OrgTrqLimit|d9_6|0~1000|500",
            "0908h|OrgOffset_Z|d9_7||0", "090Ah|OrgTrqLmtTime|d9_8|0~10000|0", "090Bh|OrgSpeed_Z1|d9_9|1~100|1",
            "090Ch|OrgSpeed_Z2|d9_10|1~100|1",
            "0A00h|BaudRate|d10_1|0~4|1", "0A01h|DataSize|d10_2|0~1|0", "0A02h|Parity|d10_3|0~2|0",
            "0A03h|Broadcast|d10_4|0~1|0", "0A04h|Protocol|d10_5|0~1|0"
        };

        /// <summary>
        /// Adds the rows of the given addresses (separated by spaces) to part_DGV in that order:
        /// address, name, description, range text, default.
        /// </summary>
        private void Par_Rows_Add(string addresses)
        {
            // Matching on the address plus '|' compares the whole first field. An address absent
            // from the catalog gets a row named by itself: 0105h, which d1 lists for every
            // release, shows as 0105h, 0105h, no description, no range and default 0.
            foreach (string adr in addresses.Split(' '))
            {
                string[] row = Array.Find(Par_Rows, r => r.StartsWith(adr + "|"))?.Split('|') ?? new string[] { adr, adr, "", "", "0" };
                // The description is translated only for a nonempty key, so a row without one
                // shows an empty cell.
                part_DGV.Rows.Add(row[0], row[1], row[2] == "" ? "" : Language_Change(row[2]), row[3], row[4]);
            }
        }

        // The parameter groups of each release, in the order the controller reads them
        // (hex_MakeDataTable4); their row counts are the TC_dNN + 1 of Par_Num.
        private void d1()
        {
            // Ver1 lists 14 addresses (TC_d01 13), Ver2 lists 25 (24), and Ver3 and Ver4 list 21
            // (20). A release that matches no branch adds no rows.
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0100h 0101h 0102h 0103h 0104h 0105h 0106h 0107h 0108h 010Ah 010Bh 010Ch 0114h 0115h");
            }
            else if (Release_TC100 == Ver2)
            {
                Par_Rows_Add("0100h 0101h 0102h 0103h 0104h 0105h 0106h 0107h 0108h 010Ah 010Bh 010Ch 010Dh 010Fh 0110h 0111h 0112h 0113h 0114h 0115h 0117h 0118h 0119h 011Ch 011Dh");
            }
            else if (Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Par_Rows_Add("0100h 0101h 0102h 0103h 0104h 0105h 0106h 0107h 0108h 010Ah 010Bh 010Ch 010Dh 010Fh 0110h 0111h 0112h 0113h 0114h 0115h 011Dh");
            }
        }

        /// <summary>
        /// Adds no rows in any release.
        /// </summary>
        private void d2()
        {
        }

        private void d3()
        {
        }

        private void d4()
        {
            // Three rows for Ver1 (TC_d04 2), five for the other releases (4).
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0400h 0401h 0402h");
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Par_Rows_Add("0400h 0401h 0402h 0406h 0407h");
            }
        }

        private void d5()
        {
            // Row counts of 12, 15 and 21 match TC_d05 values of 11, 14 and 20. Only Ver1 has
            // 050Ah. 0505h and 050Eh are not in Par_Rows, so they show as bare addresses with
            // default 0.
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0500h 0501h 0502h 0503h 0505h 0506h 0507h 050Ah 050Eh 0513h 0514h 0515h");
            }
            else if (Release_TC100 == Ver2)
            {
                Par_Rows_Add("0500h 0501h 0502h 0503h 0505h 0506h 0507h 050Eh 0513h 0514h 0515h 0517h 0518h 0519h 051Ah");
            }
            else if (Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Par_Rows_Add("0500h 0501h 0502h 0503h 0505h 0506h 0507h 0508h 0509h 050Eh 0513h 0514h 0515h 0517h 0518h 0519h 051Ah 051Bh 051Ch 051Dh 051Eh");
            }
        }

        private void d6()
        {
            // Ver4 drops 0609h, so its 19 rows give TC_d06 18 as in Ver1; Ver2 and Ver3 have 20
            // rows (19).
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0600h 0601h 0602h 0603h 0604h 0605h 0606h 0607h 0608h 0609h 060Ah 060Bh 060Ch 060Dh 060Eh 060Fh 0610h 0611h 0612h");
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3)
            {
                Par_Rows_Add("0600h 0601h 0602h 0603h 0604h 0605h 0606h 0607h 0608h 0609h 060Ah 060Bh 060Ch 060Dh 060Eh 060Fh 0610h 0611h 0612h 0613h");
            }
            else if (Release_TC100 == Ver4)
            {
                Par_Rows_Add("0600h 0601h 0602h 0603h 0604h 0605h 0606h 0607h 0608h 060Ah 060Bh 060Ch 060Dh 060Eh 060Fh 0610h 0611h 0612h 0613h");
            }
        }

        private void d7()
        {
            // 19 rows for Ver1 (TC_d07 18), 21 for the other releases (20).
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0700h 0701h 0702h 0703h 0704h 0705h 0706h 0707h 0708h 0709h 070Ah 070Bh 070Ch 070Dh 070Eh 070Fh 0710h 0711h 0712h");
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Par_Rows_Add("0700h 0701h 0702h 0703h 0704h 0705h 0706h 0707h 0708h 0709h 070Ah 070Bh 070Ch 070Dh 070Eh 070Fh 0710h 0711h 0712h 0713h 0714h");
            }
        }

        private void d8()
        {
            // 0800h and 0802h come first in every list, which Par_Num relies on when it places
            // them one by one. Ver2 to Ver4 add 0805h, for 15 rows.
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0800h 0802h 0804h 0806h 0807h 0809h 080Ah 080Bh 080Dh 080Fh 0810h 0812h 0813h 0815h");
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Par_Rows_Add("0800h 0802h 0804h 0805h 0806h 0807h 0809h 080Ah 080Bh 080Dh 080Fh 0810h 0812h 0813h 0815h");
            }
        }

        private void d9()
        {
            // 0905h is the fifth row (index 4) in both lists; it is the row the file save converts
            // and Search_par_location finds.
            if (Release_TC100 == Ver1)
            {
                Par_Rows_Add("0900h 0901h 0902h 0904h 0905h 0907h 0908h");
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Par_Rows_Add("0900h 0901h 0902h 0904h 0905h 0907h 0908h 090Ah 090Bh 090Ch");
            }
        }

        private void d10()
        {
            // Five rows in every release (TC_d10 4).
            Par_Rows_Add("0A00h 0A01h 0A02h 0A03h 0A04h");
        }

        /// <summary>
        /// Last row index of each parameter group (rows - 1) for the release, and the reply
        /// ranges ModbusRxProcess1 maps onto them. Ver1 to Ver4 as Point_data_conversion counts
        /// them.
        /// </summary>
        public void Par_Num()
        {
            // A release that matches no branch leaves the earlier TC_dNN values in place, and the
            // indexes below are then computed from those.
            if (Release_TC100 == Ver1)
            {
                TC_d01 = 13; TC_d04 = 2; TC_d05 = 11; TC_d06 = 18; TC_d07 = 18; TC_d08 = 13; TC_d09 = 6; TC_d10 = 4;
            }
            else if (Release_TC100 == Ver2)
            {
                TC_d01 = 24; TC_d04 = 4; TC_d05 = 14; TC_d06 = 19; TC_d07 = 20; TC_d08 = 14; TC_d09 = 9; TC_d10 = 4;
            }
            else if (Release_TC100 == Ver3)
            {
                TC_d01 = 20; TC_d04 = 4; TC_d05 = 20; TC_d06 = 19; TC_d07 = 20; TC_d08 = 14; TC_d09 = 9; TC_d10 = 4;
            }
            else if (Release_TC100 == Ver4)
            {
                TC_d01 = 20; TC_d04 = 4; TC_d05 = 20; TC_d06 = 18; TC_d07 = 20; TC_d08 = 14; TC_d09 = 9; TC_d10 = 4;
            }

            // Each group starts one past the previous group's end. Group 08 takes its first two
            // rows (0800h, 0802h) singly before its range.
            TC_d04_1 = TC_d01 + 1;
            // _1 is the reply index of a group's first row and _2 that of its last, both
            // inclusive, counted over the parameter part of the bulk read.
            TC_d04_2 = TC_d04_1 + TC_d04;
            TC_d05_1 = TC_d04_2 + 1;
            TC_d05_2 = TC_d05_1 + TC_d05;
            TC_d06_1 = TC_d05_2 + 1;
            TC_d06_2 = TC_d06_1 + TC_d06;
            TC_d07_1 = TC_d06_2 + 1;
            TC_d07_2 = TC_d07_1 + TC_d07;
            TC_d08_1 = TC_d07_2 + 1;
            TC_d08_1_1 = TC_d08_1 + 1;
            TC_d08_2 = TC_d08_1_1 + 1;
            // Group 08's range starts at its third row and covers TC_d08 - 1 rows. For Ver1: 04
            // runs 14 to 16, 05 17 to 28, 06 29 to 47 and 07 48 to 66. Then 0800h is at 67, 0802h
            // at 68, the rest of 08 at 69 to 80, 09 at 81 to 87 and 10 at 88 to 92, 93 parameters
            // in all.
            TC_d08_2_2 = TC_d08_2 + TC_d08 - 2;
            TC_d09_1 = TC_d08_2_2 + 1;
            TC_d09_2 = TC_d09_1 + TC_d09;
            TC_d10_1 = TC_d09_2 + 1;
            TC_d10_2 = TC_d10_1 + TC_d10;
        }

        /// <summary>
        /// Column positions of the registers 0813h, 0815h and 0905h in their tables, and the point
        /// grid layout: Ver1 points have no Acc/Dec, so wait and next are columns 8 and 9 of 10;
        /// Ver2 to Ver4 have 12 columns.
        /// </summary>
        public void Initial_Parameter2()
        {
            // Search_par_location reads dt08 and dt09, so these positions are right only once
            // those snapshots hold the current release's rows; an address that is not found gives
            // 0.
            Par_0813h_add = Search_par_location("8", "0813h");
            Par_0815h_add = Search_par_location("8", "0815h");
            Par_0905h_add = Search_par_location("9", "0905h");
            // Point_Rows is the last column index and is used with <=. The Ver1 branch leaves
            // Point_Acc_add and Point_Dec_add as they were.
            if (Release_TC100 == Ver1)
            {
                Point_Rows = 9;
                Point_wait_add = 8;
                Point_next_add = 9;
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Point_Rows = 11;
                Point_Acc_add = 8;
                Point_Dec_add = 9;
                Point_wait_add = 10;
                Point_next_add = 11;
            }
        }

        // The "msg" column of the frame tables.
        private void hex_new()
        {
            // Gives the frame table its single string column, which must exist before rows are
            // added; a second call throws DuplicateNameException.
            hex_table.Columns.Add("msg", typeof(string));
        }

        private void hex_new2()
        {
            hex_table2.Columns.Add("msg", typeof(string));
        }

        private void hex_new3()
        {
            hex_table3.Columns.Add("msg", typeof(string));
        }

        /// <summary>
        /// One Modbus ASCII read frame as spaced hex text: ':' station 03 adr word-count LRC CR LF.
        /// </summary>
        private string hex_frame(string adr, int word)
        {
            // Example: adr "1000" with word 1 hands convert16 the text "0310000001", and word 14
            // would end in "000E". The LRC is taken over station and body and upper-cased before
            // it is converted.
            string s1 = SW_NUM + " " + convert16("03" + adr + word.ToString("X4")).TrimEnd();
            string s2 = convert16(LRC2(s1).ToUpper()).TrimEnd();
            return "3A " + s1 + " " + s2 + " 0D 0A";
        }

        private void hex_MakeDataTable_produce4(string adr, int word)
        {
            // Appends one read frame to hex_table4, whose rows hex_MakeDataTable copies by index.
            hex_table4.Rows.Add(hex_frame(adr, word));
        }

        /// <summary>
        /// The bulk read after connecting, in the order ModbusRxProcess1 takes the replies: the
        /// parameters (the first TC_d10_2 + 1 reads of hex_MakeDataTable4), nine words with the
        /// high halves and the maintenance count, the 128 point blocks 9nn0 (12 words for Ver1,
        /// 14 for the others) and the eight model words 0B06 to 0B14.
        /// </summary>
        private void hex_MakeDataTable()
        {
            // Par_Num must have run, since TC_d10_2 decides how many parameter frames are taken
            // from hex_table4; that table must hold at least TC_d10_2 + 1 rows.
            hex_table.Rows.Clear();
            hex_MakeDataTable4();
            for (int i = 0; i <= TC_d10_2; i++)
            {
                hex_table.Rows.Add(hex_table4.Rows[i][0]);
            }
            // These nine two-word reads follow the parameters directly, so their replies sit at
            // TC_d10_2 + 1 onward (93 to 101 for Ver1).
            foreach (string adr in new string[] { "0C02", "0C04", "0C06", "0C08", "0C0A", "0C0C", "0B1C", "0C10", "0C12" })
            {
                hex_table.Rows.Add(hex_frame(adr, 2));
            }
            // Point i is read at 9, its two hex digits, then 0: point 0 at 9000, point 10 at 90A0,
            // point 127 at 97F0.
            for (int i = 0; i <= 127; i++)
            {
                hex_table.Rows.Add(hex_frame("9" + i.ToString("X2") + "0", Release_TC100 == Ver1 ? 12 : 14));
            }
            // 0B06 to 0B14 in steps of 2 gives eight frames; for Ver1 the table then holds 93 + 9
            // + 128 + 8 = 238 rows.
            for (int adr = 0x0B06; adr <= 0x0B14; adr += 2)
            {
                hex_table.Rows.Add(hex_frame(adr.ToString("X4"), 2));
            }
        }

        /// <summary>
        /// One range rule per part_DGV row from its range text (column 3): "A", "B", "C" for the
        /// port bands, "D" and "E" for the decimal bounds, "*" for no range, else max and min.
        /// </summary>
        private void dtn1_MakeDataTable()
        {
            // Row i of dtn1_table describes row i of part_DGV, so the table matches only the page
            // shown when it was built.
            dtn1_table.Rows.Clear();
            for (int i = 0; i <= part_DGV.Rows.Count - 1; i++)
            {
                string range = Convert.ToString(part_DGV.Rows[i].Cells[3].Value);
                string max = "*", min = "*";
                // The texts with full-width '～' or '、' are matched whole here, because the '~'
                // split below would not find a separator in them.
                if (range == "0、9～14") { max = "A"; }
                else if (range == "0、±9～±14") { max = "B"; }
                else if (range == "0、±2～±10") { max = "C"; }
                else if (range == "0~21474836.47") { max = "D"; }
                else if (range == "-21474836.48~0") { max = "E"; }
                else if (range != "")
                {
                    // The search starts at index 1, so a '~' in the first position is not used as
                    // the split. "1~100000" gives max 100000 and min 1. A text without '~', such
                    // as "2" or "-2", sets max and min both to that value.
                    int k = range.IndexOf('~', 1);
                    max = (k < 0) ? range : range.Substring(k + 1);
                    min = (k < 0) ? range : range.Substring(0, k);
                }
                dtn1_table.Rows.Add(max, min);
            }
        }

        /// <summary>
        /// Parameters whose change Yellow_Exception reports; the same list for every release
        /// (0609h only occurs where the release has it).
        /// </summary>
        private void Yellow_Exception_MakeDataTable()
        {
            // Rows are appended without clearing, so a second call duplicates them;
            // Yellow_Exception only tests membership, so its answer stays the same. Some entries,
            // such as 051Fh, are in no dN list and never match.
            foreach (string adr in ("0107h 010Bh 010Ch 0114h 0115h 0402h 0500h 0501h 0502h 0505h 0506h 0507h 050Eh 0513h 0514h 0517h 0518h 051Eh 051Fh " +
                "0600h 0601h 0602h 0603h 0604h 0605h 0606h 0607h 0608h 0609h 060Ah 060Bh 060Ch 060Dh 060Eh 060Fh 0610h 0611h 0612h 0613h " +
                "0700h 0701h 0702h 0703h 0704h 0705h 0706h 0707h 0708h 0709h 070Ah 070Bh 070Ch 070Dh 070Eh 070Fh 0710h 0711h 0712h 0713h 0714h " +
                "0809h 080Bh 080Dh 0A00h 0A01h 0A02h 0A04h").Split(' '))
            {
                Yellow_Exception_table.Rows.Add(adr);
            }
        }

        /// <summary>
        /// The two-register parameters, written with function 10 (Ten_Exception).
        /// </summary>
        private void Ten_Exception_MakeDataTable()
        {
            // For a release other than Ver1 to Ver4 the table stays empty, and Ten_Exception then
            // returns true for every address.
            if (Release_TC100 == Ver1 || Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                foreach (string adr in "0108h 0800h 0802h 0807h 080Bh 080Dh 0810h 0813h 0815h 0902h 0905h 0908h".Split(' '))
                {
                    Ten_Exception_table.Rows.Add(adr);
                }
            }
        }

        private void seed()
        {
            // t1 names the grid shown at the moment. 0 copies point_DGV into dt00, and 1 to 10 and
            // 15 copy part_DGV into the matching dtNN; any other value copies nothing. Each call
            // replaces the table with a new object.
            if (t1 == 0) { dt00 = GetDgvToTable(point_DGV); }
            else if (t1 == 1) { dt01 = GetDgvToTable(part_DGV); }
            else if (t1 == 2) { dt02 = GetDgvToTable(part_DGV); }
            else if (t1 == 3) { dt03 = GetDgvToTable(part_DGV); }
            else if (t1 == 4) { dt04 = GetDgvToTable(part_DGV); }
            else if (t1 == 5) { dt05 = GetDgvToTable(part_DGV); }
            else if (t1 == 6) { dt06 = GetDgvToTable(part_DGV); }
            else if (t1 == 7) { dt07 = GetDgvToTable(part_DGV); }
            else if (t1 == 8) { dt08 = GetDgvToTable(part_DGV); }
            else if (t1 == 9) { dt09 = GetDgvToTable(part_DGV); }
            else if (t1 == 10) { dt10 = GetDgvToTable(part_DGV); }
            else if (t1 == 15) { dt15 = GetDgvToTable(part_DGV); }
        }

        private void seed0()
        {
            // The first visit builds the grid with d0 and only marks the page as visited; later
            // visits rebuild it from the dt00 snapshot.
            if (o0 == 0)
            {
                d0();
                t1 = 0;
                o0 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d00; i++)
                {
                    // Adds TC_d00 + 1 empty rows, with headers padded to three digits (row 7 shows
                    // "007"); indexing from 0 assumes the grid starts empty.
                    this.point_DGV.Rows.Add("", "", "", "", "");
                    this.point_DGV.Rows[i].HeaderCell.Value = Convert.ToString(i).PadLeft(3, '0').ToUpper();
                }
                // Point_Rows has to match the release before the column copy below.
                Initial_Parameter2();
                for (int i = 0; i <= TC_d00; i++)
                {
                    for (int j = 0; j <= Point_Rows; j++)
                    {
                        this.point_DGV.Rows[i].Cells[j].Value = dt00.Rows[i][j].ToString();
                    }
                }
                t1 = 0;
            }
        }

        private void seed1()
        {
            // The same pattern for group 01: d1 on the first visit, then TC_d01 + 1 rows refilled
            // from dt01's five columns. t1 is set either way, so the next seed knows which table
            // to update.
            if (o1 == 0)
            {
                d1();
                t1 = 1;
                o1 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d01; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d01; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt01.Rows[i][j].ToString();
                    }
                }
                t1 = 1;
            }
        }

        private void seed2()
        {
            // d2 adds no rows, but a later visit adds three rows (0 to 2) and copies them from
            // dt02.
            if (o2 == 0)
            {
                d2();
                t1 = 2;
                o2 = 1;
            }
            else
            {
                for (int i = 0; i <= 2; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= 2; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt02.Rows[i][j].ToString();
                    }
                }
                t1 = 2;
            }
        }

        private void seed3()
        {
            // A later visit adds four rows (0 to 3), copied from dt03.
            if (o3 == 0)
            {
                d3();
                t1 = 3;
                o3 = 1;
            }
            else
            {
                for (int i = 0; i <= 3; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= 3; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt03.Rows[i][j].ToString();
                    }
                }
                t1 = 3;
            }
        }

        private void seed4()
        {
            if (o4 == 0)
            {
                d4();
                t1 = 4;
                o4 = 1;
            }
            else
            {
                // Rows 0 to TC_d04; dt04 needs at least that many rows, or the copy throws
                // IndexOutOfRangeException.
                for (int i = 0; i <= TC_d04; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d04; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt04.Rows[i][j].ToString();
                    }
                }
                t1 = 4;
            }
        }

        private void seed5()
        {
            if (o5 == 0)
            {
                d5();
                t1 = 5;
                o5 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d05; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d05; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt05.Rows[i][j].ToString();
                    }
                }
                t1 = 5;
            }
        }

        private void seed6()
        {
            if (o6 == 0)
            {
                d6();
                t1 = 6;
                o6 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d06; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d06; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt06.Rows[i][j].ToString();
                    }
                }
                t1 = 6;
            }
        }

        private void seed7()
        {
            if (o7 == 0)
            {
                d7();
                t1 = 7;
                o7 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d07; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d07; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt07.Rows[i][j].ToString();
                    }
                }
                t1 = 7;
            }
        }

        private void seed8()
        {
            if (o8 == 0)
            {
                d8();
                t1 = 8;
                o8 = 1;
            }
            else
            {
                // Group 08 is refilled with all TC_d08 + 1 rows, including 0800h and 0802h at rows
                // 0 and 1.
                for (int i = 0; i <= TC_d08; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d08; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt08.Rows[i][j].ToString();
                    }
                }
                t1 = 8;
            }
        }

        private void seed9()
        {
            if (o9 == 0)
            {
                d9();
                t1 = 9;
                o9 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d09; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d09; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt09.Rows[i][j].ToString();
                    }
                }
                t1 = 9;
            }
        }

        private void seed10()
        {
            // Group 10 has five rows (0 to 4) in every release.
            if (o10 == 0)
            {
                d10();
                t1 = 10;
                o10 = 1;
            }
            else
            {
                for (int i = 0; i <= TC_d10; i++)
                {
                    this.part_DGV.Rows.Add("", "", "", "", "");
                }
                for (int i = 0; i <= TC_d10; i++)
                {
                    for (int j = 0; j <= 4; j++)
                    {
                        this.part_DGV.Rows[i].Cells[j].Value = dt10.Rows[i][j].ToString();
                    }
                }
                t1 = 10;
            }
        }

        /// <summary>
        /// Adds no rows; seed still stores part_DGV into dt15 when t1 is 15.
        /// </summary>
        private void d15()
        {
        }

        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Copies a grid into a new all-string table, with one column per grid column under the
            // same name and one row per grid row. Convert.ToString turns a null cell into an empty
            // string.
            DataTable dt = new DataTable();
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataColumn dtcol = new DataColumn(dgv.Columns[i].Name.ToString());
                dt.Columns.Add(dtcol);
            }
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                DataRow drtemp = dt.NewRow();
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    drtemp[j] = Convert.ToString(dgv.Rows[i].Cells[j].Value);
                }
                dt.Rows.Add(drtemp);
            }

            return dt;
        }

        private int Search_par_location(string dt, string par)
        {
            // Scans column 0 of the table picked by dt ("1" to "10") and returns the first
            // matching row index. A missing address, or a dt outside that set, also returns 0,
            // which cannot be told apart from a match in row 0. For example, ("9", "0905h")
            // returns 4.
            int x = 0;
            if (dt == "1")
            {
                for (int i = 0; i <= dt01.Rows.Count - 1; i++)
                {
                    if (par == dt01.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "2")
            {
                for (int i = 0; i <= dt02.Rows.Count - 1; i++)
                {
                    if (par == dt02.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "3")
            {
                for (int i = 0; i <= dt03.Rows.Count - 1; i++)
                {
                    if (par == dt03.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "4")
            {
                for (int i = 0; i <= dt04.Rows.Count - 1; i++)
                {
                    if (par == dt04.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "5")
            {
                for (int i = 0; i <= dt05.Rows.Count - 1; i++)
                {
                    if (par == dt05.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "6")
            {
                for (int i = 0; i <= dt06.Rows.Count - 1; i++)
                {
                    if (par == dt06.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "7")
            {
                for (int i = 0; i <= dt07.Rows.Count - 1; i++)
                {
                    if (par == dt07.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "8")
            {
                for (int i = 0; i <= dt08.Rows.Count - 1; i++)
                {
                    if (par == dt08.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "9")
            {
                for (int i = 0; i <= dt09.Rows.Count - 1; i++)
                {
                    if (par == dt09.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            else if (dt == "10")
            {
                for (int i = 0; i <= dt10.Rows.Count - 1; i++)
                {
                    if (par == dt10.Rows[i][0].ToString())
                    {
                        x = i;
                        break;
                    }
                }
            }
            return x;
        }

		public void Initial_Parameter()
		{
			// Caches column 4 of these rows as text. Each address is in every release's list, so
			// with current snapshots each lookup lands on its own row. toolStripButton4_Click
			// later tests H0813 and H0815 against "0".
			H0108 = dt01.Rows[Search_par_location("1", "0108h")][4].ToString();
			H0606 = dt06.Rows[Search_par_location("6", "0606h")][4].ToString();
			H0607 = dt06.Rows[Search_par_location("6", "0607h")][4].ToString();
			H0608 = dt06.Rows[Search_par_location("6", "0608h")][4].ToString();
			H060A = dt06.Rows[Search_par_location("6", "060Ah")][4].ToString();
			H060B = dt06.Rows[Search_par_location("6", "060Bh")][4].ToString();
			H060C = dt06.Rows[Search_par_location("6", "060Ch")][4].ToString();
			H060D = dt06.Rows[Search_par_location("6", "060Dh")][4].ToString();
			H060E = dt06.Rows[Search_par_location("6", "060Eh")][4].ToString();
			H060F = dt06.Rows[Search_par_location("6", "060Fh")][4].ToString();
			H0610 = dt06.Rows[Search_par_location("6", "0610h")][4].ToString();
			H0800 = dt08.Rows[Search_par_location("8", "0800h")][4].ToString();
			H0802 = dt08.Rows[Search_par_location("8", "0802h")][4].ToString();
			H0905 = dt09.Rows[Search_par_location("9", "0905h")][4].ToString();
			H010B = dt01.Rows[Search_par_location("1", "010Bh")][4].ToString();
			H010C = dt01.Rows[Search_par_location("1", "010Ch")][4].ToString();
			H0115 = dt01.Rows[Search_par_location("1", "0115h")][4].ToString();
			H0514 = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();
			H0809 = dt08.Rows[Search_par_location("8", "0809h")][4].ToString();
			H080B = dt08.Rows[Search_par_location("8", "080Bh")][4].ToString();
			H080D = dt08.Rows[Search_par_location("8", "080Dh")][4].ToString();
			H0813 = dt08.Rows[Search_par_location("8", "0813h")][4].ToString();
			H0815 = dt08.Rows[Search_par_location("8", "0815h")][4].ToString();
		}

		private void Read_point_DGV()
		{
			// Copies point_DGV cell by cell into dataGridView2, columns 0 to Point_Rows, so
			// dataGridView2 needs at least Point_Rows + 1 columns.
			Initial_Parameter2();
			dataGridView2.Rows.Clear();
			foreach (DataGridViewRow row in point_DGV.Rows)
			{
				int index = dataGridView2.Rows.Add();
				for (int i = 0; i <= Point_Rows; i++)
				{
					dataGridView2.Rows[index].Cells[i].Value = row.Cells[i].Value;
				}
			}
		}

        private void read_null_dt06()
        {
            int NewData;
            for (int i = 0; i <= TC_d06; i++)
            {
                // Needs page 06 in part_DGV. Column 4 is parsed as a whole number, so text such as
                // "1.5" throws, and the sign is flipped when IsPluNegative reports true for the
                // same text.
                NewData = Convert.ToInt32(part_DGV.Rows[i].Cells[4].Value.ToString());
                bool PUL = IsPluNegative(part_DGV.Rows[i].Cells[4].Value.ToString());
                if (PUL == true)
                {
                    NewData = NewData * -1;
                }
                if (NewData != 0)
                {
                    d6_num[i] = NewData;
                }
                else
                {
                    d6_num[i] = 0;
                }
            }
        }

        private void read_null_dt07()
        {
            int NewData;
            for (int i = 0; i <= TC_d07; i++)
            {
                // The same conversion for page 07 into d7_num, rows 0 to TC_d07.
                NewData = Convert.ToInt32(part_DGV.Rows[i].Cells[4].Value.ToString());
                bool PUL = IsPluNegative(part_DGV.Rows[i].Cells[4].Value.ToString());
                if (PUL == true)
                {
                    NewData = NewData * -1;
                }
                if (NewData != 0)
                {
                    d7_num[i] = NewData;
                }
                else
                {
                    d7_num[i] = 0;
                }
            }
        }

        //参数写入
        private string sp_par_change(string Para, int j, int k, int t)
        {
            // Builds a write of one parameter and queues it through
            // part_change_Instruction_MakeDataTable, returning Para unchanged. With k = 0 the
            // value comes from row j of part_change_table, otherwise from row j of part_DGV. t = 0
            // sends the low 16 bits and any other t the high 16 bits. For 0B16, 0B18, 0C04 and
            // 0C06 with a decimal point, the character second from the end is removed, so "12.5"
            // becomes "125".
            string SD = "";
            string MK = "";
            string RW = "";
            //用于除小数点
            string dignum = "";
            //用于转Int32，以使转换为16进制位数为8位
            string value = "";
            //用于LRC校验
            string LRC = "";

            // "31 30" are the codes of the characters '1' and '0', giving function 10 in the
            // spaced hex form that hex_frame produces for 03.
            SD = SW_NUM + " 31 30";
            MK = convert16(Para).TrimEnd();
            // "000204" as character codes: two registers and four data bytes.
            RW = "30 30 30 32 30 34";
            if (k == 0)
            {
                dignum = (part_change_table.Rows[j][4]).ToString();
            }
            else
            {
                dignum = (part_DGV.Rows[j].Cells[4].Value).ToString();
            }
            //0B1E/0C0A 移动距离:减小——滤掉减号
            if (Para == "0B1E" || Para == "0C0A")
            {
                // Drops the first character, the minus sign, before the value is scaled.
                dignum = dignum.Substring(1);
            }

            //0B16/ 0B18 电机霍尔编码器参考值A/B；0C04/ 0C06：进电机霍尔编码器参考值A/B——小数点处理
            if (Para == "0B16" || Para == "0B18" || Para == "0C04" || Para == "0C06")
            {
                //没有小数点，不需要处理
                if (dignum.IndexOf(".") != -1)
                {
                    //有小数——去掉小数点
                    dignum = dignum.Remove(dignum.Length - 2, 1);
                }
            }
            //0B1A 马达减速/ 0B1E 移动距离等——百分数处理
            if (Para == "0B1A" || Para == "0B1E" || Para == "0C00" || Para == "0C08" || Para == "0C0A" || Para == "0C0C")
            {
                // Scales by 100, so "1.25" becomes 125; the int.Parse below needs the result to be
                // a whole number.
                dignum = ((float.Parse(dignum)) * 100).ToString();
            }
            // 0B1C carries only a direction: 0 when IsPlusFloat reports the value positive, 1
            // otherwise.
            if (Para == "0B1C")
            {
                //方向切换 正为0，负为1
                bool Positive = IsPlusFloat(dignum);
                if (Positive == true)
                {
                    //正
                    dignum = "0";
                }
                else
                {
                    //负
                    dignum = "1";
                }
            }
            else
            {
                // Splits the 32-bit two's-complement pattern into halves. For 70000 (0x00011170)
                // the low half is 4464 and the high half 1. For -5 the low half is 65531 and the
                // high half 65535.
                string xStr = Convert.ToString(int.Parse(dignum), 2).PadLeft(32, '0');
                //截取低16位
                string LowStr = xStr.Remove(0, 16);
                //截取高16位
                string HigStr = xStr.Remove(16, 16);
                //二进制转十进制,低16位
                LowStr = Convert.ToInt32(LowStr, 2).ToString();
                //高16位
                HigStr = Convert.ToInt32(HigStr, 2).ToString();
                //高低位选择转换
                if (t == 0)
                {
                    //低16位
                    dignum = LowStr;
                }
                else
                {
                    //高16位
                    dignum = HigStr;
                }
            }

            dignum = Convert.ToInt32(dignum).ToString();
            // Lower-case hex is padded to 8 digits and upper-cased, so 4464 becomes "00001170" and
            // the first of the two registers carries 0000.
            dignum = Convert.ToString(int.Parse(dignum), 16);
            dignum = dignum.PadLeft(8, '0').ToUpper();
            value = convert16(dignum).TrimEnd();

            value = SD + " " + MK + " " + RW + " " + value;
            //LRC校验获取
            LRC = LRC2(value);
            //字母为大写
            LRC = LRC.ToUpper();
            LRC = convert16(LRC).TrimEnd();
            value = value + " " + LRC;
            // Same framing as hex_frame: ':', the body, the LRC over the body, then CR LF, all as
            // spaced hex text.
            value = "3A" + " " + value + " " + "0D 0A";
            part_change_Instruction_MakeDataTable(value);
            return Para;
        }

        private void dtn1_new()
        {
            // Two string columns, max and min, which dtn1_MakeDataTable fills; a second call would
            // throw DuplicateNameException.
            System.Data.DataColumn dtn1_DataColumn1 = new System.Data.DataColumn();
            dtn1_DataColumn1.DataType = System.Type.GetType("System.String");
            dtn1_DataColumn1.ColumnName = "max";
            dtn1_table.Columns.Add(dtn1_DataColumn1);
            System.Data.DataColumn dtn1_DataColumn2 = new System.Data.DataColumn();
            dtn1_DataColumn2.DataType = System.Type.GetType("System.String");
            dtn1_DataColumn2.ColumnName = "min";
            dtn1_table.Columns.Add(dtn1_DataColumn2);
        }

        private bool Yellow_Exception(string n)
        {
            bool result = true;
            int rc = Yellow_Exception_table.Rows.Count;
            // Scans every row without stopping, so duplicates change nothing. false means the
            // address is in the list, true that it is not.
            for (int i = 0; i <= rc - 1; i++)
            {
                if (n == Yellow_Exception_table.Rows[i][0].ToString())
                {
                    result = false;
                }
            }
            return result;
        }

        private bool Ten_Exception(string n)
        {
            bool result = true;
            int rc = Ten_Exception_table.Rows.Count;
            // false means n is one of the two-register parameters listed by
            // Ten_Exception_MakeDataTable; addresses are compared with their trailing 'h', as in
            // "0800h".
            for (int i = 0;i <= rc - 1; i++)
            {
                if(n== Ten_Exception_table.Rows[i][0].ToString())
                {
                    result = false;
                }
            }
            return result;
        }

        //建立10参数异常检测表
        private void Ten_Exception_new()
        {
            // Creates the single msg column that Ten_Exception_MakeDataTable fills.
            DataColumn mcId = new DataColumn();
            mcId.DataType = System.Type.GetType("System.String");
            mcId.ColumnName = "msg";
            Ten_Exception_table.Columns.Add(mcId);
        }

        //建立参数修改指令表
        private void part_change_Instruction_new()
        {
            // The msg column for the queued write frames.
            DataColumn mcId = new DataColumn();
            mcId.DataType = System.Type.GetType("System.String");
            mcId.ColumnName = "msg";
            part_change_Instruction_table.Columns.Add(mcId);
        }

        private void Mobile_Instruction_new_1()
        {
            // Mobile_Instruction_table_1 gets its msg column here; SendData2 reads column 0 of its
            // rows.
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_1.Columns.Add(column);
        }

        private void Mobile_Instruction_new_2()
        {
            // The same single msg column, here for table 2; tables 3 and 4 get theirs the same
            // way.
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_2.Columns.Add(column);
        }

        private void Mobile_Instruction_new_3()
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_3.Columns.Add(column);
        }

        private void Mobile_Instruction_new_4()
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "msg";
            Mobile_Instruction_table_4.Columns.Add(column);
        }
    }
}
