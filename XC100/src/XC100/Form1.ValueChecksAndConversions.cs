/*
 * Checks and reshapes text typed by the user, and builds command strings for the serial line. The
 * regex tests (IsPlusInt, IsPlusFloat, IsPluNegative, IsPlusNFloat) feed the Text_Check family.
 * Each of those returns one of three things: the input as typed, a rounded or fixed-decimal form
 * of it, or the marker "Error". Numbers given to the DectoASCII and Generating_instruction methods
 * become hex digits, and convert16 then writes those digits as space-separated character codes.
 * The Generating_instruction methods wrap those codes with fixed bytes and an LRC2 checksum. The
 * port helpers share the comport field and the sending flag, and the unit conversions read
 * parameter fields after calling Initial_Parameter.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using XC100.Properties;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads sixteen dash-separated hex groups and takes each one as a single character code.
        /// It joins those sixteen characters into one string and parses that string as a base-16
        /// number. Example: groups whose characters spell "00000000000000FF" give "255". Fewer than
        /// sixteen groups throw IndexOutOfRangeException, and any extra groups are ignored.
        /// </summary>
        public static string ASCII_HextoChar_8(string n)
        {
            int x = 0;
            string[] ndiscovery = n.Split('-');
            // A group that is not valid hex makes Convert.ToInt32 throw FormatException.
            int u0 = Convert.ToInt32(ndiscovery[0], 16);
            char c0 = (char)u0;
            int u1 = Convert.ToInt32(ndiscovery[1], 16);
            char c1 = (char)u1;
            int u2 = Convert.ToInt32(ndiscovery[2], 16);
            char c2 = (char)u2;
            int u3 = Convert.ToInt32(ndiscovery[3], 16);
            char c3 = (char)u3;
            int u4 = Convert.ToInt32(ndiscovery[4], 16);
            char c4 = (char)u4;
            int u5 = Convert.ToInt32(ndiscovery[5], 16);
            char c5 = (char)u5;
            int u6 = Convert.ToInt32(ndiscovery[6], 16);
            char c6 = (char)u6;
            int u7 = Convert.ToInt32(ndiscovery[7], 16);
            char c7 = (char)u7;
            int u8 = Convert.ToInt32(ndiscovery[8], 16);
            char c8 = (char)u8;
            int u9 = Convert.ToInt32(ndiscovery[9], 16);
            char c9 = (char)u9;
            int u10 = Convert.ToInt32(ndiscovery[10], 16);
            char c10 = (char)u10;
            int u11 = Convert.ToInt32(ndiscovery[11], 16);
            char c11 = (char)u11;
            int u12 = Convert.ToInt32(ndiscovery[12], 16);
            char c12 = (char)u12;
            int u13 = Convert.ToInt32(ndiscovery[13], 16);
            char c13 = (char)u13;
            int u14 = Convert.ToInt32(ndiscovery[14], 16);
            char c14 = (char)u14;
            int u15 = Convert.ToInt32(ndiscovery[15], 16);
            char c15 = (char)u15;
            string change_value = c0.ToString() + c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString() + c9.ToString() + c10.ToString() + c11.ToString() + c12.ToString() + c13.ToString() + c14.ToString() + c15.ToString();
            // Leading zeros are accepted, but the value must fit in 32 bits. Base-16 parsing reads
            // the bits as two's complement, so digits "FFFFFFFF" come back as -1.
            x = Convert.ToInt32(change_value,16);
            return x.ToString();
        }

        /// <summary>
        /// True for ASCII digits that contain at least one nonzero digit. "7" and "007" pass; "0",
        /// "", "+5", "-5" and "5.0" fail.
        /// </summary>
        public static bool IsPlusInt(string input)
        {
            return Regex.IsMatch(input, @"^[0-9]*[1-9][0-9]*$");
        }

        /// <summary>
        /// Accepts every string IsPlusInt accepts, plus decimals with digits on both sides of one
        /// dot and a nonzero digit somewhere. "0.5" and "1.0" pass; "0.0", ".5", "5." and negatives
        /// fail. Because any IsPlusInt match also matches here, passing both tests means the input
        /// is a positive integer, and the Text_Check methods depend on this.
        /// </summary>
        public static bool IsPlusFloat(string input)
        {
            return Regex.IsMatch(input, @"^(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*))$");
        }

        /// <summary>
        /// A minus sign followed by digits with at least one nonzero digit. "-3" and "-03" pass;
        /// "-0", "-1.5" and "3" fail.
        /// </summary>
        public static bool IsPluNegative(string input)
        {
            return Regex.IsMatch(input, @"^-[0-9]*[1-9][0-9]*$");
        }

        public static bool IsPlusNFloat(string input)
        {
            // A leading minus sign is required. The whole-number alternative matches the same
            // strings as IsPluNegative, for example "-12".
            return Regex.IsMatch(input, @"^(-(([0-9]+\\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\\.[0-9]+)|([0-9]*[1-9][0-9]*)))$");
        }

        /// <summary>
        /// Normalizes a value typed for the parameter whose code is input2. Positive integers and
        /// "0" come back as typed. When input2 is one of the four codes tested below, any text at
        /// all comes back as typed. A positive decimal is rounded: to one place for 0800h and
        /// 0802h, to a whole number for other codes. Everything else, negatives and empty text
        /// included, becomes "Error".
        /// </summary>
        public static string Text_Check(string input1, string input2)
        {
            string input1_change_value = input1;
            string input2_change_value = input2;

            string _0800h_value = "0800h";
            string _0802h_value = "0802h";
            string _0807h_value = "0807h";
            string _0902h_value = "0902h";
            string _0905h_value = "0905h";
            string _0908h_value = "0908h";

            bool Match_x = IsPlusFloat(input1_change_value);
            bool Match_y = IsPlusInt(input1_change_value);

            // Both tests pass only for a positive integer, which falls through unchanged.
            if (Match_x == true && Match_y == true)
            {

            }
            else
            {
                if (input1_change_value == "0")
                {
                    // The jump skips every remaining rule, so the text is returned exactly as
                    // typed.
                    goto outWhile;
                }

                // These four codes skip validation entirely; for example "abc" is returned as
                // "abc".
                if (input2_change_value == _0807h_value || input2_change_value == _0902h_value || input2_change_value == _0905h_value || input2_change_value == _0908h_value)
                {
                    goto outWhile;
                }

                if (Match_x == true && Match_y == false)
                {
                    if (input2_change_value == _0800h_value || input2_change_value == _0802h_value)
                    {
                        // Rounds to one decimal, midpoints away from zero. double.ToString prints
                        // no trailing zeros, so a whole result has its last digit examined. "9.96"
                        // rounds to 10, prints "10", ends in "0" and becomes "10.0". "1.25"
                        // becomes "1.3". "2.96" rounds to 3 and stays "3", because only a final
                        // "0" adds the suffix.
                        string changeValue = Convert.ToString(Math.Round(Convert.ToDouble(input1_change_value), 1, MidpointRounding.AwayFromZero));
                        if (changeValue.Substring(changeValue.Length - 1) == "0")
                        {
                            changeValue = changeValue + ".0";
                        }
                        input1_change_value = changeValue;
                    }
                    else
                    {
                        // Whole-number rounding with midpoints away from zero: "2.5" gives "3" and
                        // "2.4" gives "2".
                        input1_change_value = Convert.ToString(Math.Round(Convert.ToDouble(input1_change_value), MidpointRounding.AwayFromZero));
                    }
                }
                else if (input1_change_value == "")
                {
                    // Empty text fails every regex test, so it ends here as "Error".
                    input1_change_value = "Error";

                }
                else
                {
                    input1_change_value = "Error";

                }
            }
            outWhile:
            return input1_change_value;

        }

        /// <summary>
        /// Works like Text_Check but takes no parameter code. Positive integers, negative integers
        /// and "0" are returned as typed. Other text that double parsing accepts is rounded to a
        /// whole number, and text it rejects becomes "Error".
        /// </summary>
        public static string Text_Check2(string input1)
        {
            string change_value = input1;
            bool Match_x = IsPlusFloat(change_value);
            bool Match_y = IsPlusInt(change_value);
            bool Match_z = IsPluNegative(change_value);

            if (Match_x == true && Match_y == true)
            {

            }
            else
            {

                // Negative integers, "-1" among them, leave here unchanged.
                if (Match_z == true)
                {
                    goto outWhile;
                }

                if(change_value=="0")
                {
                    goto outWhile;
                }
                if (change_value == "-1")
                {
                    goto outWhile;
                }

                if (Match_x == false && Match_y == false && Match_z == false)
                {
                    try
                    {
                        change_value = Convert.ToString(Math.Round(Convert.ToDouble(change_value), MidpointRounding.AwayFromZero));
                    }
                    catch
                    {
                        change_value = "Error";
                    }

                }
                else if (Match_x == true && Match_y == false)
                {
                    // A positive decimal is rounded the same way: "3.5" gives "4".
                    change_value = Convert.ToString(Math.Round(Convert.ToDouble(change_value), MidpointRounding.AwayFromZero));
                }
                else if (change_value == "")
                {
                    change_value = "Error";

                }
                else
                {
                    change_value = "Error";

                }
            }
            outWhile:
            return change_value;

        }

        /// <summary>
        /// Uses the same classification as Text_Check2, but prints every accepted result with
        /// exactly two decimals. "5" gives "5.00", "-3" gives "-3.00" and "0" gives "0.00".
        /// </summary>
        public static string Text_Check2_2(string input1)
        {
            string change_value = input1;
            bool Match_x = IsPlusFloat(change_value);
            bool Match_y = IsPlusInt(change_value);
            bool Match_z = IsPluNegative(change_value);
            bool Match_w = IsPlusNFloat(change_value);

            if (Match_x == true && Match_y == true)
            {
                // decimal.Parse absorbs leading zeros, so "007" prints "7.00".
                change_value = decimal.Parse(change_value).ToString("f2");
            }
            else
            {
                if (Match_z == true)
                {
                    change_value = decimal.Parse(change_value).ToString("f2");
                }
                else if (change_value == "0")
                {
                    change_value = decimal.Parse(change_value).ToString("f2");
                }
                else if (change_value == "-1")
                {
                    change_value = decimal.Parse(change_value).ToString("f2");
                }
                else if (Match_x == false && Match_y == false && Match_z == false)
                {
                    // Handles non-integers that are not positive decimals, mainly negative
                    // decimals. The text is parsed as float, widened to double and rounded to two
                    // places away from zero, so "-3.14159" gives "-3.14". Text float cannot parse,
                    // including "", ends as "Error".
                    try
                    {
                        float change_value_temp = float.Parse(change_value);
                        change_value = Math.Round(Convert.ToDouble(change_value_temp), 2, MidpointRounding.AwayFromZero).ToString("f2");
                    }
                    catch
                    {
                        change_value = "Error";
                    }

                }
                else if (Match_x == true && Match_y == false)
                {
                    // Positive decimals go through the same float, double and two-place rounding
                    // path: "2.346" gives "2.35".
                    float change_value_temp = float.Parse(change_value);
                    change_value = Math.Round(Convert.ToDouble(change_value_temp), 2, MidpointRounding.AwayFromZero).ToString("f2");
                }
                else if (change_value == "")
                {
                    change_value = "Error";

                }
                else
                {
                    change_value = "Error";

                }
            }
            return change_value;

        }

        /// <summary>
        /// input2 chooses between two sets of rules. For 0813h, 0815h and 0905h the text is
        /// accepted only when ValidateString passes with 8 or with 10, or when it is "0"; it then
        /// comes back with exactly two decimals, otherwise as "Error". For any other code it
        /// follows Text_Check, except that negative integers return as typed and no code skips
        /// validation.
        /// </summary>
        public static string Text_Check3(string input1, string input2)
        {
            string change_value = input1;
            string input2_change_value = input2;
            string _0800h_value = "0800h";
            string _0802h_value = "0802h";
            bool Match_x = IsPlusFloat(input1);
            bool Match_y = IsPlusInt(input1);
            bool Match_z = IsPluNegative(input1);
            bool Match_w = ValidateString(input1, 8);
            bool Match_m = ValidateString(input1, 10);

            if (input2_change_value=="0813h" || input2_change_value=="0815h" || input2_change_value=="0905h")
            {
                if(Match_w==true)
                {
                    // The "0.##" format rounds to at most two places, and F2 then pads to exactly
                    // two. "1.5" gives "1.50" and "1.234" gives "1.23". Both the parsing and the
                    // formatting use the current culture.
                    decimal v = Decimal.Parse(change_value);
                    change_value = string.Format("{0:0.##}", v);
                    v = Decimal.Parse(change_value);
                    change_value = v.ToString("F2");
                }
                else if(Match_m==true)
                {
                    // The value is negated before formatting and negated back afterwards. So
                    // "-1.234" passes through 1.234, then "1.23", then -1.23, and ends as "-1.23".
                    // The "{0:0.00}" call receives a string, and format specifiers do not apply to
                    // string arguments, so that step leaves the text as it is.
                    decimal v = Decimal.Parse(change_value)*-1;
                    change_value = string.Format("{0:0.##}", v);
                    change_value= string.Format("{0:0.00}", change_value);
                    change_value=(Decimal.Parse(change_value)*-1).ToString();
                    v = Decimal.Parse(change_value);
                    change_value = v.ToString("F2");
                }
                else if(change_value=="0")
                {
                    // Reached only when neither ValidateString test passed; "0" then prints as
                    // "0.00".
                    decimal v = Decimal.Parse(change_value);
                    change_value = v.ToString("F2");

                }
                else
                {
                    change_value = "Error";
                }
            }
            else
            {
                if (Match_x == true && Match_y == true)
                {

                }
                else
                {
                    // "0" and negative integers return unchanged from here, skipping the rounding
                    // rules.
                    if (change_value == "0")
                    {
                        goto outWhile;
                    }
                    if (Match_z == true)
                    {
                        goto outWhile;
                    }

                    if (Match_x == true && Match_y == false)
                    {
                        // Same one-decimal rounding and ".0" suffix as Text_Check: "9.96" becomes
                        // "10.0".
                        if (input2_change_value == _0800h_value || input2_change_value == _0802h_value)
                        {
                            string changeValue = Convert.ToString(Math.Round(Convert.ToDouble(change_value), 1, MidpointRounding.AwayFromZero));
                            if (changeValue.Substring(changeValue.Length - 1) == "0")
                            {
                                changeValue = changeValue + ".0";
                            }
                            change_value = changeValue;
                        }
                        else
                        {
                            change_value = Convert.ToString(Math.Round(Convert.ToDouble(change_value), MidpointRounding.AwayFromZero));
                        }
                    }
                    else if (change_value == "")
                    {
                        change_value = "Error";

                    }
                    else
                    {
                        change_value = "Error";

                    }
                }
            }
            outWhile:
            return change_value;

        }

        /// <summary>
        /// For 0800h and 0802h every accepted value gets a one-decimal form. Integers gain ".0",
        /// "0" becomes "0.0", and positive decimals are rounded to one place, gaining ".0" when the
        /// result is whole. For other codes, accepted values come back as typed. Negatives and all
        /// other text become "Error".
        /// </summary>
        public static string Text_Check4(string input1, string input2)
        {
            string change_value = input1;
            string input2_change_value = input2;
            string _0800h_value = "0800h";
            string _0802h_value = "0802h";
            bool Match_x = IsPlusFloat(input1);
            bool Match_y = IsPlusInt(input1);

            if (Match_x == true && Match_y == true)
            {
                if(input2_change_value==_0800h_value || input2_change_value==_0802h_value)
                { 
                    // Rounding leaves an integer unchanged, and double.ToString prints no decimals
                    // for it, so ".0" is always appended: "007" becomes "7.0".
                    string changeValue= Convert.ToString(Math.Round(Convert.ToDouble(change_value), 1, MidpointRounding.AwayFromZero));
                    changeValue = changeValue + ".0";
                    change_value = changeValue;
                }
            }
            else if(change_value=="0")
            {
                if (input2_change_value == _0800h_value || input2_change_value == _0802h_value)
                {
                    string changeValue = Convert.ToString(Math.Round(Convert.ToDouble(change_value), 1, MidpointRounding.AwayFromZero));
                    // Math.Round(0, 1) prints "0", which ends in "0", so the result is "0.0".
                    if (changeValue.Substring(changeValue.Length - 1) == "0")
                    {
                        changeValue = changeValue + ".0";
                    }
                    else if(IsPlusInt(changeValue))
                    {
                        changeValue = changeValue + ".0";
                    }
                    change_value = changeValue;
                }
            }
            else if (Match_x == true && Match_y == false)
            {
                if (input2_change_value == _0800h_value || input2_change_value == _0802h_value)
                {
                    // Two suffix rules cover a rounded result that is whole. "9.96" prints "10"
                    // and gains ".0" through the first test. "2.96" prints "3", fails the first
                    // test, is a positive integer and gains ".0" through the second. "1.25" stays
                    // "1.3".
                    string changeValue = Convert.ToString(Math.Round(Convert.ToDouble(change_value), 1, MidpointRounding.AwayFromZero));
                    if (changeValue.Substring(changeValue.Length - 1) == "0")
                    {
                        changeValue = changeValue + ".0";
                    }
                    else if (IsPlusInt(changeValue))
                    {
                        changeValue = changeValue + ".0";
                    }
                    change_value = changeValue;
                }
            }
            else if (change_value == "")
            {
                change_value = "Error";

            }
            else
            {
                change_value = "Error";

            }
           
            return change_value;

        }

        /// <summary>
        /// Chooses a decoder from the two characters at index 18. "32" decodes the 11 characters
        /// starting at index 21 with ASCII_HextoChar_2; "34" decodes 23 characters there with
        /// ASCII_HextoChar_4. Those lengths equal four and eight two-character groups with one
        /// separator between each. Any other marker returns "". The input needs at least 20
        /// characters, and 32 or 44 for the two marker cases, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string hex_back_value2(string n)
        {
            string n_change_value = n;
            string n_type = n_change_value.Substring(18, 2);
            string n1 = "";
           
            if (n_type == "32")
            {
                string n_data = n_change_value.Substring(21, 11);
                n1 = ASCII_HextoChar_2(n_data);
            }
            else if (n_type == "34")
            {
                string n_data = n_change_value.Substring(21, 23);
                n1 = ASCII_HextoChar_4(n_data);
            }
            else
            { }

            return n1.ToString();
        }

        /// <summary>
        /// Reads strWork as consecutive two-digit hex bytes and drops every zero byte, wherever it
        /// appears. The remaining bytes are decoded as Shift_JIS into strComment. Example:
        /// "4100420000" keeps two bytes. strWork must have even length, or the last Substring
        /// throws. At most 32 nonzero bytes fit the buffer; one more throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void ChgRecStr(string strWork, out string strComment)
        {
            int j, k;
            byte[] recComment = new byte[32];
            byte wk;

            j = 0;
            k = 0;

            for (j = 0; j < strWork.Length; j = j + 2)
            {
                // NumberStyles.HexNumber accepts either letter case and no prefix.
                wk = byte.Parse(strWork.Substring(j, 2), System.Globalization.NumberStyles.HexNumber);

                if (wk != 0x00)
                    recComment[k++] = wk;
            }

            // Only the k kept bytes are copied, so unused buffer slots are never decoded.
            byte[] wk2 = new byte[k];
            for (j = 0; j < k; j++)
                wk2[j] = recComment[j];

            strComment = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(wk2);

        }

        public char HexToChar(string cha)
        {
            // The text is read as base 16 and the number becomes a character code; "41" gives the
            // character with code 65.
            int n = Convert.ToInt32(cha, 16);
            char ch = (char)n;
            return (ch);

        }

        /// <summary>
        /// Maps a step count from 1 to 14, with or without a minus sign, to a four-digit hex string
        /// with only bit count-1 set. "1" gives "0001", "5" gives "0010" (16) and "14" gives
        /// "2000". Anything else, including "0", "15", "01" and "", returns "", which
        /// Generating_instruction_2015 treats as a missing setting.
        /// </summary>
        public static string Point_moves_Carry(string n)
        {
            string n_change_value = "";
            if (n == "1" || n == "-1")
            {
                //0x0001
                n_change_value = "0001";
            }
            else if (n == "2" || n == "-2")
            {   //0x0002
                n_change_value = "0002";
            }
            else if (n == "3" || n == "-3")
            {   //0x0004
                n_change_value = "0004";
            }
            else if (n == "4" || n == "-4")
            {   //0x0008
                n_change_value = "0008";
            }
            else if (n == "5" || n == "-5")
            {   //0x0010
                n_change_value = "0010";
            }
            else if (n == "6" || n == "-6")
            {   //0x0020
                n_change_value = "0020";
            }
            else if (n == "7" || n == "-7")
            {   //0x0040
                n_change_value = "0040";
            }
            else if (n == "8" || n == "-8")
            {   //0x0080
                n_change_value = "0080";
            }
            else if (n == "9" || n == "-9")
            {   //0x0100
                n_change_value = "0100";
            }
            else if (n == "10" || n == "-10")
            {   //0x0200
                n_change_value = "0200";
            }
            else if (n == "11" || n == "-11")
            {   //0x0400
                n_change_value = "0400";
            }
            else if (n == "12" || n == "-12")
            {   //0x0800
                n_change_value = "0800";
            }
            else if (n == "13" || n == "-13")
            {   //0x1000
                n_change_value = "1000";
            }
            else if (n == "14" || n == "-14")
            {   //0x2000
                n_change_value = "2000";
            }
            return n_change_value;
        }
        /// <summary>
        /// Returns the cell at the smallest row index and the smallest column index among the
        /// selected cells, each found separately. For a selection of (row 2, col 5) and (row 4, col
        /// 1) it returns (row 2, col 1), even though that cell is not selected. Returns null when
        /// nothing is selected.
        /// </summary>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0) return null;

            // Starting from the last row and column means each selected cell can only lower the
            // indices.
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

        /// <summary>
        /// Splits clipboard text into rows on '\n' and cells on '\t', keyed by zero-based row and
        /// column index. Only '\n' separates rows, so a '\r' before it stays at the end of that
        /// row's last cell. Text ending in '\n' yields a final row holding one empty cell.
        /// </summary>
        private Dictionary<int, Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            Dictionary<int, Dictionary<int, string>> copyValues = new Dictionary<int, Dictionary<int, string>>();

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
        /// Builds a port only when port is null, using Comport1 as the name, Comport2 as the baud
        /// rate, Comport3 as data bits, and one stop bit. A port that is passed in is returned
        /// untouched. Comport2 and Comport3 must parse as integers or Convert throws.
        /// </summary>
        private SerialPort CreateComport(SerialPort port)
        {
            if (port == null)
            {
                port = new SerialPort(Comport1, Convert.ToInt32(Comport2), Parity.None, Convert.ToInt32(Comport3), StopBits.One);

                // Comport4 chooses parity among None, Even and Odd by exact, case-sensitive match.
                // Any other text keeps the Parity.None given to the constructor.
                string buf = Comport4.Trim();
                if (buf != null)
                {
                    switch (buf)
                    {
                        case "None":
                            port.Parity = Parity.None;
                            break;
                        case "Even":
                            port.Parity = Parity.Even;
                            break;
                        case "Odd":
                            port.Parity = Parity.Odd;
                            break;
                    }
                }

            }

            return port;
        }

        /// <summary>
        /// Returns true when the port is null, already open, or opened now. On any failure it sets
        /// the shared comport field to null, writes "OpenComport" to label87, sets error_Code and
        /// calls Exception_Show(1), then returns false.
        /// </summary>
        private bool OpenComport(SerialPort port)
        {
            try
            {
                if (port != null)
                {
                
                    if (!port.IsOpen)
                        port.Open();
                }
                return true;
            }
            catch
            {
                comport = null;
                label87.Text = "OpenComport";
                error_Code = "Error Codes：0x01";
                Exception_Show(1);
                return false;
            }
        }

        /// <summary>
        /// Closes only while sending is false, so a call made during a transmission does nothing.
        /// After a close it sets the shared comport field to null, whichever port was passed in.
        /// Exceptions from Close are swallowed.
        /// </summary>
        private void CloseComport(SerialPort port)
        {
            try
            {
                if (port != null && port.IsOpen && !sending)
                {
                    port.Close();
                    comport = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes each character as its code in lowercase hex followed by a space: "64" gives "36
        /// 34 ". Codes below 0x10 come out as one digit. Callers remove the trailing space with
        /// TrimEnd.
        /// </summary>
        private string convert16(string instr)
        {
            char[] aa = instr.ToCharArray();
            string bb = "";
            foreach (char cc in aa)
                bb += Convert.ToString((int)cc, 16) + " ";
                return bb;
        }

        /// <summary>
        /// Returns false if n equals the text in column 0 of any row of Yellow_Exception_table, and
        /// true otherwise, including for an empty table. The comparison is exact and
        /// case-sensitive.
        /// </summary>
        private bool Yellow_Exception(string n)
        {
            bool result = true;
            int rc = Yellow_Exception_table.Rows.Count;
            for (int i = 0; i <= rc - 1; i++)
            {
                if (n == Yellow_Exception_table.Rows[i][0].ToString())
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Same lookup against Ten_Exception_table: false on a match in column 0, true otherwise.
        /// </summary>
        private bool Ten_Exception(string n)
        {
            bool result = true;
            int rc = Ten_Exception_table.Rows.Count;
            for (int i = 0;i <= rc - 1; i++)
            {
                if(n== Ten_Exception_table.Rows[i][0].ToString())
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false when the two strings are equal under ordinal comparison and true when they
        /// differ.
        /// </summary>
        private bool same_Exception(string n,string m)
        {
            bool result = true;
            if(n==m)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        //輸入為整數十轉HEX。ex:100轉16--> ""64"" ,ASCII (4-4000h) 2byte+2bytes
        private string DectoASCII_Hex_2(string n)
        {
            // Base-16 conversion gives lowercase digits and, for a negative input, the full
            // two's-complement form, so "-1" becomes "ffffffff". Padding never truncates: 300
            // gives "12C" and three character codes. Example: 255 gives "FF" and then "46 46".
            n = Convert.ToString(int.Parse(n), 16);
            n = n.PadLeft(2, '0').ToUpper();
            n = convert16(n).TrimEnd();
            return n;
        }

        //輸入為整數十轉HEX。ex:100轉16--> ""0064"" ,ASCII (20-1000h) 4byte+2bytes
        private string DectoASCII_Hex_4(string n)
        {
            // Same steps with four digits: 4095 gives "0FFF", which becomes four character codes.
            n = Convert.ToString(int.Parse(n), 16);
            n = n.PadLeft(4, '0').ToUpper();
            n = convert16(n).TrimEnd();
            return n;
        }

        //輸入為整數十轉HEX。ex:100轉16--> ""00000064"" ,ASCII(80-10000h) 8byte+2bytes
        private string DectoASCII_Hex_8(string n)
        {
            // Eight digits: 255 gives "000000FF". A negative input already has eight digits, so -1
            // gives "FFFFFFFF".
            n = Convert.ToString(int.Parse(n), 16);
            n = n.PadLeft(8, '0').ToUpper();
            n = convert16(n).TrimEnd();
            return n;
        }

        /// <summary>
        /// Turns a combo-box label into a command number for the current Software_Mode and
        /// Release_XC100. In mode 0 on Ver1 there are seven labels, and "05:INC-R" and "06:ABS-R"
        /// map to 12 and 13, not to their label numbers. In mode 0 on Ver2, labels 00 to 16 map to
        /// their own numbers. Mode 2 knows only INC and ABS: 0 and 1 on Ver1, 15 and 16 on Ver2.
        /// Mode 1, other modes, other releases and unknown labels return "".
        /// </summary>
        private string change_ComboBox_toValue(string n)
        {
            string n_change_value = "";

            if (Software_Mode == 0)
            {
                if (Release_XC100 == Ver1)
                {
                    if (n == "00:INC")
                    {
                        n_change_value = "0";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "1";
                    }
                    else if (n == "02:ORG")
                    {
                        n_change_value = "2";
                    }
                    else if (n == "03:+TSL")
                    {
                        n_change_value = "3";
                    }
                    else if (n == "04:-TSL")
                    {
                        n_change_value = "4";
                    }
                    else if (n == "05:INC-R")
                    {
                        n_change_value = "12";
                    }
                    else if (n == "06:ABS-R")
                    {
                        n_change_value = "13";
                    }

                }
                else if (Release_XC100 == Ver2)
                {
                    if (n == "00:INC")
                    {
                        n_change_value = "0";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "1";
                    }
                    else if (n == "02:ORG")
                    {
                        n_change_value = "2";
                    }
                    else if (n == "03:+TSL")
                    {
                        n_change_value = "3";
                    }
                    else if (n == "04:-TSL")
                    {
                        n_change_value = "4";
                    }
                    else if (n == "05:+SIG")
                    {
                        n_change_value = "5";
                    }
                    else if (n == "06:-SIG")
                    {
                        n_change_value = "6";
                    }
                    else if (n == "07:SET")
                    {
                        n_change_value = "7";
                    }
                    else if (n == "08:CLR")
                    {
                        n_change_value = "8";
                    }
                    else if (n == "09:OUTI")
                    {
                        n_change_value = "9";
                    }
                    else if (n == "10:OUTB")
                    {
                        n_change_value = "10";
                    }
                    else if (n == "11:OUTS")
                    {
                        n_change_value = "11";
                    }
                    else if (n == "12:INC-R")
                    {
                        n_change_value = "12";
                    }
                    else if (n == "13:ABS-R")
                    {
                        n_change_value = "13";
                    }
                    else if (n == "14:JPI")
                    {
                        n_change_value = "14";
                    }
                    else if (n == "15:INC-T")
                    {
                        n_change_value = "15";
                    }
                    else if (n == "16:ABS-T")
                    {
                        n_change_value = "16";
                    }
                }
            }
            else if (Software_Mode == 1)
            {
            }
            else if (Software_Mode == 2)
            {
                if (Release_XC100 == Ver1)
                {
                    if (n == "00:INC")
                    {
                        n_change_value = "0";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "1";
                    }
                }
                else if (Release_XC100 == Ver2)
                {
                    if (n == "00:INC")
                    {
                        n_change_value = "15";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "16";
                    }
                }
            }

            return n_change_value;
        }

        //讀取型
        private string Generating_instruction_0400(string n)
        {
            // Builds one frame. The body is SW_NUM with two fixed codes, then the four type codes,
            // then n as four uppercase hex digits written as character codes. LRC2 runs over that
            // body as space-separated text, and its result is uppercased and also written as
            // character codes. The frame is "3A", the body, the checksum codes, then "0D 0A".
            // Example: n = "100" gives data "0064", written as "30 30 36 34".
            string instruction_SW = SW_NUM + " 30 36";
            string instruction_type = "30 34 30 30"; //仿RS-485 X1+0400h 讀取四碼指令
            string instruction_data = n;
            //先轉成16進位，不足的補零
            instruction_data = Convert.ToString(int.Parse(instruction_data), 16);
            instruction_data = instruction_data.PadLeft(4, '0').ToUpper();
            instruction_data = convert16(instruction_data).TrimEnd();

            string instruction_LRC = instruction_SW + " " + instruction_type + " " + instruction_data;
            // The checksum covers only the body, not the wrapper bytes, so it is computed before
            // "3A" and "0D 0A" are added. Any later change to the body would leave the checksum
            // stale.
            instruction_LRC = LRC2(instruction_LRC);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            string instruction_1 = instruction_SW + " " + instruction_type + " " + instruction_data + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_1 + " " + "0D" + " " + "0A";

            return instruction_end;
        }

        //讀取型
        private string Generating_instruction_0401(string n)
        {
            // Same frame layout as Generating_instruction_0400, with different type codes. A
            // number above 0xFFFF (65535) gives more than four hex digits and lengthens the frame.
            string instruction_SW = SW_NUM + " 30 36";
            string instruction_type = "30 34 30 31"; //仿RS-485 X1+0401h 讀取一碼指令
            string instruction_data = n;
            //先轉成16進位，不足的補零
            instruction_data = Convert.ToString(int.Parse(instruction_data), 16);
            instruction_data = instruction_data.PadLeft(4, '0').ToUpper();
            instruction_data = convert16(instruction_data).TrimEnd();

            string instruction_LRC = instruction_SW + " " + instruction_type + " " + instruction_data;
            instruction_LRC = LRC2(instruction_LRC);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            string instruction_1 = instruction_SW + " " + instruction_type + " " + instruction_data + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_1 + " " + "0D" + " " + "0A";


            return instruction_end;
        }

        //程式讀取間隔時間
        private string Generating_instruction_2014(string n)
        {
            // Same layout again with its own type codes. n must parse as an int or int.Parse
            // throws.
            string instruction_SW = SW_NUM + " 30 36";
            string instruction_type = "32 30 31 34"; //2014h 讀取一碼指令
            string instruction_data = n;
            //先轉成16進位，不足的補零
            instruction_data = Convert.ToString(int.Parse(instruction_data), 16);
            instruction_data = instruction_data.PadLeft(4, '0').ToUpper();
            instruction_data = convert16(instruction_data).TrimEnd();

            string instruction_LRC = instruction_SW + " " + instruction_type + " " + instruction_data;
            instruction_LRC = LRC2(instruction_LRC);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            string instruction_1 = instruction_SW + " " + instruction_type + " " + instruction_data + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_1 + " " + "0D" + " " + "0A";


            return instruction_end;
        }

        //變數速度
        private string Generating_instruction_2000(string n)
        {
            // Passing n through int first normalizes surrounding whitespace and leading zeros, so
            // " 007" becomes "7".
            n = int.Parse(n).ToString();
            // Write frames use a different code pair after SW_NUM and a fixed six-code block ahead
            // of the value, which here is eight hex digits.
            string instruction_SW = SW_NUM + " 31 30";
            string instruction_type = "32 30 30 30";
            string instruction_data = "30 30 30 32 30 34";

            string n_value = n;
            n_value = Convert.ToInt32(n_value).ToString();
            n_value = Convert.ToString(int.Parse(n_value), 16);
            // Eight digits hold the full int range: 100 gives "00000064" and -1 gives "FFFFFFFF".
            n_value = n_value.PadLeft(8, '0').ToUpper();
            n_value = convert16(n_value).TrimEnd();

            n_value = instruction_SW + " " + instruction_type + " " + instruction_data + " " + n_value;
            // LRC2 covers everything from SW_NUM through the value codes; the checksum codes and
            // the wrapper bytes are added only afterwards.
            string instruction_LRC = LRC2(n_value);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            instruction_LRC = n_value + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_LRC + " " + "0D" + " " + "0A";

            return instruction_end;
        }

        //最高速度
        private string Generating_instruction_2002(string n)
        {
            // Same frame as Generating_instruction_2000 with its own type codes. n is not
            // normalized first, but Convert.ToInt32 and int.Parse still accept leading zeros and
            // surrounding whitespace.
            string instruction_SW = SW_NUM + " 31 30";
            string instruction_type = "32 30 30 32";
            string instruction_data = "30 30 30 32 30 34";

            string n_value = n;
            n_value = Convert.ToInt32(n_value).ToString();
            n_value = Convert.ToString(int.Parse(n_value), 16);
            n_value = n_value.PadLeft(8, '0').ToUpper();
            n_value = convert16(n_value).TrimEnd();

            n_value = instruction_SW + " " + instruction_type + " " + instruction_data + " " + n_value;
            string instruction_LRC = LRC2(n_value);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            instruction_LRC = n_value + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_LRC + " " + "0D" + " " + "0A";

            return instruction_end;
        }

        //變數時間
        private string Generating_instruction_2006(string n)
        {
            // Same frame as Generating_instruction_2002 with its own type codes.
            string instruction_SW = SW_NUM + " 31 30";
            string instruction_type = "32 30 30 36";
            string instruction_data = "30 30 30 32 30 34";

            string n_value = n;
            n_value = Convert.ToInt32(n_value).ToString();
            n_value = Convert.ToString(int.Parse(n_value), 16);
            n_value = n_value.PadLeft(8, '0').ToUpper();
            n_value = convert16(n_value).TrimEnd();

            n_value = instruction_SW + " " + instruction_type + " " + instruction_data + " " + n_value;
            string instruction_LRC = LRC2(n_value);
            instruction_LRC = instruction_LRC.ToUpper();
            instruction_LRC = convert16(instruction_LRC).TrimEnd();

            instruction_LRC = n_value + " " + instruction_LRC;
            string instruction_end = "3A" + " " + instruction_LRC + " " + "0D" + " " + "0A";

            return instruction_end;
        }

        //寫入下一點移動量
        private string Generating_instruction_2015(string n)
        {
            // The H slots start at "0000" and are filled only for bits set in point_now, so unset
            // bits add nothing to the sum below.
            string N_dt01_H = "0000";
            string N_dt02_H = "0000";
            string N_dt03_H = "0000";
            string N_dt04_H = "0000";
            string N_dt05_H = "0000";
            string N_dt06_H = "0000";
            string N_dt07_H = "0000";
            string value = "0000";
            string value_flag = "";
            string Generating_instruction_2015_X_value = "";
            
            // Initial_Parameter runs before any of the H06xx fields below are read.
            Initial_Parameter();
            
            // Each field becomes a one-bit hex string through Point_moves_Carry, or "" when it is
            // not a count from 1 to 14.
            string N_dt00_L = Point_moves_Carry(H0608);
            string N_dt01_L = Point_moves_Carry(H060A);
            string N_dt02_L = Point_moves_Carry(H060B);
            string N_dt03_L = Point_moves_Carry(H060C);
            string N_dt04_L = Point_moves_Carry(H060D);
            string N_dt05_L = Point_moves_Carry(H060E);
            string N_dt06_L = Point_moves_Carry(H060F);
            string N_dt07_L = Point_moves_Carry(H0610);
            string N_dt08_L = Point_moves_Carry(H0606);
            string N_dt09_L = Point_moves_Carry(H0607);


            // The signs of H0606 and H0607 decide, further down, whether a sum is built and which
            // slots it includes.
            bool Match_x = IsPluNegative(H0606);
            bool Match_y = IsPluNegative(H0607);
            // point_now must parse as an int. The checks below take it apart bit by bit, from 64
            // down to 1, and any value from 0 to 127 ends at 0. Example: 5 fills the 4 slot and
            // the 1 slot.
            int pc_value = int.Parse(point_now);

            // Each set bit needs its mapped field. When a mapping is empty, the Language_Change
            // text for that slot is appended and the result is marked for rejection. Processing
            // continues, so every missing setting is reported in one message.
            if ((pc_value - 64) >= 0)
            {
                pc_value = pc_value - 64;
                if (N_dt07_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_1");
                    value_flag = "x";
                }
                else
                {
                    N_dt07_H = N_dt07_L;
                }
            }

            if ((pc_value - 32) >= 0)
            {
                pc_value = pc_value - 32;
                if (N_dt06_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_2");
                    value_flag = "x";
                }
                else
                {
                    N_dt06_H = N_dt06_L;
                }
            }

            if ((pc_value - 16) >= 0)
            {
                pc_value = pc_value - 16;
                if (N_dt05_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_3");
                    value_flag = "x";
                }
                else
                {
                    N_dt05_H = N_dt05_L;
                }
            }

            if ((pc_value - 8) >= 0)
            {
                pc_value = pc_value - 8;
                if (N_dt04_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_4");
                    value_flag = "x";
                }
                else
                {
                    N_dt04_H = N_dt04_L;
                }
            }

            if ((pc_value - 4) >= 0)
            {
                pc_value = pc_value - 4;
                if (N_dt03_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_5");
                    value_flag = "x";
                }
                else
                {
                    N_dt03_H = N_dt03_L;
                }
            }

            if ((pc_value - 2) >= 0)
            {
                pc_value = pc_value - 2;
                if (N_dt02_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_6");
                    value_flag = "x";
                }
                else
                {
                    N_dt02_H = N_dt02_L;
                }
            }

            if ((pc_value - 1) >= 0)
            {
                pc_value = pc_value - 1;
                if (N_dt01_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_7");
                    value_flag = "x";
                }
                else
                {
                    N_dt01_H = N_dt01_L;
                }
            }

            // A point_now of 128 or more, or below 0, leaves pc_value nonzero. value then stays
            // "0000" and no message is raised for the final slot.
            if (pc_value == 0)
            {
                if (N_dt00_L == "")
                {
                    Generating_instruction_2015_X_value = Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_8");
                    value_flag = "x";
                }
                else
                {
                    // A sum is built only when H0606 is negative; otherwise value stays "0000". If
                    // H0607 is negative too, its bit is added as well. Example: slots "0004" and
                    // "0001", with H0608 mapped to "0002", give 4 + 1 + 2 = 7, printed as "0007".
                    // Because the bits are added rather than combined, two fields mapped to the
                    // same bit carry into the next bit.
                    if (Match_x == true && Match_y == false)
                    {
                        value = (System.Convert.ToInt32(N_dt01_H, 16) + System.Convert.ToInt32(N_dt02_H, 16) + System.Convert.ToInt32(N_dt03_H, 16) + System.Convert.ToInt32(N_dt04_H, 16) + System.Convert.ToInt32(N_dt05_H, 16) + System.Convert.ToInt32(N_dt06_H, 16) + System.Convert.ToInt32(N_dt07_H, 16) + System.Convert.ToInt32(N_dt00_L, 16)).ToString();
                    }
                    else if (Match_x == true && Match_y == true)
                    {
                        value = (System.Convert.ToInt32(N_dt01_H, 16) + System.Convert.ToInt32(N_dt02_H, 16) + System.Convert.ToInt32(N_dt03_H, 16) + System.Convert.ToInt32(N_dt04_H, 16) + System.Convert.ToInt32(N_dt05_H, 16) + System.Convert.ToInt32(N_dt06_H, 16) + System.Convert.ToInt32(N_dt07_H, 16) + System.Convert.ToInt32(N_dt00_L, 16) + System.Convert.ToInt32(N_dt09_L, 16)).ToString();
                    }
                    // The decimal sum is rewritten as four uppercase hex digits and then as
                    // character codes, the same data form the frame builders use.
                    value = Convert.ToString(Convert.ToInt32(value), 16);
                    value = value.PadLeft(4, '0').ToUpper();
                    value = convert16(value).TrimEnd();
                }
            }


            // On any missing setting, START_B's image is set back to Resources.START1 and
            // Generating_instruction_2015_X is set to 1. One message lists every missing item. The
            // returned "x" replaces any computed value.
            if (value_flag == "x")
            {
                START_B.Image = Resources.START1;
                Generating_instruction_2015_X = 1;
                MessageBox.Show( Language_Change("Generating_instruction_2015_9") + Generating_instruction_2015_X_value + Language_Change("Generating_instruction_2015_10"));
                value = "x";
            }

            return value;
        }

        /// <summary>
        /// Checks n against d6_num after dropping the sign, so "-5" and "5" compare the same; n
        /// must be an integer or Convert.ToInt32 throws. A nonzero value equal to any scanned entry
        /// returns "Error2", zero never does, and otherwise n comes back unchanged. The scan covers
        /// n2 when it is in range, so a value already held in its own slot is also reported.
        /// </summary>
        private string Inspection_Input_dt06(string n, int n2)
        {
            string n_change_value = n;
            int n_int = 0;
            bool Match_x = IsPluNegative(n);
            if (Match_x == true)
            {
                n_int = Convert.ToInt32(n);
                n_int = n_int * -1;
            }
            else
            {
                n_int = Convert.ToInt32(n);
            }
            int change_count = 0;

            // For releases other than Ver1 and Ver2, change_count stays 0 and only d6_num[0] is
            // compared. For Ver1 and Ver2, d6_num needs at least 20 entries.
            if ((Release_XC100 == Ver1) || (Release_XC100 == Ver2))
            {
                change_count = 19;
            }

            for(int i = 0;i <= change_count;i=i+1)
            {
               
                if (n_int != 0 && n_int == d6_num[i])
                {
                    n_change_value = "Error2";
                     
                }
            }

            // d6_num[n2] is read on every call, so n2 must be a valid index.
            if(n_int==d6_num[n2] && n_change_value !="Error2")
            {
                n_change_value = n;
            }

            // Clearing comes after the comparison, so read_null_dt06 runs with slots 0 to 16 set
            // to zero.
            Array.Clear(d6_num, 0, 17);

            read_null_dt06();
            return n_change_value;
        }

        /// <summary>
        /// Same check against d7_num, over indices 0 to TC_d07 inclusive, returning "Error2" for a
        /// nonzero duplicate. Afterwards 20 slots are cleared and read_null_dt07 is called. d7_num
        /// needs at least TC_d07 + 1 entries, and n2 must be a valid index.
        /// </summary>
        private string Inspection_Input_dt07(string n, int n2)
        {
            string n_change_value = n;
            int n_int = 0;


            bool Match_x = IsPluNegative(n);
            if (Match_x == true)
            {
                n_int = Convert.ToInt32(n);
                n_int = n_int * -1;
            }
            else
            {
                n_int = Convert.ToInt32(n);
            }

            for (int i = 0;i <= TC_d07;i=i+1)
            {
                
                if (n_int != 0 && n_int == d7_num[i])
                {
                    n_change_value = "Error2";
                    
                }
            }

            if (n_int == d7_num[n2] && n_change_value!="Error2")
            {
                n_change_value = n;
            }

            Array.Clear(d7_num, 0, 20);

            read_null_dt07();
            return n_change_value;
            
        }

        //單位轉換(mm,cm)
        private decimal Unit_Conversion_1_1(decimal n)
        {
            // Decimal division gives the exact result with no rounding: 123 gives 1.23.
            decimal n_change_value = 0;
            n_change_value = n;
            //ex: 5/100=0.05cm
            decimal Value = n_change_value / 100;
            return Value;

        }

        //單位轉換(cm,mm)
        private decimal Unit_Conversion_1_2(decimal n)
        {
            // Exact decimal multiplication: 0.05 gives 5.
            decimal Value = n * 100;
            return Value;

        }

        //單位轉換( cm, mm)
        private double Unit_Conversion_1_3(float n)
        { 
            // The float is widened to double before the multiply, so its binary error carries
            // through: 0.1f times 100 gives about 10.0000001 and rounds to 10. Midpoints round
            // away from zero: 0.125f gives 12.5 and then 13.
            double return_value =0 ;
            return_value = n * 100d;

            return_value = System.Math.Round(Convert.ToDouble(return_value), MidpointRounding.AwayFromZero);
            
            return return_value;
        }


        //單位轉換(mm,英吋)
        private double Unit_Conversion_2_1(int n)
        {
            // Divides by 0.3937 and rounds to a whole number away from zero: 10 gives 25.4 and
            // then 25.
            double Value = Math.Round((n / 0.3937), MidpointRounding.AwayFromZero);
 
            return Value;

        }

        //單位轉換(英吋,mm)
        private double Unit_Conversion_2_2(double n)
        {
            // Multiplies by 0.3937 and rounds to a whole number: 100 gives 39.37 and then 39, and
            // inputs below about 1.27 give 0.
            double Value = Math.Round((n * 0.3937), MidpointRounding.AwayFromZero);

            
            return Value;

        }

        //單位轉換(cm,英吋)
        private double Unit_Conversion_3_1(int n)
        {
            // Rounded to two decimal places: 100 gives 2.54.
            double Value = Math.Round((n / 39.37), 2, MidpointRounding.AwayFromZero);

            return Value;

        }

        //單位轉換(英吋,cm)
        private double Unit_Conversion_3_2(double n)
        {
            // Rounded to a whole number: 2.54 gives 99.9998 and then 100.
            double Value = Math.Round((n * 39.37), MidpointRounding.AwayFromZero);


            return Value;

        }

        //單位轉換(送轉速，減速比，導程值)
        private double Unit_Conversion_4(decimal n)
        {
            // Parameters are refreshed first. H010B, H010C, H080B and H080D must all parse as int,
            // or int.Parse throws.
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            //Encoder_docile/Encoder_dedocile=電機本體減速比

            double Value = 0;
            // Computes n / Lead * Encoder_num * (H080B / H080D) in decimal, left to right, then
            // rounds to a whole number away from zero. Example: n = 10, Lead = "5", Encoder_num =
            // "10000" and H080B = H080D = 1 give 20000. A zero Lead or H080D throws
            // DivideByZeroException.
            Value = Convert.ToDouble((double)(n / decimal.Parse(Lead) * decimal.Parse(Encoder_num) * (Encoder_pulse_int / Encoder_mechanical_deceleration_int)));
            //送轉速的計算結果，利用1.設定分解能 2.轉數(分解能/1轉) 3.減速比
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);

            return Value;

        }

        //單位轉換(PC送轉速,減速比)
        private double Unit_Conversion_5(int n)
        {
            //減速比與導程值，為多少都不會影響轉換的數值
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            double Value = 0;
            // Only the H080B / H080D factor applies: with H080B = 3 and H080D = 2, n = 5 gives
            // 7.5, which rounds to 8.
            Value = Convert.ToDouble((double)((decimal)n * (Encoder_pulse_int / Encoder_mechanical_deceleration_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        //單位轉換(PC送轉速,減速比)
        private double Unit_Conversion_6(int n)
        {
            //減速比與導程值，為多少都不會影響轉換的數值
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            double Value = 0;
            // The reverse factor, H080D / H080B, is computed first. With H080B = 3 and H080D = 2
            // it is 0.666…, so n = 8 gives about 5.33, which rounds to 5. A zero H080B throws.
            Value = Convert.ToDouble((double)((decimal)n * (Encoder_mechanical_deceleration_int / Encoder_pulse_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        //單位轉換(送轉速，減速比)
        private double Unit_Conversion_4_2(decimal n)
        {
            // The same four fields must parse as int here before the chain below runs.
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            //Encoder_docile/Encoder_dedocile=電機本體減速比

            double Value = 0;
            // Same chain as Unit_Conversion_4 but with H010C / H010B as the last factor. Example:
            // n = 10, Lead = "5", Encoder_num = "10000", H010C = 1 and H010B = 2 give 10000.
            Value = Convert.ToDouble((double)(n / decimal.Parse(Lead) * decimal.Parse(Encoder_num) * (Encoder_dedocile_int / Encoder_docile_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

        //單位轉換(送轉速，減速比)
        private double Unit_Conversion_5_2(int n)
        {

            // Parameters are refreshed before the four fields are parsed, and each must parse as
            // int.
            Initial_Parameter();

            decimal Encoder_docile_int = int.Parse(H010B);
            decimal Encoder_dedocile_int = int.Parse(H010C);
            decimal Encoder_pulse_int = int.Parse(H080B);
            decimal Encoder_mechanical_deceleration_int = int.Parse(H080D);

            double Value = 0;
            // n is scaled by H010C / H010B and rounded away from zero: with H010C = 1 and H010B =
            // 2, n = 5 gives 2.5 and then 3. A zero H010B throws.
            Value = Convert.ToDouble((double)((decimal)n * (Encoder_dedocile_int / Encoder_docile_int)));
            Value = Math.Round(Convert.ToDouble(Value), MidpointRounding.AwayFromZero);


            return Value;

        }

    }
}
