/*
 * Reconfigures the form whenever a node in treeView1 is selected: toolbar images and enabled
 * states, the page passed to switch_page, the grid that gets rebuilt, and several shared flags
 * such as t2, d06_open_key and d07_open_key. A node that is first among its siblings first passes
 * through a reset that disables the toolbar pictures. The matching branch then turns back on only
 * what its page needs, so those branches depend on the reset having run before them. Children of
 * the first top-level node lead to the point grid on page 0, to pages 3 and 2, or to page 4.
 * Grandchildren under that node's fourth child rebuild part_DGV with one of eight parameter groups
 * on page 1. Root nodes, and nodes whose parent is not exactly a TreeNode, show page 4.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Dispatches on the selected node's position in the tree, using Index within its sibling
        /// list rather than any node text. The checks run in a fixed order: the first-sibling
        /// reset, then one else-if chain where the first matching position wins. The branch
        /// conditions use the non-short-circuit &amp;, so every operand is evaluated even after one
        /// of them is false. Each branch gives t2 its own value (-1 before the chain, then 0, -3,
        /// -4, -2, or 1 and 4 to 10), so t2 shows which branch ran last.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)//TreeView之跳頁判斷
        {
            // Index counts within the parent's Nodes, so this block runs for every node that is
            // first among its siblings. That covers the first root node, the point-grid child and
            // the first parameter child alike. It switches off pic_TB3 to pic_TB6, pic_TB12 and
            // pic_TB13 and hides panel16. The branches below re-enable what their page needs, so
            // this block must stay ahead of them.
            if(treeView1.SelectedNode.Index == 0)
            {
                // Both flags are cleared here and again in most branches. Only the two parameter
                // branches that rebuild groups 6 and 7 set one of them to 1, and never both
                // together.
                d06_open_key = 0;
                d07_open_key = 0;
                // Each toolbar picture is disabled and given its image name ending in 1.
                // Throughout this method that suffix goes with Enabled = false and the plain name
                // with Enabled = true, so the two assignments on each line must change together.
                pic_TB3.Enabled = false; pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
                pic_TB4.Enabled = false; pic_TB4.Image = LoadResourcImg("TB_儲存1");
                pic_TB5.Enabled = false; pic_TB5.Image = LoadResourcImg("TB_複製1");
                pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                // Called before any branch. For child nodes, the label42 test further down may
                // switch the state back on, and error_link_key may force it off again later.
                pic_TB_State_switch(false);
                // Pulse_mm_key picks the disabled TB12 image: 1 gives the P variant, 2 the L
                // variant and 0 the M variant. Any other value leaves pic_TB12 as it was,
                // including its Enabled state.
                if(Pulse_mm_key == 1)
                {
                    pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                }else if(Pulse_mm_key == 2){
                    pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                }else if(Pulse_mm_key == 0){
                    pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                }
                // pic_TB13 is disabled here. Of the first-sibling nodes, only the point grid's
                // online path and nodes that reach no page leave it otherwise; the online paths of
                // later children enable it themselves.
                pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                panel16.Visible = false;
            }
            // A root node has no parent and falls to the last else, which shows page 4. It gets no
            // t2 change and no toolbar work beyond the reset above.
            if (e.Node.Parent != null)
            {
                // Compares the exact runtime type, not assignability. A parent that is a subclass
                // of TreeNode fails this test, and the node goes to page 4 instead of being
                // dispatched.
                if(e.Node.Parent.GetType() == typeof(System.Windows.Forms.TreeNode))
                {
                    // Every dispatched child first gets t2 = -1. A child that matches none of the
                    // positions below keeps that value.
                    t2 = -1;
                    // When label42 shows the localized label42_Text_1 string, the toolbar state is
                    // switched off; otherwise it is switched on. Several branches repeat this
                    // test, and the error_link_key check at the end of most branches can still
                    // force the state off.
                    if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                    else if (label42.Text != null) { pic_TB_State_switch(true); }
                    // Point grid: the first child of the first top-level node. Its Index is 0, so
                    // the reset above has already run, and the re-enabling below is what leaves
                    // pic_TB3 to pic_TB6 usable on this page.
                    if ((treeView1.SelectedNode.Parent.Index == 0) & (treeView1.SelectedNode.Index == 0))
                    {
                        //----------------------------------------------------//點位置顯示
                        panel24.Focus();
                        // Focus and selection move to panel24 before the grid is rebuilt. Each
                        // parameter branch does the same with panel35.
                        panel24.Select();
                        // new_link_key is tested before new_data_key, so if both are 1 only the
                        // first set of icons applies. If neither is 1, the three section icons
                        // keep their previous images. Here pictureBox70 gets its variant ending in
                        // 3, the same way the parameter branches do for pictureBox73.
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置3");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置3");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數");
                        }
                        // Re-enables pic_TB3 to pic_TB6 after the reset at the top. The d06/d07
                        // flags are cleared again, which keeps this branch independent of the
                        // reset for those two values.
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = true; pic_TB6.Image = LoadResourcImg("TB_貼上");
                        // panel16 is shown here and hidden again on the offline path further down.
                        // It therefore ends visible only when new_data_key is not 1.
                        panel16.Visible = true;
                        // The rebuild order is: seed, clear the rows of point_DGV, seed0, t2 = 0,
                        // dtn1_MakeDataTable, then switch_page(0). The loops that follow index
                        // rows 0 through TC_d00 and select row 1. After these calls, point_DGV
                        // must therefore hold at least TC_d00 + 1 rows, and at least two.
                        seed();
                        point_DGV.Rows.Clear();
                        seed0();
                        t2 = 0;
                        dtn1_MakeDataTable();
                        switch_page(0);
                        //----------------------------------------------------
                        //軟體模式 2軸
                        if (Software_Mode == 1)
                        {
                            // pictureBox23 is hidden only in Software_Mode 1. It is shown in every
                            // other mode, including values other than 0 and 2.
                            pictureBox23.Visible = false;
                        }
                        else
                        {
                            pictureBox23.Visible = true;
                        }
                        // Walks rows 0 through TC_d00 inclusive, so TC_d00 is the last row index,
                        // not a count, and point_table_num needs at least TC_d00 + 1 entries. Rows
                        // whose entry is 1 are recoloured. Every row, marked or not, then goes
                        // through Point_Combobox_Color_Refresh with its mode text.
                        for (int n = 0; n <= TC_d00; n++)   //輔助點(模式轉顏色)
                        {
                            if (point_table_num[n] == 1)
                            {
                                // Columns 2 through Point_Rows inclusive are painted light blue
                                // with black text, and the first two columns keep their style.
                                // Point_Rows must be a valid column index for every row touched.
                                for (int m = 2; m <= Point_Rows; m++)
                                {
                                    point_DGV.Rows[n].Cells[m].Style.BackColor = Color.FromArgb(196, 255, 255);         //淡藍
                                    point_DGV.Rows[n].Cells[m].Style.ForeColor = Color.FromArgb(0, 0, 0);
                                }
                                // The mode column is painted again after that loop, whether or not
                                // the loop covered it. In Software_Mode 1 it stays light blue; in
                                // any other mode it is overwritten with dark grey (88, 88, 88).
                                if (Software_Mode == 1)
                                {
                                    point_DGV.Rows[n].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(196, 255, 255);    //淡藍底 模式2軸
                                }
                                else
                                {
                                    point_DGV.Rows[n].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);      //深灰 背景
                                }
                            }
                            // ToString is called directly on the mode cell's Value, so that cell
                            // must be non-null in every row from 0 to TC_d00. The text, for
                            // example "00:INC", is passed together with the row index.
                            string i = point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString();
                            Point_Combobox_Color_Refresh(i, n);     //輔助點(模式轉顏色)
                        }
                        // bar_updata_key gates a one-time load. Initial_Parameter runs, and the
                        // limits of hScrollBar3 and move_value2 are taken from H0813 (maximum) and
                        // H0815 (minimum). The key is then set to 1, so later visits skip this
                        // block while it stays 1.
                        if (bar_updata_key == 0)
                        {
                            Initial_Parameter();//重新載入參數 H08XX  重新設定bar上下限
                            // Each limit goes string → float → Unit_Conversion_1_3 → string → int.
                            // H0813 must parse as a float, and the converted value must print as a
                            // whole number within int range. A result printed as 12.5 makes
                            // int.Parse throw. The same conversion is repeated for the move_value2
                            // line.
                            hScrollBar3.Maximum = int.Parse(Unit_Conversion_1_3(float.Parse(H0813)).ToString());
                            move_value2.Maximum = int.Parse(Unit_Conversion_1_3(float.Parse(H0813)).ToString());
                            // The minimum is assigned after the maximum, for both controls. On a
                            // first point-grid visit, move_value2's integer limits set here are
                            // replaced further down by the scaled values.
                            hScrollBar3.Minimum = int.Parse(Unit_Conversion_1_3(float.Parse(H0815)).ToString());
                            move_value2.Minimum = int.Parse(Unit_Conversion_1_3(float.Parse(H0815)).ToString());
                            bar_updata_key = 1;
                        }
                        // A 0..0 range on hScrollBar3 sets Pulse_Range to 0 and disables the bar.
                        // On later visits, when the load above is skipped, this test reads the
                        // limits left from the earlier load. Software_Mode 0 and 1 also swap
                        // pictures and disable panels; mode 2 only disables the bar.
                        if ((hScrollBar3.Maximum == 0) && (hScrollBar3.Minimum == 0))
                        {
                            Pulse_Range = 0;
                            hScrollBar3.Enabled = false;
                            if (Software_Mode == 0)
                            {
                                // These images come straight from Properties.Resources rather than
                                // through LoadResourcImg, as do the five pictures of the mode 1
                                // case below.
                                pictureBox68.Image = (System.Drawing.Image)TC100.Properties.Resources.拉霸底圖1;
                                pictureBox69.Image = (System.Drawing.Image)TC100.Properties.Resources.拉霸1;
                                pictureBox71.Image = (System.Drawing.Image)TC100.Properties.Resources.拉霸底圖底1;
                                panel2.Enabled = false;
                            }
                            else if (Software_Mode == 1)
                            {
                                // Mode 1 replaces five pictures and disables both panel4 and
                                // panel5. Mode 0 touches three pictures and panel2.
                                pictureBox85.Image = (System.Drawing.Image)TC100.Properties.Resources.無作用全底圖;
                                pictureBox86.Image = (System.Drawing.Image)TC100.Properties.Resources.無作用夾爪左;
                                pictureBox88.Image = (System.Drawing.Image)TC100.Properties.Resources.無作用夾爪右;
                                pictureBox87.Image = (System.Drawing.Image)TC100.Properties.Resources.無作用滑動處左;
                                pictureBox89.Image = (System.Drawing.Image)TC100.Properties.Resources.無作用滑動處右;
                                panel4.Enabled = false;
                                panel5.Enabled = false;
                            }
                        }
                        else
                        {
                            // Only Pulse_Range changes here. The bar and panels disabled in the
                            // zero-range case are not re-enabled anywhere in this method.
                            Pulse_Range = 1;
                        }
                        
                        // first_mm_key makes this block run on the first point-grid visit only.
                        // The key becomes 1 before any unit work, and Pulse_mm_key is forced to 0
                        // inside the block.
                        if (first_mm_key == 0)
                        {
                            // out_label_send and in_label_send run only on that first visit, and
                            // only when new_link_key is 1. A first visit without it skips them for
                            // good, because first_mm_key is still set to 1 just after.
                            if (new_link_key == 1)
                            {
                                out_label_send();
                                in_label_send();
                            }
                            first_mm_key = 1;
                            // Software_Mode 2 appends " ∘)" to the unit texts and sets label9 to
                            // "o". Every other mode appends "mm)" and sets label9 to "mm". In the
                            // mm case, label22 and label23 use keys 15 and 16 with no suffix; mode
                            // 2 uses keys 7 and 8 plus the suffix.
                            if (Software_Mode == 2)
                            {
                                toolStripButton11.Text = Language_Change("toolStripButton11_Click_1") + " ∘)";
                                //消除彈跳出來的警告在這裡顯示出來
                                label9.Text = "o";
                                // The move, rh and rl column headers get their own localized keys
                                // but the same unit suffix as toolStripButton11, so the header
                                // texts and the button agree on the unit.
                                point_DGV.Columns[Point_move_add].HeaderText = Language_Change("toolStripButton11_Click_2") + " ∘)";
                                point_DGV.Columns[Point_rh_add].HeaderText = Language_Change("toolStripButton11_Click_3") + " ∘)";
                                point_DGV.Columns[Point_rl_add].HeaderText = Language_Change("toolStripButton11_Click_4") + " ∘)";
                                label19.Text = Language_Change("toolStripButton11_Click_5") + " ∘)";
                                label18.Text = Language_Change("toolStripButton11_Click_6") + " ∘)";
                                label141.Text = Language_Change("toolStripButton11_Click_6") + " ∘)";
                                label26.Text = Language_Change("toolStripButton11_Click_5") + " ∘)";
                                label4.Text = Language_Change("toolStripButton11_Click_6") + " ∘)";
                                label22.Text = Language_Change("toolStripButton11_Click_7") + " ∘)";
                                label23.Text = Language_Change("toolStripButton11_Click_8") + " ∘)";
                            }
                            else
                            {
                                // Same set of controls as the mode 2 case, in the same order, with
                                // the mm suffix. A control added to one case needs adding to the
                                // other.
                                toolStripButton11.Text = Language_Change("toolStripButton11_Click_1") + "mm)";

                                //消除彈跳出來的警告在這裡顯示出來
                                label9.Text = "mm";
                                point_DGV.Columns[Point_move_add].HeaderText = Language_Change("toolStripButton11_Click_2") + "mm)";
                                point_DGV.Columns[Point_rh_add].HeaderText = Language_Change("toolStripButton11_Click_3") + "mm)";
                                point_DGV.Columns[Point_rl_add].HeaderText = Language_Change("toolStripButton11_Click_4") + "mm)";
                                label19.Text = Language_Change("toolStripButton11_Click_5") + "mm)";
                                label18.Text = Language_Change("toolStripButton11_Click_6") + "mm)";
                                label141.Text = Language_Change("toolStripButton11_Click_6") + "mm)";
                                label26.Text = Language_Change("toolStripButton11_Click_5") + "mm)";
                                label4.Text = Language_Change("toolStripButton11_Click_6") + "mm)";
                                label22.Text = Language_Change("toolStripButton11_Click_15");
                                label23.Text = Language_Change("toolStripButton11_Click_16");
                            }
                            // Reset after the labels are written. In modes other than 2, the TB12
                            // choice later in this branch therefore picks the enabled M image on a
                            // first visit.
                            Pulse_mm_key = 0;
                            // hScrollBar4 gets a fixed 1..100 range that does not depend on H0813
                            // or H0815.
                            hScrollBar4.Maximum = 100;
                            hScrollBar4.Minimum = 1;
                            INCHING_value.DecimalPlaces = 2;
                            // new decimal(1, 0, 0, false, 2) is 1 with scale 2, which is 0.01.
                            // INCHING_value therefore shows two decimals and steps by 0.01 between
                            // 0.01 and 1.
                            INCHING_value.Increment = new decimal(1, 0, 0, false, 2);
                            INCHING_value.Maximum = decimal.Parse("1");
                            INCHING_value.Minimum = new decimal(1, 0, 0, false, 2);
                            move_value1.DecimalPlaces = 2;
                            move_value1.Increment = new decimal(1, 0, 0, false, 2);
                            // new decimal(2147483647, 0, 0, false, 2) is int.MaxValue scaled by
                            // 10^-2, which is 21474836.47. That is the upper bound of move_value1;
                            // its step and lower bound are both 0.01.
                            move_value1.Maximum = new decimal(2147483647, 0, 0, false, 2);
                            move_value1.Minimum = new decimal(1, 0, 0, false, 2);
                            move_value2.DecimalPlaces = 2;
                            move_value2.Increment = new decimal(1, 0, 0, false, 2);
                            // move_value2 first gets 0.01..1, and both bounds are then replaced
                            // from H0813 and H0815 below. Maximum is assigned before Minimum, and
                            // NumericUpDown raises Maximum to any larger Minimum, so a converted
                            // minimum above the maximum wins.
                            move_value2.Maximum = decimal.Parse("1");
                            move_value2.Minimum = new decimal(1, 0, 0, false, 2);
                            // Only a raw H0813 of exactly "0" gives a maximum of 100; text such as
                            // "0.0" is converted instead. Any other text goes through
                            // Unit_Conversion_1_3 and is divided by 100. For example, a conversion
                            // result of 5000 gives a maximum of 50.
                            if (H0813 == "0")
                            {
                                move_value2.Maximum = new decimal(100);
                            }
                            else
                            {
                                // The float result is turned into text and parsed as decimal, so
                                // the division by 100 happens in decimal arithmetic. The text must
                                // parse as a decimal, so a float printed in exponent form would
                                // fail here.
                                string Val2 = Unit_Conversion_1_3(float.Parse(H0813)).ToString();
                                decimal Val1 = decimal.Parse(Val2);
                                Val1 = Val1 / 100;
                                move_value2.Maximum = Val1;
                            }
                            // The minimum follows the same rule with H0815, except that "0" gives
                            // 0 rather than 100. A conversion result of 50 gives 0.5.
                            if (H0815 == "0")
                            {
                                move_value2.Minimum = new decimal(0);
                            }
                            else
                            {
                                string Val2 = Unit_Conversion_1_3(float.Parse(H0815)).ToString();
                                decimal Val1 = decimal.Parse(Val2);
                                Val1 = Val1 / 100;
                                move_value2.Minimum = Val1;
                            }
                            // On this first visit only, the move, rh and rl cells of rows 0
                            // through TC_d00 are parsed as decimal, passed through
                            // Unit_Conversion_1_1 and written back with two decimals. A result of
                            // 12.5 is stored as "12.50". Since first_mm_key stays 1, later visits
                            // do not convert the stored values again. Each cell must hold text
                            // that decimal.Parse accepts.
                            for (int n = 0; n <= TC_d00; n++)
                            {
                                point_DGV.Rows[n].Cells[Point_move_add].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[n].Cells[Point_move_add].Value.ToString())).ToString("f2");
                                point_DGV.Rows[n].Cells[Point_rh_add].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[n].Cells[Point_rh_add].Value.ToString())).ToString("f2");
                                point_DGV.Rows[n].Cells[Point_rl_add].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[n].Cells[Point_rl_add].Value.ToString())).ToString("f2");
                            }
                        }
                        // SelCommand "0" collapses Panel1 of splitContainer3, hides panel22 and
                        // shows pictureBox93. "1" expands Panel1, shows panel22 and hides
                        // pictureBox93. Both call switch_POINT_PAGE(true). Any other value changes
                        // none of these controls.
                        if (SelCommand == "0")
                        {
                            splitContainer3.Panel1Collapsed = true;
                            panel22.Visible = false;
                            switch_POINT_PAGE(true);
                            pictureBox93.Visible = true;
                            label95.Visible = false;

                            // In the "0" case, pictureBox22, pictureBox46 and pictureBox45 are
                            // disabled and given their image names ending in 1. The "1" case does
                            // not re-enable them here.
                            pictureBox22.Enabled = false;
                            pictureBox46.Enabled = false;
                            pictureBox45.Enabled = false;
                            pictureBox22.Image = LoadResourcImg("原點復歸1");
                            pictureBox46.Image = LoadResourcImg("負移動1");
                            pictureBox45.Image = LoadResourcImg("正移動1");
                            
                        }
                        else if (SelCommand == "1")
                        {
                            splitContainer3.Panel1Collapsed = false;
                            panel22.Visible = true;
                            switch_POINT_PAGE(true);
                            pictureBox93.Visible = false;
                        }
                        // Runs after both SelCommand branches, so label95 is visible at this point
                        // whatever SelCommand held. Only the offline path below hides it again.
                        label95.Visible = true;
                        // switch_datagridview_point decides between two passes: false hides
                        // matching rows, true shows them. A matching row has mode "00:INC" in
                        // Software_Mode 0 or 2, or "01:INC-T" in mode 1, and a move value of "0"
                        // or "0.00". Both spellings are tested because the first-visit conversion
                        // rewrites values with two decimals.
                        if (!switch_datagridview_point)
                        {
                            for (int n = 0; n <= TC_d00; n++)
                            {
                                // Rows that do not match keep their current visibility in this
                                // pass. A Software_Mode other than 0, 1 or 2 leaves every row as
                                // it is.
                                if (Software_Mode == 0)
                                {
                                    if ((point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0.00")))
                                    {
                                        point_DGV.Rows[n].Visible = false;
                                    }
                                }
                                else if (Software_Mode == 1)
                                {
                                    if ((point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString() == "01:INC-T") && ((point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0.00")))
                                    {
                                        point_DGV.Rows[n].Visible = false;
                                    }
                                }
                                else if (Software_Mode == 2)
                                {
                                    if ((point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0.00")))
                                    {
                                        point_DGV.Rows[n].Visible = false;
                                    }
                                }
                            }
                            // Row 0 is hidden after either pass on every visit, so row 1 is the
                            // first row the grid can show. The selection below goes to row 1.
                            point_DGV.Rows[0].Visible = false;
                        }
                        else
                        {
                            // The show pass uses exactly the same mode and move test as the hide
                            // pass. Only matching rows are made visible, and the rest keep their
                            // visibility.
                            for (int n = 0; n <= TC_d00; n++)
                            {
                                if (Software_Mode == 0)
                                {
                                    if ((point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0.00")))
                                    {
                                        point_DGV.Rows[n].Visible = true;
                                    }
                                }
                                else if (Software_Mode == 1)
                                {
                                    if ((point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString() == "01:INC-T") && ((point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0.00")))
                                    {
                                        point_DGV.Rows[n].Visible = true;
                                    }
                                }
                                else if (Software_Mode == 2)
                                {
                                    if ((point_DGV.Rows[n].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[n].Cells[Point_move_add].Value.ToString() == "0.00")))
                                    {
                                        point_DGV.Rows[n].Visible = true;
                                    }
                                }
                            }
                            point_DGV.Rows[0].Visible = false;
                        }
                        //判斷目前是否為連線
                        if (new_data_key != 1)
                        {
                            // Reached when new_data_key is anything other than 1. label116 gets a
                            // title built from trademark, strModel, Comport1, SW_ID_name, strVer
                            // and Software_Version, followed by the "(ONLINE)" tag.
                            label116.Text = trademark + " - " + strModel + " - " + "[" + Comport1 + " : SW_ID=" + SW_ID_name + " : " + strVer + " : " + Software_Version + "]" + " - " + "(ONLINE)";
                            // In Software_Mode 2, TB12 is disabled with the M image ending in 1,
                            // whatever Pulse_mm_key holds. Otherwise it is enabled with the P, L
                            // or M image for Pulse_mm_key 1, 2 or 0. The same three-way choice is
                            // repeated in every branch that enables TB12.
                            if (Software_Mode == 2)
                            {
                                pic_TB12.Enabled = false;
                                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            else
                            {
                                if (Pulse_mm_key == 1)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                                }
                                else if (Pulse_mm_key == 0)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                                }
                            }
                            // pic_TB13 is re-enabled only on this path. The offline path leaves it
                            // disabled from the reset at the top.
                            pic_TB13.Enabled = true; pic_TB13.Image = LoadResourcImg("TB_連線終止");
                            // With Write_key at 0, Perform_value_connection2 runs and timer10 and
                            // timer6 are started. A non-zero Write_key skips all of this, timers
                            // included.
                            if (Write_key == 0)
                            {
                                Perform_value_connection2();
                                timer10.Enabled = true;
                                timer6.Enabled = true;
                                // Generating_instruction_2014 gets move_Speed1's Value as text.
                                // The result is kept in hex_value and written to row 0, column 0
                                // of Mobile_Instruction_table_1 before m_SendData1 is set, so the
                                // table already holds it when the flag becomes true.
                                hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
                                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                                m_SendData1 = true;
                            }
                        }
                        else
                        {
                            // Offline path. Panel1 is collapsed, panel22, pictureBox93, label95
                            // and panel16 are hidden, and switch_POINT_PAGE(false) replaces the
                            // true passed earlier in this same visit. TB12 is still enabled
                            // outside Software_Mode 2.
                            splitContainer3.Panel1Collapsed = true;
                            panel22.Visible = false;
                            switch_POINT_PAGE(false);
                            pictureBox93.Visible = false;
                            label95.Visible = false;
                            if(Software_Mode == 2)
                            {
                                pic_TB12.Enabled = false;
                                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            else
                            {
                                if (Pulse_mm_key == 1)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                                }
                                else if (Pulse_mm_key == 0)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                                }
                            }
                            panel16.Visible = false;
                        }
                        // Row 1 is selected, and point_now gets its index as the string "1". This
                        // needs at least two rows, and it matches the rule that row 0 is always
                        // hidden.
                        point_DGV.Rows[1].Selected = true;
                        point_now = point_DGV.Rows[1].Index.ToString();
                        // Checked last, so error_link_key 1 switches the toolbar state off
                        // regardless of the label42 test and the online path above.
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // IO_off runs unless both in_checkBox2 and checkBox11 are checked; one
                        // unchecked box is enough.
                        if (!in_checkBox2.Checked || !checkBox11.Checked)
                        {
                            IO_off();
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Index == 0) & (treeView1.SelectedNode.Index == 1))
                    {
                        // Second child of the first top-level node. Its Index is 1, so the reset
                        // at the top did not run, and pic_TB3 keeps whatever state the previous
                        // selection left; only pic_TB4 to pic_TB6 are disabled here. t2 becomes
                        // -3.
                        t2 = -3;
                        if (new_link_key == 1)
                        {
                            // Unlike the point grid, all three section icons keep their plain
                            // names here, apart from the pictureBox72 variant chosen by
                            // new_data_key.
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數");
                        }
                        // Three controls are moved to fixed client coordinates on each visit, so
                        // any position they had before is replaced with these values.
                        pictureBox31.Location = new Point(117, 35);
                        groupBox1.Location = new Point(12, 28);
                        pictureBox35.Location = new Point(287, 253);
                        //--------------------------------------------------//新輸入點位置顯示
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB4.Enabled = false; pic_TB4.Image = LoadResourcImg("TB_儲存1");
                        pic_TB5.Enabled = false; pic_TB5.Image = LoadResourcImg("TB_複製1");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        // The label42 test is repeated here even though it already ran before the
                        // dispatch, with the same outcome unless label42 changed in between.
                        if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                        else if (label42.Text != null) { pic_TB_State_switch(true); }
                        // When new_data_key is 1 the page does not change. panel16 is hidden, the
                        // toolbar state is forced off, TB12 and TB13 are disabled, and
                        // Exception_Show(3) is called after label87 and error_Code are set for
                        // this node with code 0x46.
                        if (new_data_key == 1)
                        {
                            panel16.Visible = false;
                            pic_TB_State_switch(false);
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                            //---------------------------------------------顯示錯誤
                            label87.Text = "tree-Point_position";
                            error_Code = "Error Codes：0x46";
                            Exception_Show(3);
                            //---------------------------------------------
                        }
                        else
                        {
                            // Online: the same TB12 rule as on the point grid, TB13 and panel16
                            // enabled, and the same Write_key-gated instruction step. Page 3 is
                            // shown only after all of this.
                            if(Software_Mode == 2)
                            {
                                pic_TB12.Enabled = false;
                                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            else
                            {
                                if (Pulse_mm_key == 1)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                                }
                                else if (Pulse_mm_key == 0)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                                }
                            }
                            pic_TB13.Enabled = true; pic_TB13.Image = LoadResourcImg("TB_連線終止");
                            panel16.Visible = true;
                            if (Write_key == 0)
                            {
                                Perform_value_connection2();
                                timer10.Enabled = true;
                                timer6.Enabled = true;
                                hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
                                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                                m_SendData1 = true;
                            }
                            // switch_page(3) is reached only on the online path, after the timers
                            // and the instruction flag have been set.
                            switch_page(3);
                        }
                        // Checked after either path, so error_link_key 1 switches the toolbar
                        // state off even when online.
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // Release_TC100 equal to Ver1 hides label112, in_checkBox13, label113 and
                        // in_checkBox14; Ver2, Ver3 or Ver4 show them. Any other value leaves them
                        // as they were. This runs even when new_data_key is 1 and no page switch
                        // happened.
                        if (Release_TC100 == Ver1)
                        {
                            label112.Visible = false;
                            in_checkBox13.Visible = false;
                            label113.Visible = false;
                            in_checkBox14.Visible = false;
                        }
                        else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                        {
                            label112.Visible = true;
                            in_checkBox13.Visible = true;
                            label113.Visible = true;
                            in_checkBox14.Visible = true;
                        }
                        //--------------------------------------------☓
                        //--------------------------------------------☓
                    }
                    else if ((treeView1.SelectedNode.Parent.Index == 0) & (treeView1.SelectedNode.Index == 2))
                    {
                        // Third child. It follows the second child's structure with these
                        // differences: t2 = -4, pictureBox72 gets its variant ending in 3 when
                        // new_link_key is 1, the error code is 0x47, and the page is 2. Like the
                        // second child it skips the reset at the top, so pic_TB3 keeps its
                        // previous state.
                        t2 = -4;
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測3");
                            pictureBox73.Image = LoadResourcImg("參數");

                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數");
                        }
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB4.Enabled = false; pic_TB4.Image = LoadResourcImg("TB_儲存1");
                        pic_TB5.Enabled = false; pic_TB5.Image = LoadResourcImg("TB_複製1");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                        else if (label42.Text != null) { pic_TB_State_switch(true); }
                        // Offline: the toolbar state is forced off, TB12 and TB13 are disabled,
                        // and Exception_Show(3) reports code 0x47 with no page switch. Unlike the
                        // second child, panel16 is not hidden here and keeps its previous
                        // visibility.
                        if (new_data_key == 1)
                        {
                            pic_TB_State_switch(false);
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                            //---------------------------------------------顯示錯誤
                            label87.Text = "tree-Detect";
                            error_Code = "Error Codes：0x47";
                            Exception_Show(3);
                            //---------------------------------------------
                        }
                        else
                        {
                            if(Software_Mode == 2)
                            {
                                pic_TB12.Enabled = false;
                                pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            else
                            {
                                if (Pulse_mm_key == 1)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換P");
                                }
                                else if (Pulse_mm_key == 2)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換L");
                                }
                                else if (Pulse_mm_key == 0)
                                {
                                    pic_TB12.Enabled = true;
                                    pic_TB12.Image = LoadResourcImg("TB_單位轉換M");
                                }
                            }
                            pic_TB13.Enabled = true; pic_TB13.Image = LoadResourcImg("TB_連線終止");
                            panel16.Visible = true;
                            if (Write_key == 0)
                            {
                                Perform_value_connection2();
                                timer10.Enabled = true;
                                timer6.Enabled = true;
                                hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
                                Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                                m_SendData1 = true;
                            }
                            // Page 2 is shown only on the online path, after the Write_key-gated
                            // instruction step.
                            switch_page(2);
                        }
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // The same Release_TC100 rule as the second child, applied to label110,
                        // checkBox14, label111 and checkBox15 instead.
                        if (Release_TC100 == Ver1)
                        {
                            label110.Visible = false;
                            checkBox14.Visible = false;
                            label111.Visible = false;
                            checkBox15.Visible = false;
                        }
                        else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                        {
                            label110.Visible = true;
                            checkBox14.Visible = true;
                            label111.Visible = true;
                            checkBox15.Visible = true;
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Index == 0) & (treeView1.SelectedNode.Index == 3))
                    {
                        // Fourth child, the parent of the parameter nodes. t2 becomes -2, panel16
                        // is hidden, and every toolbar picture is disabled, including pic_TB3,
                        // which the second and third children leave alone. pic_TB_State_switch is
                        // not called again, so the label42 result from before the dispatch stays.
                        // The page switches to 4.
                        t2 = -2;
                        d06_open_key = 0;
                        d07_open_key = 0;
                        panel16.Visible = false;
                        pic_TB3.Enabled = false; pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");
                        pic_TB4.Enabled = false; pic_TB4.Image = LoadResourcImg("TB_儲存1");
                        pic_TB5.Enabled = false; pic_TB5.Image = LoadResourcImg("TB_複製1");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (Pulse_mm_key == 1)
                        {
                            pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                        }
                        else if (Pulse_mm_key == 2)
                        {
                            pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                        }
                        else if (Pulse_mm_key == 0)
                        {
                            pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                        }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        switch_page(4);
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 0))
                    {
                        //-----------------------------------------------//參數設定→馬達參數
                        panel35.Focus();
                        panel35.Select();
                        // pictureBox73 gets its variant ending in 3 in every parameter branch.
                        // pictureBox72 depends on which of new_link_key or new_data_key is 1, as
                        // on the point grid.
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        // The eight category pictures take image names stored in fields. The field
                        // ending in 3 goes to this branch's category, here pictureBox74, and the
                        // plain fields go to the other seven.
                        pictureBox74.Image = LoadResourcImg(馬達參數3);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數);
                        // Parameter pages enable pic_TB3 to pic_TB5 but keep pic_TB6 disabled with
                        // its image ending in 1. This undoes the reset at the top, which ran for
                        // this branch because its Index is 0.
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        // With new_data_key 1, TB12 and TB13 are disabled and the label42 test is
                        // skipped, so the toolbar state is what the test before the dispatch left.
                        // Otherwise TB12 and TB13 keep their prior state; in this first branch
                        // that means the disabled state from the reset at the top.
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        // The rebuild order for a parameter group is: seed, clear part_DGV, the
                        // group's seed method, set t2, dtn1_MakeDataTable, Table_color_hide with
                        // the group's position, then switch_page(1). Here that is seed1, t2 = 1
                        // and Table_color_hide(1).
                        seed();
                        part_DGV.Rows.Clear();
                        seed1();
                        t2 = 1;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(1);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // The starting row is found with Search_par_location. Its first argument
                        // equals this branch's t2 as a string, and its second is an address.
                        // part_hide_key 1 selects the row for 0100h, otherwise 0108h. The returned
                        // index must be a valid row. A Release_TC100 other than Ver1 to Ver4
                        // leaves the selection untouched when part_hide_key is not 1.
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[Search_par_location("1", "0100h")].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                // Ver1 and Ver2 to Ver4 select the same row here, and the same
                                // holds in the other parameter branches below.
                                part_DGV.Rows[Search_par_location("1", "0108h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("1", "0108h")].Selected = true;
                            }
                        }
                        //--------------------------------------------☓
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 1))
                    {
                        //-----------------------------------------------//參數設定→推力參數
                        panel35.Focus();
                        // Second parameter group: seed4, t2 = 4, Table_color_hide(2), and
                        // pictureBox75 gets the field ending in 3. Its Index is 1, so the reset at
                        // the top did not run, and TB12 and TB13 keep their previous state when
                        // new_data_key is not 1.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數3);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數);
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed4();
                        t2 = 4;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(2);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // With part_hide_key 1, row 0 is selected directly instead of searching;
                        // otherwise the row for 0400h is found with group "4".
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[0].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                part_DGV.Rows[Search_par_location("4", "0400h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("4", "0400h")].Selected = true;
                            }
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 2))
                    {
                        //-----------------------------------------------//參數設定→共通參數
                        panel35.Focus();
                        // Third parameter group: seed5, t2 = 5, Table_color_hide(3), and
                        // pictureBox76 gets the field ending in 3.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數3);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數);

                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed5();
                        t2 = 5;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(3);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // This group always selects the row for 0500h, whatever part_hide_key or
                        // Release_TC100 hold. Search_par_location must therefore find that row for
                        // either part_hide_key value.
                        part_DGV.Rows[Search_par_location("5", "0500h")].Selected = true;
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 3))
                    {
                        //-----------------------------------------------//參數設定→輸入參數
                        panel35.Focus();
                        // Fourth parameter group: seed6, t2 = 6, Table_color_hide(4), and
                        // pictureBox77 gets the field ending in 3. It is the only branch that sets
                        // d06_open_key to 1, with d07_open_key set to 0.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數3);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數);
                        d07_open_key = 0;
                        d06_open_key = 1;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed6();
                        // The first 17 elements of d6_num are zeroed between seed6 and
                        // read_null_dt06, so d6_num must hold at least 17 elements, and
                        // read_null_dt06 is called with that range at zero.
                        Array.Clear(d6_num, 0, 17);
                        read_null_dt06();
                        t2 = 6;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(4);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // part_hide_key 1 selects the row for 0600h; otherwise the row for 0601h
                        // is selected under any of the four releases.
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[Search_par_location("6", "0600h")].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                part_DGV.Rows[Search_par_location("6", "0601h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("6", "0601h")].Selected = true;
                            }
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 4))
                    {
                        //-----------------------------------------------//參數設定→輸出參數
                        panel35.Focus();
                        // Fifth parameter group: seed7, t2 = 7, Table_color_hide(5), and
                        // pictureBox78 gets the field ending in 3. It mirrors the fourth group
                        // with d07_open_key 1 and d06_open_key 0.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數3);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數);
                        d06_open_key = 0;
                        d07_open_key = 1;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed7();
                        // Clears the first 20 elements of d7_num before read_null_dt07, 20 here
                        // against 17 for d6_num, so d7_num must hold at least 20 elements.
                        Array.Clear(d7_num, 0, 20);
                        read_null_dt07();
                        t2 = 7;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(5);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // part_hide_key 1 selects row 0; otherwise the row for 0700h is found with
                        // group "7".
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[0].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                part_DGV.Rows[Search_par_location("7", "0700h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("7", "0700h")].Selected = true;
                            }
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 5))
                    {
                        //-----------------------------------------------//參數設定→速度參數
                        panel35.Focus();
                        // Sixth parameter group: seed8, t2 = 8, Table_color_hide(6), and
                        // pictureBox79 gets the field ending in 3. Both d06/d07 flags are cleared.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數3);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數);
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed8();
                        t2 = 8;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(6);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // Row 0 when part_hide_key is 1, otherwise the row for 0800h. This is the
                        // same rule as the groups with t2 4, 7 and 9.
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[0].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                part_DGV.Rows[Search_par_location("8", "0800h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("8", "0800h")].Selected = true;
                            }
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 6))
                    {
                        //-----------------------------------------------//參數設定→原點參數
                        panel35.Focus();
                        // Seventh parameter group: seed9, t2 = 9, Table_color_hide(7), and
                        // pictureBox80 gets the field ending in 3.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數3);
                        pictureBox81.Image = LoadResourcImg(通訊參數);
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed9();
                        t2 = 9;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(7);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // Row 0 when part_hide_key is 1, otherwise the row for 0900h with group
                        // "9".
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[0].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                part_DGV.Rows[Search_par_location("9", "0900h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("9", "0900h")].Selected = true;
                            }
                        }
                    }
                    else if ((treeView1.SelectedNode.Parent.Parent.Index == 0) & (treeView1.SelectedNode.Parent.Index == 3) & (treeView1.SelectedNode.Index == 7))
                    {
                        //-----------------------------------------------//參數設定→通訊參數
                        panel35.Focus();
                        // Eighth parameter group: seed10, t2 = 10, Table_color_hide(8), and
                        // pictureBox81 gets the field ending in 3.
                        panel35.Select();
                        if (new_link_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        else if (new_data_key == 1)
                        {
                            pictureBox70.Image = LoadResourcImg("點位置");
                            pictureBox72.Image = LoadResourcImg("監測1");
                            pictureBox73.Image = LoadResourcImg("參數3");
                        }
                        pictureBox74.Image = LoadResourcImg(馬達參數);
                        pictureBox75.Image = LoadResourcImg(推力參數);
                        pictureBox76.Image = LoadResourcImg(共通參數);
                        pictureBox77.Image = LoadResourcImg(輸入參數);
                        pictureBox78.Image = LoadResourcImg(輸出參數);
                        pictureBox79.Image = LoadResourcImg(速度參數);
                        pictureBox80.Image = LoadResourcImg(原點參數);
                        pictureBox81.Image = LoadResourcImg(通訊參數3);
                        d06_open_key = 0;
                        d07_open_key = 0;
                        pic_TB3.Enabled = true; pic_TB3.Image = LoadResourcImg("TB_開啟檔案");
                        pic_TB4.Enabled = true; pic_TB4.Image = LoadResourcImg("TB_儲存");
                        pic_TB5.Enabled = true; pic_TB5.Image = LoadResourcImg("TB_複製");
                        pic_TB6.Enabled = false; pic_TB6.Image = LoadResourcImg("TB_貼上1");
                        if (new_data_key == 1)
                        {
                            if (Pulse_mm_key == 1)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1");
                            }
                            else if (Pulse_mm_key == 2)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1");
                            }
                            else if (Pulse_mm_key == 0)
                            {
                                pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                            }
                            pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        }
                        else
                        {
                            if (label42.Text == Language_Change("label42_Text_1")) { pic_TB_State_switch(false); }
                            else if (label42.Text != null) { pic_TB_State_switch(true); }
                        }
                        panel16.Visible = false;
                        seed();
                        part_DGV.Rows.Clear();
                        seed10();
                        t2 = 10;
                        dtn1_MakeDataTable();//先轉成表格
                        Table_color_hide(8);
                        switch_page(1);
                        if (error_link_key == 1)
                        {
                            pic_TB_State_switch(false);
                        }
                        // Every path selects the row for 0A00h with group "10". As in the other
                        // groups, the group string is the address's leading byte read as hex: 01
                        // pairs with "1", 04 with "4" and 0A with "10".
                        if (part_hide_key == 1)
                        {
                            part_DGV.Rows[Search_par_location("10", "0A00h")].Selected = true;
                        }
                        else
                        {
                            if (Release_TC100 == Ver1)
                            {
                                part_DGV.Rows[Search_par_location("10", "0A00h")].Selected = true;
                            }
                            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                            {
                                part_DGV.Rows[Search_par_location("10", "0A00h")].Selected = true;
                            }
                        }
                        //--------------------------------------------☓
                    }
                }
                else
                {
                    // Reached when the parent's runtime type is not exactly TreeNode. Only page 4
                    // is shown; t2 and the toolbar keep what the reset at the top, if it ran, left
                    // them.
                    switch_page(4);
                }
            }
            else
            {
                // Reached for root nodes. Only page 4 is shown; for the first root node, the reset
                // at the top has already disabled the toolbar pictures and hidden panel16.
                switch_page(4);
            }
        }
    }
}
