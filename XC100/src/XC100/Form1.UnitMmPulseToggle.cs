using System;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 單位轉換 mm / pulse (pic_TB12 and the Unit button): Pulse_mm_key 0 = mm, 1 = pulse.
        /// The point grid, the move boxes and the unit texts change; dataGridView2 stays in mm.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            Pulse_mm_key = Pulse_mm_key == 0 ? 1 : 0;
            bool pulse = Pulse_mm_key == 1;
            string unit = pulse ? "pulse)" : "mm)";
            for (int i = 0; i <= TC_d00; i++)
            {
                foreach (int c in new int[] { Point_move_add, Point_rh_add, Point_rl_add })
                {
                    decimal v = decimal.Parse(point_DGV.Rows[i].Cells[c].Value.ToString());
                    point_DGV.Rows[i].Cells[c].Value = pulse ? ((int)Unit_Conversion_1_2(v)).ToString() : Unit_Conversion_1_1(v).ToString("f2");
                }
            }
            // 1 mm = 100 pulse; a growing range sets Maximum first, a shrinking one Minimum first.
            foreach (NumericUpDown n in new NumericUpDown[] { INCHING_value, move_value1, move_value2 })
            {
                n.DecimalPlaces = pulse ? 0 : 2;
                n.Increment = pulse ? 1 : 0.01m;
                if (pulse) { n.Maximum *= 100; n.Minimum *= 100; }
                else { n.Minimum /= 100; n.Maximum /= 100; }
            }
            toolStripButton11.Text = Language_Change("toolStripButton11_Click_1") + unit;
            label9.Text = pulse ? "pulse" : "mm";
            point_DGV.Columns[Point_move_add].HeaderText = Language_Change("toolStripButton11_Click_2") + unit;
            point_DGV.Columns[Point_rh_add].HeaderText = Language_Change("toolStripButton11_Click_3") + unit;
            point_DGV.Columns[Point_rl_add].HeaderText = Language_Change("toolStripButton11_Click_4") + unit;
            point_DGV.Invalidate();     // Mono repaints a changed header text only on request
            label19.Text = Language_Change("toolStripButton11_Click_5") + unit;
            label26.Text = label19.Text;
            label18.Text = Language_Change("toolStripButton11_Click_6") + unit;
            label141.Text = label18.Text;
            label4.Text = label18.Text;
            label22.Text = pulse ? Language_Change("toolStripButton11_Click_7") + unit : Language_Change("toolStripButton11_Click_15");
            label23.Text = pulse ? Language_Change("toolStripButton11_Click_8") + unit : Language_Change("toolStripButton11_Click_16");
            pic_TB12.Image = LoadResourcImg(pulse ? "TB_單位轉換P" : "TB_單位轉換M");
        }
    }
}
