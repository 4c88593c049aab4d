/*
 * Runs a servo controller's connect, servo-on/off, homing and point-run sequences from tick
 * handlers. Each handler counts its own ticks in a counterN field and acts when that count reaches
 * a trigger value. Commands are not sent from here: handlers write framed ASCII-hex strings into
 * rows of the Mobile_Instruction_table_1/2/3 tables and then raise the matching m_SendDataN flag.
 * Several handlers are watchdogs that set link_timeout_key, store their own error_Code and call
 * Exception_Show(7); timer11 shows the failure once and enables timer9, which closes the port.
 * State is shared through form fields and through control state such as label texts and
 * pictureBox2.Visible, which handlers compare against localized strings to tell what phase the
 * machine is in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;
using XC100.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Concurrent;

namespace XC100
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The counter is incremented before the test, so starting from 0 this acts on its third
		/// tick. It also disables timer4, so timer4 does not build its servo-off frames after this
		/// point.
		/// </summary>
		private void timer2_2_Tick(object sender, EventArgs e)
		{
			counter2_2++;
			if (counter2_2 == 3)
			{
				timer4.Enabled = false;
				timer2_2.Enabled = false;
				counter2_2 = 0;
				// With sp_part_close == 1 the form goes back to the offline state. Link flags are
				// cleared, the tree root is marked OFFLINE in red, and only the new-connection and
				// new-data toolbar buttons stay enabled. The program panels are hidden and a
				// warning is shown.
				if (sp_part_close == 1)
				{
					sending = false;
					Move_Status = 0;
					label91.Text = Language_Change("label91_Text_2");
					label91.BackColor = Color.White;
					label91.ForeColor = Color.Black;
					first_mm_key = 0;
					// (char)12288 is U+3000, the ideographic space; two are appended after the
					// status text, and timer5 uses the same suffix for ONLINE.
					treeView1.Nodes[0].Text = trademark + " - (OFFLINE)" + (char) 12288 + (char) 12288;
					treeView1.Nodes[0].ForeColor = Color.FromArgb(255, 0, 0);
					new_data_key = 0;
					new_link_key = 0;
					Action_stop();
					pic_TB1.Enabled = true;
					pic_TB1.Image = LoadResourcImg("TB_新增連線");
					pic_TB2.Enabled = true;
					pic_TB2.Image = LoadResourcImg("TB_新增資料");
					pic_TB3.Enabled = false;
					pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
					pic_TB4.Enabled = false;
					pic_TB4.Image = LoadResourcImg("TB_儲存1");
					pic_TB5.Enabled = false;
					pic_TB5.Image = LoadResourcImg("TB_複製1");
					pic_TB6.Enabled = false;
					pic_TB6.Image = LoadResourcImg("TB_貼上1");
					pic_TB_State_switch(false);
					// Pulse_mm_key 1, 2 or 0 only picks the image; the button is disabled in every
					// case, and any other value leaves its current image.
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
					panel16.Visible = false;
					splitContainer5.Visible = false;
					label116.Text = (trademark + "-" + Software_Version + Language_Change("this_Text_1"));
					checkBox_ft = 0;
					stop_link_key = 0;
					label95.Visible = false;
					// This overwrites the text and colours set earlier in this branch, so the
					// label ends up showing DisplayText5_2 in white on red.
					label91.Text = Language_Change("DisplayText5_2");
					label91.BackColor = Color.FromArgb(229, 0, 18);
					label91.ForeColor = Color.White;
					All_written_key = 0;
					MessageBox.Show(Language_Change("timer2_2_Tick_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					// Otherwise the top-left menu is opened and a tree node is selected. When
					// H0813 and H0815 are both "0", node 0/3/0 is chosen and tab_key becomes 1;
					// any other combination lands on node 0/0.
					Open_top_left_mean2();
					if (H0813 == "0" && H0815 == "0")
					{
						treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
						treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
						tab_key = 1;
					}
					else
					{
						treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
						// Switching the grid to ColumnHeader and back to Fill makes it lay out its
						// columns again, even when Fill was already the mode.
						point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
						point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
					}
				}
			}
			else if (counter2_2 >= 4)
			{
				// Only reached if the counter is already above 3 when a tick arrives, since the
				// trigger branch resets it to 0.
				counter2_2 = 0;
			}
		}
		
		/// <summary>
		/// Does the same navigation as the else branch of timer2_2, but first calls Action_stop. In
		/// the non-zero H0813/H0815 case it selects the root before node 0/0. Acts on the third
		/// tick from 0.
		/// </summary>
		private void timer3_Tick(object sender, EventArgs e)
		{
			counter3++;
			if (counter3 == 3)
			{
				timer3.Enabled = false;
				Action_stop();
				Open_top_left_mean2();
				if (H0813 == "0" && H0815 == "0")
				{
					treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
					treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
					tab_key = 1;
				}
				else
				{
					treeView1.SelectedNode = treeView1.Nodes[0];
					treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
					point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
					point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
				}
				counter3 = 0;
			}
			else if (counter3 >= 4)
			{
				counter3 = 0;
			}
		}
		
		/// <summary>
		/// On the third tick, queues three frames in Mobile_Instruction_table_3 and then updates
		/// the display through Button_Servo_OFF.
		/// </summary>
		private void timer4_Tick(object sender, EventArgs e)
		{
			counter4++;
			if (counter4 == 3)
			{
				timer4.Enabled = false;
				// Each frame is built the same way: SW_NUM plus fixed hex bytes, then the LRC2
				// check value, upper-cased and passed through convert16, and the whole is wrapped
				// in "3A ... 0D 0A", the ASCII codes for ':' and CR LF. TrimEnd with an empty
				// array strips trailing whitespace.
				string text = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";
				string text2 = LRC2(text);
				text2 = text2.ToUpper();
				text2 = convert16(text2).TrimEnd(new char[]{});
				text2 = text + " " + text2;
				Mobile_Instruction_table_3.Rows[0][0] = "3A " + text2 + " 0D 0A";
				text = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
				text2 = LRC2(text);
				text2 = text2.ToUpper();
				text2 = convert16(text2).TrimEnd(new char[]{});
				text2 = text + " " + text2;
				Mobile_Instruction_table_3.Rows[1][0] = "3A " + text2 + " 0D 0A";
				text = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
				text2 = LRC2(text);
				text2 = text2.ToUpper();
				text2 = convert16(text2).TrimEnd(new char[]{});
				text2 = text + " " + text2;
				Mobile_Instruction_table_3.Rows[2][0] = "3A " + text2 + " 0D 0A";
				// The flag is raised only after all three rows are written, so every frame is in
				// place when it becomes set.
				m_SendData3 = true;
				Button_Servo_OFF();
				counter4 = 0;
			}
			else if (counter4 >= 4)
			{
				counter4 = 0;
			}
		}
		
		/// <summary>
		/// Acts on the fifth tick: writes one frame to Mobile_Instruction_table_1, flags it for
		/// sending and switches the display to the servo-on, online state.
		/// </summary>
		private void timer5_Tick(object sender, EventArgs e)
		{
			counter5++;
			if (counter5 == 5)
			{
				timer5.Enabled = false;
				SendData2_key = 0;
				string text = SW_NUM + " 30 36 32 30 31 31 30 30 30 30";
				string text2 = LRC2(text);
				text2 = text2.ToUpper();
				text2 = convert16(text2).TrimEnd(new char[]{});
				text2 = text + " " + text2;
				Mobile_Instruction_table_1.Rows[0][0] = "3A " + text2 + " 0D 0A";
				m_SendData1 = true;
				on_off_Key = 1;
				label6.Text = "Servo ON";
				label5.Text = "Servo ON";
				// Button_Servo_ON runs only while First_Reply_Origin is 0; timer16 sets it to 1
				// once homing is reported, after which this step is skipped.
				if (First_Reply_Origin == 0)
				{
					Button_Servo_ON();
				}
				pictureBox47.Image = LoadResourcImg("警報重置1");
				pictureBox21.Enabled = true;
				pictureBox29.Enabled = true;
				pictureBox21.Image = LoadResourcImg("原點復歸");
				pictureBox29.Image = LoadResourcImg("原點復歸");
				// The third homing button is enabled only when SelCommand is "1"; timer8 and
				// timer17 apply the same rule.
				if (SelCommand == "1")
				{
					pictureBox22.Enabled = true;
					pictureBox22.Image = LoadResourcImg("原點復歸");
				}
				treeView1.Nodes[0].Text = trademark + " - (ONLINE)" + (char) 12288 + (char) 12288;
				treeView1.Nodes[0].ForeColor = Color.FromArgb(0, 105, 70);
				pic_TB_State_switch(true);
				pictureBox43.Image = Resources.onoff2;
				pictureBox44.Image = Resources.onoff2;
				counter5 = 0;
			}
			else if (counter5 >= 6)
			{
				counter5 = 0;
			}
		}
		
		/// <summary>
		/// Watchdog on SendData2_ex_no. The counter is cleared at 5, so the check runs on ticks 5,
		/// 10, 15 and so on; once the count has reached 20, the timer stops, the count is cleared
		/// and a link timeout with code 0x40 is reported.
		/// </summary>
		private void timer6_Tick(object sender, EventArgs e)
		{
			counter6++;
			if (counter6 == 5)
			{
				if (SendData2_ex_no >= 20)
				{
					timer6.Enabled = false;
					SendData2_ex_no = 0;
					link_timeout_key = 1;
					// label87 records which watchdog fired; timer6, timer10, timer12, timer13 and
					// timer14 each write their own name and their own code, from 0x40 to 0x44.
					label87.Text = "timer6";
					error_Code = "Error Codes：0x40";
					Exception_Show(7);
				}
				counter6 = 0;
			}
			else if (counter6 >= 6)
			{
				counter6 = 0;
			}
		}
		
		/// <summary>
		/// One-shot on the fifth tick. When Write_key is 0, it starts the value connection, arms
		/// timer6 as its watchdog and queues a move-speed instruction built from move_Speed1.
		/// </summary>
		private void timer7_Tick(object sender, EventArgs e)
		{
			counter7++;
			if (counter7 == 5)
			{
				timer7.Enabled = false;
				if (Write_key == 0)
				{
					Mobile_Out = 1;
					SendData2_key = 0;
					Perform_value_connection2();
					// timer6 is enabled before m_SendData1 is raised, so the watchdog is already
					// running when the frame is flagged.
					timer6.Enabled = true;
					hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
					Mobile_Instruction_table_1.Rows[0][0] = hex_value;
					m_SendData1 = true;
				}
				// Independently of Write_key, a pending error-list message is shown once, with its
				// key cleared first, and the toolbar is restored to its connected state.
				if (Error_List_message_key == 1)
				{
					Error_List_message_key = 0;
					MessageBox.Show(Language_Change("timer7_Tick_1"));
					pictureBox82.Enabled = true;
					pictureBox82.Image = LoadResourcImg("顯示");
					pic_TB1.Enabled = true;
					pic_TB1.Image = LoadResourcImg("TB_新增連線");
					pic_TB2.Enabled = true;
					pic_TB2.Image = LoadResourcImg("TB_新增資料");
					pic_TB3.Enabled = true;
					pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
					pic_TB_State_switch(true);
					// In Software_Mode 2 the unit button stays disabled with the M image; in other
					// modes it is enabled with the image for Pulse_mm_key 1, 2 or 0.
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
				counter7 = 0;
			}
			else if (counter7 >= 6)
			{
				counter7 = 0;
			}
		}
		
		/// <summary>
		/// Polls while a point program runs. The counter reaches 5 and is tested, and unless the
		/// run ends it is cleared on the next tick by the &gt;= 6 branch, so from 0 the checks fall
		/// on ticks 5, 11, 17 and so on.
		/// </summary>
		private void timer8_Tick(object sender, EventArgs e)
		{
			counter8++;
			if (counter8 == 5)
			{
				// Sets Origin_zero_key for timer16 when the output shows ORG-S, pictureBox2 is
				// hidden and the current point's mode is "02:ORG". int.Parse throws if point_now
				// is not a number.
				if (Out_label1.Text == "ORG-S" && !pictureBox2.Visible && point_DGV.Rows[int.Parse(point_now)].Cells[Point_mode_add].Value.ToString() == "02:ORG")
				{
					Origin_zero_key = 1;
				}
				// Reads the next-point cell of the row shown in label73; "-1" marks the last
				// point, and only then can the run be treated as finished.
				string Next_Point_connection = point_DGV.Rows[Convert.ToInt32(label73.Text)].Cells[Point_next_add].Value.ToString();
				if (Next_Point_connection == "-1")
				{
					// The run counts as finished only when label42 also shows the DisplayText2_6
					// or DisplayText2_7 state; otherwise polling continues.
					if (label42.Text == Language_Change("DisplayText2_6") || label42.Text == Language_Change("DisplayText2_7"))
					{
						// Unlocks the manual controls and restores their normal images, the names
						// without the trailing 1 that pair with disabled controls in this file.
						// Clears all input and output check boxes and key1 to key12, and swaps
						// START/STOP so that only START is enabled.
						timer8.Enabled = false;
						Counter_Stop3();
						groupBox14.Enabled = true;
						panel29.Enabled = true;
						pictureBox28.Image = LoadResourcImg("減速停止");
						pic_TB_State_switch(true);
						groupBox11.Enabled = true;
						panel45.Enabled = true;
						panel44.Enabled = true;
						panel26.Enabled = true;
						pictureBox130.Image = Resources.bar_left;
						pictureBox101.Image = Resources.bar_left;
						pictureBox131.Image = Resources.bar_right;
						pictureBox102.Image = Resources.bar_right;
						pictureBox132.Image = Resources.bar_button;
						pictureBox103.Image = Resources.bar_button;
						pictureBox25.Enabled = true;
						pictureBox26.Enabled = true;
						pictureBox27.Enabled = true;
						pictureBox41.Enabled = true;
						pictureBox42.Enabled = true;
						Positive_JOG.Enabled = true;
						if (SelCommand == "1")
						{
							pictureBox45.Enabled = true;
							pictureBox46.Enabled = true;
							pictureBox46.Image = LoadResourcImg("負移動");
							pictureBox45.Image = LoadResourcImg("正移動");
						}
						pictureBox23.Image = LoadResourcImg("點start");
						pictureBox24.Image = Resources.teach;
						pictureBox25.Image = Resources.負inching;
						pictureBox26.Image = Resources.正inching;
						pictureBox27.Image = Resources.負jog;
						Positive_JOG.Image = Resources.正jog;
						pictureBox33.Image = LoadResourcImg("負移動");
						pictureBox34.Image = LoadResourcImg("正移動");
						pictureBox37.Image = LoadResourcImg("負移動");
						pictureBox38.Image = LoadResourcImg("正移動");
						pictureBox39.Image = LoadResourcImg("執行");
						pictureBox41.Image = LoadResourcImg("負移動");
						pictureBox42.Image = LoadResourcImg("正移動");
						pictureBox32.Image = LoadResourcImg("偏差重置");
						in_checkBox1.Checked = false;
						in_checkBox2.Checked = false;
						in_checkBox3.Checked = false;
						in_checkBox4.Checked = false;
						in_checkBox5.Checked = false;
						in_checkBox6.Checked = false;
						in_checkBox7.Checked = false;
						in_checkBox8.Checked = false;
						in_checkBox9.Checked = false;
						in_checkBox10.Checked = false;
						in_checkBox11.Checked = false;
						in_checkBox12.Checked = false;
						in_checkBox13.Checked = false;
						in_checkBox14.Checked = false;
						checkBox1.Checked = false;
						checkBox2.Checked = false;
						checkBox3.Checked = false;
						checkBox4.Checked = false;
						checkBox5.Checked = false;
						checkBox6.Checked = false;
						checkBox7.Checked = false;
						checkBox8.Checked = false;
						checkBox9.Checked = false;
						checkBox10.Checked = false;
						checkBox11.Checked = false;
						checkBox12.Checked = false;
						checkBox14.Checked = false;
						checkBox15.Checked = false;
						key1 = 0;
						key2 = 0;
						key3 = 0;
						key4 = 0;
						key5 = 0;
						key6 = 0;
						key7 = 0;
						key8 = 0;
						key9 = 0;
						key10 = 0;
						key11 = 0;
						key12 = 0;
						STOP_B.Image = Resources.STOP1;
						START_B.Image = Resources.START;
						STOP_B.Enabled = false;
						START_B.Enabled = true;
						pictureBox29.Enabled = true;
						pictureBox21.Enabled = true;
						pictureBox29.Image = LoadResourcImg("原點復歸");
						pictureBox21.Image = LoadResourcImg("原點復歸");
						if (SelCommand == "1")
						{
							pictureBox22.Enabled = true;
							pictureBox22.Image = LoadResourcImg("原點復歸");
						}
						// Two frames go into rows 0 and 1 of Mobile_Instruction_table_2 before
						// m_SendData2 is raised; timer17 queues the same pair.
						string text = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
						string text2 = LRC2(text);
						text2 = text2.ToUpper();
						text2 = convert16(text2).TrimEnd(new char[]{});
						text2 = text + " " + text2;
						Mobile_Instruction_table_2.Rows[0][0] = "3A " + text2 + " 0D 0A";
						text = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
						text2 = LRC2(text);
						text2 = text2.ToUpper();
						text2 = convert16(text2).TrimEnd(new char[]{});
						text2 = text + " " + text2;
						Mobile_Instruction_table_2.Rows[1][0] = "3A " + text2 + " 0D 0A";
						m_SendData2 = true;
						START_B_key = 1;
						counter8 = 0;
					}
				}
			}
			else if (counter8 >= 6)
			{
				counter8 = 0;
			}
		}
		
		/// <summary>
		/// Delayed port close: on the fifth tick sending is cleared and then the port is closed.
		/// timer11 enables this after reporting a link failure.
		/// </summary>
		private void timer9_Tick(object sender, EventArgs e)
		{
			counter9++;
			if (counter9 == 5)
			{
				timer9.Enabled = false;
				sending = false;
				CloseComport(comport);
				counter9 = 0;
			}
			else if (counter9 >= 6)
			{
				counter9 = 0;
			}
		}
		
		private void timer10_Tick(object sender, EventArgs e)
		{
			// The label and the tests use the count before the trailing increment. From 0,
			// counter10 is 5 on the sixth tick, which clears receiving, and 20 on the
			// twenty-first, which raises timeout 0x41.
			label82.Text = "timer10-" + counter10.ToString();
			if (counter10 == 5)
			{
				receiving = false;
			}
			else if (counter10 == 20)
			{
				// Stopping timer6, timer8, timer17 and Counter_Stop3 first keeps the other run and
				// watchdog timers from acting on the failed link.
				timer10.Enabled = false;
				timer6.Enabled = false;
				timer8.Enabled = false;
				Counter_Stop3();
				timer17.Enabled = false;
				link_timeout_key = 1;
				label87.Text = "timer10";
				error_Code = "Error Codes：0x41";
				Exception_Show(7);
			}
			else if (counter10 >= 25)
			{
				// Once past 25 the count wraps to 0 and is incremented to 1 at the end of the same
				// tick.
				counter10 = 0;
			}
			counter10++;
		}
		
		/// <summary>
		/// Reports the link failure. Exception_message_key guards the message box, so a second
		/// firing only sets the flags; the port is closed afterwards by timer9.
		/// </summary>
		private void timer11_Tick(object sender, EventArgs e)
		{
			label83.Text = "timer11-" + counter11.ToString();
			if (counter11 == 3)
			{
				timer11.Enabled = false;
				error_link_key = 1;
				link_timeout_key = 1;
				stop_link_key = 2;
				// Cleared before the trailing increment, so the count is left at 1 and a later
				// enable acts again on the third tick.
				counter11 = 0;
				if (Exception_message_key == 0)
				{
					Exception_message_key = 1;
					timer9.Enabled = true;
					try
					{
						// Any exception from closing FM6 is ignored, so the message box is still
						// shown.
						FM6.Close();
					}
					catch
					{
					}
					MessageBox.Show(Language_Change("timer11_Tick_1") + "\r\n" + error_Code, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else if (counter11 >= 5)
			{
				counter11 = 0;
			}
			counter11++;
		}
		
		/// <summary>
		/// Watchdog reporting 0x42 when the count reaches 5; the label shows the count before it is
		/// incremented, so from 0 it fires on the sixth tick.
		/// </summary>
		private void timer12_Tick(object sender, EventArgs e)
		{
			label84.Text = Language_Change("timer12_Tick_1") + counter12.ToString();
			if (counter12 == 5)
			{
				timer12.Enabled = false;
				link_timeout_key = 1;
				label87.Text = "timer12";
				error_Code = "Error Codes：0x42";
				Exception_Show(7);
			}
			else if (counter12 >= 6)
			{
				counter12 = 0;
			}
			counter12++;
		}
		
		/// <summary>
		/// Works like timer12 but reports code 0x43.
		/// </summary>
		private void timer13_Tick(object sender, EventArgs e)
		{
			label85.Text = Language_Change("timer13_Tick_1") + counter13.ToString();
			if (counter13 == 5)
			{
				timer13.Enabled = false;
				link_timeout_key = 1;
				label87.Text = "timer13";
				error_Code = "Error Codes：0x43";
				Exception_Show(7);
			}
			else if (counter13 >= 6)
			{
				counter13 = 0;
			}
			counter13++;
		}
		
		/// <summary>
		/// Fires when the count is 1, which from 0 is the second tick, and reports code 0x44.
		/// </summary>
		private void timer14_Tick(object sender, EventArgs e)
		{
			label86.Text = Language_Change("timer14_Tick_1") + counter14.ToString();
			if (counter14 == 1)
			{
				timer14.Enabled = false;
				link_timeout_key = 1;
				label87.Text = "timer14";
				error_Code = "Error Codes：0x44";
				Exception_Show(7);
			}
			else if (counter14 >= 4)
			{
				counter14 = 0;
			}
			counter14++;
		}
		
		/// <summary>
		/// Short delay: at count 1 it turns the servo display on and starts timer2. The reset comes
		/// before the increment, so the count is left at 1 and the next enable fires on its first
		/// tick.
		/// </summary>
		private void timer15_Tick(object sender, EventArgs e)
		{
			if (counter15 == 1)
			{
				timer15.Enabled = false;
				Button_Servo_ON();
				counter15 = 0;
				timer2.Enabled = true;
			}
			else if (counter15 >= 4)
			{
				counter15 = 0;
			}
			counter15++;
		}
		
		/// <summary>
		/// Polls for the end of homing, for up to 200 ticks. Each tick calls Initial_Parameter2 and
		/// reads the next-point cell of the current row. decimal.Parse and int.Parse throw if
		/// OrgData1 or point_now is not numeric.
		/// </summary>
		private void timer16_Tick(object sender, EventArgs e)
		{
			decimal temp = decimal.Parse(OrgData1);
			string string2 = Unit_Conversion_1_1(temp).ToString("f2") + " ";
			counter16++;
			string string3 = "";
			Initial_Parameter2();
			string3 = point_DGV.Rows[int.Parse(point_now)].Cells[Point_next_add].Value.ToString();
			// Acts only after timer8 or timer17 has set Origin_zero_key and label41 shows servo
			// ON.
			if (Origin_zero_key == 1 && label41.Text == "1：servo ON")
			{
				if (label91.Text == Language_Change("timer16_Tick_1"))
				{
					// pictureBox2 becoming visible is taken as homing done; setting
					// First_Reply_Origin to 1 stops timer5 from calling Button_Servo_ON again.
					if (pictureBox2.Visible)
					{
						timer16.Enabled = false;
						Origin_zero_key = 0;
						counter16 = 0;
						if (START_Mode == 1)
						{
							START_B_key = 1;
						}
						Button_turn();
						First_Reply_Origin = 1;
						label66.Visible = false;
						label70.Visible = false;
						label67.Visible = false;
						label74.Visible = false;
						label79.Visible = false;
						pic_TB_State_switch(true);
						timer6.Enabled = false;
						Counter_Stop3();
						// timer10 is off while the modal message is open and back on after it
						// closes, so the link timeout does not advance while the dialog waits.
						timer10.Enabled = false;
						MessageBox.Show(Language_Change("timer16_Tick_2"));
						timer10.Enabled = true;
					}
				}
				else if (label91.Text == Language_Change("DisplayText2_2") && string3 != "-1")
				{
					// In the run state, with a next point to go to and START_Mode 0, the run
					// continues: manual controls and homing buttons are locked with their disabled
					// images, and only STOP is enabled.
					if (START_Mode == 0 && pictureBox2.Visible)
					{
						timer16.Enabled = false;
						Origin_zero_key = 0;
						counter16 = 0;
						if (START_Mode == 1)
						{
							START_B_key = 1;
						}
						Button_turn();
						First_Reply_Origin = 1;
						pic_TB_State_switch(false);
						label73.Visible = true;
						label64.Visible = false;
						groupBox14.Enabled = false;
						panel29.Enabled = false;
						pictureBox23.Image = LoadResourcImg("點start1");
						pictureBox24.Image = Resources.teach1;
						pictureBox25.Image = Resources.負inching1;
						pictureBox26.Image = Resources.正inching1;
						pictureBox27.Image = Resources.負jog1;
						Positive_JOG.Image = Resources.正jog1;
						pictureBox33.Image = LoadResourcImg("負移動1");
						pictureBox34.Image = LoadResourcImg("正移動1");
						pictureBox37.Image = LoadResourcImg("負移動1");
						pictureBox38.Image = LoadResourcImg("正移動1");
						pictureBox39.Image = LoadResourcImg("執行1");
						pictureBox41.Image = LoadResourcImg("負移動1");
						pictureBox42.Image = LoadResourcImg("正移動1");
						pictureBox46.Image = LoadResourcImg("負移動1");
						pictureBox45.Image = LoadResourcImg("正移動1");
						pictureBox32.Image = LoadResourcImg("偏差重置1");
						groupBox11.Enabled = false;
						panel45.Enabled = false;
						panel44.Enabled = false;
						panel26.Enabled = false;
						pictureBox130.Image = Resources.bar_left1;
						pictureBox101.Image = Resources.bar_left1;
						pictureBox131.Image = Resources.bar_right1;
						pictureBox102.Image = Resources.bar_right1;
						pictureBox132.Image = Resources.bar_button1;
						pictureBox103.Image = Resources.bar_button1;
						pictureBox25.Enabled = false;
						pictureBox26.Enabled = false;
						pictureBox27.Enabled = false;
						pictureBox41.Enabled = false;
						pictureBox42.Enabled = false;
						pictureBox45.Enabled = false;
						pictureBox46.Enabled = false;
						Positive_JOG.Enabled = false;
						pictureBox29.Enabled = false;
						pictureBox21.Enabled = false;
						pictureBox22.Enabled = false;
						pictureBox29.Image = LoadResourcImg("原點復歸1");
						pictureBox21.Image = LoadResourcImg("原點復歸1");
						pictureBox22.Image = LoadResourcImg("原點復歸1");
						START_B.Image = Resources.START1;
						STOP_B.Image = Resources.STOP;
						START_B.Enabled = false;
						STOP_B.Enabled = true;
					}
				}
			}
			// If homing does not complete, the timer stops on the 201st tick from 0 and the count
			// is cleared.
			if (counter16 > 200)
			{
				timer16.Enabled = false;
				counter16 = 0;
			}
		}
		
		/// <summary>
		/// Runs the same end-of-run check as timer8 without the last-point test. Every tick may set
		/// Origin_zero_key. At count 30, the 31st tick from 0, a finished label42 unlocks the
		/// controls and queues the stop frames. Unlike timer8, it neither clears the I/O check
		/// boxes nor calls Counter_Stop3.
		/// </summary>
		private void timer17_Tick(object sender, EventArgs e)
		{
			if (Out_label1.Text == "ORG-S" && !pictureBox2.Visible && point_DGV.Rows[int.Parse(point_now)].Cells[Point_mode_add].Value.ToString() == "02:ORG")
			{
				Origin_zero_key = 1;
			}
			if (counter17 == 30)
			{
				if (label42.Text == Language_Change("DisplayText2_6") || label42.Text == Language_Change("DisplayText2_7"))
				{
					timer17.Enabled = false;
					groupBox14.Enabled = true;
					panel29.Enabled = true;
					pictureBox28.Image = LoadResourcImg("減速停止");
					pic_TB_State_switch(true);
					groupBox11.Enabled = true;
					panel45.Enabled = true;
					panel44.Enabled = true;
					panel26.Enabled = true;
					pictureBox130.Image = Resources.bar_left;
					pictureBox101.Image = Resources.bar_left;
					pictureBox131.Image = Resources.bar_right;
					pictureBox102.Image = Resources.bar_right;
					pictureBox132.Image = Resources.bar_button;
					pictureBox103.Image = Resources.bar_button;
					pictureBox25.Enabled = true;
					pictureBox26.Enabled = true;
					pictureBox27.Enabled = true;
					pictureBox41.Enabled = true;
					pictureBox42.Enabled = true;
					Positive_JOG.Enabled = true;
					if (SelCommand == "1")
					{
						pictureBox45.Enabled = true;
						pictureBox46.Enabled = true;
						pictureBox46.Image = LoadResourcImg("負移動");
						pictureBox45.Image = LoadResourcImg("正移動");
					}
					pictureBox23.Image = LoadResourcImg("點start");
					pictureBox24.Image = Resources.teach;
					pictureBox25.Image = Resources.負inching;
					pictureBox26.Image = Resources.正inching;
					pictureBox27.Image = Resources.負jog;
					Positive_JOG.Image = Resources.正jog;
					pictureBox33.Image = LoadResourcImg("負移動");
					pictureBox34.Image = LoadResourcImg("正移動");
					pictureBox37.Image = LoadResourcImg("負移動");
					pictureBox38.Image = LoadResourcImg("正移動");
					pictureBox39.Image = LoadResourcImg("執行");
					pictureBox41.Image = LoadResourcImg("負移動");
					pictureBox42.Image = LoadResourcImg("正移動");
					pictureBox32.Image = LoadResourcImg("偏差重置");
					STOP_B.Image = Resources.STOP1;
					START_B.Image = Resources.START;
					STOP_B.Enabled = false;
					START_B.Enabled = true;
					pictureBox29.Enabled = true;
					pictureBox21.Enabled = true;
					pictureBox29.Image = LoadResourcImg("原點復歸");
					pictureBox21.Image = LoadResourcImg("原點復歸");
					if (SelCommand == "1")
					{
						pictureBox22.Enabled = true;
						pictureBox22.Image = LoadResourcImg("原點復歸");
					}
					string text = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
					string text2 = LRC2(text);
					text2 = text2.ToUpper();
					text2 = convert16(text2).TrimEnd(new char[]{});
					text2 = text + " " + text2;
					Mobile_Instruction_table_2.Rows[0][0] = "3A " + text2 + " 0D 0A";
					text = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
					text2 = LRC2(text);
					text2 = text2.ToUpper();
					text2 = convert16(text2).TrimEnd(new char[]{});
					text2 = text + " " + text2;
					Mobile_Instruction_table_2.Rows[1][0] = "3A " + text2 + " 0D 0A";
					m_SendData2 = true;
					START_B_key = 1;
					counter17 = 0;
				}
			}
			else if (counter17 >= 31)
			{
				// Once past 31 the count wraps to 0 and is incremented to 1 at the end of the
				// tick.
				counter17 = 0;
			}
			counter17++;
		}
		
		/// <summary>
		/// One-shot: sets Motor_Model_New_data_hex_temp to 2, clears Motor_Database_Out2 and calls
		/// Motor_Database_Build.
		/// </summary>
		private void timer18_Tick(object sender, EventArgs e)
		{
			timer18.Enabled = false;
			Motor_Model_New_data_hex_temp = 2;
			Motor_Database_Out2 = 0;
			Motor_Database_Build();
		}
		
		/// <summary>
		/// One-shot setup step: copies the motor port choices into Comport2 to Comport4, closes the
		/// current port, reports 90 percent progress and updates FM6.
		/// </summary>
		private void timer19_Tick(object sender, EventArgs e)
		{
			timer19.Enabled = false;
			Comport2 = Motor_Comport2;
			Comport3 = Motor_Comport3;
			Comport4 = Motor_Comport4;
			sending = false;
			CloseComport(comport);
			backgroundWorker1.ReportProgress(90);
			FM6.FM6_color("1");
			FM6.FM6_text(string.Format(Language_Change("timer19_Tick_1"), progressBar1.Value, 100));
			// Only for Release_XC100 equal to Ver1 or Ver2 does it go on to start timer34 in
			// function "3" and call Perform_value_connection4.
			if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
			{
				timer34_Run_function = "3";
				timer34.Enabled = true;
				LEVEL_Out = 0;
				Perform_value_connection4();
			}
		}
	}
}
