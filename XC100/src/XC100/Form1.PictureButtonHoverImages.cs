/*
 * Swaps the images of the form's picture-box buttons as the mouse enters, presses, releases and
 * leaves them, and runs several drag sliders that turn a thumb's horizontal position into a value
 * on a numeric control. Images come either from LoadResourcImg, looked up by name, or from the
 * typed Properties.Resources members. Each slider works through one shared field pair: MouseDown
 * sets its MoveFlag and records the grab point in xPos. MouseMove shifts Left by the pointer's
 * offset from that point and clamps it to the track, and LocationChanged scales the new Left into
 * the target control's range. MouseUp clears the flag, and the arrow boxes beside each slider step
 * the same control by a fixed amount. The clear-count click builds two checksummed frames into
 * Mobile_Instruction_table_2 and then sets m_SendData2.
 */
using System;
using System.Windows.Forms;

namespace XC100 {
    public partial class Form1 : Form {
        //---圖形控制---//
        /// <summary>
        /// 讀取參數圖形用
        /// </summary>
        private void pic_TB8_MouseLeave(object sender, EventArgs e) {
            // Leaving and releasing both restore the plain image, so the button never keeps a
            // hover or pressed look after either event.
            pic_TB8.Image = LoadResourcImg("TB_參數讀取");
        }
        private void pic_TB8_MouseUp(object sender, MouseEventArgs e) {
            pic_TB8.Image = LoadResourcImg("TB_參數讀取");
        }
        /// <summary>
        /// 單筆回寫圖形用
        /// </summary>
        private void pic_TB9_MouseDown(object sender, MouseEventArgs e) {
            // These buttons follow one suffix pattern: no suffix for idle, "2" for hover and "3"
            // for pressed. TB10 and TB11 use the same pattern.
            pic_TB9.Image = LoadResourcImg("TB_點回寫3");
        }

        private void pic_TB9_MouseEnter(object sender, EventArgs e) {
            pic_TB9.Image = LoadResourcImg("TB_點回寫2");
        }

        private void pic_TB9_MouseLeave(object sender, EventArgs e) {
            // Leaving returns to the idle image.
            pic_TB9.Image = LoadResourcImg("TB_點回寫");
        }

        private void pic_TB9_MouseUp(object sender, MouseEventArgs e) {
            // Releasing also returns to the idle image rather than the "2" hover image, even
            // though the pointer is still over the box.
            pic_TB9.Image = LoadResourcImg("TB_點回寫");
        }
        /// <summary>
        /// 參數回寫圖形用
        /// </summary>
        private void pic_TB10_MouseDown(object sender, MouseEventArgs e) {
            pic_TB10.Image = LoadResourcImg("TB_參數回寫3");
        }

        private void pic_TB10_MouseEnter(object sender, EventArgs e) {
            pic_TB10.Image = LoadResourcImg("TB_參數回寫2");
        }

        private void pic_TB10_MouseLeave(object sender, EventArgs e) {
            pic_TB10.Image = LoadResourcImg("TB_參數回寫");
        }

        private void pic_TB10_MouseUp(object sender, MouseEventArgs e) {
            pic_TB10.Image = LoadResourcImg("TB_參數回寫");
        }
        /// <summary>
        /// 全部回寫圖形用
        /// </summary>
        private void pic_TB11_MouseDown(object sender, MouseEventArgs e) {
            pic_TB11.Image = LoadResourcImg("TB_全部回寫3");
        }

        private void pic_TB11_MouseEnter(object sender, EventArgs e) {
            pic_TB11.Image = LoadResourcImg("TB_全部回寫2");
        }

        private void pic_TB11_MouseLeave(object sender, EventArgs e) {
            pic_TB11.Image = LoadResourcImg("TB_全部回寫");
        }

        private void pic_TB11_MouseUp(object sender, MouseEventArgs e) {
            pic_TB11.Image = LoadResourcImg("TB_全部回寫");
        }

        /// <summary>
        /// 單位轉換圖形用
        /// </summary>
        private void pic_TB12_MouseDown(object sender, MouseEventArgs e) {
            // Pulse_mm_key picks the unit letter in the image name: 1 gives P, 2 gives L and 0
            // gives M, with "3" as the pressed suffix. Any other key value leaves the current
            // image in place.
            if (Pulse_mm_key == 1)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換P3");
            else if (Pulse_mm_key == 2)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換L3");
            else if (Pulse_mm_key == 0)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M3");
        }

        private void pic_TB12_MouseEnter(object sender, EventArgs e) {
            // Same key-to-letter mapping as MouseDown, using the "2" hover variants.
            if (Pulse_mm_key == 1)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換P2");
            else if (Pulse_mm_key == 2)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換L2");
            else if (Pulse_mm_key == 0)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M2");
        }

        private void pic_TB12_MouseLeave(object sender, EventArgs e) {
            // Same mapping with the suffix-less idle variants, so the idle image always matches
            // the current unit.
            if (Pulse_mm_key == 1)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
            else if (Pulse_mm_key == 2)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
            else if (Pulse_mm_key == 0)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
        }

        private void pic_TB12_MouseUp(object sender, MouseEventArgs e) {
            // Releasing shows the idle variant for the current unit, the same as leaving.
            if (Pulse_mm_key == 1)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
            else if (Pulse_mm_key == 2)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
            else if (Pulse_mm_key == 0)
                pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
        }
        /// <summary>
        /// 連線終止圖形用
        /// </summary>
        private void pic_TB13_MouseDown(object sender, MouseEventArgs e) {
            // Enabled chooses between the live set (idle, "2" hover, "3" pressed) and the "1"
            // image, which these four handlers show in every state while the box is disabled.
            if (pic_TB13.Enabled == true)
                pic_TB13.Image = LoadResourcImg("TB_連線終止3");
            else
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");
        }

        private void pic_TB13_MouseEnter(object sender, EventArgs e) {
            // Hover shows "2" while enabled and otherwise the same "1" image as the other states.
            if (pic_TB13.Enabled == true)
                pic_TB13.Image = LoadResourcImg("TB_連線終止2");
            else
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");
        }

        private void pic_TB13_MouseLeave(object sender, EventArgs e) {
            if (pic_TB13.Enabled == true)
                pic_TB13.Image = LoadResourcImg("TB_連線終止");
            else
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");
        }

        private void pic_TB13_MouseUp(object sender, MouseEventArgs e) {
            if (pic_TB13.Enabled == true)
                pic_TB13.Image = LoadResourcImg("TB_連線終止");
            else
                pic_TB13.Image = LoadResourcImg("TB_連線終止1");
        }
        /// <summary>
        /// Language圖形用
        /// </summary>
        private void pic_TB14_MouseDown(object sender, MouseEventArgs e) {
            // This button reads typed Properties.Resources members instead of looking images up by
            // name, with the same idle, "2" and "3" suffixes.
            pic_TB14.Image = Properties.Resources.TB_Language3;
        }

        private void pic_TB14_MouseEnter(object sender, EventArgs e) {
            pic_TB14.Image = Properties.Resources.TB_Language2;
        }

        private void pic_TB14_MouseLeave(object sender, EventArgs e) {
            pic_TB14.Image = Properties.Resources.TB_Language;
        }

        private void pic_TB14_MouseUp(object sender, MouseEventArgs e) {
            // Releasing restores the idle image, the same as leaving.
            pic_TB14.Image = Properties.Resources.TB_Language;
        }
        /// <summary>
        /// 頻率轉換圖形用
        /// </summary>
        private void pictureBox130_MouseDown(object sender, MouseEventArgs e) {
            // The arrow boxes use bar_left for both idle and pressed and bar_left2 for hover.
            pictureBox130.Image = Properties.Resources.bar_left;
        }

        private void pictureBox130_MouseEnter(object sender, EventArgs e) {
            pictureBox130.Image = Properties.Resources.bar_left2;
        }

        private void pictureBox130_MouseLeave(object sender, EventArgs e) {
            pictureBox130.Image = Properties.Resources.bar_left;
        }

        private void pictureBox130_MouseUp(object sender, MouseEventArgs e) {
            // Releasing shows the hover image because the pointer is still over the box after a
            // click.
            pictureBox130.Image = Properties.Resources.bar_left2;
        }
        /// <summary>
        /// 點動速度圖形用
        /// </summary>
        private void pictureBox101_MouseDown(object sender, MouseEventArgs e) {
            pictureBox101.Image = Properties.Resources.bar_left;
        }

        private void pictureBox101_MouseEnter(object sender, EventArgs e) {
            pictureBox101.Image = Properties.Resources.bar_left2;
        }

        private void pictureBox101_MouseLeave(object sender, EventArgs e) {
            pictureBox101.Image = Properties.Resources.bar_left;
        }

        private void pictureBox101_MouseUp(object sender, MouseEventArgs e) {
            pictureBox101.Image = Properties.Resources.bar_left2;
        }
        /// <summary>
        /// 頻率移動bar
        /// </summary>
        private void pictureBox132_MouseDown(object sender, MouseEventArgs e) {
            // e.X is measured inside the thumb, so xPos_132 holds where on the thumb the drag
            // began. MouseMove later compares against this point.
            pictureBox132.Image = Properties.Resources.bar_button;
            // While this flag is set, MouseMove moves the thumb. When it is clear, MouseMove only
            // re-applies the clamp.
            MoveFlag_132 = true;
            xPos_132 = e.X;
        }

        private void pictureBox132_MouseEnter(object sender, EventArgs e) {
            pictureBox132.Image = Properties.Resources.bar_button2;
        }

        private void pictureBox132_MouseLeave(object sender, EventArgs e) {
            pictureBox132.Image = Properties.Resources.bar_button;
        }

        private void pictureBox132_MouseUp(object sender, MouseEventArgs e) {
            // The hover image returns because the pointer is still over the thumb on release.
            pictureBox132.Image = Properties.Resources.bar_button2;
            // Clearing the flag ends the drag, so later moves over the thumb no longer shift it.
            MoveFlag_132 = false;
        }
        /// <summary>
        /// 點動速度bar
        /// </summary>
        private void pictureBox103_MouseDown(object sender, MouseEventArgs e) {
            pictureBox103.Image = Properties.Resources.bar_button;
            // The flag and grab point serve the jog-speed thumb in the same way as MoveFlag_132
            // and xPos_132.
            MoveFlag_103 = true;
            xPos_103 = e.X;

        }

        private void pictureBox103_MouseEnter(object sender, EventArgs e) {
            pictureBox103.Image = Properties.Resources.bar_button2;
        }

        private void pictureBox103_MouseLeave(object sender, EventArgs e) {
            pictureBox103.Image = Properties.Resources.bar_button;
        }

        private void pictureBox103_MouseUp(object sender, MouseEventArgs e) {
            pictureBox103.Image = Properties.Resources.bar_button2;
            // Clearing the flag stops pictureBox103_MouseMove from shifting the thumb.
            MoveFlag_103 = false;
        }
        /// <summary>
        /// 點動向右箭頭
        /// </summary>
        private void pictureBox131_MouseDown(object sender, MouseEventArgs e) {
            // Right arrows mirror the left ones: bar_right for idle and pressed, bar_right2 for
            // hover.
            pictureBox131.Image = Properties.Resources.bar_right;
        }

        private void pictureBox131_MouseEnter(object sender, EventArgs e) {
            pictureBox131.Image = Properties.Resources.bar_right2;
        }

        private void pictureBox131_MouseLeave(object sender, EventArgs e) {
            pictureBox131.Image = Properties.Resources.bar_right;
        }

        private void pictureBox131_MouseUp(object sender, MouseEventArgs e) {
            // After release the box keeps the hover image.
            pictureBox131.Image = Properties.Resources.bar_right2;
        }
        /// <summary>
        /// 點動速度向右箭頭
        /// </summary>
        private void pictureBox102_MouseDown(object sender, MouseEventArgs e) {
            pictureBox102.Image = Properties.Resources.bar_right;
        }

        private void pictureBox102_MouseEnter(object sender, EventArgs e) {
            pictureBox102.Image = Properties.Resources.bar_right2;
        }

        private void pictureBox102_MouseLeave(object sender, EventArgs e) {
            pictureBox102.Image = Properties.Resources.bar_right;
        }

        private void pictureBox102_MouseUp(object sender, MouseEventArgs e) {
            pictureBox102.Image = Properties.Resources.bar_right2;
        }
        /// <summary>
        /// 運轉速度向左
        /// </summary>
        private void pictureBox140_MouseDown(object sender, MouseEventArgs e) {
            pictureBox140.Image = Properties.Resources.bar_left;
        }

        private void pictureBox140_MouseEnter(object sender, EventArgs e) {
            pictureBox140.Image = Properties.Resources.bar_left2;
        }

        private void pictureBox140_MouseLeave(object sender, EventArgs e) {
            pictureBox140.Image = Properties.Resources.bar_left;
        }

        private void pictureBox140_MouseUp(object sender, MouseEventArgs e) {
            pictureBox140.Image = Properties.Resources.bar_left2;
        }
        /// <summary>
        /// 運轉區間X向左
        /// </summary>
        private void pictureBox122_MouseDown(object sender, MouseEventArgs e) {
            pictureBox122.Image = Properties.Resources.bar_left;
        }

        private void pictureBox122_MouseEnter(object sender, EventArgs e) {
            pictureBox122.Image = Properties.Resources.bar_left2;
        }

        private void pictureBox122_MouseLeave(object sender, EventArgs e) {
            pictureBox122.Image = Properties.Resources.bar_left;
        }

        private void pictureBox122_MouseUp(object sender, MouseEventArgs e) {
            pictureBox122.Image = Properties.Resources.bar_left2;
        }
        /// <summary>
        /// 運轉區間Y向左
        /// </summary>
        private void pictureBox128_MouseDown(object sender, MouseEventArgs e) {
            pictureBox128.Image = Properties.Resources.bar_left;
        }

        private void pictureBox128_MouseEnter(object sender, EventArgs e) {
            pictureBox128.Image = Properties.Resources.bar_left2;
        }

        private void pictureBox128_MouseLeave(object sender, EventArgs e) {
            pictureBox128.Image = Properties.Resources.bar_left;
        }

        private void pictureBox128_MouseUp(object sender, MouseEventArgs e) {
            pictureBox128.Image = Properties.Resources.bar_left2;
        }
        /// <summary>
        /// 運轉速度bar移動
        /// </summary>
        private void pictureBox142_MouseDown(object sender, MouseEventArgs e) {
            // Here the flag and grab point are set before the image changes, while the other
            // thumbs change the image first. Both steps happen within the same handler.
            MoveFlag_142 = true;
            xPos_142 = e.X;
            pictureBox142.Image = Properties.Resources.bar_button;
        }

        private void pictureBox142_MouseEnter(object sender, EventArgs e) {
            pictureBox142.Image = Properties.Resources.bar_button2;
        }

        private void pictureBox142_MouseLeave(object sender, EventArgs e) {
            pictureBox142.Image = Properties.Resources.bar_button;
        }

        private void pictureBox142_MouseUp(object sender, MouseEventArgs e) {
            pictureBox142.Image = Properties.Resources.bar_button2;
            // Clearing the flag stops pictureBox142_MouseMove from moving the run-speed thumb.
            MoveFlag_142 = false;
        }
        /// <summary>
        /// 運轉區間X軸
        /// </summary>
        private void pictureBox124_MouseDown(object sender, MouseEventArgs e) {
            pictureBox124.Image = Properties.Resources.bar_button;
            // This thumb drives numericUpDown1 through pictureBox124_LocationChanged, which only
            // acts while this flag is set.
            MoveFlag_124 = true;
            xPos_124 = e.X;
        }

        private void pictureBox124_MouseEnter(object sender, EventArgs e) {
            pictureBox124.Image = Properties.Resources.bar_button2;
        }

        private void pictureBox124_MouseLeave(object sender, EventArgs e) {
            pictureBox124.Image = Properties.Resources.bar_button;
        }

        private void pictureBox124_MouseUp(object sender, MouseEventArgs e) {
            pictureBox124.Image = Properties.Resources.bar_button2;
            // With the flag cleared, later position changes of this thumb stop updating
            // numericUpDown1.
            MoveFlag_124 = false;
        }
        /// <summary>
        /// 運轉區間Y軸
        /// </summary>
        private void pictureBox135_MouseDown(object sender, MouseEventArgs e) {
            pictureBox135.Image = Properties.Resources.bar_button;
            // This thumb drives numericUpDown2 and, like pictureBox124, only updates it while the
            // flag is set.
            MoveFlag_135 = true;
            xPos_135 = e.X;
        }

        private void pictureBox135_MouseEnter(object sender, EventArgs e) {
            pictureBox135.Image = Properties.Resources.bar_button2;
        }

        private void pictureBox135_MouseLeave(object sender, EventArgs e) {
            pictureBox135.Image = Properties.Resources.bar_button;
        }

        private void pictureBox135_MouseUp(object sender, MouseEventArgs e) {
            pictureBox135.Image = Properties.Resources.bar_button2;
            // Clearing the flag also stops pictureBox135_LocationChanged from writing
            // numericUpDown2.
            MoveFlag_135 = false;
        }
        /// <summary>
        /// 運轉速度向右
        /// </summary>
        private void pictureBox141_MouseDown(object sender, MouseEventArgs e) {
            // This box shows bar_right in all four handlers, so it gives no hover or press
            // feedback, unlike the other arrows.
            pictureBox141.Image = Properties.Resources.bar_right;
        }

        private void pictureBox141_MouseEnter(object sender, EventArgs e) {
            pictureBox141.Image = Properties.Resources.bar_right;
        }

        private void pictureBox141_MouseLeave(object sender, EventArgs e) {
            pictureBox141.Image = Properties.Resources.bar_right;
        }

        private void pictureBox141_MouseUp(object sender, MouseEventArgs e) {
            pictureBox141.Image = Properties.Resources.bar_right;
        }
        /// <summary>
        /// 運轉區間X向右
        /// </summary>
        private void pictureBox123_MouseDown(object sender, MouseEventArgs e) {
            // Same idle, hover and pressed images as the other right arrows.
            pictureBox123.Image = Properties.Resources.bar_right;
        }

        private void pictureBox123_MouseEnter(object sender, EventArgs e) {
            pictureBox123.Image = Properties.Resources.bar_right2;
        }

        private void pictureBox123_MouseLeave(object sender, EventArgs e) {
            pictureBox123.Image = Properties.Resources.bar_right;
        }

        private void pictureBox123_MouseUp(object sender, MouseEventArgs e) {
            pictureBox123.Image = Properties.Resources.bar_right2;
        }
        /// <summary>
        /// 運轉區間Y向右
        /// </summary>
        private void pictureBox129_MouseDown(object sender, MouseEventArgs e) {
            pictureBox129.Image = Properties.Resources.bar_right;
        }

        private void pictureBox129_MouseEnter(object sender, EventArgs e) {
            pictureBox129.Image = Properties.Resources.bar_right2;
        }

        private void pictureBox129_MouseLeave(object sender, EventArgs e) {
            pictureBox129.Image = Properties.Resources.bar_right;
        }

        private void pictureBox129_MouseUp(object sender, MouseEventArgs e) {
            pictureBox129.Image = Properties.Resources.bar_right2;
        }
        /// <summary>
        /// 恢復連線圖形用
        /// </summary>
        private void pictureBox137_Click(object sender, EventArgs e) {
            // When First_Reply_Origin is 0, only Button_Servo_ON runs. Any other value also runs
            // Button_turn afterwards. Both paths then reset the image to "恢復連線1" and hide the box.
            if (First_Reply_Origin == 0) {
                Button_Servo_ON();
                pictureBox137.Image = LoadResourcImg("恢復連線1");
                // Hiding the box removes it from view, so it cannot be clicked again until other
                // code shows it.
                pictureBox137.Visible = false;
            } else {
                Button_Servo_ON();
                Button_turn();
                pictureBox137.Image = LoadResourcImg("恢復連線1");
                pictureBox137.Visible = false;
            }
        }

        private void pictureBox137_MouseDown(object sender, MouseEventArgs e) {
            // In this box the pressed state shares the suffix-less image with idle, and "2" is the
            // hover image.
            pictureBox137.Image = LoadResourcImg("恢復連線");
        }

        private void pictureBox137_MouseEnter(object sender, EventArgs e) {
            pictureBox137.Image = LoadResourcImg("恢復連線2");
        }

        private void pictureBox137_MouseLeave(object sender, EventArgs e) {
            pictureBox137.Image = LoadResourcImg("恢復連線");
        }

        private void pictureBox137_MouseUp(object sender, MouseEventArgs e) {
            // Release shows the hover image, the same as MouseEnter.
            pictureBox137.Image = LoadResourcImg("恢復連線2");
        }

        /// <summary>
        /// 點動左右箭頭
        /// </summary>
        private void pictureBox131_Click(object sender, EventArgs e) {
            try {
                // This steps by 0.01 whatever the unit. NumericUpDown throws
                // ArgumentOutOfRangeException when a value falls outside Minimum..Maximum, and the
                // empty catch swallows it, so at a limit the click does nothing.
                INCHING_value.Value = INCHING_value.Value + 0.01M;
            }
            catch {
            }
        }

        private void pictureBox130_Click(object sender, EventArgs e) {
            try {
                // At the lower limit the same swallowed exception leaves the value unchanged.
                INCHING_value.Value = INCHING_value.Value - 0.01M;
            }
            catch {
            }
        }

        /// <summary>
        /// 頻率拉霸移動
        /// </summary>
        private void pictureBox132_MouseMove(object sender, MouseEventArgs e) {
            // The new position starts from the current Left, so a move with the flag clear leaves
            // the thumb where it is, apart from the clamp.
            int Ballx = pictureBox132.Left;
            // e.X is relative to the thumb, which moves with the pointer, so e.X - xPos_132 is the
            // drift since the grab. For example, grabbed at 10 and now at 25, Left grows by 15,
            // and the next move starts from the new Left.
            if (MoveFlag_132) { //如果旗標開啟
                //以滑鼠X座標來決定物件當前的X座標
                Ballx += Convert.ToInt16(e.X - xPos_132);
            }
            // The thumb is clamped to Left 0..205. The same 205 is the divisor in
            // pictureBox132_LocationChanged, so the track ends map to 0 and the full value.
            if (Ballx >= 205) {
                Ballx = 205;
            }
            else if (Ballx <= 0) {
                Ballx = 0;
            }
            //將新的x座標代回給PictureBox去呈現       
            pictureBox132.Left = Ballx;
        }
        /// <summary>
        /// This runs on every Left change, including moves made without a drag, because it does not
        /// check MoveFlag_132. It rescales Left into INCHING_value.
        /// </summary>
        private void pictureBox132_LocationChanged(object sender, EventArgs e) {

            // IsPluNegative receives the minimum as text. Its result decides between offsetting
            // the value by the minimum and clamping it into range.
            bool IsNegative = IsPluNegative(INCHING_value.Minimum.ToString());
            decimal decimal_maximum = new decimal(1);
            decimal x = pictureBox132.Left;
            decimal value = new decimal(0);
            // The unit key sets the top of the scale and the rounding. Key 0 uses a scale of 1 at
            // two decimals, so Left 103 gives 103/205 = 0.5024 → 0.50. Key 1 uses 100 with whole
            // numbers, so 103 gives 50.24 → 50. Key 2 uses 39, so 103 gives 19.595 → 20.
            if (Pulse_mm_key == 0) {
                decimal_maximum = new decimal(1);
                // The quotient goes through double for Math.Round with AwayFromZero, so a value
                // exactly at .5 rounds up, and it is then cast back to decimal.
                value = (decimal)Math.Round(Convert.ToDouble((decimal_maximum * x) / 205), 2, MidpointRounding.AwayFromZero);
            }
            else if (Pulse_mm_key == 1) {
                decimal_maximum = new decimal(100);
                value = (decimal)Math.Round(Convert.ToDouble((decimal_maximum * x) / 205), 0, MidpointRounding.AwayFromZero);
            }
            else if (Pulse_mm_key == 2) {
                decimal_maximum = new decimal(39);
                value = (decimal)Math.Round(Convert.ToDouble((decimal_maximum * x) / 205), 0, MidpointRounding.AwayFromZero);
            }
            // With a negative minimum, value - (Minimum * -1) equals value + Minimum, shifting the
            // scale down. For example, Minimum -50 and value 30 give -20. This branch does no
            // clamping before the assignment.
            if (IsNegative) {
                this.INCHING_value.Value = value - (this.INCHING_value.Minimum * (-1));
            }
            else {
                // With a non-negative minimum, the value is clamped into Minimum..Maximum before
                // assignment. For example, Minimum 1 and Left 0 give value 0, which is raised to
                // 1.
                if (value <= INCHING_value.Minimum) {
                    value = INCHING_value.Minimum;
                }
                else if (value >= INCHING_value.Maximum) {
                    value = INCHING_value.Maximum;
                }
                this.INCHING_value.Value = value;
            }
        }


        /// <summary>
        /// 點動速度拉霸
        /// </summary>
        private void pictureBox103_LocationChanged(object sender, EventArgs e) {
            // The jog-speed thumb maps Left 0..205 onto 0..100 in whole numbers. For example, Left
            // 205 gives 100, Left 103 gives 50.24 → 50, and Left 1 gives 0.49 → 0.
            bool IsNegative = IsPluNegative(Jog_Speed.Minimum.ToString());
            decimal decimal_maximum = new decimal(100);
            decimal x = pictureBox103.Left;
            int value = 0;
            value = (int)Math.Round(Convert.ToDouble((decimal_maximum * x) / 205), 0, MidpointRounding.AwayFromZero);
            if (IsNegative) {
                // A negative minimum shifts the scale the same way as in the inching slider,
                // without clamping.
                this.Jog_Speed.Value = value - (this.Jog_Speed.Minimum * (-1));
            }
            else {
                if (value <= Jog_Speed.Minimum) {
                    // The decimal bound becomes an int through its text so it can be stored in the
                    // int value.
                    value =int.Parse( Jog_Speed.Minimum.ToString());
                }
                else if (value >= Jog_Speed.Maximum) {
                    value = int.Parse(Jog_Speed.Maximum.ToString());
                }
                this.Jog_Speed.Value = value ;
            }
        }

        private void pictureBox102_Click(object sender, EventArgs e) {
            try {   
                // Each click adds one. At the maximum, the out-of-range exception is swallowed and
                // the value stays.
                Jog_Speed.Value += 1;
            }
            catch {
            }
        }

        private void pictureBox101_Click(object sender, EventArgs e) {
            try {
                // Each click subtracts one, and the lower limit is handled the same way.
                Jog_Speed.Value -= 1;
            }
            catch {
            }
        }

        private void pictureBox103_MouseMove(object sender, MouseEventArgs e) {
            // Same drag step as the frequency thumb, using MoveFlag_103 and xPos_103.
            int Ballx = pictureBox103.Left;
            if (MoveFlag_103) { //如果旗標開啟
                //以滑鼠X座標來決定物件當前的X座標
                Ballx += Convert.ToInt16(e.X - xPos_103);
            }
            // The track is 0..205, matching the divisor in pictureBox103_LocationChanged.
            if (Ballx >= 205) {
                Ballx = 205;
            }
            else if (Ballx <= 0) {
                Ballx = 0;
            }
            //將新的x座標代回給PictureBox去呈現       
            pictureBox103.Left = Ballx;
        }

        /// <summary>
        /// 運轉速度拉霸
        /// </summary>
        private void pictureBox142_MouseMove(object sender, MouseEventArgs e) {
            // Same drag step for the run-speed thumb, using MoveFlag_142 and xPos_142.
            int Ballx = pictureBox142.Left;
            if (MoveFlag_142) { //如果旗標開啟
                //以滑鼠X座標來決定物件當前的X座標
                Ballx += Convert.ToInt16(e.X - xPos_142);
            }
            // This track is 0..202, three pixels shorter than the jog and frequency tracks. The
            // same 202 is the divisor in pictureBox142_LocationChanged.
            if (Ballx >= 202) {
                Ballx = 202;
            }
            else if (Ballx <= 0) {
                Ballx = 0;
            }
            //將新的x座標代回給PictureBox去呈現       
            pictureBox142.Left = Ballx;
        }

        /// <summary>
        /// Like the other run-speed handlers, this rescales on every Left change, with no check on
        /// the drag flag.
        /// </summary>
        private void pictureBox142_LocationChanged(object sender, EventArgs e) {
            bool IsNegative = IsPluNegative(move_Speed2.Minimum.ToString());
            decimal decimal_maximum = new decimal(100);
            decimal x = pictureBox142.Left;
            decimal value = new decimal(0);
            // The rounded result is cast to int before being stored in the decimal, so the value
            // is always whole. For example, Left 101 gives 100 × 101 / 202 = 50.
            value = (int)Math.Round(Convert.ToDouble((decimal_maximum * x) / 202), 0, MidpointRounding.AwayFromZero);
            if (IsNegative) {
                // A negative minimum shifts the value by the minimum, with no clamp in this
                // branch.
                this.move_Speed2.Value =value- (this.move_Speed2.Minimum * (-1));
            }
            else {

                // Otherwise the value is clamped into move_Speed2's range before assignment.
                if (value <= move_Speed2.Minimum) {
                    value = move_Speed2.Minimum;
                }
                else if (value >= move_Speed2.Maximum) {
                    value = move_Speed2.Maximum;
                }
                this.move_Speed2.Value = value;
            }
        }

        private void pictureBox124_MouseMove(object sender, MouseEventArgs e) {
            // Same drag step for the X interval thumb.
            int Ballx = pictureBox124.Left;
            if (MoveFlag_124) { //如果旗標開啟
                //以滑鼠X座標來決定物件當前的X座標
                Ballx += Convert.ToInt16(e.X - xPos_124);
            }
            // The X and Y interval tracks are 0..156 px, matching the divisor 156 in their
            // LocationChanged handlers.
            if (Ballx >= 156) {
                Ballx = 156;
            }
            else if (Ballx <= 0) {
                Ballx = 0;
            }
            //將新的x座標代回給PictureBox去呈現       
            pictureBox124.Left = Ballx;
        }

        private void pictureBox135_MouseMove(object sender, MouseEventArgs e) {
            // Same drag step for the Y interval thumb, clamped to the same 0..156 track.
            int Ballx = pictureBox135.Left;
            if (MoveFlag_135) { //如果旗標開啟
                //以滑鼠X座標來決定物件當前的X座標
                Ballx += Convert.ToInt16(e.X - xPos_135);
            }
            if (Ballx >= 156) {
                Ballx = 156;
            }
            else if (Ballx <= 0) {
                Ballx = 0;
            }
            //將新的x座標代回給PictureBox去呈現       
            pictureBox135.Left = Ballx;
        }

        private void pictureBox124_LocationChanged(object sender, EventArgs e) {
            // Unlike the other sliders, this update runs only during a drag. A Left change made
            // while MoveFlag_124 is clear leaves numericUpDown1 untouched.
            if(MoveFlag_124==true){
            bool IsNegative = IsPluNegative(numericUpDown1.Minimum.ToString());
            decimal decimal_maximum = new decimal(1000);
            decimal x = pictureBox124.Left;
            int value = 0;
            // Left 0..156 maps onto 0..1000 in whole numbers. For example, Left 78 gives 500, and
            // Left 1 gives 6.41 → 6.
            value = (int)Math.Round(Convert.ToDouble((decimal_maximum * x) / 156), 0, MidpointRounding.AwayFromZero);
            if (IsNegative) {
                // A negative minimum shifts the result by the minimum without clamping, the same
                // as the other sliders.
                this.numericUpDown1.Value = value - (this.numericUpDown1.Minimum * (-1));
            }
            else {
                // A non-negative minimum clamps the value, using the bounds converted to int
                // through their text.
                if (value <= numericUpDown1.Minimum) {
                    value =int.Parse( numericUpDown1.Minimum.ToString());
                }
                else if (value >= numericUpDown1.Maximum) {
                    value =int.Parse( numericUpDown1.Maximum.ToString());
                }
                this.numericUpDown1.Value = value;
            }
            }
            
        }

        private void pictureBox135_LocationChanged(object sender, EventArgs e) {
            // This is gated on MoveFlag_135, so numericUpDown2 changes only while its thumb is
            // being dragged.
            if(MoveFlag_135 == true){
            bool IsNegative = IsPluNegative(numericUpDown2.Minimum.ToString());
            decimal decimal_maximum = new decimal(1000);
            decimal x = pictureBox135.Left;
            int value = 0;
            // Same 0..156 to 0..1000 scale as the X slider. For example, Left 39 gives 250.
            value = (int)Math.Round(Convert.ToDouble((decimal_maximum * x) / 156), 0, MidpointRounding.AwayFromZero);
            if (IsNegative) {
                this.numericUpDown2.Value = value - (this.numericUpDown2.Minimum * (-1));
            }
            else {
                if (value <=numericUpDown2.Minimum) {
                    value = int.Parse(numericUpDown2.Minimum.ToString());
                }
                else if (value >= numericUpDown2.Maximum) {
                    value = int.Parse(numericUpDown2.Maximum.ToString());
                }
                this.numericUpDown2.Value = value;
            }
            }
            
        }

        private void pictureBox140_Click(object sender, EventArgs e) {
            try {
                // Each click steps the run speed down by one. At Minimum, the exception is
                // swallowed and the value stays.
                move_Speed2.Value -= 1;
            }
            catch {
            }
        }

        private void pictureBox122_Click(object sender, EventArgs e) {
            try {
                // Each click steps the X interval down by one, with the same swallowed-exception
                // behavior at the limit.
                numericUpDown1.Value -= 1;
            }
            catch {
            }
        }

        private void pictureBox128_Click(object sender, EventArgs e) {
            try {
                // Each click steps the Y interval down by one.
                numericUpDown2.Value -= 1;
            }
            catch {
            }
           
        }

        private void pictureBox141_Click(object sender, EventArgs e) {
            try {
                // Each click steps the run speed up by one, stopping silently at Maximum.
                move_Speed2.Value += 1;
            }
            catch {
            }
        }

        private void pictureBox123_Click(object sender, EventArgs e) {
            try {
                // Each click steps the X interval up by one.
                numericUpDown1.Value += 1;
            }
            catch {
            }
        }

        private void pictureBox129_Click(object sender, EventArgs e) {
            try {
                // Each click steps the Y interval up by one.
                numericUpDown2.Value += 1;
            }
            catch {
            }
        }

        private void pictureBox96_Click(object sender, EventArgs e) {
            // The fixed web address is handed to Process.Start, which opens it with the system's
            // default handler.
            System.Diagnostics.Process.Start("http://www.vendor-site.example/");
        }

        private void pictureBox100_MouseDown(object sender, MouseEventArgs e) {
            // switch_datagridview_point chooses the up or down arrow set. The plain image is used
            // for idle and pressed, and the "2" image for hover and release.
            if (switch_datagridview_point == true) {
                pictureBox100.Image = Properties.Resources.bar_up白;
            }
            else if (switch_datagridview_point == false) {
                pictureBox100.Image = Properties.Resources.bar_down白;
            }
        }

        private void pictureBox100_MouseEnter(object sender, EventArgs e) {
            // Hover uses the "2" variant of whichever arrow direction is current.
            if (switch_datagridview_point == true) {
                pictureBox100.Image = Properties.Resources.bar_up白2;
            }
            else if (switch_datagridview_point == false) {
                pictureBox100.Image = Properties.Resources.bar_down白2;
            }
        }

        private void pictureBox100_MouseLeave(object sender, EventArgs e) {
            // Leaving restores the plain variant for the current direction.
            if (switch_datagridview_point == true) {
                pictureBox100.Image = Properties.Resources.bar_up白;
            }
            else if (switch_datagridview_point == false) {
                pictureBox100.Image = Properties.Resources.bar_down白;
            }
        }

        private void pictureBox100_MouseUp(object sender, MouseEventArgs e) {
            // Release shows the hover variant, since the pointer is still over the box.
            if (switch_datagridview_point == true) {
                pictureBox100.Image = Properties.Resources.bar_up白2;
            }
            else if (switch_datagridview_point == false) {
                pictureBox100.Image = Properties.Resources.bar_down白2;
            }
        }

        private void pictureBox96_MouseEnter(object sender, EventArgs e) {
            // Top_web3 is the hover image here, and Top_web2 the idle one.
            pictureBox96.Image = Properties.Resources.Top_web3;
        }

        private void pictureBox96_MouseLeave(object sender, EventArgs e) {
            pictureBox96.Image = Properties.Resources.Top_web2;
        }

        private void pictureBox96_MouseUp(object sender, MouseEventArgs e) {
            // Release shows the hover image again.
            pictureBox96.Image = Properties.Resources.Top_web3;
        }

        //-------------------清除計數----------------------//
        private void pictureBox90_Click(object sender, EventArgs e) {
            // EndInit on move_Speed2 runs before the command is built. Move_Status is then set to
            // 2, and an empty speed text is replaced with "0".
            move_Speed2.EndInit();
            Move_Status = 2;
            if (move_Speed2.Text == "") {
                move_Speed2.Text = "0";
            }
            string paramReadNumberData;
            string LRCdata;
            // The payload is space-separated hex byte text starting with SW_NUM. LRC2 computes the
            // checksum from that text. The checksum is upper-cased and passed through convert16
            // into byte text, and the trailing space is trimmed so it joins the frame cleanly.
            paramReadNumberData = SW_NUM + " 30 36 39 39 39 41 30 38 30 38";
            LRCdata = LRC2(paramReadNumberData);
            LRCdata = LRCdata.ToUpper();
            LRCdata = (convert16(LRCdata).TrimEnd());
            LRCdata = paramReadNumberData + " " + LRCdata;
            // The frame is the leading 3A byte, the payload, the checksum and the trailing 0D 0A
            // bytes. It is also kept in hex_value.
            hex_value = "3A " + LRCdata + " 0D 0A";
            // Row 0 of the table gets the first frame. Row 1 gets the second, so the order of the
            // rows is the order of the two commands.
            Mobile_Instruction_table_2.Rows[0][0] = hex_value;
            // The second frame reuses LRCdata for its checksum, built by the same steps from a
            // different payload.
            LRCdata = SW_NUM + " 30 36 39 39 39 39 30 30 30 30";
            LRCdata = LRC2(LRCdata);
            LRCdata = LRCdata.ToUpper();
            LRCdata = (convert16(LRCdata).TrimEnd());
            // The payload is written out again inline here instead of reusing a variable, so any
            // edit to it must be made both here and in the LRC2 input above.
            Mobile_Instruction_table_2.Rows[1][0] = "3A " + SW_NUM + " 30 36 39 39 39 39 30 30 30 30 "+LRCdata+" 0D 0A";
            // The flag is set only after both table rows hold complete frames.
            m_SendData2 = true;
        }

        private void pictureBox30_MouseHover(object sender, EventArgs e) {
            // The tooltip mirrors label95's text only while that label is visible.
            if (this.label95.Visible == true) {
                this.Type_show.SetToolTip(pictureBox30, this.label95.Text);
            }
            else {
                // Otherwise RemoveAll clears every tooltip held by Type_show, not just the one on
                // pictureBox30.
                Type_show.RemoveAll();
            }
        }

        private void pictureBox90_MouseDown(object sender, MouseEventArgs e) {
            // Clear_Count is the pressed image and Clear_Count2 the hover image.
            pictureBox90.Image = LoadResourcImg("Clear_Count");
        }

        private void pictureBox90_MouseEnter(object sender, EventArgs e) {
            pictureBox90.Image = LoadResourcImg("Clear_Count2");
        }
    }
}
