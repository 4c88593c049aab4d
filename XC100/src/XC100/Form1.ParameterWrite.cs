using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        //--------FM6----Select----自製 Modbus ASCII Send Date3--⬇⬇⬇⬇----
        /// <summary>
        /// 數值-連線傳送 Send Date3
        /// </summary>
        private void SendData3(object port)
        {
            if (port != null)
            {
                try
                {
                    while (Motor_Database_Out2 == 0)
                    {
                        string hex_motor = "";
                        if (Motor_Model_New_data_hex_temp == 1)//馬達型號--﻿舊資料
                        {
                            string SW_NUM_text = SW_NUM + " 31 30 30 42 30 30 30 30 30 32 30 34 30 30 30 30 30 30 30 30";
                            SW_NUM_text = LRC2(SW_NUM_text);
                            SW_NUM_text = SW_NUM_text.ToUpper();
                            SW_NUM_text = convert16(SW_NUM_text).TrimEnd();
                            hex_motor = "3A " + SW_NUM + " 31 30 30 42 30 30 30 30 30 32 30 34 30 30 30 30 30 30 30 30 " + SW_NUM_text + " 0D 0A";
                        }
                        else if (Motor_Model_New_data_hex_temp == 2)//馬達型號--﻿無使用
                        {                            
                            hex_motor = Motor_Model_New_data_hex;
                        }
                        else if (Motor_Model_New_data_hex_temp == 3)
                        {
                            hex_motor = Motor_Model_New_data_hex;
                        }

                        //----------
                        string deleteSpaces = hex_motor.Replace(" ", "");
                        byte[] toByteArray = StringToByteArray(deleteSpaces);
                        sending = true;
                        (port as SerialPort).Write(toByteArray, 0, toByteArray.Length);
                        receiving = true;
                        if (Thread_Sleep_number == 0)
                            System.Threading.Thread.Sleep(100);
                        else
                            System.Threading.Thread.Sleep(100);//傳送與接收時差再增加 ex:200
                        byte[] buffer = new byte[1024];//初始的容量和接收的一樣,再調整 Ref: Resize<byte>(ref data,INT)
                        while (receiving)
                        {
                            if (comport.BytesToRead > 0)
                            {
                                int bytesRead = comport.Read(buffer, 0, buffer.Length);
                                Array.Resize(ref buffer, bytesRead);

                                Display DisplayDelegate = new Display(DisplayText3);
                                this.Invoke(DisplayDelegate, new Object[] { buffer }); //主線程與副線程共享,因此必須在主線程中運行
                                Array.Resize(ref buffer, 1024);
                            }
                            else
                            {
                                break;
                            }
                        }
                        ////--------發送數字 10 - END
                        string hex_motor_END = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";
                        hex_motor_END = LRC2(hex_motor_END);
                        hex_motor_END = hex_motor_END.ToUpper();
                        hex_motor_END = convert16(hex_motor_END).TrimEnd();
                        string hex_motor_END_1 = "3A " + SW_NUM + " 30 36 39 39 39 39 30 30 30 30 " + hex_motor_END + " 0D 0A";
                        //----------
                        hex_motor = hex_motor_END_1;
                        //----------
                        string NodeID_deleteSpaces = hex_motor.Replace(" ", "");
                        byte[] NodeID_toByteArray = StringToByteArray(NodeID_deleteSpaces);
                        sending = true;
                        (port as SerialPort).Write(NodeID_toByteArray, 0, NodeID_toByteArray.Length);
                        receiving = true;
                        if (Thread_Sleep_number == 0)
                            System.Threading.Thread.Sleep(100);
                        else
                            System.Threading.Thread.Sleep(100);//傳送與接收時差再增加 ex:200

                    }
                }
                catch
                {
                    MethodInvoker UpdateUIDelegate0 = new MethodInvoker(UpdateUI3);
                    this.BeginInvoke(UpdateUIDelegate0);
                }
                finally
                {
                    sending = false;
                }
            }
        }

        /// <summary>
        /// 更新使用者介面
        /// </summary>

        private void UpdateUI3()
        {
            CloseComport(comport);
            new_data_key = 1;
            new_link_key = 0;
            //馬達
            
            //--No DATA---
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");
            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");
            pic_TB_State_switch(false);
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
            //----           
            splitContainer5.Visible = true;
            panel16.Visible = false;
            //---
            動作ToolStripMenuItem.Enabled = false;
            //---
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            

            splitContainer3.Panel1Collapsed = true;
            panel22.Visible = false;

            //----
            switch_POINT_PAGE(false);
            //---
            pictureBox93.Visible = false;
            label95.Visible = false;
            //---
            if (Software_Mode == 2)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            }
            else
            {
                if (Pulse_mm_key == 1) //mm
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                }
                else if (Pulse_mm_key == 2) //inc
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                }
                else if (Pulse_mm_key == 0) //pulse
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                }
            }
        }

        /// <summary>
        /// 數值-連線 回去處理
        /// </summary>
        /// <param name="buffer"></param>
        private void DisplayText3(byte[] buffer)
        {
            back_value = "";
            back_value += String.Format("{0}{1}", BitConverter.ToString(buffer), "\r\n");
            //---
            if (Motor_Model_New_data_hex_temp == 1)//馬達型號--﻿舊資料
            {
                Motor_Database_Out2 = 1;
                timer18.Enabled = true;
            }
            else if (Motor_Model_New_data_hex_temp == 2)//馬達型號--﻿無使用
            {
                string is_send3 = "false";
                try
                {
                    is_send3 = hex_Verification(back_value); //檢查碼--比較確認                  
                }
                catch
                {
                    is_send3 = "false";
                }
                if (is_send3 == "true")
                {
                    FM6.FM6_color("0"); //灰色
                    FM6.Close();
                    backgroundWorker1.ReportProgress(0);
                    Motor_Database_Out2 = 1;
                    timer23_Run_function = "1";
                    timer23.Enabled = true;
                }
            }
            else if (Motor_Model_New_data_hex_temp == 3)//馬達型號--﻿無使用 幫診斷做的
            {
                Motor_Database_Out2 = 1;
                timer23_Run_function = "2";
                timer23.Enabled = true;
            }
        }

        //-----Modbus ASCII----⬆⬆⬆⬆
        #region 自製 Modbus RTU 3 4     
        //--------93----Select----自製 Modbus RTU Send Date4--⬇⬇⬇⬇
        private void Perform_value_connection4()
        {
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            if (!sending && OpenComport(comport))
            {
                comport.DiscardInBuffer();
                Thread sendthread = new Thread(new ParameterizedThreadStart(SendData4));
                receiving = true; //: 初始的false,所以在接收時,設定為 true
                sendthread.IsBackground = true;
                sendthread.Start(comport);
                Thread.Sleep(60);
            }
        }
        /// <summary>
        /// 數值-連線傳送 Send Date4
        /// </summary>
        private void SendData4(object port)
        {
            if (port != null)
            {
                try
                {
                    while (LEVEL_Out == 0) //離開迴圈時會不知道有沒有資料
                    {
                        string hex_motor = "";
                        if (str_LEVEL == "2")
                        {
                            string SW_NUM_text = SW_NUM + " 31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 32 35 34 37 39 35 36 36 37";
                            SW_NUM_text = LRC2(SW_NUM_text);
                            SW_NUM_text = SW_NUM_text.ToUpper();
                            SW_NUM_text = convert16(SW_NUM_text).TrimEnd();
                            hex_motor = "3A " + SW_NUM + " 31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 32 35 34 37 39 35 36 36 37 " + SW_NUM_text + " 0D 0A";
                        }
                        else if (str_LEVEL == "1")
                        {
                            string SW_NUM_text = SW_NUM + " 31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 31 35 34 37 39 35 36 36 37";
                            SW_NUM_text = LRC2(SW_NUM_text);
                            SW_NUM_text = SW_NUM_text.ToUpper();
                            SW_NUM_text = convert16(SW_NUM_text).TrimEnd();
                            hex_motor = "3A " + SW_NUM + " 31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 31 35 34 37 39 35 36 36 37 " + SW_NUM_text + " 0D 0A";
                        }
                        else if (str_LEVEL == "0")
                        {
                            string SW_NUM_text = SW_NUM + " 31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 30 35 34 37 39 35 36 36 37";
                            SW_NUM_text = LRC2(SW_NUM_text);
                            SW_NUM_text = SW_NUM_text.ToUpper();
                            SW_NUM_text = convert16(SW_NUM_text).TrimEnd();
                            hex_motor = "3A " + SW_NUM + " 31 30 39 39 39 42 30 30 30 34 30 38 34 43 37 36 33 30 33 30 35 34 37 39 35 36 36 37 " +SW_NUM_text + " 0D 0A";
                        }
                        System.Threading.Thread.Sleep(50);      
                        //----------
                        string deleteSpaces = hex_motor.Replace(" ", "");
                        byte[] toByteArray = StringToByteArray(deleteSpaces);
                        sending = true;
                        (port as SerialPort).Write(toByteArray, 0, toByteArray.Length);
                        receiving = true;

                        byte[] buffer = new byte[1024];//初始的容量和接收的一樣,再調整 Ref: Resize<byte>(ref data,INT)
                        while (receiving)
                        {
                            if (comport.BytesToRead > 0)
                            {
                                int bytesRead = comport.Read(buffer, 0, buffer.Length);
                                Array.Resize(ref buffer, bytesRead);
                                //----
                                for (int i = 0; i < bytesRead; i++)
                                {
                                    if (RxState == 0)
                                    {
                                        if (buffer[i] == ':')
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                    }
                                    else if (RxState == 1)
                                    {
                                        if (buffer[i] == ':')
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (buffer[i] == '\r')
                                        {
                                            RxState = 2;
                                        }
                                        else
                                        {
                                            Str_RxBuffer = Str_RxBuffer + buffer[i].ToString();
                                        }
                                    }
                                    else if (RxState == 2)
                                    {
                                        if (buffer[i] == ':')
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (buffer[i] == '\n')
                                        {
                                            RxState = 3;
                                        }
                                        else
                                        {
                                            RxState = 0;
                                        }
                                    }
                                    else
                                    {
                                        //無
                                    }
                                }
                                //----

                                PacketProcess PacketDelegate = new PacketProcess(ModbusRxProcess4);
                                this.Invoke(PacketDelegate);
                                Array.Resize(ref buffer, 1024);
                                //-------
                                SendData2_ex_no = 0;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    
                }
                finally
                {
                    sending = false;
                }
            }
        }

        /// <summary>
        /// 更新使用者介面
        /// </summary>
        private void UpdateUI4()
        {
            CloseComport(comport);
            new_data_key = 1;
            new_link_key = 0;
            //馬達

            //--No DATA---
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");
            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");
            pic_TB_State_switch(false);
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
            //----           
            splitContainer5.Visible = true;
            panel16.Visible = false;
            //---
            動作ToolStripMenuItem.Enabled = false;
            //---
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            splitContainer3.Panel1Collapsed = true;
            panel22.Visible = false;

            //----
            switch_POINT_PAGE(false);
            //---
            pictureBox93.Visible = false;
            label95.Visible = false;
            //---
            if (Software_Mode == 2)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            }
            else
            {
                if (Pulse_mm_key == 1) //mm
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                }
                else if (Pulse_mm_key == 2) //inc
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                }
                else if (Pulse_mm_key == 0) //pulse
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                }
            }
        }

        private void ModbusRxProcess4()
        {
            Byte tempValue;
            if (RxState == 3)
            {
                
                char[] array = Str_RxBuffer.ToCharArray();
                Byte[] Buffer = new Byte[array.Length / 2+3];
                Buffer[0] = 0x3a;
                Buffer[array.Length / 2 + 1] = 13;
                Buffer[array.Length / 2 + 2] = 10;
                for (int i = 0, k = 1; i < array.Length; i += 2, k += 1)
                {
                    tempValue = Byte.Parse(array[i].ToString() + array[i + 1].ToString());
                    Buffer[k] = tempValue;
                }              
                //---------   
                back_value = "";
                back_value += String.Format("{0}{1}", BitConverter.ToString(Buffer), "\r\n");
                //---
                LEVEL_Out = 1;
                timer34_switch = true;
                //---
                RxState = 0;
                receiving = false;
            }
        }
        #endregion
        //--------93----Select----自製 Modbus RTU Send Date4--⬆⬆⬆⬆  
        //--------93----Select----自製 Modbus RTU Send Date5--⬇⬇⬇⬇
        
        /// <summary>
        /// 發送連線指令 
        /// </summary>
        private void Perform_value_connection5()
        {
            Modbus5_A1 = 0;
            Modbus5_A2 = 0;
            Modbus5_time_count = 0;
            Modbus5_time.Enabled = true;
            //----
            comport = CreateComport(comport);
            comport.ReadTimeout = 2000;
            if (!sending && OpenComport(comport))
            {
                comport.DiscardInBuffer();
                Thread sendthread = new Thread(new ParameterizedThreadStart(SendData5));
                receiving = true; //: 初始的false,所以在接收時,設定為 true
                sendthread.IsBackground = true;
                sendthread.Start(comport);
                Thread.Sleep(100);
            }
            else
            {
                MethodInvoker UpdateUIDelegate0 = new MethodInvoker(UpdateUI5);
                this.BeginInvoke(UpdateUIDelegate0);
            }
        }
        /// <summary>
        /// 數值-連線傳送 Send Date5
        /// </summary>
        private void SendData5(object port)
        {
            if (port != null)
            {
                try
                {
                    if (All_part_Write_key == 0)
                    {
                        Parameters_Writeback_MakeDataTable(); //修改的參數回寫
                    }
                    else if(All_part_Write_key == 1)
                    {
                        Parameters_Writeback_MakeDataTable2(); //所有參數回寫
                    }
                    if (TOP_Model_Write_hex_key == 1)
                    {
                        TOP_Model_Write_hex();
                        TOP_Model_Write_hex_key = 0;
                    }
                    for (int i = 0; i <= part_change_Instruction_table.Rows.Count - 1; i++)
                    {
                        Check_last_par = i;
                        hex_value = part_change_Instruction_table.Rows[i][0].ToString();
                        string hex = hex_value;
                        string deleteSpaces = hex.Replace(" ", "");
                        byte[] toByteArray = StringToByteArray(deleteSpaces);
                        sending = true;
                        (port as SerialPort).Write(toByteArray, 0, toByteArray.Length);
                        receiving = true;

                        byte[] buffer = new byte[1024];//初始的容量和接收的一樣,再調整 Ref: Resize<byte>(ref data,INT)
                        while (receiving)
                        {
                            if (comport.BytesToRead > 0)
                            {
                                int bytesRead = comport.Read(buffer, 0, buffer.Length);
                                Array.Resize(ref buffer, bytesRead);
                                //---
                                for (int j = 0; j < bytesRead; j++)
                                {
                                    if (RxState == 0)
                                    {
                                        if (buffer[j] == ':')
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                    }
                                    else if (RxState == 1)
                                    {
                                        if (buffer[j] == ':')
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (buffer[j] == '\r')
                                        {
                                            RxState = 2;
                                        }
                                        else
                                        {
                                            Str_RxBuffer = Str_RxBuffer + buffer[j].ToString();
                                        }
                                    }
                                    else if (RxState == 2)
                                    {
                                        if (buffer[j] == ':')
                                        {
                                            RxState = 1;
                                            Str_RxBuffer = "";
                                        }
                                        else if (buffer[j] == '\n')
                                        {
                                            RxState = 3;
                                        }
                                        else
                                        {
                                            RxState = 0;
                                        }
                                    }
                                    else
                                    {
                                        //無
                                    }
                                }
                                //---
                                PacketProcess PacketDelegate = new PacketProcess(ModbusRxProcess5);
                                this.Invoke(PacketDelegate);
                                Array.Resize(ref buffer, 1024);
                            }
                            else
                            {

                            }
                        }
                    }
                }
                catch
                {
                    MethodInvoker UpdateUIDelegate0 = new MethodInvoker(UpdateUI5);
                    this.BeginInvoke(UpdateUIDelegate0);
                }
                finally
                {
                    sending = false;
                }
            }
        }
        /// <summary>
        /// 更新使用者介面
        /// </summary>
        private void UpdateUI5()
        {
            Modbus5_time.Enabled = false;
            CloseComport(comport);
            new_data_key = 1;
            new_link_key = 0;
            label87.Text = "UpdateUI5";
            error_Code = "Error Codes：0x17";
            Exception_Show(2);
            //--No DATA---
            pic_TB1.Enabled = true;
            pic_TB1.Image = LoadResourcImg("TB_新增連線");
            pic_TB2.Enabled = true;
            pic_TB2.Image = LoadResourcImg("TB_新增資料");
            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");
            pic_TB_State_switch(false);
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
            //----           
            splitContainer5.Visible = true;
            panel16.Visible = false;
            //---
            動作ToolStripMenuItem.Enabled = false;
            //---
            pictureBox72.Image = LoadResourcImg("監測1");
            pictureBox72.Enabled = false;
            treeView1.SelectedNode = treeView1.Nodes[0];
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            splitContainer3.Panel1Collapsed = true;
            panel22.Visible = false;

            //----
            switch_POINT_PAGE(false);
            //---
            pictureBox93.Visible = false;
            label95.Visible = false;
            //---
            if (Software_Mode == 2)
            {
                pic_TB12.Enabled = false;
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
            }
            else
            {
                if (Pulse_mm_key == 1) //mm
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                }
                else if (Pulse_mm_key == 2) //inc
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                }
                else if (Pulse_mm_key == 0) //pulse
                {
                    pic_TB12.Enabled = true;
                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                }
            }
        }

        private void ModbusRxProcess5()
        {
            if (RxState == 3)
            {
                Modbus5_A1 = Modbus5_A1 + 1;
                string tempstr = "";
                if (part_change_Instruction_table.Rows.Count > part_change_table.Rows.Count)
                {
                    if (unk != part_change_Instruction_table.Rows.Count - 1)
                    {
                        //2020/09/10,檢查安保數值
                        if (new_data_key == 0)
                        {
                            if (unk < part_change_table.Rows.Count)
                            {
                                if (part_change_table.Rows[unk][0].ToString() == "0400h")
                                {
                                    numericUpDown1.Value = System.Convert.ToInt32(part_change_table.Rows[unk][4].ToString());
                                    label105.Text = System.Convert.ToInt32(part_change_table.Rows[unk][4].ToString()).ToString();
                                }
                                else if (part_change_table.Rows[unk][0].ToString() == "0401h")
                                {
                                    numericUpDown2.Value = System.Convert.ToInt32(part_change_table.Rows[unk][4].ToString());
                                    label108.Text = System.Convert.ToInt32(part_change_table.Rows[unk][4].ToString()).ToString();
                                }
                            }
                        }
                        //
                        unk++;
                        backgroundWorker1.ReportProgress(unk);
                        State.Text = string.Format(Language_Change("DisplayText5_1"), progressBar1.Value, part_change_Instruction_table.Rows.Count - 1);
                        FM6.FM6_text(string.Format(Language_Change("DisplayText5_1"), progressBar1.Value, part_change_Instruction_table.Rows.Count - 1));
                        counter12 = 0;
                        if (unk == 0) //連線成功狀態
                        {
                            timer12.Enabled = true;
                        }
                        if (unk == part_change_Instruction_table.Rows.Count - 1)
                        {
                            //---------
                            Modbus5_time.Enabled = false;
                            part_DGV.Rows.Clear();
                            //--修改進度
                            FM6.Close();
                            //------------
                            if (new_link_key == 1) //Set 參數後關閉
                            {
                                int num_temp = part_change_table.Rows.Count;
                                int count_temp = 0;
                                while (count_temp <= num_temp - 1)
                                {
                                    tempstr = part_change_table.Rows[count_temp][0].ToString();
                                    if (tempstr == "0A00h")
                                    {
                                        sp_part_close = 1;
                                    }
                                    else if (tempstr == "0A01h")
                                    {
                                        sp_part_close = 1;
                                    }
                                    else if (tempstr == "0900h")
                                    {
                                        sp_part_close = 1;
                                    }
                                    else if (tempstr == "0514h")
                                    {
                                        sp_part_close = 1;
                                    }
                                    count_temp = count_temp + 1;
                                }

                            }
                            //---
                            OrgData1 = (Double.Parse(dt09.Rows[Search_par_location("9","0905h")][4].ToString()) * 100).ToString();
                            part_change_table.Rows.Clear();
                            backgroundWorker1.ReportProgress(0);
                            State.Text = "";
                            Button_Servo_OFF();
                            treeView1.SelectedNode = treeView1.Nodes[0];
                            label75.Text = "";
                            label77.Text = "";
                            //----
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

                            //---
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

                            //--
                            if (Software_Mode == 0)
                            {
                                pictureBox68.Image = XC100.Properties.Resources.拉霸底圖1;
                                pictureBox69.Image = XC100.Properties.Resources.拉霸1;
                                pictureBox71.Image = XC100.Properties.Resources.拉霸底圖底1;
                                //--
                                panel2.Enabled = false;
                            }
                            else if (Software_Mode == 1)
                            {
                                pictureBox85.Image = XC100.Properties.Resources.無作用全底圖;
                                pictureBox86.Image = XC100.Properties.Resources.無作用夾爪左;
                                pictureBox88.Image = XC100.Properties.Resources.無作用夾爪右;
                                pictureBox87.Image = XC100.Properties.Resources.無作用滑動處左;
                                pictureBox89.Image = XC100.Properties.Resources.無作用滑動處右;
                                //--
                                panel4.Enabled = false;
                                panel5.Enabled = false;
                            }
                            if (!Yellow_Excep_key)
                            {
                                timer2_2.Enabled = true;
                                timer12.Enabled = false;
                                timer10.Enabled = false;
                                timer6.Enabled = false;
                                timer8.Enabled = false;
                                Counter_Stop3();
                                timer17.Enabled = false;//真空
                                if (new_data_key == 1)
                                {
                                    label91.Text = Language_Change("DisplayText5_2");
                                    label91.BackColor = Color.FromArgb(229, 0, 18);
                                    label91.ForeColor = Color.White;
                                    timer9.Enabled = true;
                                }
                                else
                                {
                                    out_label_send();
                                    in_label_send();
                                }
                            }
                            else
                            {
                                out_label_send();
                                in_label_send();
                                //---
                                timer12.Enabled = false;
                                TopMost = true;
                                MessageBox.Show(Language_Change("DisplayText5_4"));
                                TopMost = false;
                                if (new_data_key == 1)
                                {
                                    timer3.Enabled = true;
                                }
                                else
                                {
                                    timer15.Enabled = true;//重試鍵      
                                }

                            }
                        }
                    }
                }
                //-----

                if (sp_part_close == 0)
                {
                    if (part_change_Instruction_table.Rows.Count - 1 == Check_last_par)
                    {
                        if (Check_last_par == part_change_Instruction_table.Rows.Count - 1)
                        {
                            if (!Yellow_Excep_key)
                            {
                                label91.Text = Language_Change("DisplayText5_3"); //就緒
                                label91.BackColor = Color.FromArgb(229, 0, 18);
                                label91.ForeColor = Color.White;
                                if (new_link_key == 1 && new_data_key == 0)
                                {
                                    pictureBox137.Image = LoadResourcImg("恢復連線");
                                    pictureBox137.Visible = true;
                                    if (Power_cut_off == true)
                                    {
                                        switch (MessageBox.Show(Language_Change("Exception_Show_6"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                                        {
                                            case DialogResult.OK:
                                                //---- 恢復連線
                                                timer35.Enabled = true;
                                                break;
                                            case DialogResult.Cancel:
                                                Power_cut_off = false;
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                RxState = 0;
                receiving = false;
            }
        }
        //--------93---Select----自製 Modbus RTU Send Date5--⬆⬆⬆⬆
    }
}
