/*
 * Builds the ordered frames that send a motor data file to the drive, and encodes eight model
 * values into write frames. It also switches toolbar and button images between enabled and
 * disabled looks, and loads parameter values and point-table column positions for Form1. Every
 * frame is built the same way: SW_NUM plus fixed command bytes and any data go to LRC2, the
 * uppercased result passes through convert16, and the text is wrapped between 3A and 0D 0A before
 * a MakeDataTable method receives it. Read_point_DGV relies on Initial_Parameter2 to set
 * Point_Rows, and the toolbar methods choose pic_TB12's image from Pulse_mm_key and Software_Mode.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using System.Resources;



namespace XC100
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// Reads all of ./XC100/MDC/&lt;Motor_Type&gt;.MDC and queues its frames in order. First
        /// come five fixed lead-in frames. Then, for every 256-byte page after the first 16 bytes,
        /// come four 64-byte data frames and sixteen copies of a fixed frame, and last one closing
        /// frame. It then swaps in fixed port settings, closes the port and calls
        /// Perform_value_connection11. A missing file makes File.Open throw before any frame is
        /// queued but after Motor_Database was cleared.
        /// </summary>
        private void Motor_Database_Build()
        {
            Motor_Database.Rows.Clear();
            // Progress is reported as 20 here and 25 at the end; the FM6 text shows
            // progressBar1.Value out of 100.
            backgroundWorker1.ReportProgress(20);
            FM6.FM6_text(string.Format(Language_Change("Motor_Database_Build_1"), progressBar1.Value, 100));
            byte[] array = new byte[256];
            // Nodes[0] needs treeView1 to hold at least one node, or the indexer throws.
            treeView1.SelectedNode = treeView1.Nodes[0];
            FileStream input = File.Open("./XC100/MDC/" + Motor_Type + ".MDC", FileMode.Open, FileAccess.ReadWrite);
            BinaryReader binaryReader = new BinaryReader(input);
            // The whole file is read in one ReadBytes call; Convert.ToInt32 throws
            // OverflowException for a length above int.MaxValue.
            int num = Convert.ToInt32(input.Length);
            array = binaryReader.ReadBytes(num);
            // Closing the BinaryReader also closes the FileStream it wraps.
            binaryReader.Close();
            string text = "";
            // LRC2 covers only SW_NUM and the command bytes; the 3A start and 0D 0A end are added
            // afterwards, so they stay outside the checksum.
            text = SW_NUM + " 33 32 46 31";
            text = LRC2(text);
            text = text.ToUpper();
            // TrimEnd with an empty char array trims trailing white space, so the checksum text
            // ends without a blank before " 0D 0A" is appended.
            text = convert16(text).TrimEnd(new char[0]);
            text = "3A " + SW_NUM + " 33 32 46 31 " + text + " 0D 0A";
            Motor_Database_Instruction_MakeDataTable(text);
            text = "";
            text = SW_NUM + " 33 32 46 42 30 31";
            text = LRC2(text);
            text = text.ToUpper();
            text = convert16(text).TrimEnd(new char[0]);
            text = "3A " + SW_NUM + " 33 32 46 42 30 31 " + text + " 0D 0A";
            Motor_Database_Instruction_MakeDataTable(text);
            text = "";
            text = SW_NUM + " 33 32 46 32";
            text = LRC2(text);
            text = text.ToUpper();
            text = convert16(text).TrimEnd(new char[0]);
            text = "3A " + SW_NUM + " 33 32 46 32 " + text + " 0D 0A";
            Motor_Database_Instruction_MakeDataTable(text);
            text = "";
            text = SW_NUM + " 33 32 46 33";
            text = LRC2(text);
            text = text.ToUpper();
            text = convert16(text).TrimEnd(new char[0]);
            text = "3A " + SW_NUM + " 33 32 46 33 " + text + " 0D 0A";
            Motor_Database_Instruction_MakeDataTable(text);
            // Fifth and last lead-in frame, queued once before any file data.
            string text2 = "";
            text2 = SW_NUM + " 33 32 46 34 31 36 31 36";
            text2 = LRC2(text2);
            text2 = text2.ToUpper();
            text2 = convert16(text2).TrimEnd(new char[0]);
            text2 = "3A " + SW_NUM + " 33 32 46 34 31 36 31 36 " + text2 + " 0D 0A";
            Motor_Database_Instruction_MakeDataTable(text2);
            // Each pass consumes one 256-byte page: the body moves i on by 64 three times and the
            // loop adds the fourth 64. array[i + 255] is read on every pass, so the file length
            // minus 16 must be a whole multiple of 256 or array[j] throws
            // IndexOutOfRangeException. Example: a 528-byte file gives passes at i = 16 and i =
            // 272, 2 × 20 = 40 frames, and stops at i = 528.
            for (int i = 16; i <= num - 1; i += 64)
            {
                // One prefix per 64-byte quarter of the page; the four differ only in their last
                // command byte.
                string text3 = SW_NUM + " 33 32 46 35 ";
                string text4 = SW_NUM + " 33 32 46 36 ";
                string text5 = SW_NUM + " 33 32 46 37 ";
                string text6 = SW_NUM + " 33 32 46 38 ";
                for (int j = i; j <= i + 64 - 1; j++)
                {
                    string text7 = "";
                    // Turns a file byte into two hex digits: 0 and 1 are written as "00" and "01",
                    // larger bytes go through ToHexString and are left-padded, so a result of "A"
                    // becomes "0A".
                    text7 = ((array[j] <= 1) ? ((array[j] != 1) ? "00" : "01") : ToHexString(array[j]));
                    text7 = text7.PadLeft(2, '0');
                    // Each digit is passed through convert16 on its own and appended, so one file
                    // byte adds two converted characters to the frame.
                    string text8 = text7.Substring(0, 1);
                    text8 = convert16(text8);
                    string text9 = text7.Substring(1, 1);
                    text9 = convert16(text9);
                    text3 = text3 + text8 + text9;
                }

				// The checksum spans SW_NUM, the command bytes and all 64 data bytes of this
				// quarter.
				text3 = text3.TrimEnd(new char[0]);
				string value = LRC2(text3);
				value = value.ToUpper();
				value = convert16(value).TrimEnd(new char[0]);
				text3 = "3A " + text3 + " " + value + " 0D 0A";
				Motor_Database_Instruction_MakeDataTable(text3);
				// Moves i to the second quarter; the same step precedes the third and fourth
				// quarters, and the loop's i += 64 then reaches the next page.
				i = i + 63 + 1;
				for (int j = i; j <= i + 64 - 1; j++)
				{
					string text7 = "";
					text7 = ((array[j] <= 1) ? ((array[j] != 1) ? "00" : "01") : ToHexString(array[j]));
					text7 = text7.PadLeft(2, '0');
					string text8 = text7.Substring(0, 1);
					text8 = convert16(text8);
					string text9 = text7.Substring(1, 1);
					text9 = convert16(text9);
					text4 = text4 + text8 + text9;
				}

				text4 = text4.TrimEnd(new char[0]);
				string value2 = LRC2(text4);
				value2 = value2.ToUpper();
				value2 = convert16(value2).TrimEnd(new char[0]);
				text4 = "3A " + text4 + " " + value2 + " 0D 0A";
				Motor_Database_Instruction_MakeDataTable(text4);
				// Moves i to the third quarter of the page.
				i = i + 63 + 1;
				for (int j = i; j <= i + 64 - 1; j++)
				{
					string text7 = "";
					text7 = ((array[j] <= 1) ? ((array[j] != 1) ? "00" : "01") : ToHexString(array[j]));
					text7 = text7.PadLeft(2, '0');
					string text8 = text7.Substring(0, 1);
					text8 = convert16(text8);
					string text9 = text7.Substring(1, 1);
					text9 = convert16(text9);
					text5 = text5 + text8 + text9;
				}

				text5 = text5.TrimEnd(new char[0]);
				string value3 = LRC2(text5);
				value3 = value3.ToUpper();
				value3 = convert16(value3).TrimEnd(new char[0]);
				text5 = "3A " + text5 + " " + value3 + " 0D 0A";
				Motor_Database_Instruction_MakeDataTable(text5);
				// Moves i to the fourth quarter, the page start plus 192.
				i = i + 63 + 1;
				for (int j = i; j <= i + 64 - 1; j++)
				{
					string text7 = "";
					text7 = ((array[j] <= 1) ? ((array[j] != 1) ? "00" : "01") : ToHexString(array[j]));
					text7 = text7.PadLeft(2, '0');
					string text8 = text7.Substring(0, 1);
					text8 = convert16(text8);
					string text9 = text7.Substring(1, 1);
					text9 = convert16(text9);
					text6 = text6 + text8 + text9;
				}

				text6 = text6.TrimEnd(new char[0]);
				string value4 = LRC2(text6);
				value4 = value4.ToUpper();
				value4 = convert16(value4).TrimEnd(new char[0]);
				text6 = "3A " + text6 + " " + value4 + " 0D 0A";
				Motor_Database_Instruction_MakeDataTable(text6);
				// This frame carries no file data, so it is built once per page and queued sixteen
				// times after the page's four data frames.
				string text10 = "";
				text10 = SW_NUM + " 33 32 46 39";
				text10 = LRC2(text10);
				text10 = text10.ToUpper();
				text10 = convert16(text10).TrimEnd(new char[0]);
				text10 = "3A " + SW_NUM + " 33 32 46 39 " + text10 + " 0D 0A";
				for (int j = 0; j <= 15; j++)
				{
					Motor_Database_Instruction_MakeDataTable(text10);
				}
			}

			// Queued once after all pages; if the file has 16 bytes or fewer the loop never runs
			// and this frame follows the five lead-in frames directly.
			string text11 = "";
			text11 = SW_NUM + " 33 32 46 41";
			text11 = LRC2(text11);
			text11 = text11.ToUpper();
			text11 = convert16(text11).TrimEnd(new char[0]);
			text11 = "3A " + SW_NUM + " 33 32 46 41 " + text11 + " 0D 0A";
			Motor_Database_Instruction_MakeDataTable(text11);
			// The current Comport2–4 values are kept in Motor_Comport2–4 before being overwritten
			// with "38400", "8" and "None", and comport is closed afterwards.
			Motor_Comport2 = Comport2;
			Motor_Comport3 = Comport3;
			Motor_Comport4 = Comport4;
			Comport2 = "38400";
			Comport3 = "8";
			Comport4 = "None";
			CloseComport(comport);
			// These three fields are reset before Perform_value_connection11 is called, so that
			// method sees them at 0.
			Motor_Database_loding = 0;
			Motor_Database_Out = 0;
			Motor_Database_Out2 = 0;
			FM6.FM6_color("1");
			backgroundWorker1.ReportProgress(25);
			FM6.FM6_text(string.Format(Language_Change("Motor_Database_Build_2"), progressBar1.Value, 100));
			Perform_value_connection11();
		}
		/// <summary>
		/// Disables pic_TB1–6, pic_TB12 and pic_TB13, gives each the image whose name ends in 1,
		/// and hides splitContainer5 and panel16; pic_TB_State_switch gets false. pic_TB12's image
		/// follows Pulse_mm_key: 1 picks P, 2 picks L, 0 picks M, and any other value leaves
		/// pic_TB12's state and image unchanged.
		/// </summary>
		private void Close_top_left_mean()
		{
			pic_TB1.Enabled = false;
			pic_TB1.Image = LoadResourcImg("TB_新增連線1");
			pic_TB2.Enabled = false;
			pic_TB2.Image = LoadResourcImg("TB_新增資料1");
			pic_TB3.Enabled = false;
			pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
			pic_TB4.Enabled = false;
			pic_TB4.Image = LoadResourcImg("TB_儲存1");
			pic_TB5.Enabled = false;
			pic_TB5.Image = LoadResourcImg("TB_複製1");
			pic_TB6.Enabled = false;
			pic_TB6.Image = LoadResourcImg("TB_貼上1");
			pic_TB_State_switch(x: false);
			if (Pulse_mm_key == 1)
			{
				pic_TB12.Enabled = false;
				pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
			}
			else if (Pulse_mm_key == 2)
			{
				pic_TB12.Enabled = false;
				pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
			}
			else if (Pulse_mm_key == 0)
			{
				pic_TB12.Enabled = false;
				pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
			}
			pic_TB13.Enabled = false;
			pic_TB13.Image = LoadResourcImg("TB_連線終止1");
			splitContainer5.Visible = false;
			panel16.Visible = false;
		}
		/// <summary>
		/// Reverses Close_top_left_mean with the images lacking the 1 suffix and shows
		/// splitContainer5 and panel16. In Software_Mode 2, pic_TB12 stays disabled with the M1
		/// image whatever Pulse_mm_key holds; otherwise it is enabled with P, L or M for key 1, 2
		/// or 0, and left unchanged for other keys.
		/// </summary>
		private void Open_top_left_mean()
		{
			pic_TB1.Enabled = true;
			pic_TB1.Image = LoadResourcImg("TB_新增連線");
			pic_TB2.Enabled = true;
			pic_TB2.Image = LoadResourcImg("TB_新增資料");
			pic_TB3.Enabled = true;
			pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
			pic_TB4.Enabled = true;
			pic_TB4.Image = LoadResourcImg("TB_儲存");
			pic_TB5.Enabled = true;
			pic_TB5.Image = LoadResourcImg("TB_複製");
			pic_TB6.Enabled = true;
			pic_TB6.Image = LoadResourcImg("TB_貼上");
			pic_TB_State_switch(x: true);
			if (Software_Mode == 2)
			{
				pic_TB12.Enabled = false;
				pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
			}
			else
			{
				if (Pulse_mm_key == 1)
				{
					pic_TB12.Enabled = true;
					pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
				}
				else if (Pulse_mm_key == 2)
				{
					pic_TB12.Enabled = true;
					pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
				}
				else if (Pulse_mm_key == 0)
				{
					pic_TB12.Enabled = true;
					pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
				}
			}
			pic_TB13.Enabled = true;
			pic_TB13.Image = LoadResourcImg("TB_連線終止");
			splitContainer5.Visible = true;
			panel16.Visible = true;
		}
		/// <summary>
		/// Same as Open_top_left_mean except that pic_TB13 and panel16 are not touched, so after
		/// Close_top_left_mean they stay disabled and hidden.
		/// </summary>
		private void Open_top_left_mean2()
		{
			pic_TB1.Enabled = true;
			pic_TB1.Image = LoadResourcImg("TB_新增連線");
			pic_TB2.Enabled = true;
			pic_TB2.Image = LoadResourcImg("TB_新增資料");
			pic_TB3.Enabled = true;
			pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
			pic_TB4.Enabled = true;
			pic_TB4.Image = LoadResourcImg("TB_儲存");
			pic_TB5.Enabled = true;
			pic_TB5.Image = LoadResourcImg("TB_複製");
			pic_TB6.Enabled = true;
			pic_TB6.Image = LoadResourcImg("TB_貼上");
			pic_TB_State_switch(x: true);
			if (Software_Mode == 2)
			{
				pic_TB12.Enabled = false;
				pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
			}
			else
			{
				if (Pulse_mm_key == 1)
				{
					pic_TB12.Enabled = true;
					pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
				}
				else if (Pulse_mm_key == 2)
				{
					pic_TB12.Enabled = true;
					pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
				}
				else if (Pulse_mm_key == 0)
				{
					pic_TB12.Enabled = true;
					pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
				}
			}
			splitContainer5.Visible = true;
		}
		/// <summary>
		/// Shows label94 and disables pictureBox43 and pictureBox44; IO_off undoes exactly these
		/// three changes.
		/// </summary>
		private void IO_turn()
		{
			label94.Visible = true;
			pictureBox44.Enabled = false;
			pictureBox43.Enabled = false;
		}
		private void IO_off()
		{
			label94.Visible = false;
			pictureBox44.Enabled = true;
			pictureBox43.Enabled = true;
		}
		/// <summary>
		/// Reloads the action button images by resource name. pictureBox74–81 take their name from
		/// fields such as 馬達參數 rather than a literal, so their image depends on what those fields
		/// hold when this runs.
		/// </summary>
		private void Change_button()
		{
			pictureBox23.Image = LoadResourcImg("點start");
			pictureBox28.Image = LoadResourcImg("減速停止");
			pictureBox29.Image = LoadResourcImg("原點復歸");
			pictureBox47.Image = LoadResourcImg("警報重置1");
			pictureBox70.Image = LoadResourcImg("點位置");
			pictureBox72.Image = LoadResourcImg("監測");
			pictureBox73.Image = LoadResourcImg("參數");
			pictureBox74.Image = LoadResourcImg(馬達參數);
			pictureBox75.Image = LoadResourcImg(推力參數);
			pictureBox76.Image = LoadResourcImg(共通參數);
			pictureBox77.Image = LoadResourcImg(輸入參數);
			pictureBox78.Image = LoadResourcImg(輸出參數);
			pictureBox79.Image = LoadResourcImg(速度參數);
			pictureBox80.Image = LoadResourcImg(原點參數);
			pictureBox81.Image = LoadResourcImg(通訊參數);
			pictureBox32.Image = LoadResourcImg("偏差重置");
			pictureBox33.Image = LoadResourcImg("負移動");
			pictureBox34.Image = LoadResourcImg("正移動");
			pictureBox37.Image = LoadResourcImg("負移動");
			pictureBox38.Image = LoadResourcImg("正移動");
			pictureBox39.Image = LoadResourcImg("執行");
			pictureBox21.Image = LoadResourcImg("原點復歸");
			pictureBox41.Image = LoadResourcImg("負移動");
			pictureBox42.Image = LoadResourcImg("正移動");
			pictureBox35.Image = LoadResourcImg("減速停止");
			pictureBox31.Image = LoadResourcImg("警報重置1");
			pictureBox22.Image = LoadResourcImg("原點復歸");
			pictureBox84.Image = LoadResourcImg("減速停止");
			pictureBox46.Image = LoadResourcImg("負移動");
			pictureBox45.Image = LoadResourcImg("正移動");
			pictureBox82.Image = LoadResourcImg("顯示");
			pictureBox83.Image = LoadResourcImg("錯誤訊息列表輸出");
			pictureBox93.Image = LoadResourcImg("開始記錄");
		}

        /// <summary>
        /// Queues nine frames through part_change_Instruction_MakeDataTable: one for each of
        /// TOP_Model_1 to TOP_Model_8, then a fixed closing frame. Each value frame joins SW_NUM
        /// with 31 30, a second group whose last bytes step through eight values in order, the
        /// fixed group 30 30 30 32 30 34, and the value as eight hex digits. The LRC2 checksum over
        /// all of that follows.
        /// </summary>
        private void TOP_Model_Write_hex()
        {
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            text = SW_NUM + " 31 30";
            text2 = "30 42 30 36";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_1;
            // Parsed to int, rewritten in base 16, padded to eight digits and uppercased: "300"
            // gives "12C" and then "0000012C", and "-1" gives "FFFFFFFF". A null string gives 0
            // through Convert.ToInt32, and non-numeric text throws FormatException.
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 30 38";
            text3 = "30 30 30 32 30 34";
            // Only TOP_Model_2 is scaled by 100 first, so "1.5" becomes 150 and then "00000096".
            // The product goes back through text into Convert.ToInt32, which throws
            // FormatException if a fraction remains, as "1.234" gives "123.4". float.Parse uses
            // the current culture's decimal separator.
            text4 = (float.Parse(TOP_Model_2) * 100f).ToString();
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 30 41";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_3;
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 30 43";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_4;
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 30 45";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_5;
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 31 30";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_6;
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 31 32";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_7;
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            text = SW_NUM + " 31 30";
            text2 = "30 42 31 34";
            text3 = "30 30 30 32 30 34";
            text4 = TOP_Model_8;
            text4 = Convert.ToInt32(text4).ToString();
            text4 = Convert.ToString(int.Parse(text4), 16);
            text4 = text4.PadLeft(8, '0').ToUpper();
            text4 = convert16(text4).TrimEnd(new char[0]);
            text4 = text + " " + text2 + " " + text3 + " " + text4;
            text5 = LRC2(text4);
            text5 = text5.ToUpper();
            text5 = convert16(text5).TrimEnd(new char[0]);
            text5 = text4 + " " + text5;
            text5 = "3A " + text5 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text5);
            // Fixed frame with no TOP_Model data, built after the eight value frames so it is
            // queued last.
            string text6 = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";
            text6 = LRC2(text6);
            text6 = text6.ToUpper();
            text6 = convert16(text6).TrimEnd(new char[0]);
            string text7 = "3A " + SW_NUM + " 30 36 39 39 39 39 30 30 30 30 " + text6 + " 0D 0A";
            part_change_Instruction_MakeDataTable(text7);
        }

		/// <summary>
		/// Copies every point_DGV row into a freshly cleared dataGridView2, columns 0 through
		/// Point_Rows. Initial_Parameter2 runs first so Point_Rows is 11 for Ver1 and Ver2; other
		/// releases use the earlier value. Both grids need at least Point_Rows + 1 columns, or the
		/// Cells indexer throws.
		/// </summary>
		private void Read_point_DGV()
		{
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
		/// <summary>
		/// Fills the H-prefixed string fields from the parameter tables. Each lookup gives
		/// Search_par_location a group digit and an address and uses the result as a row index in
		/// that group's table (1 → dt01, 5 → dt05, 6 → dt06, 8 → dt08, 9 → dt09), reading column 4
		/// as text. An index outside the table's rows throws, and a DBNull cell yields an empty
		/// string.
		/// </summary>
		public void Initial_Parameter()
		{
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
		/// <summary>
		/// Caches the row positions of 0813h, 0815h and 0905h from Search_par_location. Only for
		/// Ver1 or Ver2 does it set the point layout: Point_Rows = 11 as the last column index, and
		/// the twelve Point_*_add positions as 0 through 11 in the order written. Any other release
		/// leaves those fields unchanged.
		/// </summary>
		public void Initial_Parameter2()
		{
			Par_0813h_add = Search_par_location("8", "0813h");
			Par_0815h_add = Search_par_location("8", "0815h");
			Par_0905h_add = Search_par_location("9", "0905h");
			if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
			{
				Point_Rows = 11;
				Point_no_add = 0;
				Point_mode_add = 1;
				Point_move_add = 2;
				Point_speed_add = 3;
				Point_torque_add = 4;
				Point_Port_add = 5;
				Point_rh_add = 6;
				Point_rl_add = 7;
				Point_Acc_add = 8;
				Point_Dec_add = 9;
				Point_wait_add = 10;
				Point_next_add = 11;
			}
		}

    }
}
