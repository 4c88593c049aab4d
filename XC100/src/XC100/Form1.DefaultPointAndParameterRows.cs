/*
 * Fills the form's two grids with default rows. d0 adds TC_d00 + 1 rows to point_DGV, with values
 * chosen by Release_XC100, Software_Mode and Pulse_mm_key. d1, d4 and d5 add fixed parameter rows
 * to part_DGV for either release. Each parameter row holds a hex address, a name, a description
 * localized through Language_Change, range text and a default value. Rows.Add appends, so calling
 * any of these methods again adds a second copy of its rows.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the default point table. switch_DataGridViewComboBoxColumn runs first, then
        /// exactly one loop adds every row, or none if no branch matches.
        /// </summary>
        private void d0()
        {

            // Runs before any row is added, so every row below is added against the column setup
            // this call leaves behind.
            switch_DataGridViewComboBoxColumn();

            // The Ver1 and Ver2 branches hold identical rows, so only Software_Mode and
            // Pulse_mm_key change the values. A Release_XC100 matching neither adds no rows.
            if (Release_XC100 == Ver1)
            {
                // Software_Mode 0 and 2 produce the same rows. Mode 1 uses the literal "01:INC-T"
                // and 5 where these use mode.Items[0] and 100. Any other mode adds nothing.
                if (Software_Mode == 0)
                {
                    // Pulse_mm puts the string "0.00" in the third, seventh and eighth cells.
                    // Pulse_pulse and Speed put integer 0 there; the other cells are the same.
                    if (Pulse_mm_key == (int)(Control_Mode.Pulse_mm))
                    {
                        // The bound is inclusive, so TC_d00 = 63 gives 64 rows numbered 0 to 63,
                        // and a negative TC_d00 gives none. Each row supplies twelve values, the
                        // first being its index i.
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Pulse_pulse))
                    {
                        // Pulse_pulse rows carry integer zeros in the cells that Pulse_mm fills
                        // with "0.00".
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Speed))
                    {
                        // Speed rows are the same as the Pulse_pulse rows.
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }

                }
                else if (Software_Mode == 1)
                {
                    // In mode 1 the second cell is the fixed text "01:INC-T" rather than an entry
                    // read from mode.Items, and the fourth cell is 5 instead of 100.
                    if (Pulse_mm_key == (int)(Control_Mode.Pulse_mm))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, "01:INC-T", "0.00", 5, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Pulse_pulse))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, "01:INC-T", 0, 5, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Speed))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, "01:INC-T", 0, 5, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                }
                else if (Software_Mode == 2)
                {
                    // Mode 2 repeats the mode 0 rows value for value.
                    if (Pulse_mm_key == (int)(Control_Mode.Pulse_mm))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Pulse_pulse))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Speed))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                }
            }
            else if (Release_XC100 == Ver2)
            {
                if (Software_Mode == 0)
                {
                    if (Pulse_mm_key == (int)(Control_Mode.Pulse_mm))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Pulse_pulse))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Speed))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }

                }
                else if (Software_Mode == 1)
                {
                    if (Pulse_mm_key == (int)(Control_Mode.Pulse_mm))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, "01:INC-T", "0.00", 5, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Pulse_pulse))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, "01:INC-T", 0, 5, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Speed))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, "01:INC-T", 0, 5, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                }
                else if (Software_Mode == 2)
                {
                    if (Pulse_mm_key == (int)(Control_Mode.Pulse_mm))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Pulse_pulse))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                    else if (Pulse_mm_key == (int)(Control_Mode.Speed))
                    {
                        for (int i = 0; i <= TC_d00; i++)
                            point_DGV.Rows.Add(i, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);
                    }
                }
            }
        }
        /// <summary>
        /// Appends the 01xxh parameter rows. The addresses are not contiguous (0105h and 0109h are
        /// absent), and the Language_Change keys do not follow the addresses; for example, 011Dh
        /// uses "d1_26".
        /// </summary>
        private void d1()
        {
            // Any release other than Ver1 or Ver2 leaves part_DGV without these rows.
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                // The first four rows have an empty range string, while later rows give ranges as
                // "min~max" text.
                part_DGV.Rows.Add("0100h", "PKp", Language_Change("d1_1"), "", 120);
                part_DGV.Rows.Add("0101h", "PKv", Language_Change("d1_2"), "", 60);
                part_DGV.Rows.Add("0102h", "PTv", Language_Change("d1_3"), "", 25);
                part_DGV.Rows.Add("0103h", "PKd", Language_Change("d1_4"), "", 320);
                part_DGV.Rows.Add("0104h", "PDv", Language_Change("d1_5"), "0~20", 5);
                part_DGV.Rows.Add("0106h", "Ff", Language_Change("d1_7"), "0~100", 0);
                part_DGV.Rows.Add("0107h", "ErrCountClr", Language_Change("d1_8"), "0~1", 1);
                // The range text and default are only displayed here; nothing in this method
                // checks that a default lies within its range.
                part_DGV.Rows.Add("0108h", "FullCountValue", Language_Change("d1_9"), "1~100000", 30000);
                part_DGV.Rows.Add("010Ah", "InPositionZone", Language_Change("d1_10"), "0~1000", 4);
                part_DGV.Rows.Add("010Bh", "ElectroGearNum", Language_Change("d1_11"), "1~10000", 1);
                part_DGV.Rows.Add("010Ch", "ElectroGearDen", Language_Change("d1_12"), "1~10000", 1);
                part_DGV.Rows.Add("0114h", "PosDir", Language_Change("d1_13"), "0~1", 0);
                part_DGV.Rows.Add("0115h", "SelComPulse", Language_Change("d1_14"), "0~2", 0);
                part_DGV.Rows.Add("011Dh", "NearZone", Language_Change("d1_26"), "0~10000", 4);
            }
        }
        /// <summary>
        /// Adds no rows, whatever the release.
        /// </summary>
        private void d2()
        {
        }
        /// <summary>
        /// Adds no rows either, so part_DGV has nothing between the d1 rows and the d4 rows.
        /// </summary>
        private void d3()
        {

        }
        /// <summary>
        /// Appends three rows at addresses 0400h to 0402h, with the same release condition as d1.
        /// </summary>
        private void d4()
        {
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                // The Cw and Ccw rows share the range "0~1000", and each defaults to 1000, the top
                // of that range.
                part_DGV.Rows.Add("0400h", "DigPushTrqRateCw", Language_Change("d4_1"), "0~1000", 1000);
                part_DGV.Rows.Add("0401h", "DigPushTrqRateCcw", Language_Change("d4_2"), "0~1000", 1000);
                part_DGV.Rows.Add("0402h", "TrqLmtTime", Language_Change("d4_3"), "0~10000", 1000);
            }
        }
        /// <summary>
        /// Appends twenty-two rows from 0500h to 051Fh, with gaps at 0504h, 0505h, 050Ch to 0512h
        /// and 0516h.
        /// </summary>
        private void d5()
        {
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                part_DGV.Rows.Add("0500h", "MaxTrqRate", Language_Change("d5_1"), "0~650", 650);
                part_DGV.Rows.Add("0501h", "FullTrqTime", Language_Change("d5_2"), "500~10000", 1000);
                // The range here is the single value "2" rather than a "min~max" pair, and the
                // default matches it.
                part_DGV.Rows.Add("0502h", "SelChangeMode", Language_Change("d5_3"), "2", 2);
                part_DGV.Rows.Add("0503h", "ModeSwitch", Language_Change("d5_4"), "0~1", 0);
                part_DGV.Rows.Add("0506h", "AutoPfDetect", Language_Change("d5_6"), "0~2", 0);
                part_DGV.Rows.Add("0507h", "PfDetectMode", Language_Change("d5_7"), "0~3", 0);
                // The description keys jump from "d5_7" to "d5_20" through "d5_23" for the four
                // monitor rows, then return to "d5_10". Keys follow their own numbering, not row
                // order.
                part_DGV.Rows.Add("0508h", "SelMon1", Language_Change("d5_20"), "0~2", 0);
                part_DGV.Rows.Add("0509h", "SelMon2", Language_Change("d5_21"), "0~2", 0);
                part_DGV.Rows.Add("050Ah", "ScaleFactorMon1", Language_Change("d5_22"), "1~20", 1);
                part_DGV.Rows.Add("050Bh", "ScaleFactorMon2", Language_Change("d5_23"), "1~20", 1);
                part_DGV.Rows.Add("0513h", "LpfSpeed", Language_Change("d5_10"), "0~3", 0);
                part_DGV.Rows.Add("0514h", "SelCommand", Language_Change("d5_11"), "0~1", 1);
                part_DGV.Rows.Add("0515h", "ServoState", Language_Change("d5_12"), "0~1", 0);
                part_DGV.Rows.Add("0517h", "InitializeDelay", Language_Change("d5_13"), "0~32767", 0);
                part_DGV.Rows.Add("0518h", "BrakeEnable", Language_Change("d5_14"), "0~1", 0);
                part_DGV.Rows.Add("0519h", "BrakeOnTime", Language_Change("d5_15"), "0~1000", 0);
                part_DGV.Rows.Add("051Ah", "BrakeOffTime", Language_Change("d5_16"), "0~1000", 0);
                part_DGV.Rows.Add("051Bh", "OrgRetRestrict", Language_Change("d5_17"), "0~1", 1);
                part_DGV.Rows.Add("051Ch", "OverCrntDetctVal", Language_Change("d5_18"), "0~1000", 950);
                part_DGV.Rows.Add("051Dh", "OverCrentDetctTime", Language_Change("d5_19"), "0~32767", 5000);
                // The last two rows use keys "d5_29" and "d5_30", again out of sequence with the
                // keys before them.
                part_DGV.Rows.Add("051Eh", "UseTotalRev", Language_Change("d5_29"), "0~1", 0);
                part_DGV.Rows.Add("051Fh", "MotorWiring", Language_Change("d5_30"), "0~1", 0);
            }
        }

        /// <summary>
        /// The members take the default values 0, 1 and 2. Pulse_mm_key is compared against their
        /// int casts, so reordering them changes which default rows d0 picks.
        /// </summary>
        enum Control_Mode
        {
            Pulse_mm,
            Pulse_pulse,
            Speed
        }
    }
}
