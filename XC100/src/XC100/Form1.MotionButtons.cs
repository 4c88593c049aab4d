namespace XC100 {
  public partial class Form1 : System.Windows.Forms.Form {
    /// <summary>
    /// Stop handler. It stops the timers and restores the manual-operation panels when START_B_key
    /// is 0. It clears the listed input and output checkboxes and key1 to key12, then queues
    /// servo-off and deviation-clear frames into table 2.
    /// </summary>
    private void pictureBox28_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // The timers and Counter_Stop3 go first, before any control or table is touched.
      timer17.Enabled = false;
      timer16.Enabled = false;
      timer8.Enabled = false;
      Counter_Stop3();
      // Empty boxes are set to "0" here, so later reads of these boxes never see empty text.
      if (INCHING_value.Text == "") {
        INCHING_value.Text = "0";
      }
      if (Jog_Speed.Text == "") {
        Jog_Speed.Text = "0";
      }
      pic_TB_State_switch(true);
      // This block runs only while START_B_key is 0. The handler sets it to 1 at the end, so a
      // second press skips the panel restore until START_B_key is put back to 0.
      if (START_B_key == 0) {
        groupBox14.Enabled = true;
        panel29.Enabled = true;
        groupBox11.Enabled = true;
        panel45.Enabled = true;
        panel44.Enabled = true;
        panel26.Enabled = true;
        this.pictureBox130.Image = global::XC100.Properties.Resources.bar_left;
        this.pictureBox101.Image = global::XC100.Properties.Resources.bar_left;
        this.pictureBox131.Image = global::XC100.Properties.Resources.bar_right;
        this.pictureBox102.Image = global::XC100.Properties.Resources.bar_right;
        this.pictureBox132.Image = global::XC100.Properties.Resources.bar_button;
        this.pictureBox103.Image = global::XC100.Properties.Resources.bar_button;
        pictureBox25.Enabled = true;
        pictureBox26.Enabled = true;
        pictureBox27.Enabled = true;
        pictureBox41.Enabled = true;
        pictureBox42.Enabled = true;
        Positive_JOG.Enabled = true;
        // pictureBox45, pictureBox46 and pictureBox22 are enabled only when SelCommand is "1".
        // Otherwise their enabled state is left as it was.
        if (SelCommand == "1") {
          pictureBox45.Enabled = true;
          pictureBox46.Enabled = true;
          pictureBox46.Image = LoadResourcImg("負移動");
          pictureBox45.Image = LoadResourcImg("正移動");
        }
        pictureBox23.Image = LoadResourcImg("點start");
        this.pictureBox24.Image = global::XC100.Properties.Resources.teach;
        this.pictureBox25.Image = global::XC100.Properties.Resources.負inching;
        this.pictureBox26.Image = global::XC100.Properties.Resources.正inching;
        this.pictureBox27.Image = global::XC100.Properties.Resources.負jog;
        this.Positive_JOG.Image = global::XC100.Properties.Resources.正jog;
        pictureBox33.Image = LoadResourcImg("負移動");
        pictureBox34.Image = LoadResourcImg("正移動");
        pictureBox37.Image = LoadResourcImg("負移動");
        pictureBox38.Image = LoadResourcImg("正移動");
        pictureBox39.Image = LoadResourcImg("執行");
        pictureBox41.Image = LoadResourcImg("負移動");
        pictureBox42.Image = LoadResourcImg("正移動");
        pictureBox32.Image = LoadResourcImg("偏差重置");
        this.STOP_B.Image = global::XC100.Properties.Resources.STOP1;
        this.START_B.Image = global::XC100.Properties.Resources.START;
        START_B.Enabled = true;
        STOP_B.Enabled = false;
        pictureBox29.Enabled = true;
        pictureBox21.Enabled = true;
        pictureBox29.Image = LoadResourcImg("原點復歸");
        pictureBox21.Image = LoadResourcImg("原點復歸");
        if (SelCommand == "1") {
          pictureBox22.Enabled = true;
          pictureBox22.Image = LoadResourcImg("原點復歸");
        }
      }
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
      key1  = 0;
      key2  = 0;
      key3  = 0;
      key4  = 0;
      key5  = 0;
      key6  = 0;
      key7  = 0;
      key8  = 0;
      key9  = 0;
      key10 = 0;
      key11 = 0;
      key12 = 0;
      pictureBox28.Image = LoadResourcImg("減速停止");
      // Frame layout: SW_NUM plus the payload bytes, then the checksum from LRC2 over exactly that
      // string, then "3A " in front and " 0D 0A" at the end. The checksum must be taken before the
      // start and end bytes are added. It is uppercased and passed through convert16 before it is
      // appended, and every frame in this file repeats those same steps.
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";//關伺服
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      // Table 2 must already hold at least two rows. These assignments overwrite rows 0 and 1 and
      // never add rows, and the DataRowCollection indexer throws IndexOutOfRangeException for a
      // missing row.
      Mobile_Instruction_table_2.Rows[0][0] = ("3A " + outdata + " 0D 0A");
      outdata = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";//清除累差量 
      l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_2.Rows[1][0] = ("3A " + outdata + " 0D 0A");
      // Raised only after both rows are written.
      m_SendData2 = true;
      START_B_key = 1;
      // Undoes the Origin_zero_key = 1 that the homing button sets.
      Origin_zero_key = 0;
    }
    /// <summary>
    /// The pressed and hovered states show the "2" image, and press and leave restore the plain
    /// one. Every button below follows this pattern.
    /// </summary>
    private void pictureBox28_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox28.Image = LoadResourcImg("減速停止2");
    }
    private void pictureBox28_MouseEnter(object sender, System.EventArgs e) {
      pictureBox28.Image = LoadResourcImg("減速停止2");
    }
    private void pictureBox28_MouseLeave(object sender, System.EventArgs e) {
      pictureBox28.Image = LoadResourcImg("減速停止");
    }
    private void pictureBox29_MouseLeave(object sender, System.EventArgs e) {
      pictureBox29.Image = LoadResourcImg("原點復歸");
    }
    private void pictureBox29_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // Homing is ignored while label42 shows the localized text for toolStripButton10_Click_1,
      // and nothing is queued in that case.
      if (label42.Text == Language_Change("toolStripButton10_Click_1")) {
        return;
      }
      Button_close();
      // Move_Status 3 marks homing, while the move buttons set 2.
      Move_Status = 3;
      // These labels are shown only when ORG_S_Shelter_key is 0. Otherwise their visibility is
      // left unchanged.
      if (ORG_S_Shelter_key == 0) {
        label66.Visible = true;
        label70.Visible = true;
        label67.Visible = true;
        label74.Visible = true;
        label79.Visible = true;
      }
      pic_TB_State_switch(false);
      if (INCHING_value.Text == "") {
        INCHING_value.Text = "0";
      }
      if (Jog_Speed.Text == "") {
        Jog_Speed.Text = "0";
      }
      pictureBox29.Image = LoadResourcImg("原點復歸");
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 33";//原點復歸
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      // A single frame, so only row 0 of table 1 is overwritten.
      Mobile_Instruction_table_1.Rows[0][0] = ("3A " + outdata + " 0D 0A");
      m_SendData1 = true;
      // Set after the frame is queued. The stop buttons reset it to 0.
      Origin_zero_key = 1;
    }
    private void pictureBox29_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox29.Image = LoadResourcImg("原點復歸2");
    }
    private void pictureBox29_MouseEnter(object sender, System.EventArgs e) {
      pictureBox29.Image = LoadResourcImg("原點復歸2");
    }
    private void pictureBox31_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      // All eight counters go back to 0 along with the alarm clear.
      counter1 = 0;
      counter2 = 0;
      counter3 = 0;
      counter4 = 0;
      counter5 = 0;
      counter6 = 0;
      counter7 = 0;
      counter8 = 0;
      pictureBox31.Image = LoadResourcImg("警報重置");
      // Three frames go into table 3 in this order: alarm clear, then servo off, then
      // accumulated-deviation clear, per the inline comments. Table 3 must hold at least three
      // rows.
      string outdata = SW_NUM + " 30 36 32 30 31 31 30 30 30 31";//清除警報
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_3.Rows[0][0] = ("3A " + outdata + " 0D 0A");
      outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";//關伺服
      l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_3.Rows[1][0] = ("3A " + outdata + " 0D 0A");
      outdata = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";//清除累差量 
      l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_3.Rows[2][0] = ("3A " + outdata + " 0D 0A");
      m_SendData3   = true;
      SendData2_key = 1;
      timer36.Enabled = true;
    }
    private void pictureBox31_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox31.Image = LoadResourcImg("警報重置2");
    }
    private void pictureBox31_MouseLeave(object sender, System.EventArgs e) {
      pictureBox31.Image = LoadResourcImg("警報重置");
    }
    private void pictureBox31_MouseEnter(object sender, System.EventArgs e) {
      pictureBox31.Image = LoadResourcImg("警報重置2");
    }
    private void pictureBox32_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      pictureBox32.Image = LoadResourcImg("偏差重置");
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 37";//偏差重置
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_1.Rows[0][0] = ("3A " + outdata + " 0D 0A");
      m_SendData1 = true;
    }
    private void pictureBox32_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox32.Image = LoadResourcImg("偏差重置2");
    }
    private void pictureBox32_MouseLeave(object sender, System.EventArgs e) {
      pictureBox32.Image = LoadResourcImg("偏差重置");
    }
    private void pictureBox32_MouseEnter(object sender, System.EventArgs e) {
      pictureBox32.Image = LoadResourcImg("偏差重置2");
    }
    private void pictureBox33_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      // Press-and-hold move: SlowStop_key stays 1 while the button is held. MouseUp clears it and
      // calls SlowStop. MouseLeave calls SlowStop only while the key is still 1, so dragging off
      // the button also stops. Leave does not clear the key, so a leave followed by the release
      // calls SlowStop twice.
      SlowStop_key = 1;
      pictureBox33.Image = LoadResourcImg("負移動");
      // Speed goes into row 0 and the command frame into row 1. That frame differs from
      // pictureBox34's only in its last payload byte, 43 here against 42.
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_2.Rows[0][0] = hex_value;
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 43";//清除脈波 
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_2.Rows[1][0] = ("3A " + outdata + " 0D 0A");
      m_SendData2 = true;
    }
    private void pictureBox33_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      SlowStop_key = 0;
      pictureBox33.Image = LoadResourcImg("負移動2");
      SlowStop();
    }
    private void pictureBox33_MouseLeave(object sender, System.EventArgs e) {
      pictureBox33.Image = LoadResourcImg("負移動");
      if (SlowStop_key == 1) {
        SlowStop();
      }
    }
    private void pictureBox33_MouseEnter(object sender, System.EventArgs e) {
      pictureBox33.Image = LoadResourcImg("負移動2");
    }
    private void pictureBox34_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      SlowStop_key = 1;
      pictureBox34.Image = LoadResourcImg("正移動");
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_2.Rows[0][0] = hex_value;
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 42";//清除脈波
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_2.Rows[1][0] = ("3A " + outdata + " 0D 0A");
      m_SendData2 = true;
    }
    private void pictureBox34_MouseLeave(object sender, System.EventArgs e) {
      pictureBox34.Image = LoadResourcImg("正移動");
      if (SlowStop_key == 1) {
        SlowStop();
      }
    }
    private void pictureBox34_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      SlowStop_key = 0;
      pictureBox34.Image = LoadResourcImg("正移動2");
      SlowStop();
    }
    private void pictureBox34_MouseEnter(object sender, System.EventArgs e) {
      pictureBox34.Image = LoadResourcImg("正移動2");
    }
    /// <summary>
    /// Same as pictureBox28_MouseDown, except that it defaults move_Speed1, move_value1 and
    /// move_value2 instead of INCHING_value and Jog_Speed, and sets its own image.
    /// </summary>
    private void pictureBox35_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      timer8.Enabled = false;
      Counter_Stop3();
      timer17.Enabled = false;
      timer16.Enabled = false;
      pic_TB_State_switch(true);
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      if (START_B_key == 0) {
        groupBox14.Enabled = true;
        panel29.Enabled = true;
        groupBox11.Enabled = true;
        panel45.Enabled = true;
        panel44.Enabled = true;
        panel26.Enabled = true;
        this.pictureBox130.Image = global::XC100.Properties.Resources.bar_left;
        this.pictureBox101.Image = global::XC100.Properties.Resources.bar_left;
        this.pictureBox131.Image = global::XC100.Properties.Resources.bar_right;
        this.pictureBox102.Image = global::XC100.Properties.Resources.bar_right;
        this.pictureBox132.Image = global::XC100.Properties.Resources.bar_button;
        this.pictureBox103.Image = global::XC100.Properties.Resources.bar_button;
        pictureBox25.Enabled = true;
        pictureBox26.Enabled = true;
        pictureBox27.Enabled = true;
        pictureBox41.Enabled = true;
        pictureBox42.Enabled = true;
        Positive_JOG.Enabled = true;
        if (SelCommand == "1") {
          pictureBox45.Enabled = true;
          pictureBox46.Enabled = true;
          pictureBox46.Image = LoadResourcImg("負移動");
          pictureBox45.Image = LoadResourcImg("正移動");
        }
        pictureBox23.Image = LoadResourcImg("點start");
        this.pictureBox24.Image = global::XC100.Properties.Resources.teach;
        this.pictureBox25.Image = global::XC100.Properties.Resources.負inching;
        this.pictureBox26.Image = global::XC100.Properties.Resources.正inching;
        this.pictureBox27.Image = global::XC100.Properties.Resources.負jog;
        this.Positive_JOG.Image = global::XC100.Properties.Resources.正jog;
        pictureBox33.Image = LoadResourcImg("負移動");
        pictureBox34.Image = LoadResourcImg("正移動");
        pictureBox37.Image = LoadResourcImg("負移動");
        pictureBox38.Image = LoadResourcImg("正移動");
        pictureBox39.Image = LoadResourcImg("執行");
        pictureBox41.Image = LoadResourcImg("負移動");
        pictureBox42.Image = LoadResourcImg("正移動");
        pictureBox32.Image = LoadResourcImg("偏差重置");
        this.STOP_B.Image = global::XC100.Properties.Resources.STOP1;
        this.START_B.Image = global::XC100.Properties.Resources.START;
        START_B.Enabled = true;
        STOP_B.Enabled = false;
        pictureBox29.Enabled = true;
        pictureBox21.Enabled = true;
        pictureBox29.Image = LoadResourcImg("原點復歸");
        pictureBox21.Image = LoadResourcImg("原點復歸");
        if (SelCommand == "1") {
          pictureBox22.Enabled = true;
          pictureBox22.Image = LoadResourcImg("原點復歸");
        }
      }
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
      key1  = 0;
      key2  = 0;
      key3  = 0;
      key4  = 0;
      key5  = 0;
      key6  = 0;
      key7  = 0;
      key8  = 0;
      key9  = 0;
      key10 = 0;
      key11 = 0;
      key12 = 0;
      pictureBox35.Image = LoadResourcImg("減速停止");
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 38";//關伺服
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_2.Rows[0][0] = ("3A " + outdata + " 0D 0A");
      outdata = SW_NUM + " 30 36 32 30 34 30 30 30 30 30";//清除累差量 
      l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_2.Rows[1][0] = ("3A " + outdata + " 0D 0A");
      m_SendData2 = true;
      START_B_key = 1;
      Origin_zero_key = 0;
    }
    private void pictureBox35_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox35.Image = LoadResourcImg("減速停止2");
    }
    private void pictureBox35_MouseLeave(object sender, System.EventArgs e) {
      pictureBox35.Image = LoadResourcImg("減速停止");
    }
    private void pictureBox35_MouseEnter(object sender, System.EventArgs e) {
      pictureBox35.Image = LoadResourcImg("減速停止2");
    }
    private void pictureBox37_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      pictureBox37.Image = LoadResourcImg("負移動");
      // new_string starts empty and is filled only when the converted amount is positive, where it
      // is negated: 500 becomes "-500". A zero or negative entry leaves it empty, and that empty
      // string is what reaches Generating_instruction_2000.
      string new_string = "";
      string transfer_string = "";
      // Pulse_mm_key selects the unit. 1 passes the text as typed, 0 converts the decimal value
      // with Unit_Conversion_1_2, and 2 converts the integer value with Unit_Conversion_3_2. The
      // (int) cast truncates toward zero, so 12.9 becomes 12. Any other key leaves transfer_string
      // empty, and Convert.ToInt32("") below then throws FormatException.
      if (Pulse_mm_key == 1) {
        transfer_string = move_value1.Text;
      }
      else if (Pulse_mm_key == 0) {
        decimal value_convert = System.Convert.ToDecimal(move_value1.Value.ToString());
        transfer_string = ((int)Unit_Conversion_1_2(value_convert)).ToString();
      }
      else if (Pulse_mm_key == 2) {
        // In mode 2 the value must be whole, because Convert.ToInt32 on a string such as "1.5"
        // throws FormatException.
        int value_convert = System.Convert.ToInt32(move_value1.Value.ToString());
        transfer_string = ((int)Unit_Conversion_3_2(value_convert)).ToString();
      }
      if (System.Convert.ToInt32(transfer_string) > 0) {
        new_string = (-1 * System.Convert.ToInt32(transfer_string)).ToString();
      }
      // Row order in table 3 is speed, then target position, then the command frame last. Keep the
      // command frame after the rows it uses.
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_3.Rows[0][0] = hex_value;
      hex_value = Generating_instruction_2000(new_string);//目標位置
      Mobile_Instruction_table_3.Rows[1][0] = hex_value;
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 30";//開關伺服
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      hex_value = "3A " + outdata + " 0D 0A";
      Mobile_Instruction_table_3.Rows[2][0] = hex_value;
      m_SendData3 = true;
    }
    private void pictureBox37_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox37.Image = LoadResourcImg("負移動2");
    }
    private void pictureBox37_MouseLeave(object sender, System.EventArgs e) {
      pictureBox37.Image = LoadResourcImg("負移動");
    }
    private void pictureBox37_MouseEnter(object sender, System.EventArgs e) {
      pictureBox37.Image = LoadResourcImg("負移動2");
    }
    private void pictureBox38_MouseLeave(object sender, System.EventArgs e) {
      pictureBox38.Image = LoadResourcImg("正移動");
    }
    private void pictureBox38_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      pictureBox38.Image = LoadResourcImg("正移動");
      string transfer_string = "";
      if (Pulse_mm_key == 1) {
        transfer_string = move_value1.Text;
      }
      else if (Pulse_mm_key == 0) {
        decimal value_convert = System.Convert.ToDecimal(move_value1.Value.ToString());
        transfer_string = ((int)Unit_Conversion_1_2(value_convert)).ToString();
      }
      else if (Pulse_mm_key == 2) {
        int value_convert = System.Convert.ToInt32(move_value1.Value.ToString());
        transfer_string = ((int)Unit_Conversion_3_2(value_convert)).ToString();
      }
      // A negative entry is made positive both in the box and in the value sent, so this button
      // only moves toward positive. With Pulse_mm_key 1, typing -200 shows 200 and sends "200".
      if (System.Convert.ToInt32(transfer_string) < 0) {
        move_value1.Text = (-1 * move_value1.Value).ToString();
        transfer_string = (-1 * System.Convert.ToInt32(transfer_string)).ToString();
      }
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_3.Rows[0][0] = hex_value;
      hex_value = Generating_instruction_2000(transfer_string);//目標位置
      Mobile_Instruction_table_3.Rows[1][0] = hex_value;
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 30";//開關伺服
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      hex_value = "3A " + outdata + " 0D 0A";
      Mobile_Instruction_table_3.Rows[2][0] = hex_value;
      m_SendData3 = true;
    }
    private void pictureBox38_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox38.Image = LoadResourcImg("正移動2");
    }
    private void pictureBox38_MouseEnter(object sender, System.EventArgs e) {
      pictureBox38.Image = LoadResourcImg("正移動2");
    }
    private void pictureBox39_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      pictureBox39.Image = LoadResourcImg("執行");
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_3.Rows[0][0] = hex_value;
      if (Pulse_mm_key == 1) {
        // The distance comes from move_value2 through Generating_instruction_2002. pictureBox37
        // and pictureBox38 instead send a target position from move_value1 through
        // Generating_instruction_2000. The sign is passed on as entered, with no flipping here.
        hex_value = Generating_instruction_2002(move_value2.Text);//距離
      }
      else if (Pulse_mm_key == 0) {
        decimal value_convert = System.Convert.ToDecimal(move_value2.Value.ToString());
        string transfer_string = ((int)Unit_Conversion_1_2(value_convert)).ToString();
        hex_value = Generating_instruction_2002(transfer_string);
      }
      else if (Pulse_mm_key == 2) {
        int value_convert = System.Convert.ToInt32(move_value2.Value.ToString());
        string transfer_string = ((int)Unit_Conversion_3_2(value_convert)).ToString();
        hex_value = Generating_instruction_2002(transfer_string);
      }
      Mobile_Instruction_table_3.Rows[1][0] = hex_value;
      // This frame differs from the pictureBox37/38 command only in its last payload byte, 31 here
      // against 30 there.
      string outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 31";//開關伺服 
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      Mobile_Instruction_table_3.Rows[2][0] = ("3A " + outdata + " 0D 0A");
      m_SendData3 = true;
    }
    private void pictureBox39_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox39.Image = LoadResourcImg("執行2");
    }
    private void pictureBox39_MouseLeave(object sender, System.EventArgs e) {
      pictureBox39.Image = LoadResourcImg("執行");
    }
    private void pictureBox39_MouseEnter(object sender, System.EventArgs e) {
      pictureBox39.Image = LoadResourcImg("執行2");
    }
    private void pictureBox41_MouseLeave(object sender, System.EventArgs e) {
      pictureBox41.Image = LoadResourcImg("負移動");
    }
    private void pictureBox41_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      pictureBox41.Image = LoadResourcImg("負移動");
      // The first frame differs from pictureBox42's only in its last byte, 31 here against 30
      // there; per the comments these open and close the Y0/Z0 limits. Speed and the same 32 run
      // frame follow. Neither button sends a target position or distance.
      string outdata = SW_NUM + " 30 36 32 30 30 35 30 30 30 31";//開 Y0 正極限、Z0 負極限
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      hex_value = "3A " + outdata + " 0D 0A";
      Mobile_Instruction_table_3.Rows[0][0] = hex_value;
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_3.Rows[1][0] = hex_value;
      outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";//執行指定位置決定
      l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      hex_value = "3A " + outdata + " 0D 0A";
      Mobile_Instruction_table_3.Rows[2][0] = hex_value;
      m_SendData3 = true;
    }
    private void pictureBox41_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox41.Image = LoadResourcImg("負移動2");
    }
    private void pictureBox41_MouseEnter(object sender, System.EventArgs e) {
      pictureBox41.Image = LoadResourcImg("負移動2");
    }
    private void pictureBox42_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      move_Speed1.EndInit();
      move_value1.EndInit();
      move_value2.EndInit();
      Move_Status = 2;
      if (move_Speed1.Text == "") {
        move_Speed1.Text = "0";
      }
      if (move_value1.Text == "") {
        move_value1.Text = "0";
      }
      if (move_value2.Text == "") {
        move_value2.Text = "0";
      }
      pictureBox42.Image = LoadResourcImg("正移動");
      string outdata = SW_NUM + " 30 36 32 30 30 35 30 30 30 30"; // 關 Y0 正極限、Z0 負極限
      string l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      hex_value = "3A " + outdata + " 0D 0A";
      Mobile_Instruction_table_3.Rows[0][0] = hex_value;
      hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());//速度
      Mobile_Instruction_table_3.Rows[1][0] = hex_value;
      outdata = SW_NUM + " 30 36 32 30 31 45 30 30 30 32";//執行指定位置決定
      l_crc = LRC2(outdata);
      l_crc = l_crc.ToUpper();
      l_crc = convert16(l_crc).TrimEnd();
      outdata = outdata + " " + l_crc;
      hex_value = "3A " + outdata + " 0D 0A";
      Mobile_Instruction_table_3.Rows[2][0] = hex_value;
      m_SendData3 = true;
    }
    private void pictureBox42_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      pictureBox42.Image = LoadResourcImg("正移動2");
    }
    private void pictureBox42_MouseLeave(object sender, System.EventArgs e) {
      pictureBox42.Image = LoadResourcImg("正移動");
    }
    private void pictureBox42_MouseEnter(object sender, System.EventArgs e) {
      pictureBox42.Image = LoadResourcImg("正移動2");
    }
    private void pictureBox43_MouseLeave(object sender, System.EventArgs e) {
      // Only 0 and 1 choose an image. Any other on_off_Key value leaves the current image in
      // place.
      if (on_off_Key == 1) {
        pictureBox43.Image = global::XC100.Properties.Resources.onoff2;
      }
      else if (on_off_Key == 0) {
        this.pictureBox43.Image = global::XC100.Properties.Resources.onoff1;
      }
    }
  }
}
