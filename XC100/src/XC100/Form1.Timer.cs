/*
 * Advances the part-parameter write by one step on each call. DisplayText5 moves the progress
 * counter unk forward, and on the step for the last part row it either finishes the write or goes
 * straight on to writing every point. To finish, it closes the progress window FM6, records
 * OrgData1, clears the part tables and indicators, and chooses timers and messages by
 * Yellow_Excep_key and new_data_key. In the all-written case it runs
 * Point_Writeback_MakeDataTable, sets unk to 0, and opens a new FM6 sized to
 * point_change_Instruction_table. It shares unk, FM6, progressBar1, the part tables and the
 * instruction tables with the serial write code.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.Windows.Forms.DataVisualization.Charting;
using System.Timers;
using System.Resources;

namespace XC100
{
    public partial class Form1 : Form
    {
    /// <summary>
    /// Each call that passes the guard counts one more acknowledged part row in unk, using
    /// counter12 and timer12 the way ModbusRxProcess6 uses counter13 and timer13 for points.
    /// </summary>
    private void DisplayText5(byte[] buffer)
    {
      
      
        string instruntion = "";
        // Guard: with 10 instruction rows and 3 rows in part_change_table, the step runs. With
        // equal counts, nothing happens.
        if (part_change_Instruction_table.Rows.Count > part_change_table.Rows.Count)
        {
            // With N instruction rows, unk stops at N - 1. The call that brings it to N - 1 runs
            // the finishing logic below.
            if (unk != part_change_Instruction_table.Rows.Count - 1)
            {
                unk++;
                backgroundWorker1.ReportProgress(unk);    //負責缺口巡邏
                State.Text = String.Format(Language_Change("DisplayText5_1"), progressBar1.Value, (part_change_Instruction_table.Rows.Count - 1).ToString());
                FM6.FM6_text(String.Format(Language_Change("DisplayText5_1"), progressBar1.Value, (part_change_Instruction_table.Rows.Count - 1).ToString()));

                // counter12 restarts on each step. timer12 is started only when unk reaches 0,
                // which means it came in as -1.
                counter12 = 0;
                if (unk == 0)
                {
                    timer12.Enabled = true;
                }
                if (unk == part_change_Instruction_table.Rows.Count - 1)
                {
                    // All_written_key 0 finishes after the parts, and 1 goes on to write every
                    // point. Any other value only advances the progress.
                    if (All_written_key == 0)
                    {
                        part_DGV.Rows.Clear();
                        FM6.Close();
                        // When new_link_key is 1, part_change_table is scanned for the codes
                        // 0A00h, 0A01h, 0900h and 0514h, and any match sets sp_part_close to 1,
                        // which later suppresses the DisplayText5_3 notice. The scan has to run
                        // before the table is cleared below, and nothing here sets sp_part_close
                        // back to 0.
                        if (new_link_key == 1)
                        {
                            int temp_part = part_change_table.Rows.Count;
                            for (int part_count = 0; part_count <= temp_part - 1; part_count++)
                            {
                                instruntion = part_change_table.Rows[part_count][0].ToString();
                                if (instruntion == "0A00h" || instruntion == "0A01h" || instruntion == "0900h" || instruntion == "0514h")
                                {
                                    sp_part_close = 1;
                                }
                            }
                        }
                        // OrgData1 takes column 4 of the dt09 row that Search_par_location finds
                        // for 0905h in group 9, multiplies it by 100, and stores it as text. A
                        // cell of "2" gives "200".
                        OrgData1 = ((double.Parse(dt09.Rows[Search_par_location("9", "0905h")][4].ToString()) * 100)).ToString();
                        part_change_table.Rows.Clear();
                        backgroundWorker1.ReportProgress(0);    //負責缺口巡邏
                        State.Text = "";
                        Button_Servo_OFF();
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        label75.Text = "";
                        label77.Text = "";
                        label35.Text = "";
                        label36.Text = "";
                        label37.Text = "";
                        label38.Text = "";
                        label39.Text = "";
                        label40.Text = "";
                        label41.Text = "";
                        label42.Text = "";
                        label43.Text = "";
                        label46.Text = "";
                        label47.Text = "";
                        label48.Text = "";
                        label49.Text = "";
                        label50.Text = "";
                        label51.Text = "";
                        label65.Text = "";
                        label72.Text = "";
                        label72.BackColor = Color.Transparent;
                        pictureBox1.Visible = true;
                        pictureBox2.Visible = false;
                        pictureBox3.Visible = true;
                        pictureBox4.Visible = false;
                        pictureBox5.Visible = true;
                        pictureBox6.Visible = false;
                        pictureBox7.Visible = true;
                        pictureBox8.Visible = false;
                        pictureBox9.Visible = true;
                        pictureBox10.Visible = false;
                        pictureBox11.Visible = true;
                        pictureBox12.Visible = false;
                        pictureBox13.Visible = true;
                        pictureBox14.Visible = false;
                        pictureBox15.Visible = true;
                        pictureBox16.Visible = false;
                        pictureBox17.Visible = true;
                        pictureBox18.Visible = false;
                        pictureBox19.Visible = true;
                        pictureBox20.Visible = false;
                        pictureBox40.Visible = true;
                        pictureBox58.Visible = false;
                        pictureBox55.Visible = true;
                        pictureBox66.Visible = false;
                        pictureBox52.Visible = true;
                        pictureBox60.Visible = false;
                        pictureBox53.Visible = true;
                        pictureBox65.Visible = false;
                        pictureBox56.Visible = true;
                        pictureBox64.Visible = false;
                        pictureBox59.Visible = true;
                        pictureBox63.Visible = false;
                        pictureBox57.Visible = true;
                        pictureBox62.Visible = false;
                        pictureBox54.Visible = true;
                        pictureBox61.Visible = false;
                        pictureBox48.Visible = true;
                        pictureBox51.Visible = false;
                        pictureBox49.Visible = true;
                        pictureBox50.Visible = false;
                        hScrollBar3.Enabled = false;
                        if (Software_Mode == 0)//PLS模式
                        {
                            pictureBox68.Image = XC100.Properties.Resources.拉霸底圖1;
                            pictureBox69.Image = XC100.Properties.Resources.拉霸1;
                            pictureBox71.Image = XC100.Properties.Resources.拉霸底圖底1;
                            panel2.Enabled = false;
                        }
                        else if (Software_Mode == 1)
                        {
                            pictureBox85.Image = XC100.Properties.Resources.無作用全底圖;
                            pictureBox86.Image = XC100.Properties.Resources.無作用夾爪左;
                            pictureBox88.Image = XC100.Properties.Resources.無作用夾爪右;
                            pictureBox87.Image = XC100.Properties.Resources.無作用滑動處左;
                            pictureBox89.Image = XC100.Properties.Resources.無作用滑動處右;
                            panel4.Enabled = false;
                            panel5.Enabled = false;
                        }
                        // Without the yellow exception, the timers are stopped and the next step
                        // depends on new_data_key. If it is 1, DisplayText5_2 is shown on a red
                        // label91 and timer9 starts. Otherwise, out_label_send and in_label_send
                        // run, and DisplayText5_3 is shown in red only while sp_part_close is
                        // still 0.
                        if (Yellow_Excep_key == false)
                        {
                            timer2_2.Enabled = true;
                            timer12.Enabled = false;
                            timer10.Enabled = false;
                            timer6.Enabled = false;
                            timer8.Enabled = false;
                            Counter_Stop3();
                            timer17.Enabled = false;
                            if (new_data_key == 1)
                            {
                                label91.Text = Language_Change("DisplayText5_2");
                                label91.BackColor = Color.FromArgb(229, 0, 18);
                                label91.ForeColor = Color.White;
                                timer9.Enabled = true; //先判斷參數的認知   如果是Part 1區塊，timer9(顯示自動writing) 新增檔案在打開
                            }
                            else
                            {
                                out_label_send();
                                in_label_send();
                                if (sp_part_close == 0)
                                {
                                    label91.Text = Language_Change("DisplayText5_3");
                                    label91.BackColor = Color.FromArgb(229, 0, 18);
                                    label91.ForeColor = Color.White;
                                }
                            }
                        }
                        else if (Yellow_Excep_key == true)
                        {
                            // With the yellow exception, a blocking message is shown while the
                            // form is topmost. Afterwards timer3 starts for new data, or timer15
                            // otherwise.
                            out_label_send();
                            in_label_send();
                            timer12.Enabled = false;
                            TopMost = true;
                            MessageBox.Show(Language_Change("DisplayText5_4"));
                            TopMost = false;
                            if (new_data_key == 1)
                            {
                                timer3.Enabled = true; //顯示警告標誌 新增檔案  關閉檔案              
                            }
                            else
                            {
                                timer15.Enabled = true; //顯示警告標誌 開啟檔案            
                            }
                        }
                    }
                    else if (All_written_key == 1)
                    {
                        // Moves from the part phase to the point phase: the part grid and table
                        // are cleared, the progress state is rebuilt for the point rows, and the
                        // indicators are reset.
                        out_label_send();
                        in_label_send();
                        timer12.Enabled = false;
                        part_DGV.Rows.Clear();
                        // MessageBox.Show blocks here, so FM6 stays open until the user closes the
                        // message.
                        MessageBox.Show(Language_Change("DisplayText5_5"));
                        FM6.Close();
                        if (new_link_key == 1)
                        {
                            int temp_part = part_change_table.Rows.Count;
                            for (int part_count = 0; part_count <= temp_part - 1; part_count++)
                            {
                                instruntion = part_change_table.Rows[part_count][0].ToString();
                                if (instruntion == "0A00h" || instruntion == "0A01h" || instruntion == "0900h" || instruntion == "0514h")
                                {
                                    sp_part_close = 1;
                                }
                            }
                        }
                        part_change_table.Rows.Clear();
                        backgroundWorker1.ReportProgress(0);    //負責缺口巡邏
                        State.Text = "";
                        // Runs before the row count of point_change_Instruction_table is used to
                        // size progressBar1 and the new FM6.
                        Point_Writeback_MakeDataTable();//所有Point都會Writing的狀況下
                        OrgData1 = ((double.Parse(dt09.Rows[Search_par_location("9", "0905h")][4].ToString()) * 100)).ToString();
                        progressBar1.Maximum = point_change_Instruction_table.Rows.Count;
                        // A fresh Form6 replaces the closed one and is shown with this form as its
                        // owner, so it stays above the form.
                        FM6 = new Form6();
                        FM6.Show(this);                        //進度條初始化顯示
                        FM6.FM6_Bar_max(point_change_Instruction_table.Rows.Count);
                        // unk is set back to 0, so point progress counts from the start of the
                        // point rows.
                        unk = 0;
                        label75.Text = "";
                        label77.Text = "";
                        label35.Text = "";
                        label36.Text = "";
                        label37.Text = "";
                        label38.Text = "";
                        label39.Text = "";
                        label40.Text = "";
                        label41.Text = "";
                        label42.Text = "";
                        label43.Text = "";
                        label46.Text = "";
                        label47.Text = "";
                        label48.Text = "";
                        label49.Text = "";
                        label50.Text = "";
                        label51.Text = "";
                        label65.Text = "";
                        label72.Text = "";
                        label72.BackColor = Color.Transparent;
                        pictureBox1.Visible = true;
                        pictureBox2.Visible = false;
                        pictureBox3.Visible = true;
                        pictureBox4.Visible = false;
                        pictureBox5.Visible = true;
                        pictureBox6.Visible = false;
                        pictureBox7.Visible = true;
                        pictureBox8.Visible = false;
                        pictureBox9.Visible = true;
                        pictureBox10.Visible = false;
                        pictureBox11.Visible = true;
                        pictureBox12.Visible = false;
                        pictureBox13.Visible = true;
                        pictureBox14.Visible = false;
                        pictureBox15.Visible = true;
                        pictureBox16.Visible = false;
                        pictureBox17.Visible = true;
                        pictureBox18.Visible = false;
                        pictureBox19.Visible = true;
                        pictureBox20.Visible = false;
                        pictureBox40.Visible = true;
                        pictureBox58.Visible = false;
                        pictureBox55.Visible = true;
                        pictureBox66.Visible = false;
                        pictureBox52.Visible = true;
                        pictureBox60.Visible = false;
                        pictureBox53.Visible = true;
                        pictureBox65.Visible = false;
                        pictureBox56.Visible = true;
                        pictureBox64.Visible = false;
                        pictureBox59.Visible = true;
                        pictureBox63.Visible = false;
                        pictureBox57.Visible = true;
                        pictureBox62.Visible = false;
                        pictureBox54.Visible = true;
                        pictureBox61.Visible = false;
                        pictureBox48.Visible = true;
                        pictureBox51.Visible = false;
                        pictureBox49.Visible = true;
                        pictureBox50.Visible = false;
                        hScrollBar3.Enabled = false;
                        // Panels 2, 4 and 5 are disabled as in the finish branch. Apart from
                        // timer12, no timers are stopped in this branch.
                        if (Software_Mode == 0)//PLS模式
                        {
                            pictureBox68.Image = XC100.Properties.Resources.拉霸底圖1;
                            pictureBox69.Image = XC100.Properties.Resources.拉霸1;
                            pictureBox71.Image = XC100.Properties.Resources.拉霸底圖底1;
                            panel2.Enabled = false;
                        }
                        else if (Software_Mode == 1)
                        {
                            pictureBox85.Image = XC100.Properties.Resources.無作用全底圖;
                            pictureBox86.Image = XC100.Properties.Resources.無作用夾爪左;
                            pictureBox88.Image = XC100.Properties.Resources.無作用夾爪右;
                            pictureBox87.Image = XC100.Properties.Resources.無作用滑動處左;
                            pictureBox89.Image = XC100.Properties.Resources.無作用滑動處右;
                            panel4.Enabled = false;
                            panel5.Enabled = false;
                        }
                    }
                }
            }
        }
    }
    }
}
