/*
 * Handles main-form events for dragging the window from several controls and for swapping hover
 * and press images on the caption, toolbar and view icons. It also switches the lower-right area
 * between the point table and three chart panels, and shows or hides zero-move point rows. Other
 * handlers run a counted double-click unlock for hidden parameter rows, restart loading, sync or
 * connection steps on timer ticks, and jump to a point number read from FM11. Every drag pair
 * shares nOldWndLeft, nOldWndTop, nClickX and nClickY: MouseDown writes them and each captured
 * MouseMove advances them. The view icons share t3, which their Click handlers set and their hover
 * handlers read.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;


namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Makes row n the only selected row and column 1 of that row the current cell, then stores
        /// n as text in point_now and calls tx01, so tx01 sees the new selection and point_now. n
        /// must be a valid row index of point_DGV or the indexer throws. The row must also be
        /// visible, because DataGridView refuses to make a cell in a hidden row current. The same n
        /// is returned unchanged.
        /// </summary>
        private int nfree(int n)
        {
            point_DGV.ClearSelection();
            point_DGV.Rows[n].Selected = true; //把游標移動到點位表第n點.第1筆欄位
            point_DGV.CurrentCell = point_DGV.Rows[n].Cells[1]; //把游標移動到點位表第n點.第1筆欄位
            // The Index of Rows[n] equals n, so for n = 3 point_now becomes "3".
            point_now = point_DGV.Rows[n].Index.ToString();
            tx01();
            return n;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // FM1 is set before Show so FM11 already holds this form when it appears. Show is
            // modeless, so the handler returns at once, and each click reuses the same FM11
            // instance.
            FM11.FM1 = this;
            FM11.Show();
        }

        /// <summary>
        /// Turns FM11.FR11 into a list of point numbers and jumps to one of them. The last
        /// character is cut off, each CRLF becomes '@' and the text is split on '@'. dream77 gets
        /// the last index of that list, and nfree selects the point whose number sits at position
        /// dream78. Example: if FR11 is 3, CRLF, 7, CRLF, 9 and one trailing character, the list is
        /// {"3","7","9"} and dream77 = 2; with dream78 = 1, point 7 is selected.
        /// </summary>
        public void x2()
        {
            string aar = FM11.FR11;
            // FR11 must hold at least one character, because Remove with a start index of -1
            // throws on an empty string.
            aar = aar.Remove(aar.Length - 1, 1);
            // Any '@' already in the text also splits an entry, and every entry used below must
            // parse as an integer.
            dream780 = aar.Replace("\r\n", "@").Split('@');
            dream77 = dream780.Length - 1;
            // dream78 is not set here. It must lie between 0 and dream77, or the array index
            // throws.
            nfree(int.Parse(dream780[dream78]));
        }

        /// <summary>
        /// 設定畫面隱藏
        /// </summary>
        private void pictureBox30_DoubleClick(object sender, EventArgs e)
        {
            // pic30 counts double clicks and is raised by one at the end of every call. A call
            // that finds it below 5 does nothing else. The call that finds it at exactly 5 creates
            // the challenge, and every later call checks textBox1 against Password, so checking
            // begins on the double click after the challenge appears.
            if (pic30 == 5)
            {
                // A six-digit value is shown in textBox1 and kept as text in rand_text2. The
                // expected answer is rnd of that value, stored in Password, so the box starts out
                // holding the challenge, and the user must replace it with the answer.
                int rand_val = Next_rnd(100000, 999999);                 
                rand_text2 = rand_val.ToString();                 
                Password = rnd(rand_val);                 
                textBox1.Text = rand_val.ToString();                 
                textBox1.Visible = true;             
            }             
            //-------------------------------------------------------             
            
            if (pic30 > 5)
            {
                // An exact match with Password unlocks. Both key flags are set to 1, five labels
                // are hidden, button5 appears and the entry box is hidden.
                if (textBox1.Text == Password.ToString())
                {
                    ORG_S_Shelter_key = 1;
                    label66.Visible = false;                 
                    label70.Visible = false;                 
                    label67.Visible = false;                 
                    label74.Visible = false;                 
                    label79.Visible = false;                 
                    part_hide_key = 1;                 
                    button5.Visible = true;                 
                    textBox1.Visible = false;                    
                    //--------                      
                    for (int i = 0; i <= part_DGV.Rows.Count - 1; i++)                 
                    {                     
                        part_DGV.Rows[i].Visible = true;                 
                    }                 //---------------------------------                 
                    
                    // This rule applies only for the Ver1 and Ver2 releases and only while tab_key
                    // is 1, which button5_Click sets. The rows found for 010Bh and 010Ch then
                    // follow column 4 of the dt05 row found for 0514h: "0" keeps them shown, "1"
                    // hides them, and any other value leaves them visible from the loop above.
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)                 
                    {                     
                        if (tab_key == 1)                     
                        {                         
                            // The cell is read as text, so it is compared as the strings "0" and
                            // "1" and not as numbers.
                            SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();                 
                            if (SelCommand == "0")                         
                            {                             
                                part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = true;                 
                                part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = true;                            
                            }               
                            else if (SelCommand == "1")   
                            {                             
                                part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = false;                 
                                part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = false;                            
                            }                     
                        }                 
                    }     
                }                 
                else if (textBox1.Text == "GOD" + Password.ToString())                 
                {                     
                    ORG_S_Shelter_key = 1;                 
                    label66.Visible = false;                 
                    label70.Visible = false;                 
                    label67.Visible = false;                 
                    label74.Visible = false;                 
                    label79.Visible = false;                 
                    part_hide_key = 1;                 
                    button5.Visible = true;                 
                    textBox1.Visible = false;                    
                    // button6 opens FM11 through button6_Click, and x2 later reads FM11's text.
                    button6.Visible = true;                 
                    panel8.Visible = true;                    
                     //---------                      
                    for (int i = 0; i <= part_DGV.Rows.Count - 1; i++)                 
                    {                     
                        part_DGV.Rows[i].Visible = true;                 
                    }                 
                    //---------------------------------                 
                    
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)    
                    {     
                         if (tab_key == 1)                     
                        {                         
                            SelCommand = dt05.Rows[Search_par_location("5", "0514h")][4].ToString();                 
                            if (SelCommand == "0")                         
                            {                             
                                part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = true;                 
                                part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = true;                            
                            }                            
                            else if (SelCommand == "1")                         
                            {                             
                                part_DGV.Rows[Search_par_location("1", "010Bh")].Visible = false;                 
                                part_DGV.Rows[Search_par_location("1", "010Ch")].Visible = false;                            
                            }                     
                        }                 
                    }                
                }                 
                else                 
                {                     
                    // A wrong entry sets pic30 to 6, and the increment below makes it 7. The next
                    // double click therefore checks again without making a new challenge. The
                    // message repeats the same challenge number from rand_text2.
                    pic30 = 6;                 
                    MessageBox.Show(Language_Change("pictureBox30_DoubleClick_1") + "\r\n" + rand_text2);                 
                }             
            }             
            pic30 = pic30 + 1;                        
        }

        /// <summary>
        /// 視窗移動
        /// </summary>
        private void panel11_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the form's screen position and the click point inside panel11.
            // panel11_MouseMove measures how far the pointer drifts from this click point.
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }

        private void panel11_MouseMove(object sender, MouseEventArgs e)
        {
            // A control holds mouse capture while the button pressed on it stays down, so hovering
            // alone never moves the form.
            if (panel11.Capture)
            {
                // e is relative to panel11, which moves with the form, so e.Y - nClickY is the
                // pointer's movement since the last step. Example: a click at Y 10 with Top 200,
                // then a move 5 px down, gives e.Y = 15 and Top 205, and the pointer is back at Y
                // 10 inside the panel.
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                // Storing the new position makes the next move relative to this step rather than
                // to the original press.
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }



        /// <summary>
        /// 右邊視窗移動
        /// </summary>
        private void label116_MouseDown(object sender, MouseEventArgs e)
        {
            // label116, label95, label94 and label91 repeat the panel11 drag steps on the same
            // four shared fields. Only the control that received the press holds capture, so only
            // one drag can run at a time.
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;

        }
        private void label95_MouseDown(object sender, MouseEventArgs e)
        {
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }
        private void label94_MouseDown(object sender, MouseEventArgs e)
        {
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }

        private void label94_MouseMove(object sender, MouseEventArgs e)
        {
            if (label94.Capture)
            {
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }
        private void label95_MouseMove(object sender, MouseEventArgs e)
        {
            if (label95.Capture)
            {
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }
        private void label116_MouseMove(object sender, MouseEventArgs e)
        {
            if (label116.Capture)
            {
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }

        private void label91_MouseDown(object sender, MouseEventArgs e)
        {
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }

        private void label91_MouseMove(object sender, MouseEventArgs e)
        {
            if (label91.Capture)
            {
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }

        /// <summary>
        /// label116's tooltip mirrors label95's text only while label95 is visible. RemoveAll
        /// clears every tooltip held by Type_show, not just the one on label116.
        /// </summary>
        private void label116_MouseHover(object sender, EventArgs e)
        {
            if (label95.Visible)
            {
                Type_show.SetToolTip(label116, label95.Text);
            }
            else
            {
                Type_show.RemoveAll();
            }            
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            // Maps the numeric value to a zero-based item index, so a value of 3 selects item 2. A
            // value of 0 gives -1, which clears the selection, and a value above the item count
            // makes SelectedIndex throw.
            comboBox1.SelectedIndex = int.Parse((numericUpDown3.Value - 1).ToString());
        }

        private void timer35_Tick(object sender, EventArgs e)
        {
            // One-shot tick. Button_Servo_ON always runs, Button_turn is added only when
            // First_Reply_Origin is nonzero, and pictureBox137 is reset and hidden in both cases.
            // The timer then disables itself. timer38 sets First_Reply_Origin to 0, so a tick
            // after that path calls only Button_Servo_ON.
            if (First_Reply_Origin == 0)
            {
                Button_Servo_ON();
                pictureBox137.Image = LoadResourcImg("恢復連線1");
                pictureBox137.Visible = false;              
            }
            else
            {
                Button_Servo_ON();
                Button_turn();
                pictureBox137.Image = LoadResourcImg("恢復連線1");
                pictureBox137.Visible = false;       
            }
            timer35.Enabled = false;
        }

        /// <summary>
        /// 判斷斷電重連/熱插拔(是否完整安裝軟體)
        /// </summary>
        private void timer37_Tick(object sender, EventArgs e)
        {
            // counter37 counts ticks while the timer runs. The work below happens once, on the
            // fifth tick. The timer then stops and the counter is zeroed, so the next enable again
            // waits five intervals.
            counter37 = counter37 + 1;
            if (counter37 == 5)
            {
                timer37.Enabled = false;
                counter37 = 0;
                // With tab_key back at 0, the row rule in pictureBox30_DoubleClick stays off until
                // button5_Click sets it to 1 again.
                tab_key = 0;
                part_DGV.EndEdit();  //離開參數編輯狀態，即不能編輯狀態。所有庫存資料寫入，不管是脈衝或時間的資料型式
                point_DGV.EndEdit();  //離開點位編輯狀態，即不能編輯狀態。所有庫存資料寫入，不管是脈衝或時間的資料型式
                
                //選擇狀態中 - 強制結束所有動作                

                if (label42.Text == Language_Change("toolStripButton9_Click_1"))                 
                {                     
                    treeView1.SelectedNode = treeView1.Nodes[0];                    
                    // new_data_key picks the start path: timer3 when it is 1, timer2 otherwise.
                    // Only the timer is started here. Its ticks can arrive while the warning box
                    // below is still open, because MessageBox runs its own message loop.
                    if (new_data_key == 1)                     
                    {
                        #region 【新增資料(Button33)】
                        timer3.Enabled = true; //執行新增資料按鈕                       
                        #endregion  
                    }                     
                    else                     
                    {
                        #region 【開啟檔案(Button35)】
                        timer2.Enabled = true; //開啟檔案按鈕                       
                        #endregion  
                    }                     
                    MessageBox.Show(Language_Change("toolStripButton9_Click_2"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);                     
              
                    // pic_TB_State_switch(true) runs only after the user closes the warning.
                    pic_TB_State_switch(true);                 
                }                 
                else                 
                {                     
                    bool bool2 = true;                     
                    #region 【插拔試算表】
                    if (new_data_key == 1)                     
                    {                         
                        string[] ports = SerialPort.GetPortNames();     //取得系統虛擬Port名稱                   
                        if (bool2 == true)                         
                        {                             
                            // The firmware check step is set to 4 before
                            // Perform_value_connection13 runs, so that call already sees the new
                            // step.
                            timer22_Firmware_check = 4;                             
                            Perform_value_connection13(); //開啟試算表                           
                        }                     
                    }                     
                    #endregion                     
                    else if (new_link_key == 1)                     
                    {
                        #region 一般插拔
                        // label42's text is saved before Action_stop and written back after it, so
                        // the status text shown before the stop is kept.
                        string str1 = label42.Text;                         
                        Action_stop();  //動作態狀態-中斷                         
                        label42.Text = str1;                                                  
                        Power_cut_off = true;                          
                        if (bool2 == true)                         
                        {                             
                            Close_top_left_mean();  //恢復連線-隱藏視窗(但是會導致数據讀取異常)                             
                            // timer22 is started only when Exception_message_key is 0. Otherwise
                            // the handler ends with Power_cut_off set and nothing restarted.
                            if (Exception_message_key == 0)                             
                            {                                 
                                timer22.Enabled = true;  //資料同步→ReadPar()                             
                            }                         
                        }                     
                        #endregion                     
                    }                     
                }
            }
        }
        #region 強制關閉程式
        /// <summary>
        /// 強制關閉程式
        /// </summary>
        private void timer38_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the reset runs once per enable, and a dialog or
            // exception later in the handler cannot let it tick again.
            timer38.Enabled = false;             
            #region 重置:(強制關閉/強制退出)指令
            
            splitContainer5.Visible = false; //隱藏"動作狀態"視窗             
            string Read_Try = label42.Text;            
            label42.Text = Read_Try;             
            first_servo_onoff_key = 0;             
            //-------------------------             
            seed();             
            t1 = -1;             
            part_change_same_Exception();             
            string[] ports = SerialPort.GetPortNames();     //取得系統虛擬Port名稱            
            bar_updata_key = 0;             
            All_part_Write_key = 1;             
            // First_Reply_Origin at 0 makes a later timer35 tick call Button_Servo_ON without
            // Button_turn.
            First_Reply_Origin = 0;             
            Write_key = 1;             
            Write_key_2 = 1;             
            //----------------------選擇狀態中---------------            
            
            treeView1.Nodes[0].Text = trademark + " - (OFFLINE)　　";             
            // The root node shows the OFFLINE suffix in red. The copy and paste buttons are
            // disabled and given their images ending in 1.
            treeView1.Nodes[0].ForeColor = Color.FromArgb(255, 000, 000);             
            panel16.Visible = false;             
            pic_TB5.Enabled = false;             
            pic_TB5.Image = LoadResourcImg("TB_複製1");             
            pic_TB6.Enabled = false;             
            pic_TB6.Image = LoadResourcImg("TB_貼上1");             
            treeView1.SelectedNode = treeView1.Nodes[0];             
            #endregion            
                         
            All_write_part_table(); //寫入參數表             
            // The progress total is the part row count plus a fixed extra: 30 when new_link_key is
            // 0 and new_data_key is 1, otherwise 22. With 120 rows that gives 150 or 142. FM6's
            // bar and progressBar1 get the same maximum so they advance together. With no rows, no
            // FM6 is made and progressBar1 keeps its previous maximum.
            if (new_link_key == 0 && new_data_key == 1)            
            {                 
                if (part_DGV.Rows.Count != 0)                 
                {                     
                    // A new Form6 is created on each run and shown owned by this form, replacing
                    // whatever FM6 referred to before.
                    FM6 = new Form6();                     
                    FM6.Show(this);                     
                    FM6.FM6_Bar_max(part_DGV.Rows.Count + 30); //XC100專用(纔需增30)                     
                    progressBar1.Maximum = part_DGV.Rows.Count + 30;                 
                }                 
                // TOP_Model_Write_hex_key is set in this branch even when part_DGV has no rows.
                TOP_Model_Write_hex_key = 1;             
            }             
            else            
            {                 
                if (part_DGV.Rows.Count != 0)                
                {                     
                    FM6 = new Form6();                     
                    FM6.Show(this);                     
                    FM6.FM6_Bar_max(part_DGV.Rows.Count + 22);                     
                    progressBar1.Maximum = part_DGV.Rows.Count + 22;                 
                }             
            }             
            //------------------             
            unk = 0;             
            // For the Ver1 and Ver2 releases, timer34_Run_function and LEVEL_Out are set in the
            // same handler that enables timer34, so timer34's first tick already sees both values.
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)             
            {                 
                //都使用OK,開啟狀態切換監控中心                
                timer34_Run_function = "5";   //重置-切換狀態監控                
                timer34.Enabled = true;                 
                LEVEL_Out = 0;  //重置-TOP狀態切換                
                Perform_value_connection4();                           
            }            
            //-----------------------------------------           
        }
        #endregion        


        private void button5_Click(object sender, EventArgs e)
        {
            // seed() runs first on every click. When H0813 and H0815 are both "0", edits are
            // committed, the tree moves to node 0/3/0, tab_key becomes 1 (the unlock's row rule
            // needs this) and a message is shown. Otherwise edits are committed and the tree moves
            // to node 0/1. Both node paths must exist, or the Nodes indexer throws.
            seed();             
            if (H0813 == "0" && H0815 == "0")             
            {                 
                part_DGV.EndEdit();  //離開參數編輯狀態，即不能編輯狀態。所有庫存資料寫入，不管是脈衝或時間的資料型式                 
                point_DGV.EndEdit();  //離開點位編輯狀態，即不能編輯狀態。所有庫存資料寫入，不管是脈衝或時間的資料型式                 
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0]; //直線量測作業項目                 
                tab_key = 1;              
                //------------------------------                 
                MessageBox.Show(Language_Change("動作ToolStripMenuItem_Click_1"));                               
            }             
            else             
            {                 
                part_DGV.EndEdit();  //離開參數編輯狀態，即不能編輯狀態。所有庫存資料寫入，不管是脈衝或時間的資料型式                                 
                point_DGV.EndEdit();  //離開點位編輯狀態，即不能編輯狀態。所有庫存資料寫入，不管是脈衝或時間的資料型式                                  
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1]; //選擇狀態中                             
            }

        }

        #region 點位表異常呈現解決
        private void point_DGV_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // As point_DGV's DataError handler, it stops the grid from showing its default error
            // dialog. Commit-time errors that carry an exception reach the inner branch, which
            // takes no further action.
            if (e.Exception != null && e.Context == DataGridViewDataErrorContexts.Commit)
            {
            }
        }
        #endregion     


        #region 【視窗拖移(滑鼠按下鼠標左鍵有效執行)】
        /// <summary>
        /// pictureBox30 is both a drag handle and the double-click unlock target. Each press of a
        /// double click also records a drag start, which moves nothing unless the button stays down
        /// while the pointer moves.
        /// </summary>
        private void pictureBox30_MouseDown(object sender, MouseEventArgs e)
        {
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }

        private void pictureBox96_MouseDown(object sender, MouseEventArgs e)
        {
            // Unlike the other drag starts, this one also swaps pictureBox96's image to Top_web2
            // before recording the position.
            this.pictureBox96.Image = XC100.Properties.Resources.Top_web2;
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }

        private void pictureBox96_MouseMove(object sender, MouseEventArgs e)
        {
            if (pictureBox96.Capture)
            {
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }

        private void pictureBox30_MouseMove(object sender, MouseEventArgs e)
        {
            if (pictureBox30.Capture)
            {
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }
        #endregion

        #region 【右上角置左視窗設計】
        private void pictureBox97_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void pictureBox99_Click(object sender, EventArgs e)
        {
            FormWindowsSwitchFunction();
        }

        private void pictureBox98_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region 【右下角置左視窗設計】
        private void pictureBox114_Click(object sender, EventArgs e)
        {
            // Each of the four view icons shows one view. pictureBox114 opens splitContainer8
            // Panel1, pictureBox116 opens splitContainer9 Panel1, pictureBox118 opens
            // splitContainer10 Panel1, and pictureBox119 leaves all three containers on Panel2. t3
            // records the choice as 1 to 4 for the hover handlers, and panel17 is visible only in
            // the first view.
            splitContainer8.Panel1Collapsed = false;
            splitContainer8.Panel2Collapsed = true;
            splitContainer9.Panel1Collapsed = true;
            splitContainer9.Panel2Collapsed = false;
            splitContainer10.Panel1Collapsed = true;
            splitContainer10.Panel2Collapsed = false;
            t3 = 1;
            panel17.Visible = true;
        }

        private void pictureBox116_Click(object sender, EventArgs e)
        {
            splitContainer8.Panel1Collapsed = true;
            splitContainer8.Panel2Collapsed = false;
            splitContainer9.Panel1Collapsed = false;
            splitContainer9.Panel2Collapsed = true;
            splitContainer10.Panel1Collapsed = true;
            splitContainer10.Panel2Collapsed = false;
            t3 = 2;
            panel17.Visible = false;
        }

        private void pictureBox118_Click(object sender, EventArgs e)
        {
            splitContainer8.Panel1Collapsed = true;
            splitContainer8.Panel2Collapsed = false;
            splitContainer9.Panel1Collapsed = true;
            splitContainer9.Panel2Collapsed = false;
            splitContainer10.Panel1Collapsed = false;
            splitContainer10.Panel2Collapsed = true;
            t3 = 3;
            panel17.Visible = false;
        }

        private void pictureBox119_Click(object sender, EventArgs e)
        {
            // This is the only view in which none of the three containers shows Panel1.
            splitContainer8.Panel1Collapsed = true;
            splitContainer8.Panel2Collapsed = false;
            splitContainer9.Panel1Collapsed = true;
            splitContainer9.Panel2Collapsed = false;
            splitContainer10.Panel1Collapsed = true;
            splitContainer10.Panel2Collapsed = false;
            t3 = 4;
            panel17.Visible = false;
        }
        #endregion


        #region 【右上角置左關閉鍵設計】
        /// <summary>
        /// 圖片移動
        /// </summary>
        #region 【縮】
        private void pictureBox98_MouseDown(object sender, MouseEventArgs e)
        {
            // The caption buttons share one pattern. MouseDown and MouseLeave set the plain image,
            // and MouseEnter and MouseUp set the image ending in 2, so MouseUp assumes the pointer
            // is still over the button.
            pictureBox98.Image = XC100.Properties.Resources.Top_Narrow;                    
        }

        private void pictureBox98_MouseEnter(object sender, EventArgs e)
        {
            pictureBox98.Image = XC100.Properties.Resources.Top_Narrow2; 
        }

        private void pictureBox98_MouseLeave(object sender, EventArgs e)
        {
            pictureBox98.Image = XC100.Properties.Resources.Top_Narrow;                
        }

        private void pictureBox98_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox98.Image = XC100.Properties.Resources.Top_Narrow2;              
        }
        #endregion

        #region 【關】
        private void pictureBox97_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox97.Image = XC100.Properties.Resources.Top_Close;                    
        }

        private void pictureBox97_MouseEnter(object sender, EventArgs e)
        {
            pictureBox97.Image = XC100.Properties.Resources.Top_Close2; 
        }

        private void pictureBox97_MouseLeave(object sender, EventArgs e)
        {
            pictureBox97.Image = XC100.Properties.Resources.Top_Close;                
        }

        private void pictureBox97_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox97.Image = XC100.Properties.Resources.Top_Close2;              
        }
        #endregion

         #region 【全關】
        private void pictureBox99_MouseDown(object sender, MouseEventArgs e)
        {
            // The image set follows FormWindowsSwitch: 0 uses the Zoom images and 1 the RE images.
            // Any other value leaves the current image in place.
            if (FormWindowsSwitch == 0)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_Zoom;
            }
            else if (FormWindowsSwitch == 1)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_RE;
            }     
        }

        private void pictureBox99_MouseEnter(object sender, EventArgs e)
        {
            if (FormWindowsSwitch == 0)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_Zoom2;
            }
            else if (FormWindowsSwitch == 1)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_RE2;
            }          
        }

        private void pictureBox99_MouseLeave(object sender, EventArgs e)
        {
            if (FormWindowsSwitch == 0)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_Zoom;
            }
            else if (FormWindowsSwitch == 1)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_RE;
            }              
        }

        private void pictureBox99_MouseUp(object sender, MouseEventArgs e)
        {
            if (FormWindowsSwitch == 0)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_Zoom2;
            }
            else if (FormWindowsSwitch == 1)
            {
                pictureBox99.Image = XC100.Properties.Resources.Top_RE2;
            }              
        }
        #endregion
        #endregion


        #region 【右邊點位表數據內容隱藏/顯示切換】
        private void pictureBox100_Click(object sender, EventArgs e)
        {
            // Toggles the visibility of zero-move rows. switch_datagridview_point true hides the
            // matching rows and turns the flag false, and the next click shows them again and
            // turns it true. Rows that do not match keep whatever visibility they had.
            if (switch_datagridview_point == true)
            {
                // Rows 0 to TC_d00 are scanned, so TC_d00 must be below point_DGV.Rows.Count. The
                // mode and move cells in that range must hold values, since ToString on a null
                // Value throws.
                for (int i = 0; i <= TC_d00; i++)//TC_d00               
                {                                                 
                    if (Software_Mode == 0)
                    {
                        // A row matches when its mode text is "00:INC" (modes 0 and 2) or
                        // "01:INC-T" (mode 1) and its move text is exactly "0" or "0.00". A move
                        // of "0.000" or "-0" does not match.
                        if (point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC" && (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0" || point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))
                        {
                            point_DGV.Rows[i].Visible = false;                            
                        }
                    }
                    else if (Software_Mode == 1)
                    {
                        if (point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "01:INC-T" && (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0" || point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))
                        {
                            point_DGV.Rows[i].Visible = false;                            
                        }
                    }
                    else if (Software_Mode == 2)
                    {
                        if (point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC" && (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0" || point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))
                        {
                            point_DGV.Rows[i].Visible = false;                            
                        }
                    }                   
                }                 
                // Row 0 is hidden in both branches, so the toggle never shows it.
                point_DGV.Rows[0].Visible = false; //0號點不顯示                              
                switch_datagridview_point = false;                            
            }             
            else             
            {                 
                // Only matching rows are shown again. For a Software_Mode outside 0 to 2, no rows
                // change at all, only row 0 and the flag.
                for (int i = 0; i <= TC_d00; i++)//TC_d00               
                {                   
                    if (Software_Mode == 0)
                    {
                        if (point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC" && (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0" || point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))
                        {
                            point_DGV.Rows[i].Visible = true;                            
                        }
                    }
                    else if (Software_Mode == 1)
                    {
                        if (point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "01:INC-T" && (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0" || point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))
                        {
                            point_DGV.Rows[i].Visible = true;                            
                        }
                    }
                    else if (Software_Mode == 2)
                    {
                        if (point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC" && (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0" || point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))
                        {
                            point_DGV.Rows[i].Visible = true; 
                        }
                    }                  
                }                 
                point_DGV.Rows[0].Visible = false; //0號點不顯示                                
                switch_datagridview_point = true;                 
            }
        }
        #endregion


        #region Pic 右下角置左切換監控面板圖片
        #region 【點位表】
        /// <summary>
        /// Pressing a view icon gives it the image ending in 3 and resets the other three icons to
        /// their plain images, before the Click handler runs.
        /// </summary>
        private void pictureBox114_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list3;                    
            pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current;
            pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM;
            pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM;
        }

        private void pictureBox114_MouseEnter(object sender, EventArgs e)
        {
            // While t3 equals this icon's view (1 here), hovering keeps the image ending in 3.
            // Otherwise entering shows the image ending in 2 and leaving shows the plain one.
            if (t3 == 1)
            {
                pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list3; 
            }
            else
            {
                pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list2; 
            }
        }

        private void pictureBox114_MouseLeave(object sender, EventArgs e)
        {
            if (t3 == 1)
            {
                pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list3; 
            }
            else
            {
                pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list;                
            }
        }

        private void pictureBox114_MouseUp(object sender, MouseEventArgs e)
        {
            // WinForms raises Click before MouseUp, so pictureBox114_Click has already updated t3
            // when Point_pic_switch runs.
            Point_pic_switch();        
        }
        #endregion

        #region 【電流顯示】
        private void pictureBox116_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list;                    
            pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current3;
            pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM;
            pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM;
        }

        private void pictureBox116_MouseEnter(object sender, EventArgs e)
        {
            // Same hover rule, with view 2 for the current icon.
            if (t3 == 2)
            {
                pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current3; 
            }
            else
            {
                pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current2; 
            }
        }

        private void pictureBox116_MouseLeave(object sender, EventArgs e)
        {
            if (t3 == 2)
            {
                pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current3;
            }
            else
            {
                pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current;
            }
        }

        private void pictureBox116_MouseUp(object sender, MouseEventArgs e)
        {
            Point_pic_switch();      
        }
        #endregion

        #region 【RPM數值顯示】
        private void pictureBox118_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list;                    
            pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current;
            pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM3;
            pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM;
        }

        private void pictureBox118_MouseEnter(object sender, EventArgs e)
        {
            // Same hover rule, with view 3 for the RPM icon.
            if (t3 == 3)
            {
                pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM3; 
            }
            else
            {
                pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM2; 
            }
        }

        private void pictureBox118_MouseLeave(object sender, EventArgs e)
        {
            if (t3 == 3)
            {
                pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM3; 
            }
            else
            {
                pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM;
            }
        }

        private void pictureBox118_MouseUp(object sender, MouseEventArgs e)
        {
            Point_pic_switch();      
        }
        #endregion

        #region 【Current_RPM】
        private void pictureBox119_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list;                    
            pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current;
            pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM;
            pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM3;
        }

        private void pictureBox119_MouseEnter(object sender, EventArgs e)
        {
            // Same hover rule, with view 4 for the combined icon.
            if (t3 == 4)
            {
                pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM3;
            }
            else
            {
                pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM2;
            }
        }

        private void pictureBox119_MouseLeave(object sender, EventArgs e)
        {
            if (t3 == 4)
            {
                pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM3;
            }
            else
            {
                pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM;
            }
        }

        private void pictureBox119_MouseUp(object sender, MouseEventArgs e)
        {
            Point_pic_switch();          
        }
        #endregion
        #endregion
        

        #region 【設定檔案 視窗按鈕 - 暫時空置】
        private void pictureBox134_Click(object sender, EventArgs e)
        {            
        }
        #endregion


        #region 《繪圖區按鈕圖片切換》
        #region 【新增連線】
        private void pic_TB1_MouseDown(object sender, MouseEventArgs e)
        {
            // Toolbar buttons load their images by name through LoadResourcImg. MouseDown loads
            // the name ending in 3, MouseEnter the name ending in 2, and MouseLeave and MouseUp
            // the plain name, so after a click the plain image shows even while the pointer stays
            // over the button.
            pic_TB1.Image = LoadResourcImg("TB_新增連線3");                     
        }

        private void pic_TB1_MouseEnter(object sender, EventArgs e)
        {
            pic_TB1.Image = LoadResourcImg("TB_新增連線2"); 
        }

        private void pic_TB1_MouseLeave(object sender, EventArgs e)
        {
            pic_TB1.Image = LoadResourcImg("TB_新增連線");                 
        }

        private void pic_TB1_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB1.Image = LoadResourcImg("TB_新增連線");               
        }
        #endregion
        #region 【新增檔案載入】
        private void pic_TB2_MouseDown(object sender, MouseEventArgs e)
        {
            pic_TB2.Image = LoadResourcImg("TB_新增資料3");                     
        }

        private void pic_TB2_MouseEnter(object sender, EventArgs e)
        {
            pic_TB2.Image = LoadResourcImg("TB_新增資料2"); 
        }

        private void pic_TB2_MouseLeave(object sender, EventArgs e)
        {
            pic_TB2.Image = LoadResourcImg("TB_新增資料");                 
        }

        private void pic_TB2_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB2.Image = LoadResourcImg("TB_新增資料");               
        }
        #endregion
        #region 【開啟檔案載入】
        private void pic_TB3_MouseDown(object sender, MouseEventArgs e)
        {
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案3");                     
        }

        private void pic_TB3_MouseEnter(object sender, EventArgs e)
        {
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案2"); 
        }

        private void pic_TB3_MouseLeave(object sender, EventArgs e)
        {
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案");                 
        }

        private void pic_TB3_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案");               
        }
        #endregion


        #region 【儲存資料】
        private void pic_TB4_MouseDown(object sender, MouseEventArgs e)
        {
            pic_TB4.Image = LoadResourcImg("TB_儲存3");                     
        }

        private void pic_TB4_MouseEnter(object sender, EventArgs e)
        {
            pic_TB4.Image = LoadResourcImg("TB_儲存2"); 
        }

        private void pic_TB4_MouseLeave(object sender, EventArgs e)
        {
            pic_TB4.Image = LoadResourcImg("TB_儲存");                 
        }

        private void pic_TB4_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB4.Image = LoadResourcImg("TB_儲存");               
        }
        #endregion
        #region 【點位複製】
        private void pic_TB5_MouseDown(object sender, MouseEventArgs e)
        {
            // timer38 disables pic_TB5 and pic_TB6 and gives them their images ending in 1. A
            // disabled control raises none of these mouse events, so those images stay until the
            // buttons are enabled again.
            pic_TB5.Image = LoadResourcImg("TB_複製3");                     
        }

        private void pic_TB5_MouseEnter(object sender, EventArgs e)
        {
            pic_TB5.Image = LoadResourcImg("TB_複製2"); 
        }

        private void pic_TB5_MouseLeave(object sender, EventArgs e)
        {
            pic_TB5.Image = LoadResourcImg("TB_複製");                 
        }

        private void pic_TB5_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB5.Image = LoadResourcImg("TB_複製");               
        }
        #endregion
        #region 【點位貼上】
        private void pic_TB6_MouseDown(object sender, MouseEventArgs e)
        {
            pic_TB6.Image = LoadResourcImg("TB_貼上3");                     
        }

        private void pic_TB6_MouseEnter(object sender, EventArgs e)
        {
            pic_TB6.Image = LoadResourcImg("TB_貼上2"); 
        }

        private void pic_TB6_MouseLeave(object sender, EventArgs e)
        {
            pic_TB6.Image = LoadResourcImg("TB_貼上");                 
        }

        private void pic_TB6_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB6.Image = LoadResourcImg("TB_貼上");               
        }
        #endregion

        #region 【點讀取】
        private void pic_TB7_MouseDown(object sender, MouseEventArgs e)
        {
            pic_TB7.Image = LoadResourcImg("TB_點讀取3");                     
        }

        private void pic_TB7_MouseEnter(object sender, EventArgs e)
        {
            pic_TB7.Image = LoadResourcImg("TB_點讀取2"); 
        }

        private void pic_TB7_MouseLeave(object sender, EventArgs e)
        {
            pic_TB7.Image = LoadResourcImg("TB_點讀取");                 
        }

        private void pic_TB7_MouseUp(object sender, MouseEventArgs e)
        {
            pic_TB7.Image = LoadResourcImg("TB_點讀取");               
        }
        #endregion
        #region 【參數讀取】
        private void pic_TB8_MouseDown(object sender, MouseEventArgs e)
        {
            // The parameter-read button loads the image ending in 3 when pressed and the one
            // ending in 2 when the pointer enters, by the same name rule.
            pic_TB8.Image = LoadResourcImg("TB_參數讀取3");                     
        }

        private void pic_TB8_MouseEnter(object sender, EventArgs e)
        {
            pic_TB8.Image = LoadResourcImg("TB_參數讀取2"); 
        }
        #endregion

        #endregion

    }
}
