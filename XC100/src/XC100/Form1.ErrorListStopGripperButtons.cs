/*
 * Event handlers for a group of image buttons on Form1, plus two timers. Hover, press and release
 * swap each button's picture through LoadResourcImg or Properties.Resources, and clicks carry out
 * the button's action. Three buttons move treeView1 to fixed children of Nodes[0].Nodes[3] and set
 * tab_key. One button rebuilds a 50-row dataGridView1 and starts a read with a progress form, and
 * another writes that grid to a text file. A stop button and a reset button each put two
 * instruction strings in Mobile_Instruction_table_2 and raise m_SendData2; two mirrored gripper
 * pictures drag within 0–20 pixels and scale that offset onto hScrollBar3.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace XC100
{
    public partial class Form1 : Form
    {
//===============================================================
        private void pictureBox79_MouseEnter(object sender, EventArgs e)
        {
            // The condition reads three levels of the selected node's ancestry. When no node is
            // selected, or the node lacks a grandparent, the empty catch swallows the exception
            // and the picture stays as it was.
            try
            {
                // The button shows its "3" image while its own target node,
                // Nodes[0].Nodes[3].Nodes[5], is selected, so hovering never hides the marker of
                // the active page.
                if (
                    treeView1.SelectedNode.Parent.Parent.Index == 0 &&
                    treeView1.SelectedNode.Parent.Index == 3 &&
                    treeView1.SelectedNode.Index == 5
                )
                {
                    pictureBox79.Image = LoadResourcImg("速度參數3");
                }
                else
                {
                    pictureBox79.Image = LoadResourcImg("速度參數2");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaving restores the plain image unless this button's page is the selected node, which
        /// keeps the "3" image; the same rule as MouseEnter.
        /// </summary>
        private void pictureBox79_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (
                    treeView1.SelectedNode.Parent.Parent.Index == 0 &&
                    treeView1.SelectedNode.Parent.Index == 3 &&
                    treeView1.SelectedNode.Index == 5
                )
                {
                    pictureBox79.Image = LoadResourcImg("速度參數3");
                }
                else
                {
                    pictureBox79.Image = LoadResourcImg("速度參數");
                }
            }
            catch
            {
            }
        }

        private void pictureBox79_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited in part_DGV before the tree selection changes,
            // so the pending value is not lost when the page switches.
            part_DGV.EndEdit();
            // Nodes[0].Nodes[3].Nodes[5] is the same node that the hover handlers test, which is
            // how the button keeps its "3" image after this click.
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[5];
            // tab_key follows this node's index plus one: 5 gives 6, and the two sibling buttons
            // below use 6→7 and 7→8.
            tab_key = 6;
        }

        /// <summary>
        /// Pressing always shows the "3" image, whatever node is selected; MouseUp then lets
        /// Parameter_pic_switch decide the image to keep.
        /// </summary>
        private void pictureBox80_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pictureBox80.Image = LoadResourcImg("原點參數3");
            }
            catch
            {
            }
        }

        private void pictureBox80_MouseUp(object sender, MouseEventArgs e)
        {
            // Parameter_pic_switch is called here instead of setting a fixed image, so the picture
            // after release depends on the current selection.
            Parameter_pic_switch();
        }

        /// <summary>
        /// Same rule as pictureBox79, but for node index 6 under Nodes[0].Nodes[3].
        /// </summary>
        private void pictureBox80_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (
                    treeView1.SelectedNode.Parent.Parent.Index == 0 &&
                    treeView1.SelectedNode.Parent.Index == 3 &&
                    treeView1.SelectedNode.Index == 6
                )
                {
                    pictureBox80.Image = LoadResourcImg("原點參數3");
                }
                else
                {
                    pictureBox80.Image = LoadResourcImg("原點參數2");
                }
            }
            catch
            {
            }
        }

        private void pictureBox80_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (
                    treeView1.SelectedNode.Parent.Parent.Index == 0 &&
                    treeView1.SelectedNode.Parent.Index == 3 &&
                    treeView1.SelectedNode.Index == 6
                )
                {
                    pictureBox80.Image = LoadResourcImg("原點參數3");
                }
                else
                {
                    pictureBox80.Image = LoadResourcImg("原點參數");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits part_DGV edits, selects node 6 under Nodes[0].Nodes[3] and sets tab_key to 7.
        /// </summary>
        private void pictureBox80_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[6];
            tab_key = 7;
        }

        private void pictureBox81_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pictureBox81.Image = LoadResourcImg("通訊參數3");
            }
            catch
            {
            }
        }

        private void pictureBox81_MouseUp(object sender, MouseEventArgs e)
        {
            Parameter_pic_switch();
        }

        /// <summary>
        /// Same rule as the other parameter buttons, for node index 7.
        /// </summary>
        private void pictureBox81_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (
                    treeView1.SelectedNode.Parent.Parent.Index == 0 &&
                    treeView1.SelectedNode.Parent.Index == 3 &&
                    treeView1.SelectedNode.Index == 7
                )
                {
                    pictureBox81.Image = LoadResourcImg("通訊參數3");
                }
                else
                {
                    pictureBox81.Image = LoadResourcImg("通訊參數2");
                }
            }
            catch
            {
            }
        }

        private void pictureBox81_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (
                    treeView1.SelectedNode.Parent.Parent.Index == 0 &&
                    treeView1.SelectedNode.Parent.Index == 3 &&
                    treeView1.SelectedNode.Index == 7
                )
                {
                    pictureBox81.Image = LoadResourcImg("通訊參數3");
                }
                else
                {
                    pictureBox81.Image = LoadResourcImg("通訊參數");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits part_DGV edits, selects node 7 under Nodes[0].Nodes[3] and sets tab_key to 8.
        /// </summary>
        private void pictureBox81_Click(object sender, EventArgs e)
        {
            part_DGV.EndEdit();
            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[7];
            tab_key = 8;
        }

        /// <summary>
        /// WinForms raises MouseDown before Click for the same press, so this prepares state and
        /// closes the port before pictureBox82_Click starts the read.
        /// </summary>
        private void pictureBox82_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox82.Image = LoadResourcImg("顯示");
            // An empty move_Speed2 is replaced with "0", so code that reads this box later finds
            // digits rather than an empty string.
            if (move_Speed2.Text == "")
            {
                move_Speed2.Text = "0";
            }
            Error_List_message_key = 1;

            // Mobile_Out, SendData2_key and Error_List_message_key are set as a group before the
            // port closes, so whatever checks them sees the new mode when the background worker
            // reports.
            Mobile_Out = 0;
            SendData2_key = 1;

            // sending is cleared before CloseComport, in that order, so no send is flagged as
            // active while the port is being closed.
            sending = false;
            CloseComport(comport);
            // ReportProgress(0) passes control to backgroundWorker1's progress handler on the UI
            // thread; percentage 0 is the value used here.
            backgroundWorker1.ReportProgress(0);
        }

        private void pictureBox82_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox82.Image = LoadResourcImg("顯示2");
        }

        /// <summary>
        /// The hover images change only while the button is enabled; pictureBox82_Click disables
        /// it, so hovering does not change its picture while the read is running.
        /// </summary>
        private void pictureBox82_MouseEnter(object sender, EventArgs e)
        {
            if (pictureBox82.Enabled)
            {
                pictureBox82.Image = LoadResourcImg("顯示2");
            }
        }

        private void pictureBox82_MouseLeave(object sender, EventArgs e)
        {
            if (pictureBox82.Enabled)
            {
                pictureBox82.Image = LoadResourcImg("顯示");
            }
        }

        /// <summary>
        /// Disables the toolbar buttons and gives each one its "1" image, so no other file or
        /// connection action can start during the read.
        /// </summary>
        private void pictureBox82_Click(object sender, EventArgs e)
        {
            pic_TB1.Enabled = false;
            pic_TB1.Image = LoadResourcImg("TB_新增連線1");
            pic_TB2.Enabled = false;
            pic_TB2.Image = LoadResourcImg("TB_新增資料1");
            pic_TB3.Enabled = false;
            pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
            pic_TB5.Enabled = false;
            pic_TB5.Image = LoadResourcImg("TB_複製1");
            pic_TB6.Enabled = false;
            pic_TB6.Image = LoadResourcImg("TB_貼上1");
            pic_TB_State_switch(false);
            // pic_TB12 gets the image for the current unit mode: Pulse_mm_key 1 gives the P image,
            // 2 the L image and 0 the M image. Any other value leaves its image and Enabled state
            // unchanged.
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
            // splitContainer5 and panel16 are hidden, and the button itself is disabled, until the
            // read finishes.
            splitContainer5.Visible = false;
            panel16.Visible = false;

            pictureBox82.Enabled = false;

            // Rows are cleared and unk is reset before refilling, so a second run starts from an
            // empty grid rather than adding to the old rows.
            dataGridView1.Rows.Clear();
            unk = 0;
            DataGridViewRowCollection rows = dataGridView1.Rows;
            // i runs from 0 to 49 inclusive, adding exactly 50 placeholder rows of two
            // single-space cells; pictureBox83_Click later reads these same 50 rows.
            for (int i = 0; i <= 49; i++)
            {
                rows.Add(new object[] { " ", " " });
            }

            // The progress bar and Form6's bar both take the row count, 50 after the loop, as
            // their maximum, so each row filled can advance them by one step.
            progressBar1.Maximum = dataGridView1.Rows.Count;
            FM6 = new Form6();
            // Form6 is shown modeless with this form as owner, so it stays above Form1 while
            // Perform_value_connection8 runs on the UI thread.
            FM6.Show(this);
            FM6.FM6_Bar_max(dataGridView1.Rows.Count);
            Perform_value_connection8();
        }
//===============================================================
        private void pictureBox83_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox83.Image = LoadResourcImg("錯誤訊息列表輸出");
        }

        private void pictureBox83_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox83.Image = LoadResourcImg("錯誤訊息列表輸出2");
        }

        private void pictureBox83_MouseEnter(object sender, EventArgs e)
        {
            pictureBox83.Image = LoadResourcImg("錯誤訊息列表輸出2");
        }

        private void pictureBox83_MouseLeave(object sender, EventArgs e)
        {
            pictureBox83.Image = LoadResourcImg("錯誤訊息列表輸出");
        }

        /// <summary>
        /// Writes the 50 grid rows to a text file, one row per line, with the two cell values
        /// joined by a period.
        /// </summary>
        private void pictureBox83_Click(object sender, EventArgs e)
        {
            if (move_Speed2.Text == "")
            {
                move_Speed2.Text = "0";
            }
            // The using block disposes the dialog after use. Cancelling the dialog writes nothing
            // and leaves G untouched.
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                saveFileDialog1.Filter = "TXT|*.txt";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Rows 0–49 are read by fixed index, matching the 50 rows that
                    // pictureBox82_Click creates; a grid with fewer rows makes the indexer throw.
                    for (int i = 0; i <= 49; i++)
                    {
                        for (int i2 = 0; i2 <= 1; i2++)
                        {
                            string s = dataGridView1.Rows[i].Cells[i2].Value.ToString();
                            G += s;
                            // A period is added only after the first cell (i2 = 0). A row holding
                            // "A" and "B" becomes "A.B" followed by \r\n.
                            if (i2 != 1)
                            {
                                G += ".";
                            }
                        }
                        G += "\r\n";
                    }
                    // G is a field that gathers the whole text. It is cleared only after
                    // StringWrite, so each save starts from an empty string as long as the
                    // previous save reached this line.
                    StringWrite(saveFileDialog1.FileName, G);
                    G = "";
                    // The confirmation text comes from Language_Change with the key
                    // "pictureBox83_Click_1", so it follows the current UI language.
                    MessageBox.Show(Language_Change("pictureBox83_Click_1"));
                }
            }
        }
        //===============================================================
        private void pictureBox84_MouseDown(object sender, MouseEventArgs e)
        {
            // Stops timer8, timer17, timer16 and the Counter_Stop3 recording before anything else,
            // so none of them runs against the reset state set below.
            timer8.Enabled = false;
            Counter_Stop3();
            timer17.Enabled = false;

            timer16.Enabled = false;
            pic_TB_State_switch(true);
            if (move_Speed2.Text == "")
            { move_Speed2.Text = "0"; }

            // The controls are unlocked only when START_B_key is 0 on entry. This handler sets
            // START_B_key to 1 at its end, so a second press skips this block until other code
            // sets the key back to 0.
            if (START_B_key == 0)
            {
                    groupBox14.Enabled = true;
                    panel29.Enabled = true;
                    groupBox11.Enabled = true;
                    panel45.Enabled = true;
                    panel44.Enabled = true;
                    panel26.Enabled = true;
                    pictureBox130.Image = Properties.Resources.bar_left;
                    pictureBox101.Image = Properties.Resources.bar_left;
                    pictureBox131.Image = Properties.Resources.bar_right;
                    pictureBox102.Image = Properties.Resources.bar_right;
                    pictureBox132.Image = Properties.Resources.bar_button;
                    pictureBox103.Image = Properties.Resources.bar_button;
                    pictureBox25.Enabled = true;
                    pictureBox26.Enabled = true;
                    pictureBox27.Enabled = true;
                    pictureBox41.Enabled = true;
                    pictureBox42.Enabled = true;
                    Positive_JOG.Enabled = true;
                    // The two move buttons pictureBox45 and pictureBox46 are re-enabled only when
                    // SelCommand is "1"; otherwise their state is left unchanged.
                    if (SelCommand == "1")
                    {
                        pictureBox45.Enabled = true;
                        pictureBox46.Enabled = true;

                        pictureBox46.Image = LoadResourcImg("負移動");
                        pictureBox45.Image = LoadResourcImg("正移動");
                    }

                pictureBox23.Image = LoadResourcImg("點start");
                pictureBox24.Image = Properties.Resources.teach;
                pictureBox25.Image = Properties.Resources.負inching;
                pictureBox26.Image = Properties.Resources.正inching;
                pictureBox27.Image = Properties.Resources.負jog;
                Positive_JOG.Image = Properties.Resources.正jog;
                pictureBox33.Image = LoadResourcImg("負移動");
                pictureBox34.Image = LoadResourcImg("正移動");
                pictureBox37.Image = LoadResourcImg("負移動");
                pictureBox38.Image = LoadResourcImg("正移動");
                pictureBox39.Image = LoadResourcImg("執行");
                pictureBox41.Image = LoadResourcImg("負移動");
                pictureBox42.Image = LoadResourcImg("正移動");
                pictureBox32.Image = LoadResourcImg("偏差重置");
                STOP_B.Image = Properties.Resources.STOP1;
                START_B.Image = Properties.Resources.START;
                // START_B is enabled and STOP_B disabled, so after this stop only a start action
                // is offered.
                START_B.Enabled = true;
                STOP_B.Enabled = false;
                pictureBox29.Enabled = true;
                pictureBox21.Enabled = true;
                pictureBox29.Image = LoadResourcImg("原點復歸");
                pictureBox21.Image = LoadResourcImg("原點復歸");
                // pictureBox22 is re-enabled only when SelCommand is "1", the same condition used
                // for pictureBox45 and 46.
                if (SelCommand == "1")
                {
                    pictureBox22.Enabled = true;
                    pictureBox22.Image = LoadResourcImg("原點復歸");
                }
            }

            // The two sets of check boxes are cleared without exception, including in_checkBox1–14
            // and checkBox1–12, 14 and 15 (checkBox13 is not touched).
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

            // key1 through key12 are set to 0 together with the check boxes above.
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

            pictureBox84.Image = LoadResourcImg("減速停止");

            // The instruction is the SW_NUM prefix plus a fixed series of hex byte values. LRC2
            // computes a checksum over that string; the result is upper-cased and passed through
            // convert16, then appended after a space.
            string SW_0004 = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";
            string LRC_0004 = LRC2(SW_0004);
            LRC_0004 = LRC_0004.ToUpper();
            LRC_0004 = convert16(LRC_0004).TrimEnd();
            LRC_0004 = SW_0004 + " " + LRC_0004;
            // The finished string is "3A " + body + checksum + " 0D 0A" and goes into row 0,
            // column 0 of Mobile_Instruction_table_2. This overwrites whatever instruction was
            // stored there before.
            Mobile_Instruction_table_2.Rows[0][0] = "3A " + LRC_0004 + " 0D 0A";

            // The second instruction is built the same way from different fixed bytes and goes
            // into row 1, so the two rows are filled before the send flag is raised.
            string SW_0005 = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";
            string LRC_0005 = LRC2(SW_0005);
            LRC_0005 = LRC_0005.ToUpper();
            LRC_0005 = convert16(LRC_0005).TrimEnd();
            LRC_0005 = SW_0005 + " " + LRC_0005;
            Mobile_Instruction_table_2.Rows[1][0] = "3A " + LRC_0005 + " 0D 0A";

            // m_SendData2 is raised only after both table rows are written. pictureBox94_MouseDown
            // uses the same order for its two rows.
            m_SendData2 = true;
            START_B_key = 1;
            // Origin_zero_key is reset to 0 together with START_B_key being set to 1.
            Origin_zero_key = 0;
        }

        private void pictureBox84_MouseEnter(object sender, EventArgs e)
        {
            pictureBox84.Image = LoadResourcImg("減速停止2");
        }

        private void pictureBox84_MouseLeave(object sender, EventArgs e)
        {
            pictureBox84.Image = LoadResourcImg("減速停止");
        }

        private void pictureBox84_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox84.Image = LoadResourcImg("減速停止2");
        }
        //===============================================================
        private void pictureBox86_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing either gripper half highlights both halves, because the two pictures move
            // as one mirrored pair.
            pictureBox86.Image = Properties.Resources.點擊夾爪左;
            pictureBox88.Image = Properties.Resources.點擊夾爪右;
            // Move_Status 2 is set on press, on every move and in pictureBox88's handlers as well.
            Move_Status = 2;
            // Empty inching and jog boxes become "0" before a drag begins, so text that later code
            // reads from them is never empty.
            if (INCHING_value.Text == ""){INCHING_value.Text = "0";}
            if (Jog_Speed.Text == "") {Jog_Speed.Text = "0";}
            // MoveFlag2 turns dragging on; MouseMove adds an offset only while it is true, and
            // MouseUp clears it.
            MoveFlag2 = true;
            // The grab point is stored in the picture's own coordinates, so in MouseMove e.X −
            // xPos2 is how far the cursor has moved from that point inside the picture.
            xPos2 = e.X;
            yPos2 = e.Y;
        }

        private void pictureBox86_MouseEnter(object sender, EventArgs e)
        {
            pictureBox86.Image = Properties.Resources.點擊夾爪左;
            pictureBox88.Image = Properties.Resources.點擊夾爪右;
            // bar_key is 1 while the pointer is over either gripper half and 0 after it leaves.
            bar_key = 1;
        }

        private void pictureBox86_MouseLeave(object sender, EventArgs e)
        {
            pictureBox86.Image = Properties.Resources.常態夾爪左;
            pictureBox88.Image = Properties.Resources.常態夾爪右;
            bar_key = 0;
        }

        /// <summary>
        /// MouseMove runs on every move, even without a press. In that case the offset is skipped,
        /// Left stays at the current value and the positions below are only reapplied.
        /// </summary>
        private void pictureBox86_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBox86.Image = Properties.Resources.點擊夾爪左;
            pictureBox88.Image = Properties.Resources.點擊夾爪右;
            Move_Status = 2;
            int Left = pictureBox86.Left;
            if (MoveFlag2)
            {
                // Worked example: Left 8, xPos2 5 and e.X 9 give a new Left of 8 + 4 = 12.
                Left += Convert.ToInt16(e.X - xPos2);
            }

            // The left half is clamped to the 0–20 pixel range. A drag to 25 stops at 20 and a
            // drag to −3 stops at 0.
            if (Left >= 20) { Left = 20; }
            else if (Left <= 0) { Left = 0; }

            // The right half is placed at 20 − Left, so the pair always mirrors: Left 12 puts
            // pictureBox88 at 8. Setting both positions raises both LocationChanged handlers.
            pictureBox88.Left = 20 - Left;
            pictureBox86.Left = Left;
        }

        /// <summary>
        /// Converts the gripper offset (0–20 pixels) into a position on hScrollBar3. The direction
        /// of the mapping depends on the model in TOP_Model_1 and on the H0809 setting.
        /// </summary>
        private void pictureBox86_LocationChanged(object sender, EventArgs e)
        {
            // is_Negative comes from IsPluNegative applied to hScrollBar3.Minimum as text. It
            // chooses below whether Minimum is added to the scaled value.
            bool is_Negative = IsPluNegative(hScrollBar3.Minimum.ToString());
            int sc_range = hScrollBar3.Maximum - hScrollBar3.Minimum;
            int bar_value = 0;
            // For the CHZ, CHB and CHS 20/25 models, and CHS35, H0809 "1" uses the left offset
            // directly and "0" uses its mirror, 20 − Left. Any other H0809 value shows "error" and
            // leaves bar_value at 0.
            if (TOP_Model_1 == "CHZ20" || TOP_Model_1 == "CHZ25" || TOP_Model_1 == "CHB20" ||
                TOP_Model_1 == "CHB25" || TOP_Model_1 == "CHS20" || TOP_Model_1 == "CHS25" ||
                TOP_Model_1 == "CHS35")
            {
                if (H0809 == "1")
                {
                    bar_value = pictureBox86.Left;
                }
                else if (H0809 == "0")
                {
                    bar_value = 20 - pictureBox86.Left;
                }
                else
                {
                    MessageBox.Show("error");
                }
            }
            else if (TOP_Model_1 == "CHS2012")
            {
                // CHS2012 uses the opposite mapping: H0809 "0" reads Left directly and "1" reads
                // 20 − Left.
                if (H0809 == "0")
                {
                    bar_value = pictureBox86.Left;
                }
                else if (H0809 == "1")
                {
                    bar_value = 20 - pictureBox86.Left;
                }
                else
                {
                    MessageBox.Show("error");
                }
            }
            else
            {
                // A model not listed shows "error" and keeps bar_value 0, so the scroll bar is set
                // to its lowest scaled position.
                MessageBox.Show("error");
            }
            // bar = round(range × offset / 20), done in decimal. Range 100 with offset 7 gives 35.
            // Range 50 with offset 7 gives 17.5: rounding to one decimal place keeps 17.5, and the
            // int cast cuts it to 17.
            int bar = (int)Math.Round(Convert.ToDouble((decimal)sc_range * (decimal)bar_value / 20), 1, MidpointRounding.AwayFromZero);
            // bar − Minimum × −1 is the same as bar + Minimum, which shifts the 0-based value into
            // the bar's range. With Minimum −50, Maximum 50 and offset 20, bar is 100 and Value
            // becomes 50.
            if (is_Negative)
            {
                hScrollBar3.Value = bar - hScrollBar3.Minimum * -1;
            }
            else
            {
                hScrollBar3.Value = bar;
            }
        }

        /// <summary>
        /// Releasing restores both resting images and clears MoveFlag2, so later MouseMove events
        /// no longer add an offset.
        /// </summary>
        private void pictureBox86_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox86.Image = Properties.Resources.常態夾爪左;
            pictureBox88.Image = Properties.Resources.常態夾爪右;
            MoveFlag2 = false;
        }
        //===============================================================
        private void pictureBox88_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox86.Image = Properties.Resources.點擊夾爪左;
            pictureBox88.Image = Properties.Resources.點擊夾爪右;
            Move_Status = 2;
            if (INCHING_value.Text == "") { INCHING_value.Text = "0"; }
            if (Jog_Speed.Text == "") { Jog_Speed.Text = "0"; }
            MoveFlag3 = true;
            xPos3 = e.X;
            yPos3 = e.Y;
        }

        private void pictureBox88_MouseEnter(object sender, EventArgs e)
        {
            pictureBox86.Image = Properties.Resources.點擊夾爪左;
            pictureBox88.Image = Properties.Resources.點擊夾爪右;
            bar_key = 1;
        }

        private void pictureBox88_MouseLeave(object sender, EventArgs e)
        {
            pictureBox86.Image = Properties.Resources.常態夾爪左;
            pictureBox88.Image = Properties.Resources.常態夾爪右;
            bar_key = 0;
        }

        /// <summary>
        /// Same drag logic as pictureBox86_MouseMove but starting from the right half: pictureBox88
        /// takes the clamped Left and pictureBox86 takes 20 − Left.
        /// </summary>
        private void pictureBox88_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBox86.Image = Properties.Resources.點擊夾爪左;
            pictureBox88.Image = Properties.Resources.點擊夾爪右;
            Move_Status = 2;
            int Left = pictureBox88.Left;
            if (MoveFlag3)
            {
                Left += Convert.ToInt16(e.X - xPos3);
            }

            // Clamped to 0–20 like the left half, so the two positions always add up to 20.
            if (Left >= 20) { Left = 20; }
            else if (Left <= 0) { Left = 0; }

            pictureBox88.Left = Left;
            pictureBox86.Left = 20 - Left;
        }

        /// <summary>
        /// Same scaling onto hScrollBar3 as pictureBox86_LocationChanged, from the right half's
        /// position. There is no model check here: only H0809 chooses the direction.
        /// </summary>
        private void pictureBox88_LocationChanged(object sender, EventArgs e)
        {
            bool is_Negative = IsPluNegative(hScrollBar3.Minimum.ToString());
            int sc_range = hScrollBar3.Maximum - hScrollBar3.Minimum;
            int bar_value = 0;
            // H0809 "0" uses 20 − pictureBox88.Left. Because pictureBox88.Left is 20 −
            // pictureBox86.Left, this equals the left half's offset; "1" uses the right half's own
            // offset.
            if (H0809 == "0")
            {
                bar_value = 20 - pictureBox88.Left;
            }
            else if (H0809 == "1")
            {
                bar_value = pictureBox88.Left;
            }
            else
            {
                MessageBox.Show("error");
            }
            // Same rounding and offset steps as in pictureBox86_LocationChanged: range 100 with
            // bar_value 5 gives 25 before any Minimum shift.
            int bar = (int)Math.Round(Convert.ToDouble((decimal)sc_range * (decimal)bar_value / 20), 1, MidpointRounding.AwayFromZero);
            if (is_Negative)
            {
                hScrollBar3.Value = bar - hScrollBar3.Minimum * -1;
            }
            else
            {
                hScrollBar3.Value = bar;
            }
        }

        private void pictureBox88_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox86.Image = Properties.Resources.常態夾爪左;
            pictureBox88.Image = Properties.Resources.常態夾爪右;
            MoveFlag3 = false;
        }

//===============================================================
        private void pictureBox93_MouseDown(object sender, MouseEventArgs e)
        {
            // pic93_switch works as a toggle: 0 means not recording and 1 means recording. Each
            // press flips it and starts or stops Counter_Start3/Counter_Stop3.
            if (pic93_switch == 0)
            {
                pictureBox93.Image = LoadResourcImg("停止記錄");
                // Every series in the three charts is cleared before a new recording, so points
                // from the last run never join the new one.
                chart1.Series["PT圖"].Points.Clear();
                chart2.Series["VT圖"].Points.Clear();
                chart3.Series["PT圖_VT圖_1"].Points.Clear();
                chart3.Series["PT圖_VT圖_2"].Points.Clear();
                chart1.ChartAreas[0].AxisX.Minimum = 0;
                // All three charts get the same X range, 0 to chart_range_Maximum, in steps of
                // chart_range_Interval. The time axis is in units of 0.001 s.
                chart1.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart1.ChartAreas[0].AxisX.Title = "T(0.001s)";
                chart1.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart1.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart1.ChartAreas[0].AxisY.Title = "Cur.(0.1%)";
                chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart2.ChartAreas[0].AxisX.Minimum = 0;
                chart2.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart2.ChartAreas[0].AxisX.Title = "T(0.001s)";
                chart2.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart2.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart2.ChartAreas[0].AxisY.Title = "RPM";
                chart2.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart3.ChartAreas[0].AxisX.Minimum = 0;
                chart3.ChartAreas[0].AxisX.Maximum = chart_range_Maximum;
                chart3.ChartAreas[0].AxisX.Title = "T(0.001s)";
                chart3.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart3.ChartAreas[0].AxisX.Interval = chart_range_Interval;
                chart3.ChartAreas[0].AxisY.Title = "Cur.(0.1%)/RPM";
                chart3.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
                // pic93_switch is set to 1 only after the charts are prepared, so the hover
                // handlers show the stop images from then on.
                Counter_Start3();
                pic93_switch = 1;
            }
            else if (pic93_switch == 1)
            {
                // Stopping shows the start image again, stops the counter and returns the toggle
                // to 0. The chart points stay in place until the next start clears them.
                pictureBox93.Image = LoadResourcImg("開始記錄");
                Counter_Stop3();
                pic93_switch = 0;
            }
        }

        /// <summary>
        /// Hover, release and leave all pick the image from pic93_switch: the "2" variant while the
        /// pointer is over the button, the plain one after it leaves.
        /// </summary>
        private void pictureBox93_MouseEnter(object sender, EventArgs e)
        {
            if (pic93_switch == 0)
            {
                pictureBox93.Image = LoadResourcImg("開始記錄2");
            }
            else if (pic93_switch == 1)
            {
                pictureBox93.Image = LoadResourcImg("停止記錄2");
            }
        }

        private void pictureBox93_MouseUp(object sender, MouseEventArgs e)
        {
            if (pic93_switch == 0)
            {
                pictureBox93.Image = LoadResourcImg("開始記錄2");
            }
            else if (pic93_switch == 1)
            {
                pictureBox93.Image = LoadResourcImg("停止記錄2");
            }
        }

        private void pictureBox93_MouseLeave(object sender, EventArgs e)
        {
            if (pic93_switch == 0)
            {
                pictureBox93.Image = LoadResourcImg("開始記錄");
            }
            else if (pic93_switch == 1)
            {
                pictureBox93.Image = LoadResourcImg("停止記錄");
            }
        }
        //===============================================================
        private void pictureBox94_MouseDown(object sender, MouseEventArgs e)
        {
            // Each step runs inside one try. If any parse, table lookup or scroll-bar assignment
            // throws, the remaining steps are skipped, but the image below is still reset.
            try 
            {
                // The scroll bars take the integers shown in label105 and label108. Text that is
                // not an integer, or a value outside a bar's range, throws here before anything
                // else changes.
                hScrollBar6.Value = int.Parse(label105.Text);
                hScrollBar7.Value = int.Parse(label108.Text);
                // The two numeric boxes are written to column 4 of dt04. The rows come from
                // Search_par_location for "0400h" and "0401h".
                dt04.Rows[Search_par_location("4", "0400h")][4] = numericUpDown1.Value.ToString();
                dt04.Rows[Search_par_location("4", "0401h")][4] = numericUpDown2.Value.ToString();
                // Row 0 gets the instruction that Generating_instruction_0400 builds from
                // numericUpDown1, and row 1 the one from numericUpDown2. Both rows are set before
                // m_SendData2 is raised.
                hex_value = Generating_instruction_0400(numericUpDown1.Value.ToString());
                Mobile_Instruction_table_2.Rows[0][0] = hex_value;
                hex_value = Generating_instruction_0401(numericUpDown2.Value.ToString());
                Mobile_Instruction_table_2.Rows[1][0] = hex_value;
                // t1 is set to −1 and then m_SendData2 is raised, in the same order as in the
                // other handlers that fill Mobile_Instruction_table_2.
                t1 = -1;
                m_SendData2 = true;
            }
            catch
            {
                
            }
            pictureBox94.Image = Properties.Resources.Reset;
        }

        private void pictureBox94_MouseEnter(object sender, EventArgs e)
        {
            pictureBox94.Image = Properties.Resources.Reset2;
        }

        private void pictureBox94_MouseLeave(object sender, EventArgs e)
        {
            pictureBox94.Image = Properties.Resources.Reset;
        }

        private void pictureBox94_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox94.Image = Properties.Resources.Reset2;
        }
//===============================================================
        private void timer1_Tick(object sender, EventArgs e)//servo off保護
        {
            // counter1 counts ticks. On tick 3 it runs the check and returns to 0, so the check
            // comes every third tick: 1 and 2 do nothing, 3 checks.
            counter1++;
            if(counter1==3)
            {
                // servo_OFF_hex is sent again on each check while label6 shows "Servo ON" and
                // label41 shows "0：servo OFF". Once the two labels no longer match that way, the
                // timer turns itself off.
                if (label6.Text == "Servo ON" && label41.Text == "0：servo OFF")
                {
                    servo_OFF_hex();
                }
                else
                {
                    timer1.Enabled = false;
                }
                counter1 = 0;
            }
            else if(counter1>=4)
            {
                // Resets counter1 to 0 if it ever reaches 4 or more.
                counter1 = 0;
            }
        }
//===============================================================
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Same every-third-tick count as timer1, with counter2. On tick 3 the start-up steps
            // below run once, because timer2 disables itself.
            counter2++;
            if (counter2 == 3)
            {
                // timer4 and timer2 are stopped and timer10 is started, passing control to timer10
                // from here on.
                timer4.Enabled = false;
                timer2.Enabled = false;
                timer10.Enabled = true;
                Open_top_left_mean();
                // Only when both H0813 and H0815 are "0" does the tree open on
                // Nodes[0].Nodes[3].Nodes[0] with tab_key 1; otherwise it opens on
                // Nodes[0].Nodes[0].
                if(H0813=="0"&&H0815=="0")
                {
                    // Another node is selected first, so the final assignment is always a change
                    // of selection, even when the target node was already selected.
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                    tab_key = 1;
                }
                else
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    // Switching point_DGV to ColumnHeader sizing and back to Fill makes the grid
                    // work out its column widths again for the page just shown.
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                
                counter2 = 0;
            }
            else if (counter2 >= 4)
            {
                // counter2 goes back to 0 if it has reached 4 or more.
                counter2 = 0;
            }
        }
//===============================================================
    }
}
