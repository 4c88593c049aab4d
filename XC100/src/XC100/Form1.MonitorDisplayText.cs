/*
 * Turns a received serial reply into screen state and starts the send thread that produces those
 * replies. DisplayText2_2 and DisplayText2 both store the reply as dash-separated hex text in
 * back_value. When Mobile_Out is 1, DisplayText2 also pulls a value out of that text with
 * hex_back_value2 and uses the shared dispcont field to decide which group of controls the value
 * belongs to: servo and motion status, alarm code, speed, position, lamps, inputs or the point
 * grid. Latch fields such as try_servo_onoff_key, alarm_key, checkBox_ft and first_servo_onoff_key
 * make some timers start only once. Perform_value_connection3 opens the port and runs SendData3 on
 * a background thread, or queues UpdateUI3 on the UI thread when it cannot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Threading;
using System.IO.Ports;
using Microsoft.Win32;
using System.Data.OleDb;


namespace XC100
{
	public partial class Form1 : Form
	{	
		/// <summary>
		/// Stores only the hex text of the reply and interprets nothing. BitConverter.ToString
		/// writes two hex digits per byte with dashes between them, so an n-byte buffer gives 3n-1
		/// characters plus the CRLF. For example, 6 bytes give 19 characters.
		/// </summary>
		private void DisplayText2_2(byte[] buffer)
		{
			back_value = "";//進來先清空
			// Because back_value was just cleared, the append works as a plain assignment, so
			// back_value only ever holds the latest reply.
			back_value += string.Format("{0}{1}", BitConverter.ToString(buffer), "\r\n");
		}
		/// <summary>
		/// Parses one reply and routes the value to the controls chosen by dispcont. Apart from
		/// back_value, nothing changes unless Mobile_Out is 1.
		/// </summary>
		private void DisplayText2(byte[] buffer)
		{
			back_value = "";//進來先清空
			back_value += string.Format("{0}{1}", BitConverter.ToString(buffer), "\r\n");

			string hex_now1 = "";
			if (Mobile_Out == 1)
			{
				// counter10 is reset on every call while Mobile_Out is 1, even when the reply
				// turns out to be too short. Any parse or index exception in the branches below
				// goes to the catch block, and controls already updated before the exception keep
				// their new values.
				try
				{
					//檢查是否讀到回覆指令
					counter10 = 0;

					// With the 3n+1 length rule, a buffer of 5 bytes gives 16 characters and is
					// ignored. A buffer of 6 bytes gives 19 characters and is parsed.
					if (back_value.Length < 18)//有答錯
					{
						hex_now1 = "";
					}
					else
					{
						// The returned string is compared with decimal-looking literals and passed
						// to Convert.ToInt32 below. An "Error" result is folded into the empty
						// string so that it skips the display updates in the same way a short
						// reply does.
						hex_now1 = hex_back_value2(back_value);
						if (hex_now1 == "Error")
						{
							hex_now1 = "";
						}
					}

					// The same number means different things depending on dispcont when this runs,
					// so only the one branch that matches dispcont reads the value.
					if (hex_now1 != "")//如果有錯誤則不再往下，讓通訊移到8以後
					{
						// try_servo_onoff_key works as a one-shot latch. The first "1" enables
						// timer5, or the first "0" enables timer4. Later replies only update the
						// labels, because this method never sets the key back to 0. The "1：servo
						// ON" text is compared with the same literal in the dispcont 8 and 13
						// branches, so the two must stay identical.
						if (dispcont == 14)
						{
							switch (hex_now1)
							{
								case "1":
									label41.Text = "1：servo ON";
									label35.Text = label41.Text;
									if (try_servo_onoff_key == 0)
									{
										timer5.Enabled = true;
										try_servo_onoff_key = 1;
									}
									break;
								case "0":
									label41.Text = "0：servo OFF";
									label35.Text = label41.Text;
									if (try_servo_onoff_key == 0)
									{
										timer4.Enabled = true;
										try_servo_onoff_key = 1;
									}
									break;
							}
						}
						else if (dispcont == 0)
						{
							// Values other than "0", "1" and "2" leave label42 and label91
							// unchanged.
							switch (hex_now1)
							{
								case "1":
									label42.Text = Language_Change("DisplayText2_1");//"1：SVON準備中";
									// While first_servo_onoff_key2 is 0, counters A and B count
									// the "1" and "0" replies. The dispcont 8 branch resets both
									// counters to 0 when it latches first_servo_onoff_key.
									if (first_servo_onoff_key2 == 0)
									{
										first_servo_onoff_key2_count_A = first_servo_onoff_key2_count_A + 1;
									}

									// label91 takes its text from Move_Status 1 to 3. Any other
									// Move_Status value keeps its current text and colours.
									if (Move_Status == 1)
									{
										label91.Text = Language_Change("DisplayText2_2");
									}
									else if (Move_Status == 2)
									{
										label91.Text = Language_Change("DisplayText2_3");
									}
									else if (Move_Status == 3)
									{
										label91.Text = Language_Change("DisplayText2_4");
									}
									break;

								case "0":
									// Both "0" and "2" reset Move_Status to 0, so the "1" case
									// will not pick a motion text again until Move_Status is set
									// to a non-zero value elsewhere.
									Move_Status = 0;
									label91.Text = Language_Change("DisplayText2_5");
									label91.BackColor = Color.White;
									label91.ForeColor = Color.Black;
									label42.Text = Language_Change("DisplayText2_6");
									if (first_servo_onoff_key2 == 0)
									{
										first_servo_onoff_key2_count_B = first_servo_onoff_key2_count_B + 1;
									}

									break;
								case "2":
									Move_Status = 0;
									label91.Text = Language_Change("DisplayText2_39");
									label91.BackColor = Color.White;
									label91.ForeColor = Color.Black;
									label42.Text = Language_Change("DisplayText2_7");//"2：SVOFF準備中";
									break;
							}
						}
						else if (dispcont == 1)
						{
							// Unlisted values leave label43 unchanged.
							switch (hex_now1)
							{
								case "1":
									label43.Text = Language_Change("DisplayText2_8");//"1：停止中";
									break;
								case "0":
									label43.Text = Language_Change("DisplayText2_9");//"0：運行中";
									break;
							}
						}
						else if (dispcont == 2)
						{
							// Unlisted values leave label46 unchanged.
							switch (hex_now1)
							{
								case "1":
									label46.Text = Language_Change("DisplayText2_10");//"1：原點回歸已完了";
									break;
								case "0":
									label46.Text = Language_Change("DisplayText2_11");//"0：原點回歸中";
									break;
							}
						}
						else if (dispcont == 3)
						{
							// Alarm code. "0" sets label72 to green and clears alarm_key. Codes 1
							// to 11 and 15 turn label72 red. Codes 12 to 14 change only the text,
							// so the colour stays as the previous reply left it.
							switch (hex_now1)
							{
								case "0":
									label47.Text = Language_Change("DisplayText2_12");//"0：正常運轉中";
									alarm_key = 0;
									label72.BackColor = Color.FromArgb(30, 180, 57);
									break;
								case "1":
									label47.Text = Language_Change("DisplayText2_13");//"1：接收到ALM-F/S輸入信號，電機停";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "2":
									label47.Text = "2：Full Count";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "3":
									label47.Text = Language_Change("DisplayText2_14");//"3：參數異常(MFC上傳參數設定異常)";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "4":
									label47.Text = Language_Change("DisplayText2_15");//"4：過快速停止(速度偏差過大)";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "5":
									label47.Text = Language_Change("DisplayText2_16");//"5：偏差過大(保持停止檢測值)";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "6":
									label47.Text = Language_Change("DisplayText2_17");//"6：EEPROM異常(參數未寫入)";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "7":
									label47.Text = Language_Change("DisplayText2_18");//"7：編碼器異常";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "8":
									label47.Text = Language_Change("DisplayText2_19");//"8：IPM異常";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "9":
									label47.Text = Language_Change("DisplayText2_20");//"9：過負荷異常(OL偏差過大)";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "10":
									label47.Text = Language_Change("DisplayText2_21");//"10：過熱異常(電機內部溫度感測器異常)";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "11":
									label47.Text = Language_Change("DisplayText2_22");//"11：ABS同步異常";
									label72.BackColor = Color.FromArgb(229, 0, 18);
									break;
								case "12":
									label47.Text = Language_Change("DisplayText2_23");//"12：過載(伺服馬達過載中)";
									break;
								case "13":
									label47.Text = Language_Change("DisplayText2_24");//"13：即將過載(伺服馬達即將過載中)";
									break;
								case "14":
									label47.Text = Language_Change("DisplayText2_25");//"14：速度回路過載中";
									break;
								case "15":
									// Code 15 shuts the session down. It stops timers 6, 8, 10, 16
									// and 17, calls Counter_Stop3 and Button_close, and disables
									// the three pictureBoxes. Setting Mobile_Out to 0 makes every
									// later call skip all parsing until Mobile_Out is set back to
									// 1. timer9 is enabled here.
									link_timeout_key = 1;
									timer6.Enabled = false;
									timer8.Enabled = false;
									Counter_Stop3();
									timer10.Enabled = false;
									timer16.Enabled = false;
									timer17.Enabled = false;
									Origin_zero_key = 0;
									Button_close();
									Mobile_Out = 0;
									timer9.Enabled = true;
									counter10 = 0;
									label72.BackColor = Color.FromArgb(229, 0, 18);
									pictureBox29.Enabled = false;
									pictureBox21.Enabled = false;
									pictureBox22.Enabled = false;
									pictureBox29.Image = LoadResourcImg("原點復歸1");
									pictureBox21.Image = LoadResourcImg("原點復歸1");
									pictureBox22.Image = LoadResourcImg("原點復歸1");
									label47.Text = Language_Change("DisplayText2_26");
									break;
							}
							// These copies run after the switch even when no case matched, so an
							// unknown code re-shows the previous alarm text.
							label36.Text = label47.Text;
							label72.Text = label47.Text;
							// alarm_key latches so that timer1 is enabled once per alarm. It goes
							// back to 0 only when a "0" reply arrives. The check compares against
							// Language_Change output, so it relies on that function returning the
							// same string for the same key each time.
							if (alarm_key == 0 && label47.Text != Language_Change("DisplayText2_12"))
							{
								alarm_key = 1;
								timer1.Enabled = true;
							}
						}
						else if (dispcont == 4)
						{
							// dispcont 4 shows the value unchanged.
							label48.Text = hex_now1.ToString();
							label37.Text = label48.Text;
						}
						else if (dispcont == 5)
						{

							// Inserts a decimal point before the last digit. Values from -9 to 9
							// also get a leading zero. For example, "5" becomes ".5" and then
							// "0.5", "-5" becomes "-0.5", and "123" becomes "12.3". A non-numeric
							// value makes Convert.ToInt32 throw, and the catch block handles it.
							if (Convert.ToInt32(hex_now1) <= 9 && Convert.ToInt32(hex_now1) >= -9)
							{
								hex_now1 = hex_now1.Insert(hex_now1.Length - 1, ".");
								hex_now1 = hex_now1.Insert(hex_now1.Length - 2, "0");
								label49.Text = hex_now1.ToString();
								label38.Text = label49.Text;
							}
							else
							{
								hex_now1 = hex_now1.Insert(hex_now1.Length - 1, ".");
								label49.Text = hex_now1.ToString();
								label38.Text = label49.Text;
							}
						}
						else if (dispcont == 6)
						{
							// Pulse_mm_key 1 shows the value unchanged, 0 shows
							// Unit_Conversion_1_1 of the value, and 2 shows Unit_Conversion_2_2 of
							// it. For any other key, label39 keeps its old text, but label50 still
							// copies it.
							if (Pulse_mm_key == 1)
							{
								label39.Text = hex_now1.ToString();
							}
							else if (Pulse_mm_key == 0)
							{
								int vpulse_to_mm = 0;
								vpulse_to_mm = int.Parse(hex_now1.ToString());
								label39.Text = Unit_Conversion_1_1(vpulse_to_mm).ToString();
							}
							//2022.08.22 ADD UNIT
							else if (Pulse_mm_key == 2)
							{
								int vpulse_to_mm = 0;
								vpulse_to_mm = int.Parse(hex_now1.ToString());
								label39.Text = Unit_Conversion_2_2(vpulse_to_mm).ToString();
							}

							label50.Text = label39.Text;
						}
						else if (dispcont == 7)
						{
							// Same unit selection as dispcont 6, but for label51. That result then
							// feeds label40 and label69.
							if (Pulse_mm_key == 1)
							{
								label51.Text = hex_now1.ToString();
							}
							else if (Pulse_mm_key == 0)
							{
								int vpulse_to_mm = 0;
								vpulse_to_mm = int.Parse(hex_now1.ToString());
								label51.Text = Unit_Conversion_1_1(vpulse_to_mm).ToString();
							}
							//2022.08.22 ADD UNIT
							else if (Pulse_mm_key == 2)
							{
								int vpulse_to_mm = 0;
								vpulse_to_mm = int.Parse(hex_now1.ToString());
								label51.Text = Unit_Conversion_2_2(vpulse_to_mm).ToString();
							}
							label40.Text = label51.Text;
							label69.Text = label51.Text;

							string strVal = "";
							strVal = label69.Text;
							// "N2" formatting gives two decimals plus a trailing space, with group
							// separators from the current culture. For example, 12.5 becomes
							// "12.50 ". double.Parse also uses the current culture.
							if (Pulse_mm_key == 0)
							{
								//2022.7.13 ADD 小數點後兩位
								strVal = string.Format("{0:N2} ", double.Parse(label69.Text.ToString()));
							}
							label69.Text = strVal;

							//判斷正負數
							bool j7_JOGUP_key;
							bool j7_JOGDN_key;

							j7_JOGUP_key = IsPluNegative(hScrollBar3.Maximum.ToString());//JOG上移滑鼠
							j7_JOGDN_key = IsPluNegative(hScrollBar3.Minimum.ToString());//JOG下移滑鼠

							int j7_Max;
							int j7_Min;
							int j7_all;
							j7_Min = hScrollBar3.Minimum;
							j7_Max = hScrollBar3.Maximum;
							j7_all = j7_Max + j7_Min;
							decimal dj7_value;
							// dj7_value comes from the value as received, not from the converted
							// label text, so the scrollbar below works in the same units for every
							// Pulse_mm_key.
							dj7_value = decimal.Parse(hex_now1.ToString());
							// When bar_key is 1, this branch fills rows 0 to 2 of
							// Mobile_Instruction_table_3 with commands and sets m_SendData3. The
							// scrollbar and indicator are not moved in that case. The table must
							// already hold at least three rows.
							if (bar_key == 1)
							{
								//Jog速度->上位機
								if (Jog_Speed.Text == "")
								{
									// A blank Jog_Speed is reset to "0" before its Value is read
									// into the speed command.
									Jog_Speed.Text = "0";
								}
								hex_value = Generating_instruction_2014(Jog_Speed.Value.ToString());
								Mobile_Instruction_table_3.Rows[0][0] = hex_value;
								//目標位置->上位機
								hex_value = Generating_instruction_2002(hScrollBar3.Value.ToString());
								Mobile_Instruction_table_3.Rows[1][0] = hex_value;
								//指令操作模式:0x0001=順時針旋轉。
								string hex_value_x1;
								// The frame body is SW_NUM followed by fixed byte text. LRC2
								// computes the check over this body, without the leading 3A and
								// trailing 0D 0A. The check is uppercased and passed through
								// convert16 before it is appended. If the body is changed, the
								// check must be recomputed the same way.
								hex_value_x1 = SW_NUM + " 30 36 32 30 31 45 30 30 30 31";
								string hex_LRC = LRC2(hex_value_x1);
								hex_LRC = hex_LRC.ToUpper();
								hex_LRC = convert16(hex_LRC).TrimEnd();
								hex_LRC = hex_value_x1 + " " + hex_LRC;
								Mobile_Instruction_table_3.Rows[2][0] = "3A " + hex_LRC + " 0D 0A";//3
								m_SendData3 = true;

							}
							else
							{
								//target正轉方向=0正數。
								//mod by 20181130
								if (Pulse_Range == 1)
								{
									// A reply of 0 is shown as 1.
									if (dj7_value == 0)
									{
										dj7_value = 1;
									}
									if (dj7_value != 0)
									{
										// Clamping to Minimum and Maximum keeps the
										// ScrollBar.Value setter from throwing
										// ArgumentOutOfRangeException for values outside the bar's
										// range.
										if (dj7_value <= j7_Min)
										{
											dj7_value = j7_Min;
										}
										else if (dj7_value >= j7_Max)
										{
											dj7_value = j7_Max;
										}
										hScrollBar3.Value = (int)dj7_value;

										//轉換pictureBox
										int j7_pic_all;
										int j7_pu_all;
										int j7_Now_Pic = 0;
										int j7_pulse = 0;
										j7_pic_all = 233;
										// The full pulse span. If Maximum equals Minimum, the
										// decimal division below throws and the catch block
										// reports it.
										j7_pu_all = j7_Max - j7_Min;

										// When j7_JOGDN_key is true, subtracting Minimum turns the
										// value into a zero-based offset. For example, with Min
										// -1000, Max 1000 and Value 0, j7_pulse is 1000 and the
										// span is 2000. Mode 0 then gives 1000*233/2000 = 116.5,
										// which Math.Round keeps at one decimal and the int cast
										// truncates to 116.
										if (!j7_JOGDN_key)
										{
											j7_pulse = hScrollBar3.Value;
										}
										else
										{
											j7_pulse = (hScrollBar3.Value) + (j7_Min * -1);
										}

										// Software_Mode 0 and 2 slide pictureBox69 across 0 to 233
										// pixels. Mode 1 slides two boxes across 0 to 20 pixels in
										// opposite directions, and H0809 decides which box takes
										// the offset. Any other H0809 value shows a message box on
										// every reply. Other modes move nothing.
										if (Software_Mode == 0)
										{
											j7_Now_Pic = (int)(Math.Round(Convert.ToDouble((j7_pulse) * (decimal)j7_pic_all / j7_pu_all), 1, MidpointRounding.AwayFromZero));
											pictureBox69.Location = new Point(j7_Now_Pic, 1);
										}
										else if (Software_Mode == 1)
										{
											if (H0809 == "0")
											{
												j7_Now_Pic = (int)(Math.Round(Convert.ToDouble((j7_pulse) * (decimal)20 / j7_pu_all), 1, MidpointRounding.AwayFromZero));
												pictureBox88.Location = new Point(20 - j7_Now_Pic, 0);
												pictureBox86.Location = new Point(j7_Now_Pic, 0);
											}
											else if (H0809 == "1")
											{
												//rtb反轉需要判斷
												j7_Now_Pic = (int)(Math.Round(Convert.ToDouble((j7_pulse) * (decimal)20 / j7_pu_all), 1, MidpointRounding.AwayFromZero));
												pictureBox88.Location = new Point(j7_Now_Pic, 0);
												pictureBox86.Location = new Point(20 - j7_Now_Pic, 0);
											}
											else
											{
												MessageBox.Show("error");
											}
										}
										else if (Software_Mode == 2)
										{
											j7_Now_Pic = (int)(Math.Round(Convert.ToDouble((j7_pulse) * (decimal)j7_pic_all / j7_pu_all), 1, MidpointRounding.AwayFromZero));
											pictureBox69.Location = new Point(j7_Now_Pic, 1);
										}

									}

								}

							}
						}

						//########3個紅黃綠燈
						else if (dispcont == 8)
						{
							//主迴圈10個燈
							string VHex_now1 = "";
							// The value becomes a 10-character binary string, most significant bit
							// first. Character 0 is bit 9 and character 9 is bit 0. For example, 5
							// gives "0000000101", which lights positions 7 and 9. Values above
							// 1023 or below 0 give longer strings, which shifts every position.
							VHex_now1 = Convert.ToString(Convert.ToInt32(hex_now1), 2).PadLeft(10, '0');



							// Each bit shows one of two pictureBoxes in the main panel and one of
							// two in the three-colour panel. A set bit shows the second box of
							// each pair, and a clear bit shows the first.
							if (VHex_now1.Substring(0, 1) == "1")//10
							{
								pictureBox19.Visible = false;
								pictureBox20.Visible = true;

								pictureBox49.Visible = false;//3色
								pictureBox50.Visible = true;//3色
							}
							else if (VHex_now1.Substring(0, 1) == "0")
							{
								pictureBox19.Visible = true;
								pictureBox20.Visible = false;

								pictureBox49.Visible = true;//3色
								pictureBox50.Visible = false;//3色
							}
							if (VHex_now1.Substring(1, 1) == "1")//9
							{
								pictureBox17.Visible = false;
								pictureBox18.Visible = true;

								pictureBox48.Visible = false;//3色
								pictureBox51.Visible = true;//3色
							}
							else if (VHex_now1.Substring(1, 1) == "0")
							{
								pictureBox17.Visible = true;
								pictureBox18.Visible = false;

								pictureBox48.Visible = true;//3色
								pictureBox51.Visible = false;//3色
							}

							if (VHex_now1.Substring(2, 1) == "1")//8
							{
								pictureBox15.Visible = false;
								pictureBox16.Visible = true;

								pictureBox54.Visible = false;//3色
								pictureBox61.Visible = true;//3色
							}
							else if (VHex_now1.Substring(2, 1) == "0")
							{
								pictureBox15.Visible = true;
								pictureBox16.Visible = false;

								pictureBox54.Visible = true;//3色
								pictureBox61.Visible = false;//3色
							}

							if (VHex_now1.Substring(3, 1) == "1")//7
							{
								pictureBox13.Visible = false;
								pictureBox14.Visible = true;

								pictureBox57.Visible = false;//3色
								pictureBox62.Visible = true;//3色
							}
							else if (VHex_now1.Substring(3, 1) == "0")
							{
								pictureBox13.Visible = true;
								pictureBox14.Visible = false;

								pictureBox57.Visible = true;//3色
								pictureBox62.Visible = false;//3色
							}

							if (VHex_now1.Substring(4, 1) == "1")//6
							{
								pictureBox11.Visible = false;
								pictureBox12.Visible = true;

								pictureBox59.Visible = false;//3色
								pictureBox63.Visible = true;//3色
							}
							else if (VHex_now1.Substring(4, 1) == "0")
							{
								pictureBox11.Visible = true;
								pictureBox12.Visible = false;

								pictureBox59.Visible = true;//3色
								pictureBox63.Visible = false;//3色
							}

							if (VHex_now1.Substring(5, 1) == "1")//5
							{
								pictureBox9.Visible = false;
								pictureBox10.Visible = true;

								pictureBox56.Visible = false;//3色
								pictureBox64.Visible = true;//3色

							}
							else if (VHex_now1.Substring(5, 1) == "0")
							{
								pictureBox9.Visible = true;
								pictureBox10.Visible = false;

								pictureBox56.Visible = true;//3色
								pictureBox64.Visible = false;//3色
							}

							if (VHex_now1.Substring(6, 1) == "1")//4
							{
								pictureBox7.Visible = false;
								pictureBox8.Visible = true;

								pictureBox53.Visible = false;//3色
								pictureBox65.Visible = true;//3色
							}
							else if (VHex_now1.Substring(6, 1) == "0")
							{
								pictureBox7.Visible = true;
								pictureBox8.Visible = false;

								pictureBox53.Visible = true;//3色
								pictureBox65.Visible = false;//3色
							}

							if (VHex_now1.Substring(7, 1) == "1")//3
							{
								pictureBox5.Visible = false;
								pictureBox6.Visible = true;

								pictureBox52.Visible = false;//3色
								pictureBox60.Visible = true;//3色

							}
							else if (VHex_now1.Substring(7, 1) == "0")
							{
								pictureBox5.Visible = true;
								pictureBox6.Visible = false;

								pictureBox52.Visible = true;//3色
								pictureBox60.Visible = false;//3色
							}

							if (VHex_now1.Substring(8, 1) == "1")//2
							{
								pictureBox3.Visible = false;
								pictureBox4.Visible = true;

								pictureBox55.Visible = false;//3色
								pictureBox66.Visible = true;//3色
							}
							else if (VHex_now1.Substring(8, 1) == "0")
							{
								pictureBox3.Visible = true;
								pictureBox4.Visible = false;

								pictureBox55.Visible = true;//3色
								pictureBox66.Visible = false;//3色

							}

							if (VHex_now1.Substring(9, 1) == "1")//1
							{
								pictureBox1.Visible = false;
								pictureBox2.Visible = true;

								pictureBox40.Visible = false;//3色
								pictureBox58.Visible = true;//3色
							}
							else if (VHex_now1.Substring(9, 1) == "0")
							{
								pictureBox1.Visible = true;
								pictureBox2.Visible = false;

								pictureBox40.Visible = true;//3色
								pictureBox58.Visible = false;//3色

								// timer25 is enabled on every reply whose lowest bit is 0, not
								// only when that bit changes.
								timer25.Enabled = true;
							}

							// pictureBox2 is visible exactly when bit 0 was set above. For this
							// branch to work, the Out_label1 text must match "ORG-S" exactly.
							if (Out_label1.Text == "ORG-S" && pictureBox2.Visible == true)
							{
								//原點回歸訊號
								First_Reply_Origin = 1;

								//servo on 
								if (first_servo_onoff_key == 0 && label41.Text == "1：servo ON")
								{
									// This is a one-shot latch. The first matching reply while the
									// servo label reads ON resets both counters from the dispcont
									// 0 branch and enables timer26. Later replies skip this
									// because first_servo_onoff_key stays 1 here.
									first_servo_onoff_key = 1;
									first_servo_onoff_key2_count_A = 0;
									first_servo_onoff_key2_count_B = 0;

									timer26.Enabled = true;
								}
							}
							else if (Out_label1.Text == "ORG-S" && pictureBox2.Visible == false)
							{
								First_Reply_Origin = 0;
							}

						}
						else if (dispcont == 9)
						{
							// Unlisted values leave label65 unchanged.
							switch (hex_now1)
							{
								case "0":
									label65.Text = Language_Change("DisplayText2_27");//"0:IDLE停止中";
									break;
								case "1":
									label65.Text = Language_Change("DisplayText2_28");
									break;
								case "2":
									label65.Text = Language_Change("DisplayText2_29");
									break;
								case "3":
									label65.Text = Language_Change("DisplayText2_30");
									break;
								case "4":
									label65.Text = Language_Change("DisplayText2_31");
									break;
								case "5":
									label65.Text = Language_Change("DisplayText2_32");
									break;
								case "6":
									label65.Text = Language_Change("DisplayText2_33");
									break;
								case "7":
									label65.Text = Language_Change("DisplayText2_34");
									break;
								case "8":
									label65.Text = Language_Change("DisplayText2_35");
									break;
								case "9":
									label65.Text = "9：LOCK";
									break;
								case "10":
									label65.Text = Language_Change("DisplayText2_36");
									break;
							}
						}

						else if (dispcont == 10)
						{
							//hex_now1 是現在位置
							if (hex_now1 == "-1")
							{
								// A position of "-1" is replaced by point_now before it is shown
								// and used as a row index.
								hex_now1 = point_now.ToString();
							}
							label73.Text = hex_now1;
							if (START_Mode == 0)
							{
								if (START_B_key == 0)
								{
									// Grid selection follows the position only when both
									// START_Mode and START_B_key are 0. An index outside
									// point_DGV's rows throws, and the catch block reports it.
									point_DGV.Rows[int.Parse(hex_now1)].Selected = true;
									point_DGV.CurrentCell = point_DGV.Rows[int.Parse(hex_now1)].Cells[1];
								}
							}
						}

						else if (dispcont == 11)
						{
							// Unlisted values leave label75 and label77 unchanged.
							switch (hex_now1)
							{
								case "1":
									label75.Text = Language_Change("DisplayText2_37");
									label77.Text = label75.Text;//1=順時針(CW)
									
									break;
								case "0":
									label75.Text = Language_Change("DisplayText2_38");
									label77.Text = label75.Text;//0逆時針(CCW)
									
									break;
							}
						}
						else if (dispcont == 12)
						{
							string VHex_now1 = "";
							// The value is padded to 14 bits, and the last 12 characters are kept.
							// In VHex_now1, index 11 is bit 0 and index 0 is bit 11. Bits 12 and
							// 13 are read from VHex_now2 further down. For example, 8193 gives
							// "10000000000001", which sets key1 and key14.
							string VHex_now2 = Convert.ToString(Convert.ToInt32(hex_now1), 2).PadLeft(14, '0');
							VHex_now1 = VHex_now2.Substring(VHex_now2.Length - 12);

							// Checkbox states are copied only while checkBox_ft is 0, and the end
							// of this block sets it to 1. So only the first reply after
							// checkBox_ft is cleared updates key1 to key14 and their checkboxes.
							if (checkBox_ft == 0)
							{
								if (VHex_now1.Substring(11, 1) == "1")
								{
									key1 = 1;

									in_checkBox1.Checked = true;
									checkBox12.Checked = true;

								}
								else if (VHex_now1.Substring(11, 1) == "0")
								{
									key1 = 0;

									in_checkBox1.Checked = false;
									checkBox12.Checked = false;
								}
								if (VHex_now1.Substring(10, 1) == "1")
								{
									key2 = 1;

									in_checkBox2.Checked = true;
									checkBox11.Checked = true;
								}
								else if (VHex_now1.Substring(10, 1) == "0")
								{
									key2 = 0;

									in_checkBox2.Checked = false;
									checkBox11.Checked = false;
								}
								if (VHex_now1.Substring(9, 1) == "1")
								{
									key3 = 1;

									in_checkBox3.Checked = true;
									checkBox10.Checked = true;
								}
								else if (VHex_now1.Substring(9, 1) == "0")
								{
									key3 = 0;

									in_checkBox3.Checked = false;
									checkBox10.Checked = false;
								}
								if (VHex_now1.Substring(8, 1) == "1")
								{
									key4 = 1;

									in_checkBox4.Checked = true;
									checkBox9.Checked = true;
								}
								else if (VHex_now1.Substring(8, 1) == "0")
								{
									key4 = 0;

									in_checkBox4.Checked = false;
									checkBox9.Checked = false;
								}
								if (VHex_now1.Substring(7, 1) == "1")
								{
									key5 = 1;

									in_checkBox5.Checked = true;
									checkBox8.Checked = true;
								}
								else if (VHex_now1.Substring(7, 1) == "0")
								{
									key5 = 0;

									in_checkBox5.Checked = false;
									checkBox8.Checked = false;
								}
								if (VHex_now1.Substring(6, 1) == "1")
								{
									key6 = 1;

									in_checkBox6.Checked = true;
									checkBox7.Checked = true;
								}
								else if (VHex_now1.Substring(6, 1) == "0")
								{
									key6 = 0;

									in_checkBox6.Checked = false;
									checkBox7.Checked = false;
								}


								if (VHex_now1.Substring(5, 1) == "1")
								{
									key7 = 1;

									in_checkBox7.Checked = true;
									checkBox6.Checked = true;
								}
								else if (VHex_now1.Substring(5, 1) == "0")
								{
									key7 = 0;

									in_checkBox7.Checked = false;
									checkBox6.Checked = false;
								}
								if (VHex_now1.Substring(4, 1) == "1")
								{
									key8 = 1;

									in_checkBox8.Checked = true;
									checkBox5.Checked = true;
								}
								else if (VHex_now1.Substring(4, 1) == "0")
								{
									key8 = 0;

									in_checkBox8.Checked = false;
									checkBox5.Checked = false;
								}
								// The panel checkboxes are not paired in numeric order from here
								// on: key9 maps to checkBox3, key10 to checkBox4, key11 to
								// checkBox1 and key12 to checkBox2. The dispcont 13 branch uses
								// the same pairing.
								if (VHex_now1.Substring(3, 1) == "1")
								{
									key9 = 1;

									in_checkBox9.Checked = true;
									checkBox3.Checked = true;
								}
								else if (VHex_now1.Substring(3, 1) == "0")
								{
									key9 = 0;

									in_checkBox9.Checked = false;
									checkBox3.Checked = false;
								}
								if (VHex_now1.Substring(2, 1) == "1")
								{
									key10 = 1;

									in_checkBox10.Checked = true;
									checkBox4.Checked = true;
								}
								else if (VHex_now1.Substring(2, 1) == "0")
								{
									key10 = 0;

									in_checkBox10.Checked = false;
									checkBox4.Checked = false;
								}
								if (VHex_now1.Substring(1, 1) == "1")
								{
									key11 = 1;

									in_checkBox11.Checked = true;
									checkBox1.Checked = true;
								}
								else if (VHex_now1.Substring(1, 1) == "0")
								{
									key11 = 0;

									in_checkBox11.Checked = false;
									checkBox1.Checked = false;
								}
								if (VHex_now1.Substring(0, 1) == "1")
								{
									key12 = 1;

									in_checkBox12.Checked = true;
									checkBox2.Checked = true;
								}
								else if (VHex_now1.Substring(0, 1) == "0")
								{
									key12 = 0;

									in_checkBox12.Checked = false;
									checkBox2.Checked = false;
								}

								//2016.07.11
								if (VHex_now2.Substring(VHex_now2.Length - 13, 1) == "1")
								{
									key13 = 1;
									in_checkBox13.Checked = true;
									checkBox14.Checked = true;
								}
								else if (VHex_now2.Substring(VHex_now2.Length - 13, 1) == "0")
								{
									key13 = 0;
									in_checkBox13.Checked = false;
									checkBox14.Checked = false;
								}

								if (VHex_now2.Substring(VHex_now2.Length - 14, 1) == "1")
								{
									key14 = 1;
									in_checkBox14.Checked = true;
									checkBox15.Checked = true;
								}
								else if (VHex_now2.Substring(VHex_now2.Length - 14, 1) == "0")
								{
									key14 = 0;
									in_checkBox14.Checked = false;
									checkBox15.Checked = false;
								}

								if (checkBox_ft == 0)
								{
									checkBox_ft = 1;
								}
							}
						}

						else if (dispcont == 13)
						{
							//2017.03.28用tinkTron來做的pio功能
							string VHex_now1 = "";
							// The value is padded to 15 bits. Index 14 is bit 0 and drives input
							// 1, and index 1 is bit 13 and drives input 14. This branch changes
							// only background colours: green for a set bit, transparent for a
							// clear one. Checked states come from dispcont 12.
							VHex_now1 = Convert.ToString(Convert.ToInt32(hex_now1), 2).PadLeft(15, '0');

							if (VHex_now1.Substring(14, 1) == "1")
							{
								//input
								if (label41.Text == "1：servo ON")
								{
									// Bit 0 enables timer24 only while the servo label shows the
									// exact ON text set in the dispcont 14 branch.
									timer24.Enabled = true;
								}
								in_checkBox1.BackColor = Color.FromArgb(0, 255, 30);
								checkBox12.BackColor = Color.FromArgb(0, 255, 30);
							}
							else if (VHex_now1.Substring(14, 1) == "0")
							{
								// A clear bit 0 resets F_O_IOBOX1 on every such reply.
								F_O_IOBOX1 = 0;
								in_checkBox1.BackColor = Color.Transparent;
								checkBox12.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(13, 1) == "1")
							{
								//input
								in_checkBox2.BackColor = Color.FromArgb(0, 255, 30);
								checkBox11.BackColor = Color.FromArgb(0, 255, 30);
							}
							else if (VHex_now1.Substring(13, 1) == "0")
							{
								in_checkBox2.BackColor = Color.Transparent;
								checkBox11.BackColor = Color.Transparent;


							}
							if (VHex_now1.Substring(12, 1) == "1")
							{
								//input
								in_checkBox3.BackColor = Color.FromArgb(0, 255, 30);
								checkBox10.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(12, 1) == "0")
							{
								in_checkBox3.BackColor = Color.Transparent;
								checkBox10.BackColor = Color.Transparent;
							}
							if (VHex_now1.Substring(11, 1) == "1")
							{
								//input
								in_checkBox4.BackColor = Color.FromArgb(0, 255, 30);
								checkBox9.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(11, 1) == "0")
							{
								in_checkBox4.BackColor = Color.Transparent;
								checkBox9.BackColor = Color.Transparent;
							}
							if (VHex_now1.Substring(10, 1) == "1")
							{
								//input
								in_checkBox5.BackColor = Color.FromArgb(0, 255, 30);
								checkBox8.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(10, 1) == "0")
							{
								in_checkBox5.BackColor = Color.Transparent;
								checkBox8.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(9, 1) == "1")
							{
								//input
								in_checkBox6.BackColor = Color.FromArgb(0, 255, 30);
								checkBox7.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(9, 1) == "0")
							{
								in_checkBox6.BackColor = Color.Transparent;
								checkBox7.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(8, 1) == "1")
							{
								//input
								in_checkBox7.BackColor = Color.FromArgb(0, 255, 30);
								checkBox6.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(8, 1) == "0")
							{
								in_checkBox7.BackColor = Color.Transparent;
								checkBox6.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(7, 1) == "1")
							{
								//input
								in_checkBox8.BackColor = Color.FromArgb(0, 255, 30);
								checkBox5.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(7, 1) == "0")
							{
								in_checkBox8.BackColor = Color.Transparent;
								checkBox5.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(6, 1) == "1")
							{
								//input
								in_checkBox9.BackColor = Color.FromArgb(0, 255, 30);
								checkBox3.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(6, 1) == "0")
							{
								in_checkBox9.BackColor = Color.Transparent;
								checkBox3.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(5, 1) == "1")
							{
								//input
								in_checkBox10.BackColor = Color.FromArgb(0, 255, 30);
								checkBox4.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(5, 1) == "0")
							{
								in_checkBox10.BackColor = Color.Transparent;
								checkBox4.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(4, 1) == "1")
							{
								//input
								in_checkBox11.BackColor = Color.FromArgb(0, 255, 30);
								checkBox1.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(4, 1) == "0")
							{
								in_checkBox11.BackColor = Color.Transparent;
								checkBox1.BackColor = Color.Transparent;

							}
							if (VHex_now1.Substring(3, 1) == "1")
							{
								//input
								in_checkBox12.BackColor = Color.FromArgb(0, 255, 30);
								checkBox2.BackColor = Color.FromArgb(0, 255, 30);

							}
							else if (VHex_now1.Substring(3, 1) == "0")
							{
								in_checkBox12.BackColor = Color.Transparent;
								checkBox2.BackColor = Color.Transparent;
							}

							if (VHex_now1.Substring(2, 1) == "1")
							{
								//input
								in_checkBox13.BackColor = Color.FromArgb(0, 255, 30);
								checkBox14.BackColor = Color.FromArgb(0, 255, 30);
							}
							else if (VHex_now1.Substring(2, 1) == "0")
							{
								in_checkBox13.BackColor = Color.Transparent;
								checkBox14.BackColor = Color.Transparent;
							}

							if (VHex_now1.Substring(1, 1) == "1")
							{
								//input
								in_checkBox14.BackColor = Color.FromArgb(0, 255, 30);
								checkBox15.BackColor = Color.FromArgb(0, 255, 30);
							}
							else if (VHex_now1.Substring(1, 1) == "0")
							{
								in_checkBox14.BackColor = Color.Transparent;
								checkBox15.BackColor = Color.Transparent;
							}
						}
					}
				}
				catch
				{
					// label87 records which routine failed before Exception_Show is called with
					// code 7.
					label87.Text = "DisplayText2";
					error_Code = "Error Codes：0x16";
					Exception_Show(7);
				}
			}
		}

		/// <summary>
		/// CreateComport receives the current port and its result replaces it. ReadTimeout is set
		/// in milliseconds before the port is opened.
		/// </summary>
		private void Perform_value_connection3()
		{
			comport = CreateComport(comport);

			comport.ReadTimeout = 2000;

			// Because of short-circuit evaluation, OpenComport is not called while sending is
			// true, and that case goes straight to the else branch.
			if (!sending && OpenComport(comport))
			{
				// Bytes already waiting in the input buffer are dropped, so the thread starts
				// reading from an empty buffer.
				comport.DiscardInBuffer();

				// SendData3 receives the port as its start argument.
				System.Threading.Thread serv = new Thread(SendData3);

				// receiving is set before the thread starts, so the thread sees it as true from
				// its first instruction.
				receiving = true;
				// A background thread does not keep the process alive after the form closes.
				serv.IsBackground = true;
				serv.Start((object)comport);

				// This pauses the calling thread for 100 ms. When this runs on the UI thread, the
				// form does not respond during that time.
				Thread.Sleep(100);
			}
			else
			{
				// BeginInvoke queues UpdateUI3 on the form's thread and returns without waiting
				// for it to run.
				MethodInvoker aa = delegate { UpdateUI3(); };
				this.BeginInvoke(aa);

			}

		}
	}
}
