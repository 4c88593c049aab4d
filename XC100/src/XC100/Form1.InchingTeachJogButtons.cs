/*
 * Handlers for the point, teach, inching and jog buttons of Form1. Inching and the negative jog
 * fill the three rows of Mobile_Instruction_table_3 with a speed frame, a move frame and a
 * register write, and only then set m_SendData3. Releasing the jog button writes a single frame
 * into Mobile_Instruction_table_1 and sets m_SendData1. The checkBox6..12 handlers keep each box
 * in step with its in_checkBox partner.
 */
using System;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>Frame of a 06 write of the ASCII bytes given (register and value), as the handlers around build it.</summary>
        private string Frame06(string body)
        {
            // The frame follows the Modbus ASCII layout: the station tokens, then the function
            // code as two ASCII bytes, then the body. The LRC of that text comes next with its
            // trailing space trimmed, all between the leading 3A and the closing 0D 0A.
            string s = SW_NUM + " 30 36 " + body;
            return "3A " + s + " " + convert16(LRC2(s).ToUpper()).TrimEnd() + " 0D 0A";
        }

        //點start: runs the selected point
        private void pictureBox23_MouseDown(object sender, MouseEventArgs e)
        {
            tx01();
        }

        //teach: the present position into the selected point
        private void pictureBox24_MouseDown(object sender, MouseEventArgs e)
        {
            button4_Click(sender, e);
        }

        //負inching
        private void pictureBox25_MouseDown(object sender, MouseEventArgs e)
        {
            Inching(-1);
        }

        //正inching
        private void pictureBox26_MouseDown(object sender, MouseEventArgs e)
        {
            Inching(1);
        }

        /// <summary>One relative move of INCHING_value (converted as INCHING_value_ValueChanged does) at Jog_Speed, direction dir.</summary>
        private void Inching(int dir)
        {
            Move_Status = 2;
            decimal d = Pulse_mm_key == 0 ? Unit_Conversion_1_2(INCHING_value.Value) : INCHING_value.Value;
            Mobile_Instruction_table_3.Rows[0][0] = Generating_instruction_2014(Jog_Speed.Value.ToString());
            // The cast binds before the multiplication, so the distance is truncated toward zero
            // first: d 12.7 with dir -1 sends -12.
            Mobile_Instruction_table_3.Rows[1][0] = Generating_instruction_2000(((int)d * dir).ToString());
            Mobile_Instruction_table_3.Rows[2][0] = Frame06("32 30 31 45 30 30 30 30");
            m_SendData3 = true;
        }

        //負jog: Positive_JOG_MouseDown the other way, timer30 repeats the jog - command while held
        private void pictureBox27_MouseDown(object sender, MouseEventArgs e)
        {
            Move_Status = 2;
            // This stays 1 only while the button is held; pictureBox27_MouseUp clears it.
            SlowStop_key = 1;
            Mobile_Instruction_table_3.Rows[0][0] = Generating_instruction_2014(Jog_Speed.Value.ToString());
            Mobile_Instruction_table_3.Rows[1][0] = Generating_instruction_2000("-1");
            Mobile_Instruction_table_3.Rows[2][0] = Frame06("32 30 31 45 30 30 30 30");
            m_SendData3 = true;
            timer30.Enabled = true;
        }

        private void pictureBox27_MouseUp(object sender, MouseEventArgs e)
        {
            SlowStop_key = 0;
            // This is the same register write as on press except for its last byte. It is sent
            // through table 1 while timer30 is switched off, so the repeated jog command stops.
            Mobile_Instruction_table_1.Rows[0][0] = Frame06("32 30 31 45 30 30 30 38");
            m_SendData1 = true;
            timer29.Enabled = true;
            timer30.Enabled = false;
        }

        // Mirrors of in_checkBox1..7 (the pairs ModbusRxProcess2 case 13 sets), as checkBox1 is of in_checkBox11.
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            // When the states differ, assigning in_checkBox1.Checked makes that box raise
            // CheckedChanged. When they already agree, the assignment would raise nothing, so
            // in_checkBox1_CheckedChanged is called directly. The handlers below pair the same
            // way, from checkBox11 with in_checkBox2 down to checkBox6 with in_checkBox7.
            if (in_checkBox1.Checked != checkBox12.Checked) in_checkBox1.Checked = checkBox12.Checked;
            else in_checkBox1_CheckedChanged(sender, e);
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (in_checkBox2.Checked != checkBox11.Checked) in_checkBox2.Checked = checkBox11.Checked;
            else in_checkBox2_CheckedChanged(sender, e);
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (in_checkBox3.Checked != checkBox10.Checked) in_checkBox3.Checked = checkBox10.Checked;
            else in_checkBox3_CheckedChanged(sender, e);
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (in_checkBox4.Checked != checkBox9.Checked) in_checkBox4.Checked = checkBox9.Checked;
            else in_checkBox4_CheckedChanged(sender, e);
        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (in_checkBox5.Checked != checkBox8.Checked) in_checkBox5.Checked = checkBox8.Checked;
            else in_checkBox5_CheckedChanged(sender, e);
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (in_checkBox6.Checked != checkBox7.Checked) in_checkBox6.Checked = checkBox7.Checked;
            else in_checkBox6_CheckedChanged(sender, e);
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (in_checkBox7.Checked != checkBox6.Checked) in_checkBox7.Checked = checkBox6.Checked;
            else in_checkBox7_CheckedChanged(sender, e);
        }
    }
}
