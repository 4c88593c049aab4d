/*
 * Handles the mouse events of the form's picture-box buttons: servo on/off, forward and reverse
 * jog, alarm reset, a draggable slider, and the buttons that switch pages. The command buttons
 * build hex command frames into rows 0 to 2 of Mobile_Instruction_table_3 and then set
 * m_SendData3. Each frame assembled here is the SW_NUM-prefixed body plus its LRC2 checksum,
 * wrapped in 3A … 0D 0A. The slider turns its pixel position into a value on hScrollBar3. The
 * navigation buttons commit pending grid edits, select a node in treeView1 and record the
 * parameter page in tab_key. Hover and press images depend on shared state such as on_off_Key, t2,
 * label5 and the selected tree node.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Servo on/off press. When on_off_Key is 1 it queues three frames and switches the servo
        /// off through Button_Servo_OFF. When on_off_Key is 0 it calls Button_Servo_ON instead.
        /// </summary>
        private void pictureBox43_MouseDown(object sender, MouseEventArgs e)
        {
            pic43_switch = true;
            // Blank INCHING_value and Jog_Speed boxes become "0" before anything else runs, so
            // neither box is left empty after a press.
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            //伺服ON/OFF，服務在運作(伺服ON/OFF)
            if (on_off_Key == 1)
            {
                string value, value2;
                // Both branches queue the same three frames and run the same follow-up calls. The
                // only difference is that the first press sets START_B_key to 1, so every later
                // press takes the else branch.
                if (START_B_key == 0)
                {
                    START_B_key = 1;
                    //伺服ON
                    value = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";
                    // Frame assembly: LRC2 computes the checksum over the SW_NUM-prefixed body.
                    // The checksum is upper-cased, passed through convert16 and stripped of
                    // trailing spaces, then appended after one space. 3A and 0D 0A are the hex
                    // codes of the ASCII colon and CR LF that open and close the frame.
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    // The three frames go into rows 0, 1 and 2 of column 0 in that order, which
                    // replaces whatever an earlier command left there.
                    Mobile_Instruction_table_3.Rows[0][0] = "3A " + value2 + " 0D 0A";
                    //取得數值重置
                    value = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[1][0] = "3A " + value2 + " 0D 0A";
                    //伺服運作
                    value = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[2][0] = "3A " + value2 + " 0D 0A";
                    // The flag is set only after all three rows are written, so the rows are
                    // complete by the time it is true.
                    m_SendData3 = true;
                    // After the off command the handler stops timers 8, 16 and 17, calls
                    // Counter_Stop3 and starts timer4.
                    Button_Servo_OFF();
                    timer8.Enabled = false;
                    Counter_Stop3();
                    timer16.Enabled = false;
                    timer17.Enabled = false;
                    timer4.Enabled = true;
                    // This handler clears Origin_zero_key. The matching pictureBox44 handler
                    // leaves it and timer16 alone.
                    Origin_zero_key = 0;
                }
                else
                {
                    //伺服ON
                    value = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[0][0] = "3A " + value2 + " 0D 0A";
                    //取得數值重置
                    value = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[1][0] = "3A " + value2 + " 0D 0A";
                    //伺服關閉
                    value = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[2][0] = "3A " + value2 + " 0D 0A";
                    m_SendData3 = true;
                    Button_Servo_OFF();
                    timer8.Enabled = false;
                    Counter_Stop3();
                    timer16.Enabled = false;
                    timer17.Enabled = false;
                    timer4.Enabled = true;
                    Origin_zero_key = 0;
                }
            }
            else if (on_off_Key == 0)
            {
                // The servo-on path queues no frame here. Button_Servo_ON does the work, and
                // Button_turn is added only when First_Reply_Origin is not 0.
                if (First_Reply_Origin == 0) //馬達無復歸原點(伺服ON/OFF)
                {
                    Button_Servo_ON();
                }
                else //馬達復歸原點(伺服ON/OFF)
                {
                    Button_Servo_ON();
                    Button_turn();
                }
            }
            // The pressed image is set whichever branch ran, and MouseUp replaces it with the
            // state image.
            pictureBox43.Image = XC100.Properties.Resources.onoff;
        }

        /// <summary>
        /// Release updates both pictureBox43 and pictureBox44 from on_off_Key, so the two on/off
        /// buttons always show the same state. Any on_off_Key value other than 0 or 1 leaves both
        /// images unchanged.
        /// </summary>
        private void pictureBox43_MouseUp(object sender, MouseEventArgs e)
        {
            if (on_off_Key == 1)
            {
                pictureBox43.Image = XC100.Properties.Resources.onoff2;
                pictureBox44.Image = XC100.Properties.Resources.onoff2;
            }
            else if (on_off_Key == 0)
            {
                pictureBox43.Image = XC100.Properties.Resources.onoff1;
                pictureBox44.Image = XC100.Properties.Resources.onoff1;
            }
        }

        /// <summary>
        /// The hover image comes from the text of label5, not from on_off_Key.
        /// </summary>
        private void pictureBox43_MouseEnter(object sender, EventArgs e)
        {
            //顯示伺服現況
            if (label5.Text == "Servo ON")
            {
                pictureBox43.Image = XC100.Properties.Resources.onoff3;
            }
            else if (label5.Text == "Servo OFF")
            {
                // Label text other than "Servo ON" or "Servo OFF" leaves the current image in
                // place.
                pictureBox43.Image = XC100.Properties.Resources.onoff4;
            }
        }

        /// <summary>
        /// Second on/off button. It does the same work as pictureBox43_MouseDown but pre-fills the
        /// move_Speed1, move_value1 and move_value2 boxes instead of the jog boxes.
        /// </summary>
        private void pictureBox44_MouseDown(object sender, MouseEventArgs e)
        {
            if (move_Speed1.Text == "")
            {
                move_Speed1.Text = "0";
            }
            if (move_value1.Text == "")
            {
                move_value1.Text = "0";
            }
            if (move_value2.Text == "")
            {
                move_value2.Text = "0";
            }

            //伺服ON/OFF，服務在運作(伺服ON/OFF)
            if (on_off_Key == 1)
            {
                string value, value2;
                // As in pictureBox43, both START_B_key branches queue identical frames, and only
                // the first sets START_B_key to 1.
                if (START_B_key == 0)
                {
                    START_B_key = 1;
                    //伺服ON
                    value = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[0][0] = "3A " + value2 + " 0D 0A";
                    //取得數值重置
                    value = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[1][0] = "3A " + value2 + " 0D 0A";
                    //伺服運作
                    value = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[2][0] = "3A " + value2 + " 0D 0A";
                    m_SendData3 = true;
                    Button_Servo_OFF();
                    timer8.Enabled = false;
                    Counter_Stop3();
                    // Unlike pictureBox43, this path does not disable timer16 or reset
                    // Origin_zero_key.
                    timer17.Enabled = false;
                    timer4.Enabled = true;
                }
                else
                {
                    //伺服ON
                    value = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[0][0] = "3A " + value2 + " 0D 0A";
                    //取得數值重置
                    value = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[1][0] = "3A " + value2 + " 0D 0A";
                    //伺服關閉
                    value = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
                    value2 = LRC2(value);
                    value2 = value2.ToUpper();
                    value2 = convert16(value2).TrimEnd();
                    value2 = value + " " + value2;
                    Mobile_Instruction_table_3.Rows[2][0] = "3A " + value2 + " 0D 0A";
                    m_SendData3 = true;
                    Button_Servo_OFF();
                    timer8.Enabled = false;
                    Counter_Stop3();
                    timer17.Enabled = false;
                    timer4.Enabled = true;
                }
            }
            else if (on_off_Key == 0)
            {
                if (First_Reply_Origin == 0) //馬達無復歸原點(伺服ON/OFF)
                {
                    Button_Servo_ON();
                }
                else //馬達復歸原點(伺服ON/OFF)
                {
                    Button_Servo_ON();
                    Button_turn();
                }
            }
            // The pressed image is shown until MouseUp swaps in onoff1 or onoff2 for both buttons.
            pictureBox44.Image = XC100.Properties.Resources.onoff;
        }

        /// <summary>
        /// This mirrors pictureBox43_MouseUp, so releasing either button updates the pair together.
        /// </summary>
        private void pictureBox44_MouseUp(object sender, MouseEventArgs e)
        {
            if (on_off_Key == 1)
            {
                pictureBox44.Image = XC100.Properties.Resources.onoff2;
                pictureBox43.Image = XC100.Properties.Resources.onoff2;
            }
            else if (on_off_Key == 0)
            {
                pictureBox44.Image = XC100.Properties.Resources.onoff1;
                pictureBox43.Image = XC100.Properties.Resources.onoff1;
            }
        }

        /// <summary>
        /// On leave, only this button's image returns to the on_off_Key state image.
        /// </summary>
        private void pictureBox44_MouseLeave(object sender, EventArgs e)
        {
            if (on_off_Key == 1)
            {
                pictureBox44.Image = XC100.Properties.Resources.onoff2;
            }
            else if (on_off_Key == 0)
            {
                pictureBox44.Image = XC100.Properties.Resources.onoff1;
            }
        }

        /// <summary>
        /// Same label5 test as pictureBox43_MouseEnter. Unknown label text keeps the current image.
        /// </summary>
        private void pictureBox44_MouseEnter(object sender, EventArgs e)
        {
            //顯示伺服現況
            if (label5.Text == "Servo ON")
            {
                pictureBox44.Image = XC100.Properties.Resources.onoff3;
            }
            else if (label5.Text == "Servo OFF")
            {
                pictureBox44.Image = XC100.Properties.Resources.onoff4;
            }
        }

        /// <summary>
        /// Forward jog press. It writes three frames and raises m_SendData3, with no check of
        /// on_off_Key or servo state.
        /// </summary>
        private void pictureBox45_MouseDown(object sender, MouseEventArgs e)
        {
            //等待元件執行完成:如請求交握
            move_Speed2.EndInit();
            // Move_Status is set to 2, the same value the slider handlers use.
            Move_Status = 2;
            // A blank Text becomes "0", but row 1 below is built from move_Speed2.Value, not from
            // Text.
            if (move_Speed2.Text == "")
            {
                move_Speed2.Text = "0";
            }
            pictureBox45.Image = LoadResourcImg("正移動");
            //設定電機旋轉方向
            string value, value2;
            // This body differs from the pictureBox46 one only in its last byte, 30 here against
            // 31 there.
            value = SW_NUM + " 30 36 32 30 30 35 30 30 30 30";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            // hex_value is a shared field reused for all three rows. Each row is copied from it
            // before it is overwritten by the next frame.
            hex_value = "3A " + value2 + " 0D 0A";
            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
            //設定要求繞圈速度
            hex_value = Generating_instruction_2014(move_Speed2.Value.ToString());
            // Row 1 is not built inline. Generating_instruction_2014 builds the whole frame from
            // the numeric value's string form.
            Mobile_Instruction_table_3.Rows[1][0] = hex_value;
            //要求繞圈動作
            value = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            hex_value = "3A " + value2 + " 0D 0A";
            // Row 2 holds the same body in the forward and reverse handlers.
            Mobile_Instruction_table_3.Rows[2][0] = hex_value;
            // There is no MouseUp stop command here. Releasing the button only changes its image.
            m_SendData3 = true;
        }

        /// <summary>
        /// Leaving the button shows the same image as pressing it, and hovering or releasing shows
        /// the "2" image.
        /// </summary>
        private void pictureBox45_MouseLeave(object sender, EventArgs e)
        {
            pictureBox45.Image = LoadResourcImg("正移動");
        }

        private void pictureBox45_MouseUp(object sender, MouseEventArgs e) { pictureBox45.Image = LoadResourcImg("正移動2"); }

        private void pictureBox45_MouseEnter(object sender, EventArgs e)
        {
            pictureBox45.Image = LoadResourcImg("正移動2");
        }

        /// <summary>
        /// Reverse jog press. It matches pictureBox45_MouseDown except for the last byte of row 0
        /// and the image names.
        /// </summary>
        private void pictureBox46_MouseDown(object sender, MouseEventArgs e)
        {
            //等待元件執行完成:如請求交握
            move_Speed2.EndInit();
            Move_Status = 2;
            if (move_Speed2.Text == "")
            {
                move_Speed2.Text = "0";
            }
            pictureBox46.Image = LoadResourcImg("負移動");
            //設定電機旋轉方向
            string value, value2;
            // The last byte is 31 here, against 30 in pictureBox45. That is the only difference
            // between the two row-0 frames.
            value = SW_NUM + " 30 36 32 30 30 35 30 30 30 31";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            hex_value = "3A " + value2 + " 0D 0A";
            Mobile_Instruction_table_3.Rows[0][0] = hex_value;
            //設定要求繞圈速度
            hex_value = Generating_instruction_2014(move_Speed2.Value.ToString());
            Mobile_Instruction_table_3.Rows[1][0] = hex_value;
            //要求繞圈動作
            value = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            hex_value = "3A " + value2 + " 0D 0A";
            Mobile_Instruction_table_3.Rows[2][0] = hex_value;
            // As in the forward handler, the flag is raised only after rows 0 to 2 are filled.
            m_SendData3 = true;
        }

        /// <summary>
        /// The image sequence is the mirror of pictureBox45: the "2" image on release and hover,
        /// the plain image on press and leave.
        /// </summary>
        private void pictureBox46_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox46.Image = LoadResourcImg("負移動2");
        }

        private void pictureBox46_MouseEnter(object sender, EventArgs e)
        {
            pictureBox46.Image = LoadResourcImg("負移動2");
        }

        private void pictureBox46_MouseLeave(object sender, EventArgs e)
        {
            pictureBox46.Image = LoadResourcImg("負移動");
        }

        /// <summary>
        /// Alarm reset press. It blanks-to-zero the jog boxes, zeroes counter1 through counter8,
        /// queues three frames and starts timer36.
        /// </summary>
        private void pictureBox47_MouseDown(object sender, MouseEventArgs e)
        {
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            pictureBox47.Image = LoadResourcImg("警報重置");
            // All eight counters are set to 0 before any frame is queued.
            counter1 = 0;
            counter2 = 0;
            counter3 = 0;
            counter4 = 0;
            counter5 = 0;
            counter6 = 0;
            counter7 = 0;
            counter8 = 0;
            //清除錯誤，錯誤重置
            string value, value2;
            // These three bodies are the same ones the servo on/off buttons queue.
            value = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            Mobile_Instruction_table_3.Rows[0][0] = "3A " + value2 + " 0D 0A";
            //取得數值重置
            value = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            Mobile_Instruction_table_3.Rows[1][0] = "3A " + value2 + " 0D 0A";
            //伺服關閉
            value = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
            value2 = LRC2(value);
            value2 = value2.ToUpper();
            value2 = convert16(value2).TrimEnd();
            value2 = value + " " + value2;
            Mobile_Instruction_table_3.Rows[2][0] = "3A " + value2 + " 0D 0A";
            m_SendData3 = true;
            // Besides m_SendData3, this handler also sets SendData2_key to 1 and enables timer36,
            // which the on/off buttons do not.
            SendData2_key = 1;
            timer36.Enabled = true;
        }

        /// <summary>
        /// Release and hover show the "2" image, and leave shows the plain one.
        /// </summary>
        private void pictureBox47_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox47.Image = LoadResourcImg("警報重置2");
        }

        private void pictureBox47_MouseEnter(object sender, EventArgs e)
        {
            pictureBox47.Image = LoadResourcImg("警報重置2");
        }

        private void pictureBox47_MouseLeave(object sender, EventArgs e)
        {
            pictureBox47.Image = LoadResourcImg("警報重置");
        }

        #region 拉霸元件
        //滑動調定螺絲值
        private void pictureBox69_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the slider shows the grab image, sets Move_Status to 2 and pre-fills the
            // jog boxes with "0" when blank.
            pictureBox69.Image = XC100.Properties.Resources.拉霸2;
            Move_Status = 2;
            if (INCHING_value.Text == "")
            {
                INCHING_value.Text = "0";
            }
            if (Jog_Speed.Text == "")
            {
                Jog_Speed.Text = "0";
            }
            // MoveFlag enables dragging in MouseMove, and xPos keeps the grab point inside the
            // control. yPos is stored but MouseMove reads only xPos.
            MoveFlag = true;
            xPos = e.X;
            yPos = e.Y;
        }

        private void pictureBox69_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing MoveFlag on release stops later mouse moves from shifting the slider.
            pictureBox69.Image = XC100.Properties.Resources.拉霸;
            MoveFlag = false;
        }

        private void pictureBox69_MouseEnter(object sender, EventArgs e)
        {
            pictureBox69.Image = XC100.Properties.Resources.拉霸2;
            // bar_key is 1 while the pointer is over the slider and 0 after it leaves.
            bar_key = 1;
        }

        private void pictureBox69_MouseLeave(object sender, EventArgs e)
        {
            pictureBox69.Image = XC100.Properties.Resources.拉霸;
            bar_key = 0;
        }
        /// <summary>
        /// 拉霸拉動移動時，更新拉霸位置(限制於 0 ~ 233)
        /// </summary>
        private void pictureBox69_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move over the slider. It sets the image and Move_Status even
            // when no drag is in progress.
            pictureBox69.Image = XC100.Properties.Resources.拉霸2;
            Move_Status = 2;
            int left = pictureBox69.Left;
            // e.X is relative to the slider, which itself moves, so left gains the offset from the
            // grab point. Example: Left 100, grabbed at xPos 10, pointer now at e.X 25, giving a
            // new Left of 115.
            if (MoveFlag)
                left += System.Convert.ToInt16(e.X - xPos);
            // Left is clamped to 0..233. That 233-pixel travel is the same divisor LocationChanged
            // uses to scale the position.
            if (left >= 233)
            { left = 233; }
            else if (left <= 0)
            { left = 0; }
            // Assigning Left moves the control, which raises LocationChanged when the position
            // actually changes and so updates hScrollBar3.
            pictureBox69.Left = left;
        }
        /// <summary>
        /// 拉霸(x軸)拉動移動時，顯示數值於hScrollBar3
        //  hScrollBar3.Value 對應至拉霸 M or BC 型 or  BM or BR or BL or BW 型是相反的
        /// </summary>
        private void pictureBox69_LocationChanged(object sender, EventArgs e)
        {
            //判斷 hScrollBar3.Minimum 是否為 -
            bool result = IsPluNegative(hScrollBar3.Minimum.ToString());

            // sum is the scroll bar's whole span. For Minimum -100 and Maximum 100 it is 200.
            int sum = hScrollBar3.Maximum - hScrollBar3.Minimum;
            int count = pictureBox69.Left;
            int counter = 0;
            // The scaling uses decimal arithmetic, rounds to one decimal place, and the int cast
            // then drops that fraction. Example: sum 200 at Left 100 gives 85.836, then 85.8, then
            // 85.
            counter = (int)Math.Round(System.Convert.ToDouble((decimal)sum * count / 233), 1, MidpointRounding.AwayFromZero);
            int cc = 0;

            // With a negative Minimum, cc is counter plus Minimum. For -100..100, Left 0 gives
            // -100 and Left 233 gives 200 - 100 = 100.
            if (result == true)
            {
                cc = counter - hScrollBar3.Minimum * -1;
            }
            else
            {
                // With a non-negative Minimum, counter is only clamped to Minimum..Maximum and is
                // used as cc without an offset.
                if (counter <= hScrollBar3.Minimum)
                { counter = hScrollBar3.Minimum; }

                if (counter >= hScrollBar3.Maximum)
                { counter = hScrollBar3.Maximum; }

                cc = counter;
            }

            // hScrollBar3 is written only for Ver1 or Ver2 releases and the listed model codes.
            // Otherwise the slider moves but the scroll bar keeps its value.
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                if (TOP_Model_5 == "M" || TOP_Model_5 == "BC")
                {
                    // Column 4 of the dt08 row found for "0809h" selects the direction. For M and
                    // BC, "1" gives the reversed mapping and "0" the direct one. Any other value
                    // writes nothing.
                    if (dt08.Rows[Search_par_location("8", "0809h")][4].ToString() == "1")
                    {
                        //負數 - -
                        if (result == true)
                        {
                            // Reversed mapping for a negative Minimum. For -100..100, cc 100 gives
                            // 100 - (100 + 100) = -100, and cc -100 gives 100.
                            hScrollBar3.Value = hScrollBar3.Maximum - (hScrollBar3.Minimum * -1 + cc);
                        }
                        else
                        {
                            // Reversed mapping for a non-negative Minimum. For 0..100, cc 30 gives
                            // 100 - (0 + 30) = 70.
                            hScrollBar3.Value = hScrollBar3.Maximum - (hScrollBar3.Minimum + cc);
                        }
                    }
                    else if (dt08.Rows[Search_par_location("8", "0809h")][4].ToString() == "0")
                    {
                        // Direct mapping: the scroll bar takes cc unchanged.
                        hScrollBar3.Value = cc;
                    }
                }
                else if (TOP_Model_5 == "BM" || TOP_Model_5 == "BR" || TOP_Model_5 == "BL" || TOP_Model_5 == "BW")
                {
                    // The BM, BR, BL and BW models use the opposite sense of the same parameter,
                    // so "1" is direct here and "0" is reversed.
                    if (dt08.Rows[Search_par_location("8", "0809h")][4].ToString() == "1")
                    {
                        hScrollBar3.Value = cc;
                    }
                    else if (dt08.Rows[Search_par_location("8", "0809h")][4].ToString() == "0")
                    {
                        //負數 - -
                        if (result == true)
                        {
                            hScrollBar3.Value = hScrollBar3.Maximum - (hScrollBar3.Minimum * -1 + cc);
                        }
                        else
                        {
                            hScrollBar3.Value = hScrollBar3.Maximum - (hScrollBar3.Minimum + cc);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Point-list page button. It either redirects to the first parameter page with a message
        /// or opens the node at Nodes[0].Nodes[0].
        /// </summary>
        private void pictureBox70_Click(object sender, EventArgs e)
        {
            seed();//產生範例值
            // When both H0813 and H0815 are "0", the point list is not opened. The user is sent to
            // the parameter node and tab_key is set to 1, so pictureBox73 later returns to the
            // same page.
            if (H0813 == "0" && H0815 == "0")//要求管理層密碼
            {
                // EndEdit commits any cell being edited in both grids before the selected node
                // changes.
                part_DGV.EndEdit();
                point_DGV.EndEdit();
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                tab_key = 1;
                MessageBox.Show(Language_Change("pictureBox70_Click_1"));
            }
            else
            {
                part_DGV.EndEdit();
                point_DGV.EndEdit();
                // Switching AutoSizeColumnsMode to ColumnHeader and then back to Fill makes the
                // grid apply Fill anew even when it already was Fill.
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];

                //重新初始欄位長度:Fill
                point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader; point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            //點位置:tabPage2
            pictureBox114.Image = XC100.Properties.Resources.PSW_Point_list3;
            // These four images are reset whichever branch ran above, together with pictureBox114.
            pictureBox116.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current;
            pictureBox118.Image = XC100.Properties.Resources.PSW_Oscilloscope_RPM;
            pictureBox119.Image = XC100.Properties.Resources.PSW_Oscilloscope_Current_RPM;
        }

        private void pictureBox70_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox70.Image = LoadResourcImg("點位置3");
        }

        private void pictureBox70_MouseUp(object sender, MouseEventArgs e)
        {
            // While t2 is 0 the button keeps its "3" image on every mouse event. Otherwise it
            // shows the normal or hover image.
            if (t2 == 0)
            {
                pictureBox70.Image = LoadResourcImg("點位置3");
            }
            else
            {
                pictureBox70.Image = LoadResourcImg("點位置");
            }
        }

        private void pictureBox70_MouseEnter(object sender, EventArgs e)
        {
            if (t2 == 0)
            {
                pictureBox70.Image = LoadResourcImg("點位置3");
            }
            else
            {
                pictureBox70.Image = LoadResourcImg("點位置2");
            }
        }

        private void pictureBox70_MouseLeave(object sender, EventArgs e)
        {
            if (t2 == 0)
            {
                pictureBox70.Image = LoadResourcImg("點位置3");
            }
            else
            {
                pictureBox70.Image = LoadResourcImg("點位置");
            }
        }

        /// <summary>
        /// Monitor page button. It uses the same H0813/H0815 test as pictureBox70, with its own
        /// message key, and opens Nodes[0].Nodes[2] when the test fails.
        /// </summary>
        private void pictureBox72_Click(object sender, EventArgs e)
        {
            seed();//產生範例值
            if (H0813 == "0" && H0815 == "0")//要求管理層密碼
            {
                part_DGV.EndEdit();
                point_DGV.EndEdit();
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                tab_key = 1;
                MessageBox.Show(Language_Change("pictureBox72_Click_1"));
            }
            else
            {
                part_DGV.EndEdit();
                point_DGV.EndEdit();
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[2];
            }
        }

        private void pictureBox72_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox72.Image = LoadResourcImg("監測3");
        }

        private void pictureBox72_MouseUp(object sender, MouseEventArgs e)
        {
            // Here the held "3" image applies when t2 is -4.
            if (t2 == -4)
            {
                pictureBox72.Image = LoadResourcImg("監測3");
            }
            else
            {
                pictureBox72.Image = LoadResourcImg("監測");
            }
        }
        private void pictureBox72_MouseEnter(object sender, EventArgs e)
        {
            if (t2 == -4)
            {
                pictureBox72.Image = LoadResourcImg("監測3");
            }
            else
            {
                pictureBox72.Image = LoadResourcImg("監測2");
            }
        }
        private void pictureBox72_MouseLeave(object sender, EventArgs e)
        {
            if (t2 == -4)
            {
                pictureBox72.Image = LoadResourcImg("監測3");
            }
            else
            {
                pictureBox72.Image = LoadResourcImg("監測");
            }
        }

        /// <summary>
        /// Returns to the parameter page remembered in tab_key. Values 1 to 8 select child tab_key
        /// - 1 of Nodes[0].Nodes[3].
        /// </summary>
        private void pictureBox73_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            if (tab_key == 1)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
            }
            else if (tab_key == 2)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[1];
            }
            else if (tab_key == 3)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[2];
            }
            else if (tab_key == 4)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[3];
            }
            else if (tab_key == 5)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[4];
            }
            else if (tab_key == 6)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[5];
            }
            else if (tab_key == 7)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[6];
            }
            else if (tab_key == 8)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[7];
            }
            else
            {
                // Any other tab_key, such as 0, falls back to the first child and stores 1 so the
                // next call takes the first branch.
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                tab_key = 1;
            }
        }

        private void pictureBox73_MouseDown(object sender, MouseEventArgs e)
        {
            // Both branches load "參數3", so a press shows the same image whatever t2 is.
            if (t2 >= 1 && t2 <= 10)
            {
                pictureBox73.Image = LoadResourcImg("參數3");
            }
            else
            {
                pictureBox73.Image = LoadResourcImg("參數3");
            }
        }

        private void pictureBox73_MouseUp(object sender, MouseEventArgs e)
        {
            // For t2 from 1 to 10 inclusive the "3" image stays on release, hover and leave.
            if (t2 >= 1 && t2 <= 10)
            {
                pictureBox73.Image = LoadResourcImg("參數3");
            }
            else
            {
                pictureBox73.Image = LoadResourcImg("參數");
            }

        }

        private void pictureBox73_MouseEnter(object sender, EventArgs e)
        {
            if (t2 >= 1 && t2 <= 10)
            {
                pictureBox73.Image = LoadResourcImg("參數3");
            }
            else
            {
                pictureBox73.Image = LoadResourcImg("參數2");
            }
        }

        private void pictureBox73_MouseLeave(object sender, EventArgs e)
        {
            if (t2 >= 1 && t2 <= 10)
            {
                pictureBox73.Image = LoadResourcImg("參數3");
            }
            else
            {
                pictureBox73.Image = LoadResourcImg("參數");
            }
        }

        /// <summary>
        /// Opens the first parameter child and records tab_key 1. Unlike pictureBox75 to
        /// pictureBox78, it commits edits in both grids first.
        /// </summary>
        private void pictureBox74_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
            tab_key = 1;
        }

        private void pictureBox74_MouseDown(object sender, MouseEventArgs e)
        {
            // Any exception from loading the image is swallowed, so the button keeps its previous
            // image.
            try
            {
                pictureBox74.Image = LoadResourcImg(馬達參數3);
            }
            catch
            {
            }
        }

        private void pictureBox74_MouseUp(object sender, MouseEventArgs e)
        {
            // Release leaves the choice of images to Parameter_pic_switch, as do the other
            // parameter buttons.
            Parameter_pic_switch();
        }

        private void pictureBox74_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Tests whether the selected node is child 0 of child 3 under a root at index 0.
                // With no selection, or a node too near the root, the Parent chain throws and the
                // empty catch leaves the image unchanged.
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 0)
                {
                    pictureBox74.Image = LoadResourcImg(馬達參數3);
                }
                else
                {
                    pictureBox74.Image = LoadResourcImg(馬達參數2);
                }
            }
            catch
            {
            }
        }

        private void pictureBox74_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 0)
                {
                    pictureBox74.Image = LoadResourcImg(馬達參數3);
                }
                else
                {
                    pictureBox74.Image = LoadResourcImg(馬達參數);
                }
            }
            catch
            {
            }
        }

        private void pictureBox75_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The resource name comes from the field or variable 推力參數3, not from a string
                // literal.
                pictureBox75.Image = LoadResourcImg(推力參數3);
            }
            catch
            {
            }
        }

        private void pictureBox75_MouseUp(object sender, MouseEventArgs e)
        {
            Parameter_pic_switch();
        }

        private void pictureBox75_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Same selected-node test as pictureBox74, with child index 1 as the selected
                // page.
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 1)
                {
                    pictureBox75.Image = LoadResourcImg(推力參數3);
                }
                else
                {
                    pictureBox75.Image = LoadResourcImg(推力參數2);
                }
            }
            catch
            {
            }
        }

        private void pictureBox75_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 1)
                {
                    pictureBox75.Image = LoadResourcImg(推力參數3);
                }
                else
                {
                    pictureBox75.Image = LoadResourcImg(推力參數);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens child 1 of Nodes[0].Nodes[3] and sets tab_key to 2. Only part_DGV has its edit
        /// committed here.
        /// </summary>
        private void pictureBox75_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[1];
            tab_key = 2;
        }

        private void pictureBox76_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pictureBox76.Image = LoadResourcImg(共通參數3);
            }
            catch
            {
            }
        }

        private void pictureBox76_MouseUp(object sender, MouseEventArgs e)
        {
            Parameter_pic_switch();
        }

        private void pictureBox76_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Same path test with child index 2. A null SelectedNode is caught and ignored.
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 2)
                {
                    pictureBox76.Image = LoadResourcImg(共通參數3);
                }
                else
                {
                    pictureBox76.Image = LoadResourcImg(共通參數2);
                }
            }
            catch
            {
            }
        }

        private void pictureBox76_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 2)
                {
                    pictureBox76.Image = LoadResourcImg(共通參數3);
                }
                else
                {
                    pictureBox76.Image = LoadResourcImg(共通參數);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Child 2 pairs with tab_key 3, keeping pictureBox73_Click's mapping of tab_key - 1.
        /// </summary>
        private void pictureBox76_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[2];
            tab_key = 3;
        }

        private void pictureBox77_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pictureBox77.Image = LoadResourcImg(輸入參數3);
            }
            catch
            {
            }
        }

        private void pictureBox77_MouseUp(object sender, MouseEventArgs e)
        {
            Parameter_pic_switch();
        }

        private void pictureBox77_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Same path test with child index 3.
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 3)
                {
                    pictureBox77.Image = LoadResourcImg(輸入參數3);
                }
                else
                {
                    pictureBox77.Image = LoadResourcImg(輸入參數2);
                }
            }
            catch
            {
            }
        }

        private void pictureBox77_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 3)
                {
                    pictureBox77.Image = LoadResourcImg(輸入參數3);
                }
                else
                {
                    pictureBox77.Image = LoadResourcImg(輸入參數);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Child 3 pairs with tab_key 4.
        /// </summary>
        private void pictureBox77_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[3];
            tab_key = 4;
        }

        private void pictureBox78_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pictureBox78.Image = LoadResourcImg(輸出參數3);
            }
            catch
            {
            }
        }

        private void pictureBox78_MouseUp(object sender, MouseEventArgs e)
        {
            Parameter_pic_switch();
        }

        private void pictureBox78_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Same path test with child index 4.
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 4)
                {
                    pictureBox78.Image = LoadResourcImg(輸出參數3);
                }
                else
                {
                    pictureBox78.Image = LoadResourcImg(輸出參數2);
                }
            }
            catch
            {
            }
        }

        private void pictureBox78_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 4)
                {
                    pictureBox78.Image = LoadResourcImg(輸出參數3);
                }
                else
                {
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Child 4 pairs with tab_key 5. Only part_DGV has its edit committed.
        /// </summary>
        private void pictureBox78_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[4];
            tab_key = 5;
        }

        private void pictureBox79_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // As with the other parameter buttons, a failed image load is ignored and the old
                // image stays.
                pictureBox79.Image = LoadResourcImg(速度參數3);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parameter_pic_switch handles release, the same as for pictureBox74 to pictureBox78.
        /// </summary>
        private void pictureBox79_MouseUp(object sender, MouseEventArgs e)
        {
            Parameter_pic_switch();
        }
    }
}
