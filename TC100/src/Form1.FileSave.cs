/*
 * Saves the selected grid to a chosen file. The point page is saved through Save_point_data. A
 * parameter page is saved as name=value lines built from the dt01 and dt04 to dt10 snapshots, each
 * bounded by its TC_dNN. The shared string G carries the text to StringWrite and is cleared
 * afterwards. The tree selection is reset whether or not the dialog was accepted.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Default file-name numbers for point and parameter files; the post-increment makes the
        /// first default name end in 1, and each form instance counts on its own.
        /// </summary>
        int count1 = 1;
        int count2 = 1;

        /// <summary>
        /// 檔案存檔 (pic_TB4), after XC100's: on the point page the points as .prg (Save_point_data),
        /// on a parameter page the parameters as .par in the layout Form1_FormClosing writes;
        /// then back to the first page.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            Origin_zero_key = 0;
            // Commits pending cell edits so that seed copies the typed values rather than the old
            // ones.
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                seed();
                Initial_Parameter2();
                bool points = treeView1.SelectedNode.Parent.Index == 0;
                saveFileDialog1.Filter = points ? Language_Change("Pos_save") + "|*.prg" : Language_Change("Parm_save") + "|*.par";
                if (new_data_key == 1 && save_name2 != "")
                {
                    saveFileDialog1.FileName = save_name2;
                }
                else
                {
                    saveFileDialog1.FileName = Language_Change(points ? "Pos_save" : "Parm_save") + (points ? count1++ : count2++);
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    if (points)
                    {
                        Save_point_data();
                    }
                    else
                    {
                        // Header line: the model, " V" with the first six characters of
                        // Release_TC100 dropped, "-" and Software_Mode, then an empty Comment
                        // line.
                        G = strModel + " V" + Release_TC100.Substring(6) + "-" + Software_Mode + "\r\nComment=\r\n";
                        DataTable[] tables = { dt01, dt04, dt05, dt06, dt07, dt08, dt09, dt10 };
                        int[] last = { TC_d01, TC_d04, TC_d05, TC_d06, TC_d07, TC_d08, TC_d09, TC_d10 };
                        for (int t = 0; t < tables.Length; t++)
                        {
                            // The bound is inclusive because TC_dNN is the last row index, so Ver1
                            // group 04 (TC_d04 = 2) writes three lines.
                            for (int i = 0; i <= last[t]; i++)
                            {
                                string value = tables[t].Rows[i][4].ToString();
                                // Rows 0813h and 0815h of group 08, and row 4 of group 09 (0905h
                                // in every d9 list), go through Unit_Conversion_1_3; every other
                                // value is written as shown.
                                if ((tables[t] == dt08 && (i == Par_0813h_add || i == Par_0815h_add)) || (tables[t] == dt09 && i == 4))
                                {
                                    value = Unit_Conversion_1_3(float.Parse(value)).ToString();
                                }
                                G = G + tables[t].Rows[i][1] + "=" + value + "\r\n";
                            }
                        }
                    }
                    StringWrite(saveFileDialog1.FileName, G);
                    G = "";
                    MessageBox.Show(Language_Change(points ? "Form1_FormClosing_2" : "Form1_FormClosing_4"));
                    Open_top_left_mean2();
                }
                Initial_Parameter();
                // When both soft limits are "0", the first page under the fourth child opens and
                // tab_key is set. Otherwise the first point page opens, with its columns re-fitted
                // by switching the autosize mode.
                if (H0813 == "0" && H0815 == "0")
                {
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                    tab_key = 1;
                }
                else
                {
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                    point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
            }
        }
    }
}
