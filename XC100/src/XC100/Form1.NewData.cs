/*
 * Starts a new parameter file. New_data_rule clears the status and link state, then opens Form8 as
 * a modal dialog where the user picks an axis. If the user confirms, it copies the dialog's values
 * into form fields and sets the offline toolbar. It then rebuilds every group grid and, when a
 * model was chosen, loads that model's .par template into tables dt01 through dt10. Specific
 * registers are then overwritten with the dialog's choices. toolStripButton2_Click is the toolbar
 * entry point: it resets the release first and asks for confirmation when a link or data is
 * already open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        #region 鍵

        #region "新增參數檔的動作"

        /// <summary>
        /// 新規作成，新增參數檔的動作
        /// </summary>
        public void New_data_rule()
        {
            // ce stays empty unless the dialog returns a Model. An empty ce skips template loading
            // below and leads only to the timer-only branches at the end.
            string ce = "";
            // 預設
            label95.Visible = false;
            label91.Text = Language_Change("label91_Text_2");
            label91.BackColor = Color.White;
            label91.ForeColor = Color.Black;
            // These resets happen before the dialog opens, so they take effect even if the user
            // later cancels it.
            part_change_table.Clear();
            // 清空
            Origin_zero_key = 0;
            Exception_message_key = 0;
            First_Reply_Origin = 0;
            error_link_key = 0;
            // Form8 receives this form and the software mode before ShowDialog. ShowDialog blocks
            // until the dialog closes, so every form.* read below sees the user's final choices.
            Form8 form = new Form8();
            form.FM1 = this;
            form.Software_Mode = Software_Mode;
            form.ShowDialog();

            // 按下已選軸種的時候
            if (form.yesorno)
            {
                // This is reached only when the dialog sets yesorno. Otherwise the method ends
                // here, after only the resets above.
                save_name2 = form.save_name2;
                Motor_Type = form.Motor_Type;
                Lead = form.Lead;
                Encoder_num = form.Encoder_num;
                Wavenumber = form.Wavenumber;
                // These locals exist only for this call. They reach the parameter tables only
                // inside the template-loading block, when ce is not empty.
                string SelCommand = form.SelCommand;

                string MoveDir;
                MoveDir = form.MoveDir;
                string PlusSoftLimit = form.PlusSoftLimit;
                string PulseNum = form.PulseNum;
                string OrgMode = form.OrgMode;
                string Model = form.Model;
                string PulseDen = form.PulseDen;
                string ElectroGearNum = form.ElectroGearNum;
                string ElectroGearDen = form.ElectroGearDen;
                string SelComPulse = form.SelComPulse;
                string FullCountValue = form.FullCountValue;
                string OrgOffset = form.OrgOffset;
                string Homing_method = form.Homing_method;
                TOP_Model_1 = form.TOP_Model_1;
                // TOP_Model_2 is filled from form.Lead, the same value copied to Lead above.
                TOP_Model_2 = form.Lead;
                TOP_Model_3 = form.TOP_Model_3;
                TOP_Model_4 = form.TOP_Model_4;
                TOP_Model_5 = form.TOP_Model_5;
                TOP_Model_6 = form.TOP_Model_6;
                TOP_Model_7 = form.TOP_Model_7;
                TOP_Model_8 = form.TOP_Model_8;
                Maintenance_cycles = form.Maintenance_cycles;
                // Puts the window in its offline look: the menu item and monitor picture are
                // disabled, and the tree root caption shows OFFLINE in red.
                動作ToolStripMenuItem.Enabled = false;
                pictureBox72.Image = LoadResourcImg("監測1");
                pictureBox72.Enabled = false;
                treeView1.Nodes[0].Text = this.trademark + " - (OFFLINE)　　";
                treeView1.Nodes[0].ForeColor = Color.FromArgb(255, 0, 0);
                panel16.Visible = false;

                #region"軸編輯圖片處理"

                // Of the four toolbar pictures, only the open button stays enabled. Save, copy and
                // paste get their disabled images.
                pic_TB3.Enabled = true;
                pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                pic_TB4.Enabled = false;
                pic_TB4.Image = LoadResourcImg("TB_儲存1");
                pic_TB5.Enabled = false;
                pic_TB5.Image = LoadResourcImg("TB_複製1");
                pic_TB6.Enabled = false;
                pic_TB6.Image = LoadResourcImg("TB_貼上1");

                #endregion

                pic_TB_State_switch(false);
                First_Reply_Origin = 0;
                error_link_key = 0;
                // Zeroes only the first TC_d00_2 entries of point_table_num.
                System.Array.Clear(point_table_num, 0, TC_d00_2);
                // Each group is reset in the same order: clear the grid, set its o-number to 0,
                // call its seedN, then seed. Group 0 uses point_DGV, groups 1 to 10 and 15 use
                // part_DGV, and groups 11 to 14 are not touched.
                point_DGV.Rows.Clear();
                o0 = 0;
                seed0();
                seed();
                part_DGV.Rows.Clear();
                o1 = 0;
                seed1();
                seed();
                part_DGV.Rows.Clear();
                o2 = 0;
                seed2();
                seed();
                part_DGV.Rows.Clear();
                o3 = 0;
                seed3();
                seed();
                part_DGV.Rows.Clear();
                o4 = 0;
                seed4();
                seed();
                part_DGV.Rows.Clear();
                o5 = 0;
                seed5();
                seed();
                part_DGV.Rows.Clear();
                o6 = 0;
                seed6();
                seed();
                part_DGV.Rows.Clear();
                o7 = 0;
                seed7();
                seed();
                part_DGV.Rows.Clear();
                o8 = 0;
                seed8();
                seed();
                part_DGV.Rows.Clear();
                o9 = 0;
                seed9();
                seed();
                part_DGV.Rows.Clear();
                o10 = 0;
                seed10();
                seed();
                part_DGV.Rows.Clear();
                o15 = 0;
                seed15();
                seed();
                splitContainer5.Visible = true;

                this.label116.Text = this.trademark + "-" + this.Software_Version + Language_Change("this_Text_1");
                treeView1.SelectedNode = treeView1.Nodes[0];
                treeView1.ExpandAll();
                // These flags record that new data is open and no link is active.
                // toolStripButton2_Click reads them to decide whether to ask before replacing
                // data, and the tail of this method reads them to pick a timer.
                new_data_key = 1;
                new_link_key = 0;

                if (Model != null)
                {
                    // The path is relative to the working directory, in a folder named by
                    // Release_XC100_now. For example, Model "A" gives
                    // ./XC100/PAR/<Release_XC100_now>/A.par.
                    ce = "./XC100/PAR/" + Release_XC100_now + "/" + Model + ".par";
                }

                if (ce != "")
                {
                    string str = "";
                    StringRead(ce, ref str);
                    // Turning line breaks into '=' before splitting merges lines and key=value
                    // pairs into one flat token list. bb1[0] is the whole first line.
                    bb1 = str.Replace("\r\n", "=").Split('=');
                    // The release is built from the first line. It keeps characters 0–4 and
                    // everything from 14 on, adds "_", then adds characters 7–11 and again
                    // everything from 14 on. A first line shorter than 14 characters makes Remove
                    // throw.
                    Release_XC100 = bb1[0].Remove(5, 9) + "_" + bb1[0].Substring(7).Remove(5, 2);
                    // Initial_Parameter2 runs only after Release_XC100 is taken from the file, so
                    // it works with the template's release rather than the current one.
                    Initial_Parameter2();

                    switch_DataGridViewComboBoxColumn();
                    Par_Num();
                    // This is a second reset pass, now with the release from the file.
                    // Read_point_DGV runs right after group 0 is reseeded.
                    point_DGV.Rows.Clear();
                    o0 = 0;
                    seed0();
                    seed();
                    Read_point_DGV();
                    part_DGV.Rows.Clear();
                    o1 = 0;
                    seed1();
                    seed();
                    part_DGV.Rows.Clear();
                    o2 = 0;
                    seed2();
                    seed();
                    part_DGV.Rows.Clear();
                    o3 = 0;
                    seed3();
                    seed();
                    part_DGV.Rows.Clear();
                    o4 = 0;
                    seed4();
                    seed();
                    part_DGV.Rows.Clear();
                    o5 = 0;
                    seed5();
                    seed();
                    part_DGV.Rows.Clear();
                    o6 = 0;
                    seed6();
                    seed();
                    part_DGV.Rows.Clear();
                    o7 = 0;
                    seed7();
                    seed();
                    part_DGV.Rows.Clear();
                    o8 = 0;
                    seed8();
                    seed();
                    part_DGV.Rows.Clear();
                    o9 = 0;
                    seed9();
                    seed();
                    part_DGV.Rows.Clear();
                    o10 = 0;
                    seed10();
                    seed();
                    part_DGV.Rows.Clear();
                    o15 = 0;
                    seed15();
                    seed();

                    string[] array;

                    array = new string[0];
                    int num;
                    // num is the total number of rows in the eight loaded groups, because each
                    // group loop below runs from 0 to its TC_d value inclusive, one more than that
                    // value.
                    num = (TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10) + 8;

                    int num5;
                    // num5 is the last token index the copy loop reads.
                    num5 = ((TC_d01 + TC_d04 + TC_d05 + TC_d06 + TC_d07 + TC_d08 + TC_d09 + TC_d10) + 8 + 1) * 2;

                    array = new string[num];
                    int num6;
                    int num7;
                    num6 = 4;
                    num7 = 0;
                    // The loop takes every second token, starting at index 4. For example, if all
                    // eight TC values are 0, then num = 8 and num5 = 18, so indices 4, 6, …, 18
                    // are read into array[0..7]. That count always equals num.
                    while (num6 <= num5)
                    {
                        array[num7] = this.bb1[num6];
                        num6 += 2;
                        num7++;
                    }

                    // Each loaded group follows one order: seedN and seed, write column 4 of its
                    // table from array, then seedN, set its o-number to 1, and seed again. Groups
                    // 2, 3 and 15 get no values from the file.
                    seed();
                    part_DGV.Rows.Clear();
                    seed1();
                    seed();

                    int k;
                    int num9;
                    k = 0;
                    num9 = 0;
                    //參數群組
                    for (int i = 0; i <= this.TC_d01; i++)
                    {
                        // num9 is not reset between groups. The groups consume array in the fixed
                        // order 1, 4, 5, 6, 7, 8, 9, 10, and that order must match the template
                        // file.
                        dt01.Rows[i][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed1();
                    o1 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed4();
                    seed();
                    for (int j = 0; j <= this.TC_d04; j++)
                    {
                        dt04.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed4();
                    o4 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed5();
                    seed();
                    for (int j = 0; j <= this.TC_d05; j++)
                    {
                        dt05.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed5();
                    o5 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed6();
                    seed();
                    for (int j = 0; j <= this.TC_d06; j++)
                    {
                        dt06.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed6();
                    o6 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed7();
                    seed();
                    for (int j = 0; j <= this.TC_d07; j++)
                    {
                        dt07.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed7();
                    o7 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed8();
                    seed();
                    for (int j = 0; j <= this.TC_d08; j++)
                    {
                        if (j == this.Par_0813h_add || j == this.Par_0815h_add)
                        {
                            // The rows at Par_0813h_add and Par_0815h_add are stored after
                            // conversion with two decimals. int.Parse throws if those file values
                            // are not integers.
                            dt08.Rows[j][4] = Unit_Conversion_1_1(int.Parse(array[num9])).ToString("f2");
                        }
                        else
                        {
                            dt08.Rows[j][4] = array[num9];
                        }

                        k++;
                        num9++;
                    }
                    seed8();
                    o8 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed9();
                    seed();
                    for (int j = 0; j <= this.TC_d09; j++)
                    {
                        // Only row 4 of group 9 is converted. Every other group 9 value is copied
                        // as text.
                        if (j == 4)
                        {
                            dt09.Rows[j][4] = Unit_Conversion_1_1(int.Parse(array[num9])).ToString("f2");
                        }
                        else
                        {
                            dt09.Rows[j][4] = array[num9];
                        }

                        k++;
                        num9++;
                    }
                    seed9();
                    o9 = 1;
                    seed();
                    part_DGV.Rows.Clear();
                    seed10();
                    seed();
                    for (int j = 0; j <= this.TC_d10; j++)
                    {
                        dt10.Rows[j][4] = array[num9];
                        k++;
                        num9++;
                    }
                    seed10();
                    o10 = 1;
                    seed();

                    t1 = 0;

                    // From here on, values are written after the template values, so the dialog's
                    // choices and the fixed constants replace what the file held.
                    // Search_par_location maps a group and register name to a row index, and
                    // column 4 holds the value.
                    this.dt01.Rows[Search_par_location("1", "0108h")][4] = FullCountValue;
                    this.dt01.Rows[Search_par_location("1", "010Ah")][4] = "1";
                    this.dt08.Rows[Search_par_location("8", "0800h")][4] = "2000.0";
                    // A decimal point is put before the last digit, so "25" becomes "2.5". An
                    // empty Wavenumber makes Insert throw.
                    Wavenumber = Wavenumber.Insert(Wavenumber.Length - 1, ".");
                    this.dt08.Rows[Search_par_location("8", "0802h")][4] = Wavenumber;
                    // PlusSoftLimit goes through the same conversion and f2 format as the 0813h
                    // row loaded from the file, then is stored at 0813h further down.
                    PlusSoftLimit = Unit_Conversion_1_1(int.Parse(PlusSoftLimit)).ToString("f2");
                    this.dt09.Rows[Search_par_location("9", "0900h")][4] = OrgMode;
                    this.dt09.Rows[Search_par_location("9", "0902h")][4] = OrgOffset;
                    this.dt05.Rows[Search_par_location("5", "0500h")][4] = "650";
                    // Homing and direction are written only for releases Ver1 or Ver2. "Torque"
                    // sets 0607h to 12 and 0611h to 0, and "Sensor" swaps them. Any other
                    // Homing_method leaves both registers as loaded, but MoveDir is still written.
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                    {
                        if (Homing_method == "Torque")
                        {
                            this.dt06.Rows[Search_par_location("6", "0607h")][4] = "12";
                            this.dt06.Rows[Search_par_location("6", "0611h")][4] = "0";
                        }
                        else if (Homing_method == "Sensor")
                        {
                            this.dt06.Rows[Search_par_location("6", "0607h")][4] = "0";
                            this.dt06.Rows[Search_par_location("6", "0611h")][4] = "12";
                        }

                        this.dt08.Rows[Search_par_location("8", "0809h")][4] = MoveDir;
                    }

                    // The gear ratio and pulse selection are written only when SelCommand is "0".
                    // 0514h receives SelCommand in every case.
                    if (SelCommand == "0")
                    {
                        this.dt01.Rows[Search_par_location("1", "010Bh")][4] = ElectroGearNum;
                        this.dt01.Rows[Search_par_location("1", "010Ch")][4] = ElectroGearDen;
                        this.dt01.Rows[Search_par_location("1", "0115h")][4] = SelComPulse;
                    }

                    this.dt05.Rows[Search_par_location("5", "0514h")][4] = SelCommand;
                    this.dt08.Rows[Search_par_location("8", "080Bh")][4] = PulseNum;
                    this.dt08.Rows[Search_par_location("8", "080Dh")][4] = PulseDen;
                    this.dt08.Rows[Search_par_location("8", "0813h")][4] = PlusSoftLimit;

                    // 0100h–0105h take the dialog's values only when Change_Par is 1. Otherwise
                    // the template values stay.
                    if (form.Change_Par == 1)
                    {
                        dt01.Rows[Search_par_location("1", "0100h")][4] = form.Par_0100h;
                        dt01.Rows[Search_par_location("1", "0101h")][4] = form.Par_0101h;
                        dt01.Rows[Search_par_location("1", "0102h")][4] = form.Par_0102h;
                        dt01.Rows[Search_par_location("1", "0103h")][4] = form.Par_0103h;
                        dt01.Rows[Search_par_location("1", "0104h")][4] = form.Par_0104h;
                        dt01.Rows[Search_par_location("1", "0105h")][4] = form.Par_0105h;
                    }

                    // 0A00h and 0A04h are overwritten whenever a template was loaded, whatever
                    // Change_Par is.
                    dt10.Rows[Search_par_location("10", "0A00h")][4] = form.Par_0A00h;
                    dt10.Rows[Search_par_location("10", "0A04h")][4] = form.Par_0A04h;
                    State.Text = "";
                }
                #region"已開啟的連線方式"
                // new_data_key was set to 1 earlier in this call, so this branch is the one taken
                // unless a call in between changes it. Every path through it ends by clearing
                // sending and closing the port.
                if (new_link_key == 1 || new_data_key == 1) //表示已開啟的連線方式
                {
                    if (ce != "")
                    {
                        // With a template loaded, timer3 is started and, for new data, the title
                        // shows save_name2 and page 4 opens with the tree expanded.
                        timer3.Enabled = true;
                        // 顯示客戶整體軸的資訊
                        if (new_data_key == 1)
                        {
                            this.splitContainer5.Visible = true;
                            this.label116.Text = this.trademark + "-" + this.Software_Version + " - [" + this.save_name2 + Language_Change("this_Text_2");
                            switch_page(4);
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            treeView1.ExpandAll();
                        }
                    }
                    else
                    {
                        // Without a template, only the root node is selected. The timer is chosen
                        // by the data flag: timer3 for new data, otherwise timer2.
                        treeView1.SelectedNode = treeView1.Nodes[0];
                        if (new_data_key == 1)
                        {
                            timer3.Enabled = true;
                        }
                        else
                        {
                            timer2.Enabled = true;
                        }
                    }

                    sending = false;
                    CloseComport(this.comport);
                }
                #endregion
                #region"pre(命令未關閉)"
                else if (new_data_key == 0) //pre(命令未關閉)
                {
                    // This branch is reached only when new_data_key is 0, so its inner checks for
                    // 1 resolve to timer2. The port is not closed here.
                    if (ce != "")
                    {
                        if (new_data_key == 1)
                        {
                            timer3.Enabled = true;
                        }
                        else
                        {
                            timer2.Enabled = true;
                        }
                        // 顯示客戶整體軸的資訊 
                        if (new_data_key == 1)
                        {
                            this.splitContainer5.Visible = true;
                            this.label116.Text = this.trademark + "-" + this.Software_Version + " - [" + this.save_name2 + Language_Change("this_Text_2");
                            switch_page(4);
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            treeView1.ExpandAll();
                        }
                    }
                    else
                    {
                        if (new_data_key == 1)
                        {
                            timer3.Enabled = true;
                        }
                        else
                        {
                            timer2.Enabled = true;
                        }
                    }
                }
            #endregion
                
            }
        }

        #endregion
        #region"新增參數檔(store XML)"
        /// <summary>
        /// 新增參數檔案 - 工具欄用按鈕來執行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Release_XC100 is reset to the current release before Initial_Parameter2, replacing
            // any release taken from a previously loaded template. strModel is that release with
            // six characters removed from index 5, which throws for a string shorter than 11
            // characters.
            Release_XC100 = Release_XC100_now;
            Initial_Parameter2();
            strModel = Release_XC100.Remove(5, 6);
            // When a link or data is already open, the user must confirm. Button2 (Cancel) is the
            // default, so pressing Enter keeps the current data.
            if (new_link_key == 1 || new_data_key == 1)
            {
                DialogResult dialogResult = MessageBox.Show(Language_Change("toolStripButton2_Click_1"), "",    //已開啟連線，是否要新增資料?
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                switch (dialogResult)
                {
                    // Only OK leads to a new file. Any other result falls through to the grid
                    // refresh below without changes.
                    case DialogResult.OK:
                        //檢查位置參數是否有增減
                        {
                            // 軸點動作移動位置有增刪減會發生，儲存出錯
                            Point_location_Row_Adjustment();
                            // Point_location_Row_Adjustment runs before Action_stop and
                            // New_data_rule, while point_DGV still holds the current rows that
                            // New_data_rule may clear.
                            Action_stop();
                            New_data_rule();
                        }
                        break;
                    default:
                        break;
                }

                // 更新 - 以上還是直接選 "取消" 按鈕之後，原本最後選擇的軸位置不會直接顯示既有掛鉤的資料
                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                // Switching the autosize mode to ColumnHeader and back to Fill makes the grid
                // recompute its columns. This runs after both OK and Cancel.
                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            else if (new_data_key == 0)
            {
                // With no link and no data open, a new file is started without asking.
                New_data_rule();
            }
        }
        #endregion
        
        #endregion

    }
}
