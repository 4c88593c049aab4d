/*
 * Reconfigures the main form each time a node in treeView1 is selected. It switches the visible
 * page and sets toolbar picture buttons on or off with a matching image; a disabled button gets
 * the resource key ending in "1". Nodes without a parent end at page 4. Children of the first root
 * open the point table, position, detect or parameter pages, and grandchildren under the parameter
 * node rebuild part_DGV for one parameter group. Branches read and write shared form state such as
 * t2, d06_open_key, d07_open_key, Pulse_mm_key, Software_Mode, new_link_key and new_data_key, and
 * table pages keep one order: seed(), clear rows, seedN(), set t2, dtn1_MakeDataTable(),
 * switch_page.
 */
using System;
using System.IO.Ports;


using System.Windows.Forms;
using System.Drawing;



namespace XC100
{
    public partial class Form1 : Form
    {
        #region treeview1點選跳出 治具第一層


        #region treeView1_AfterSelect
        /// <summary>
        /// Runs after the selection has changed, so treeView1.SelectedNode and e.Node both refer to
        /// the newly selected node; index tests below read SelectedNode, and only the parent test
        /// reads e.Node.
        /// </summary>
        void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Matches any node that is first among its siblings: the first root, and also the
            // first child of a parent, so the point page passes through here too. This reset turns
            // off the file, copy, paste, unit and disconnect buttons, and the branches below turn
            // back on what their own page needs.
            if (treeView1.SelectedNode.Index == 0)
            {

                // Clears both open keys here; within this handler, only the input and output
                // parameter branches set one of them to 1.
                d06_open_key = 0;
                d07_open_key = 0;
                pic_TB3.Enabled = false;
                pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");//重開檔案按鈕圖示
                pic_TB4.Enabled = false;
                pic_TB4.Image = LoadResourcImg("TB_儲存1");//存檔按鈕圖示
                pic_TB5.Enabled = false;
                pic_TB5.Image = LoadResourcImg("TB_複製1");//使用指令按鈕圖示
                pic_TB6.Enabled = false;
                pic_TB6.Image = LoadResourcImg("TB_貼上1");
                // Switches the shared toolbar group off before the unit toggle and disconnect
                // button are handled one by one.
                pic_TB_State_switch(false);
                // Pulse_mm_key chooses the unit icon: 1 gives the P variant, 2 the L variant and 0
                // the M variant. Any other value leaves both Enabled and Image of pic_TB12 as they
                // were.
                if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                // The disconnect button is disabled with its "1" image, the same pairing of state
                // and image used for every toolbar button in this handler.
                pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                panel16.Visible = false;
            }
            #region 機械馬達治具參數設定
            // Only nodes that have a parent enter here; a root node skips to the final else, which
            // calls switch_page(4).
            if (e.Node.Parent != null && e.Node.Parent.GetType() == typeof(TreeNode))
            {
                // Default marker for a child node that no branch below matches. Each matched
                // branch overwrites it: 0 for the point table, -3 for position, -4 for detect, -2
                // for the parameter node, and the seed group number (1, 4 to 10) for a parameter
                // grandchild.
                t2 = -1;
                // The shared toolbar follows label42: text equal to the localized "label42_Text_1"
                // string switches the group off, and any other non-null text switches it on.
                // Several branches below repeat this test after changing buttons of their own.
                if (label42.Text == Language_Change("label42_Text_1"))
                {
                    pic_TB_State_switch(false);
                }
                else if (label42.Text != null)
                {
                    // This enabled state can still be switched off later in the same call by the
                    // error_link_key check near the end of each page branch.
                    pic_TB_State_switch(true);
                }

                #region TreeNode  tree-Point_page
                // First child of the first root, the point table page. This block refills
                // point_DGV, applies unit captions and ranges, sets row visibility, and, when not
                // in new_data_key mode, starts the value exchange.
                if (treeView1.SelectedNode.Parent.Index == 0 && treeView1.SelectedNode.Index == 0)//tree-Point_page
                {
                    // Moves input focus from the tree to panel24 before the grid is rebuilt.
                    panel24.Focus();
                    panel24.Select();
                    // new_link_key and new_data_key choose the three bottom navigation images;
                    // when neither is 1 the images keep their previous state. The point icon uses
                    // its "3" variant only on this page, while the other branches set the plain
                    // one.
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置3");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置3");
                        // In new_data_key mode the monitor icon gets its "1" variant, the suffix
                        // this handler pairs with disabled buttons.
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數");
                        //--------new_linkHome_bottom----------
                    }
                    // The point page is one of the pages that enables open, save, copy and paste;
                    // the position and detect pages disable save, copy and paste.
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = true;
                    pic_TB6.Image = LoadResourcImg("TB_貼上");
                    panel16.Visible = true;
                    // Order matters here: seed() runs before the rows are cleared, seed0() refills
                    // point_DGV, and t2 is set to 0 just before dtn1_MakeDataTable(). Every call
                    // of dtn1_MakeDataTable in this handler follows a t2 assignment made right
                    // before it.
                    seed();
                    // Clearing the rows leaves seed0() as the only source of the rows that the
                    // loops below index by number.
                    point_DGV.Rows.Clear();
                    seed0();
                    t2 = 0;
                    dtn1_MakeDataTable();
                    // Shows page 0 only after the grid has its new rows.
                    switch_page(0);
                    //-------------------------------
                    #region 軟體模式 OX100
                    if (Software_Mode == 1)
                    {
                        // Hidden in Software_Mode 1 and shown in every other mode.
                        pictureBox23.Visible = false;//原點復歸
                    }
                    else
                    {
                        pictureBox23.Visible = true;//原點復歸
                    }
                    #endregion
                    #region point_table_num
                    // Walks rows 0 through TC_d00 inclusive, so point_DGV needs at least TC_d00 +
                    // 1 rows and point_table_num at least as many entries. Rows flagged 1 get a
                    // light cyan background (196, 255, 255) and black text on columns 2 through
                    // Point_Rows inclusive.
                    for (int i = 0; i <= TC_d00; i++)
                    {
                        if (point_table_num[i] == 1)
                        {

                            for (int j = 2; j <= Point_Rows; j++)
                            {

                                point_DGV.Rows[i].Cells[j].Style.BackColor = Color.FromArgb(196, 255, 255);
                                point_DGV.Rows[i].Cells[j].Style.ForeColor = Color.FromArgb(0, 0, 0);


                            }
                            // For a flagged row the mode column then gets the same cyan in
                            // Software_Mode 1 and dark grey (88, 88, 88) in every other mode.
                            if (Software_Mode == 1)
                            {
                                point_DGV.Rows[i].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(196, 255, 255);
                            }
                            else
                            {
                                point_DGV.Rows[i].Cells[Point_mode_add].Style.BackColor = Color.FromArgb(88, 88, 88);
                            }
                        }
                        // Runs for every row, flagged or not, and reads the mode cell as text, so
                        // each row's mode cell needs a non-null Value.
                        // Point_Combobox_Color_Refresh receives that text together with the row
                        // index.
                        string nstr33 = point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString();
                        Point_Combobox_Color_Refresh(nstr33, i);
                    }
                    #endregion



                    #region update hScrollBar3.Maximum & hScrollBar3.Minimum
                    // bar_updata_key makes this a once-only step. After Initial_Parameter(), the
                    // limits of hScrollBar3 and move_value2 come from H0813 (maximum) and H0815
                    // (minimum), and the key is then set to 1.
                    if (bar_updata_key == 0)
                    {
                        Initial_Parameter();
                        // The float returned by Unit_Conversion_1_3 is printed and parsed as int,
                        // so it must print as a whole number. A result of 300 gives a Maximum of
                        // 300, while text with a fraction such as "12.5" makes int.Parse throw a
                        // FormatException.
                        hScrollBar3.Maximum = int.Parse(Unit_Conversion_1_3(float.Parse(H0813)).ToString());
                        // These integer limits on move_value2 hold until the first_mm_key block
                        // below replaces them with the converted value divided by 100; on the
                        // first visit that happens in the same call.
                        move_value2.Maximum = int.Parse(Unit_Conversion_1_3(float.Parse(H0813)).ToString());
                        hScrollBar3.Minimum = int.Parse(Unit_Conversion_1_3(float.Parse(H0815)).ToString());
                        move_value2.Minimum = int.Parse(Unit_Conversion_1_3(float.Parse(H0815)).ToString());
                        // After this, later visits skip Initial_Parameter() and keep the scroll
                        // bar limits computed here.
                        bar_updata_key = 1;
                    }
                    // Checked on every visit, not only the first. A 0-to-0 range sets Pulse_Range
                    // to 0 and disables hScrollBar3, and any other range sets Pulse_Range to 1.
                    if (hScrollBar3.Maximum == 0 && hScrollBar3.Minimum == 0)
                    {
                        Pulse_Range = 0;
                        hScrollBar3.Enabled = false;
                        // Software_Mode 0 swaps the slider images and disables panel2. Mode 1
                        // swaps the images of pictureBox85 to 89 and disables panel4 and panel5.
                        // Mode 2 only loses the scroll bar.
                        if (Software_Mode == 0)
                        {
                            pictureBox68.Image = XC100.Properties.Resources.拉霸底圖1;
                            pictureBox69.Image = XC100.Properties.Resources.拉霸1;
                            pictureBox71.Image = XC100.Properties.Resources.拉霸底圖底1;

                            panel2.Enabled = false;//位置進給
                        }
                        else if (Software_Mode == 1)
                        {
                            // Five images change together here, so every picture in this group
                            // shows its inactive resource at once.
                            pictureBox85.Image = XC100.Properties.Resources.無作用全底圖;
                            pictureBox86.Image = XC100.Properties.Resources.無作用夾爪左;
                            pictureBox88.Image = XC100.Properties.Resources.無作用夾爪右;
                            pictureBox87.Image = XC100.Properties.Resources.無作用滑動處左;
                            pictureBox89.Image = XC100.Properties.Resources.無作用滑動處右;
                            panel4.Enabled = false;//位置進給
                            panel5.Enabled = false;//振動夾緊-手指夾緊
                        }

                    }
                    else
                    {
                        Pulse_Range = 1;
                    }
                    #endregion
                    #region first_mm_key

                    // first_mm_key limits this setup to the first visit. It calls out_label_send
                    // and in_label_send when new_link_key is 1, writes unit suffixes into
                    // captions, resets Pulse_mm_key, sets the numeric control ranges and rewrites
                    // the grid's distance columns.
                    if (first_mm_key == 0)
                    {
                        if (new_link_key == 1)
                        {
                            // The two calls run only when new_link_key is 1; with new_data_key
                            // they are skipped, although first_mm_key is still set.
                            out_label_send();
                            in_label_send();
                        }
                        first_mm_key = 1;
                        // Software_Mode 2 appends " ∘)" to each localized caption, and every other
                        // mode appends "mm)". label22 and label23 differ: mode 2 uses keys 7 and 8
                        // with the suffix, while other modes use keys 15 and 16 with none.
                        if (Software_Mode == 2)
                        {
                            toolStripButton11.Text = Language_Change("toolStripButton11_Click_1") + " ∘)";
                            label9.Text = "o";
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
                            // Captions for the point grid's move, rh and rl column headers and for
                            // several labels are set here; all use the same "mm)" ending.
                            toolStripButton11.Text = Language_Change("toolStripButton11_Click_1") + "mm)";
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
                        // Pulse_mm_key 0 is the value the later branches map to the M unit icon.
                        Pulse_mm_key = 0;
                        hScrollBar4.Maximum = 100;
                        hScrollBar4.Minimum = 1;
                        INCHING_value.DecimalPlaces = 2;
                        // new decimal(1, 0, 0, false, 2) is 1 with scale 2, that is 0.01.
                        // INCHING_value uses it as both step and minimum, with a maximum of 1 and
                        // two decimal places.
                        INCHING_value.Increment = new decimal(1, 0, 0, false, 2);//Numericupdown0.01
                        INCHING_value.Maximum = decimal.Parse("1");
                        INCHING_value.Minimum = new decimal(1, 0, 0, false, 2);//Numericupdown(滑動)
                        move_value1.DecimalPlaces = 2;
                        move_value1.Increment = new decimal(1, 0, 0, false, 2);
                        // 2147483647 at scale 2 is 21474836.47, the largest value move_value1
                        // accepts; 0.01 is its minimum and step.
                        move_value1.Maximum = new decimal(2147483647, 0, 0, false, 2);
                        move_value1.Minimum = new decimal(1, 0, 0, false, 2);
                        move_value2.DecimalPlaces = 2;
                        move_value2.Increment = new decimal(1, 0, 0, false, 2);
                        move_value2.Maximum = decimal.Parse("1");
                        // move_value2 first gets a 0.01 to 1 range; the two checks below replace
                        // both limits.
                        move_value2.Minimum = new decimal(1, 0, 0, false, 2);
                        //-----------------------------------------
                        if (H0813 == "0")
                        {
                            // Only the exact text "0" takes this path and gives a maximum of 100
                            // rather than 0; text such as "0.0" goes through the conversion
                            // instead.
                            move_value2.Maximum = new decimal(100);
                        }
                        else
                        {
                            // The converted value passes through text into decimal and is divided
                            // by 100, so a converted 5000 becomes a maximum of 50.00.
                            string nstr = Unit_Conversion_1_3(float.Parse(H0813)).ToString();
                            decimal ndemical = decimal.Parse(nstr);
                            ndemical = ndemical / new decimal(100);
                            move_value2.Maximum = ndemical;
                        }
                        if (H0815 == "0")
                        {
                            // An H0815 of "0" gives a minimum of 0. Otherwise the minimum is the
                            // converted value over 100, so a converted 150 becomes 1.50.
                            move_value2.Minimum = new decimal(0);

                        }
                        else
                        {
                            string nstr = Unit_Conversion_1_3(float.Parse(H0815)).ToString();
                            decimal ndemical = decimal.Parse(nstr);
                            ndemical = ndemical / new decimal(100);
                            move_value2.Minimum = ndemical;
                        }
                        //------------------------------

                        for (int i = 0; i <= TC_d00; i++)
                        {
                            // Each row's move, rh and rl cells are parsed as decimal, passed
                            // through Unit_Conversion_1_1 and written back with two decimals, so a
                            // result of 12.5 is stored as "12.50". The cells must hold
                            // decimal-parsable text, and the first_mm_key guard limits the rewrite
                            // to one pass.
                            point_DGV.Rows[i].Cells[Point_move_add].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[i].Cells[Point_move_add].Value.ToString())).ToString("f2");
                            point_DGV.Rows[i].Cells[Point_rh_add].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[i].Cells[Point_rh_add].Value.ToString())).ToString("f2");
                            point_DGV.Rows[i].Cells[Point_rl_add].Value = Unit_Conversion_1_1(decimal.Parse(point_DGV.Rows[i].Cells[Point_rl_add].Value.ToString())).ToString("f2");
                        }
                    }
                    #endregion



                    #region SelCommand & TableLayoutPanel22.Visible
                    // SelCommand "0" collapses splitContainer3's first panel, hides panel22, shows
                    // pictureBox93, and disables pictureBox22, 46 and 45 with their "1" images.
                    // Values other than "0" and "1" change none of these.
                    if (SelCommand == "0")
                    {
                        splitContainer3.Panel1Collapsed = true;
                        panel22.Visible = false;
                        switch_POINT_PAGE(true);
                        pictureBox93.Visible = true;
                        label95.Visible = false;
                        pictureBox22.Enabled = false;
                        pictureBox46.Enabled = false;
                        pictureBox45.Enabled = false;
                        pictureBox22.Image = LoadResourcImg("原點復歸1");
                        pictureBox46.Image = LoadResourcImg("負移動1");
                        pictureBox45.Image = LoadResourcImg("正移動1");
                    }
                    else if (SelCommand == "1")
                    {
                        // SelCommand "1" expands the first panel and shows panel22 but hides
                        // pictureBox93; pictureBox22, 46 and 45 are not touched here.
                        splitContainer3.Panel1Collapsed = false;
                        panel22.Visible = true;
                        switch_POINT_PAGE(true);
                        pictureBox93.Visible = false;
                    }

                    // Runs after either SelCommand case, so label95 ends up visible whatever
                    // SelCommand holds, including "0" where it was just hidden. The data-only
                    // branch further down hides it again.
                    label95.Visible = true;
                    #endregion

                    #region switch_datagridview_point switch
                    // A row qualifies when its mode text is the mode's INC entry ("00:INC" in
                    // modes 0 and 2, "01:INC-T" in mode 1) and its move cell reads "0" or "0.00".
                    // When switch_datagridview_point is false such rows are hidden, and when it is
                    // true they are shown; rows that don't qualify are left as they are.
                    if (!switch_datagridview_point)
                    {
                        for (int i = 0; i <= TC_d00; i++)
                        {

                            #region 讀取表格
                            if (Software_Mode == 0)
                            {
                                // The test compares cell text, so a move value of "0.0" or "0.000"
                                // does not count as zero here.
                                if (((point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))))
                                {
                                    point_DGV.Rows[i].Visible = false;
                                }

                            }
                            else if (Software_Mode == 1)
                            {
                                // Mode 1 matches a different mode string from modes 0 and 2; a row
                                // holding "00:INC" is not hidden in this mode.
                                if (((point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "01:INC-T") && ((point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))))
                                {
                                    point_DGV.Rows[i].Visible = false;
                                }

                            }
                            else if (Software_Mode == 2)
                            {
                                if (((point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))))
                                {
                                    point_DGV.Rows[i].Visible = false;
                                }

                            }
                            #endregion

                        }
                        // Row 0 is hidden in both branches whatever its contents.
                        point_DGV.Rows[0].Visible = false;

                    }
                    else
                    {
                        //---------------讀取dataGridView全部---------------
                        for (int i = 0; i <= TC_d00; i++)
                        {
                            #region 讀取表格
                            if (Software_Mode == 0)
                            {
                                if (((point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))))
                                {
                                    point_DGV.Rows[i].Visible = true;
                                }
                            }
                            else if (Software_Mode == 1)
                            {
                                if (((point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "01:INC-T") && ((point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))))
                                {
                                    point_DGV.Rows[i].Visible = true;
                                }
                            }
                            else if (Software_Mode == 2)
                            {
                                if (((point_DGV.Rows[i].Cells[Point_mode_add].Value.ToString() == "00:INC") && ((point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0") || (point_DGV.Rows[i].Cells[Point_move_add].Value.ToString() == "0.00"))))
                                {
                                    point_DGV.Rows[i].Visible = true;
                                }
                            }
                            #endregion

                        }
                        point_DGV.Rows[0].Visible = false;
                    }
                    #endregion

                    #region discon connect && connect
                    // Any new_data_key other than 1 takes the online path. label116 is rebuilt as
                    // trademark - model - [port : SW_ID=id : version : software version] -
                    // (ONLINE); with Comport1 "COM3", for example, the bracket starts "[COM3 :
                    // SW_ID=".
                    if (new_data_key != 1)
                    {
                        label116.Text = trademark + " - " + strModel + " - [" + Comport1 + " : SW_ID=" + SW_ID_name + " : " + strVer + " : " + Software_Version + "] - (ONLINE)";
                        // In Software_Mode 2 the unit toggle is disabled with the M1 icon; other
                        // modes enable it with the icon chosen by Pulse_mm_key.
                        if (Software_Mode == 2)
                        {
                            pic_TB12.Enabled = false;
                            pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                        }
                        else
                        {
                            if (Pulse_mm_key == 1) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換P"); }
                            else if (Pulse_mm_key == 2) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換L"); }
                            else if (Pulse_mm_key == 0) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換M"); }
                        }
                        pic_TB13.Enabled = true; pic_TB13.Image = LoadResourcImg("TB_連線終止");
                        // With Write_key 0 this calls Perform_value_connection2() and enables
                        // timer10 and timer6. It then builds an instruction from the move speed
                        // and stores it in Mobile_Instruction_table_1 row 0, column 0. The
                        // position and detect pages repeat the same steps.
                        if (Write_key == 0)
                        {
                            Perform_value_connection2();
                            timer10.Enabled = true;
                            timer6.Enabled = true;
                            // Generating_instruction_2014 receives move_Speed1.Value as text, and
                            // its result is kept in hex_value as well as written into the table.
                            hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
                            Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                            // The table cell is filled before m_SendData1 is raised, so the
                            // instruction is already in place when the flag reads true.
                            m_SendData1 = true;
                        }
                    }
                    else
                    {
                        // new_data_key 1 takes the data-only path. splitContainer3's first panel
                        // is collapsed, panel22, pictureBox93 and label95 are hidden, and
                        // switch_POINT_PAGE(false) is called.
                        splitContainer3.Panel1Collapsed = true;
                        panel22.Visible = false;
                        switch_POINT_PAGE(false);
                        pictureBox93.Visible = false;
                        label95.Visible = false;
                        if (Software_Mode == 2)
                        {
                            pic_TB12.Enabled = false;
                            pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                        }
                        else
                        {
                            // Even in data-only mode the unit toggle is enabled outside
                            // Software_Mode 2, unlike the position and detect pages, which disable
                            // it in this mode.
                            if (Pulse_mm_key == 1) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換P"); }
                            else if (Pulse_mm_key == 2) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換L"); }
                            else if (Pulse_mm_key == 0) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換M"); }
                        }
                        // panel16 is hidden in data-only mode, while the online path leaves the
                        // panel16.Visible = true set earlier on this page.
                        panel16.Visible = false;
                    }
                    #endregion
                    // Selects row 1 and stores its index as text, so point_now becomes "1";
                    // point_DGV needs at least two rows.
                    point_DGV.Rows[1].Selected = true;
                    point_now = point_DGV.Rows[1].Index.ToString();
                    // Placed after every enabling step on this page, so error_link_key 1 overrides
                    // the label42 result and leaves the shared toolbar off.
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    // IO_off() is skipped only when both in_checkBox2 and checkBox11 are checked;
                    // otherwise it is called on each visit to the point page.
                    if ((in_checkBox2.Checked == true) && (checkBox11.Checked == true))
                    {

                    }
                    else
                    {
                        IO_off();
                    }
                }
                #endregion
                #region TreeNode  tree-Point_position
                else if (treeView1.SelectedNode.Parent.Index == 0 && treeView1.SelectedNode.Index == 1)
                {
                    // Position page. pic_TB3 is not touched here, so it keeps the state the
                    // previously shown page gave it, while save, copy and paste are disabled.
                    t2 = -3;
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數");
                        //--------new_linkHome_bottom----------
                    }
                    // Fixed client coordinates for pictureBox31, groupBox1 and pictureBox35 are
                    // applied again on every visit.
                    pictureBox31.Location = new System.Drawing.Point(117, 35);
                    groupBox1.Location = new System.Drawing.Point(12, 28);
                    pictureBox35.Location = new System.Drawing.Point(287, 253);
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB4.Enabled = false;
                    pic_TB4.Image = LoadResourcImg("TB_儲存1");//存檔按鈕圖示
                    pic_TB5.Enabled = false;
                    pic_TB5.Image = LoadResourcImg("TB_複製1");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (label42.Text == Language_Change("label42_Text_1"))
                    {
                        pic_TB_State_switch(false);
                    }
                    else if (label42.Text != null)
                    {
                        pic_TB_State_switch(true);
                    }
                    // In new_data_key mode this page is not opened. panel16 is hidden, the toolbar
                    // group, unit toggle and disconnect button are disabled, and switch_page is
                    // not called, so the page shown before stays on screen.
                    if (new_data_key == 1)
                    {
                        panel16.Visible = false;
                        pic_TB_State_switch(false);
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        label87.Text = "tree-Point_position";
                        error_Code = "Error Codes：0x46";
                        // label87 and error_Code are filled before Exception_Show(3) is called, so
                        // both already hold this node's name and code 0x46.
                        Exception_Show(3);
                    }
                    else
                    {
                        if (Software_Mode == 2)
                        {
                            pic_TB12.Enabled = false;
                            pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                        }
                        else
                        {
                            if (Pulse_mm_key == 1) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換P"); }
                            else if (Pulse_mm_key == 2) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換L"); }
                            else if (Pulse_mm_key == 0) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換M"); }
                        }
                        pic_TB13.Enabled = true; pic_TB13.Image = LoadResourcImg("TB_連線終止");
                        panel16.Visible = true;
                        // Same start sequence as on the point page, run before switch_page(3)
                        // shows the page.
                        if (Write_key == 0)
                        {
                            Perform_value_connection2();
                            timer10.Enabled = true;
                            timer6.Enabled = true;
                            hex_value = Generating_instruction_2014(move_Speed1.Value.ToString());
                            Mobile_Instruction_table_1.Rows[0][0] = hex_value;
                            m_SendData1 = true;
                        }
                        // The position page is page 3; this call is reached only outside
                        // new_data_key mode.
                        switch_page(3);
                    }
                    // As on the point page, error_link_key 1 switches the shared toolbar off after
                    // the branch has enabled it.
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    #region Pulse_point_checkBox
                    // Releases Ver1 and Ver2 show label112, label113, in_checkBox13 and
                    // in_checkBox14; other releases leave their visibility as it was, and nothing
                    // here hides them.
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                    {
                        label112.Visible = true;
                        in_checkBox13.Visible = true;
                        label113.Visible = true;
                        in_checkBox14.Visible = true;
                    }
                    #endregion
                }
                #endregion
                #region TreeNode  tree-Detect
                else if (treeView1.SelectedNode.Parent.Index == 0 && treeView1.SelectedNode.Index == 2)
                {
                    // Detect page. It uses the same structure as the position page, with the
                    // monitor icon in its "3" variant, error code 0x47 in new_data_key mode and
                    // page 2 otherwise.
                    t2 = -4;
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測3");
                        pictureBox73.Image = LoadResourcImg("參數");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數");
                        //--------new_linkHome_bottom----------
                    }

                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB4.Enabled = false;
                    pic_TB4.Image = LoadResourcImg("TB_儲存1");//存檔按鈕圖示
                    pic_TB5.Enabled = false;
                    pic_TB5.Image = LoadResourcImg("TB_複製1");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (label42.Text == Language_Change("label42_Text_1"))
                    {
                        pic_TB_State_switch(false);
                    }
                    else if (label42.Text != null)
                    {
                        pic_TB_State_switch(true);
                    }
                    // Unlike the position branch, this data-only path does not hide panel16, so
                    // panel16 keeps its previous visibility.
                    if (new_data_key == 1)
                    {
                        pic_TB_State_switch(false);
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                        // label87 gets the node's name before Exception_Show(3) runs, with error
                        // code 0x47.
                        label87.Text = "tree-Detect";
                        error_Code = "Error Codes：0x47";
                        Exception_Show(3);
                    }
                    else
                    {
                        if (Software_Mode == 2)
                        {
                            pic_TB12.Enabled = false;
                            pic_TB12.Image = LoadResourcImg("TB_單位轉換M1");
                        }
                        else
                        {
                            if (Pulse_mm_key == 1) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換P"); }
                            else if (Pulse_mm_key == 2) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換L"); }
                            else if (Pulse_mm_key == 0) { pic_TB12.Enabled = true; pic_TB12.Image = LoadResourcImg("TB_單位轉換M"); }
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
                        // Page 2 is shown only outside new_data_key mode, after the start sequence
                        // above.
                        switch_page(2);
                    }
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    #region Pulse_Detect_checkBox
                    // Releases Ver1 and Ver2 show label110, label111, checkBox14 and checkBox15;
                    // other releases leave them unchanged.
                    if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                    {
                        label110.Visible = true;
                        checkBox14.Visible = true;
                        label111.Visible = true;
                        checkBox15.Visible = true;
                    }
                    #endregion
                }
                #endregion
                #region  === tree-PARAMETER === 
                else if (treeView1.SelectedNode.Parent.Index == 0 && treeView1.SelectedNode.Index == 3)
                {
                    // The parameter group node itself: t2 becomes -2 and both open keys are
                    // cleared.
                    t2 = -2;
                    d06_open_key = 0;
                    d07_open_key = 0;
                    panel16.Visible = false;
                    pic_TB3.Enabled = false;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案1");//重開檔案按鈕圖示
                    pic_TB4.Enabled = false;
                    pic_TB4.Image = LoadResourcImg("TB_儲存1");//存檔按鈕圖示
                    pic_TB5.Enabled = false;
                    pic_TB5.Image = LoadResourcImg("TB_複製1");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");//使用指令按鈕圖示
                    // Unlike the other pages, this branch does not test new_data_key; the unit
                    // toggle and disconnect button are disabled in every connection state.
                    if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                    else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                    else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                    pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    // Page 4 is also where a root node ends, so the group node and the roots show
                    // the same page.
                    switch_page(4);
                }
                #endregion
                #region treeView1.SelectedNode.Parent.Parent  tree-PARAMETER
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 0)
                {
                    // Grandchildren of the parameter node, child 3 of the first root. Each of the
                    // eight branches focuses panel35, marks its own image among pictureBox74 to
                    // 81, enables open, save and copy but not paste, then rebuilds part_DGV and
                    // shows page 1. Index 0 uses seed1, t2 1 and Table_color_hide(1).
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    // Only one of the eight images gets its "3" variable, here pictureBox74; the
                    // other seven get their plain variables, so the marked image follows the
                    // selected group.
                    pictureBox74.Image = LoadResourcImg(馬達參數3);
                    pictureBox75.Image = LoadResourcImg(推力參數);
                    pictureBox76.Image = LoadResourcImg(共通參數);
                    pictureBox77.Image = LoadResourcImg(輸入參數);
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                    pictureBox79.Image = LoadResourcImg(速度參數);
                    pictureBox80.Image = LoadResourcImg(原點參數);
                    pictureBox81.Image = LoadResourcImg(通訊參數);
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    // With new_data_key 1 the unit toggle and disconnect button are disabled.
                    // Otherwise only the label42 test runs, and pic_TB12 and pic_TB13 keep
                    // whatever state they had.
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    // Rows are cleared after seed() and before seed1(), the same order the point
                    // page uses for point_DGV.
                    part_DGV.Rows.Clear();
                    seed1();
                    t2 = 1;
                    dtn1_MakeDataTable();
                    Table_color_hide(1);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    // part_hide_key 1 selects the row found for ("1", "0100h"). Otherwise only
                    // releases Ver1 and Ver2 select a row, ("1", "0108h"), and other releases
                    // select none. The number Search_par_location returns is used directly as a
                    // row index, so it must fall inside part_DGV.Rows.
                    if (part_hide_key == 1)
                    {
                        part_DGV.Rows[Search_par_location("1", "0100h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("1", "0108h")].Selected = true;
                        }
                        #endregion
                    }
                }

                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 1)
                {
                    // Index 1: seed4, t2 4 and Table_color_hide(2), with pictureBox75 marked.
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    // The motor image goes back to its plain variable here, since the marking
                    // moves to pictureBox75.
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
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed4();
                    t2 = 4;
                    dtn1_MakeDataTable();
                    Table_color_hide(2);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        // Both selection paths of this group use ("4", "0400h"), so the same row
                        // is chosen under part_hide_key 1 and for releases Ver1 and Ver2.
                        part_DGV.Rows[Search_par_location("4", "0400h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("4", "0400h")].Selected = true;
                        }
                        #endregion
                    }
                }
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 2)
                {
                    // Index 2: seed5, t2 5 and Table_color_hide(3), with pictureBox76 marked.
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    pictureBox74.Image = LoadResourcImg(馬達參數);
                    pictureBox75.Image = LoadResourcImg(推力參數);
                    // pictureBox76 is the marked image for this group.
                    pictureBox76.Image = LoadResourcImg(共通參數3);
                    pictureBox77.Image = LoadResourcImg(輸入參數);
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                    pictureBox79.Image = LoadResourcImg(速度參數);
                    pictureBox80.Image = LoadResourcImg(原點參數);
                    pictureBox81.Image = LoadResourcImg(通訊參數);
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed5();
                    t2 = 5;
                    dtn1_MakeDataTable();
                    Table_color_hide(3);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        // Under part_hide_key 1 the search uses ("0", "0500h"); for releases Ver1
                        // and Ver2 it uses ("0", "0515h") instead.
                        part_DGV.Rows[Search_par_location("0", "0500h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("0", "0515h")].Selected = true;
                        }
                        #endregion
                    }
                }
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 3)
                {
                    // Index 3: seed6, t2 6 and Table_color_hide(4), with pictureBox77 marked.
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    pictureBox74.Image = LoadResourcImg(馬達參數);
                    pictureBox75.Image = LoadResourcImg(推力參數);
                    pictureBox76.Image = LoadResourcImg(共通參數);
                    pictureBox77.Image = LoadResourcImg(輸入參數3);
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                    pictureBox79.Image = LoadResourcImg(速度參數);
                    pictureBox80.Image = LoadResourcImg(原點參數);
                    pictureBox81.Image = LoadResourcImg(通訊參數);
                    // d06_open_key is set to 1 only in this branch; every other branch in this
                    // handler that writes it sets 0.
                    d07_open_key = 0;
                    d06_open_key = 1;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed6();
                    // After seed6() the first 17 entries of d6_num are zeroed and read_null_dt06()
                    // runs, both before t2 is set to 6. d6_num needs at least 17 elements, or
                    // Array.Clear throws.
                    Array.Clear(d6_num, 0, 17);
                    read_null_dt06();
                    t2 = 6;
                    dtn1_MakeDataTable();
                    Table_color_hide(4);

                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        // part_hide_key 1 selects ("6", "0600h"), while releases Ver1 and Ver2
                        // otherwise select ("6", "0601h").
                        part_DGV.Rows[Search_par_location("6", "0600h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("6", "0601h")].Selected = true;
                        }
                        #endregion
                    }
                }
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 4)
                {
                    // Index 4: seed7, t2 7 and Table_color_hide(5), with pictureBox78 marked.
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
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
                    // This branch matches index 3 with the keys swapped: d07_open_key is 1 and
                    // d06_open_key is 0.
                    d07_open_key = 1;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed7();
                    // The first 20 entries of d7_num are zeroed, and read_null_dt07() runs before
                    // t2 is set to 7; d7_num needs at least 20 elements.
                    Array.Clear(d7_num, 0, 20);
                    read_null_dt07();
                    t2 = 7;
                    dtn1_MakeDataTable();
                    // Table_color_hide numbers run 1 to 8 with the child index plus one, while the
                    // seed and t2 numbers skip from 1 to 4.
                    Table_color_hide(5);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        part_DGV.Rows[Search_par_location("7", "0700h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("7", "0700h")].Selected = true;
                        }
                        #endregion
                    }
                }
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 5)
                {
                    // Index 5: seed8, t2 8 and Table_color_hide(6), with pictureBox79 marked.
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    pictureBox74.Image = LoadResourcImg(馬達參數);
                    pictureBox75.Image = LoadResourcImg(推力參數);
                    pictureBox76.Image = LoadResourcImg(共通參數);
                    pictureBox77.Image = LoadResourcImg(輸入參數);
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                    // pictureBox79 is the marked image for this group.
                    pictureBox79.Image = LoadResourcImg(速度參數3);
                    pictureBox80.Image = LoadResourcImg(原點參數);
                    pictureBox81.Image = LoadResourcImg(通訊參數);
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed8();
                    t2 = 8;
                    dtn1_MakeDataTable();
                    Table_color_hide(6);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        part_DGV.Rows[Search_par_location("8", "0800h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            // Both selection paths use ("8", "0800h").
                            part_DGV.Rows[Search_par_location("8", "0800h")].Selected = true;
                        }
                        #endregion
                    }
                }
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 6)
                {
                    // Index 6: seed9, t2 9 and Table_color_hide(7), with pictureBox80 marked; both
                    // selection paths use ("9", "0900h").
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    pictureBox74.Image = LoadResourcImg(馬達參數);
                    pictureBox75.Image = LoadResourcImg(推力參數);
                    pictureBox76.Image = LoadResourcImg(共通參數);
                    pictureBox77.Image = LoadResourcImg(輸入參數);
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                    pictureBox79.Image = LoadResourcImg(速度參數);
                    // pictureBox80 is the marked image for this group.
                    pictureBox80.Image = LoadResourcImg(原點參數3);
                    pictureBox81.Image = LoadResourcImg(通訊參數);
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed9();
                    t2 = 9;
                    dtn1_MakeDataTable();
                    Table_color_hide(7);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        part_DGV.Rows[Search_par_location("9", "0900h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("9", "0900h")].Selected = true;
                        }
                        #endregion
                    }
                }
                else if (treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 7)
                {
                    // Index 7: seed10, t2 10 and Table_color_hide(8), with pictureBox81 marked.
                    panel35.Focus();
                    panel35.Select();
                    if (new_link_key == 1)
                    {
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測");
                        pictureBox73.Image = LoadResourcImg("參數3");
                    }
                    else if (new_data_key == 1)
                    {
                        //--------new_linkHome_bottom----------
                        pictureBox70.Image = LoadResourcImg("點位置");
                        pictureBox72.Image = LoadResourcImg("監測1");
                        pictureBox73.Image = LoadResourcImg("參數3");
                        //--------new_linkHome_bottom----------
                    }
                    pictureBox74.Image = LoadResourcImg(馬達參數);
                    pictureBox75.Image = LoadResourcImg(推力參數);
                    pictureBox76.Image = LoadResourcImg(共通參數);
                    pictureBox77.Image = LoadResourcImg(輸入參數);
                    pictureBox78.Image = LoadResourcImg(輸出參數);
                    pictureBox79.Image = LoadResourcImg(速度參數);
                    pictureBox80.Image = LoadResourcImg(原點參數);
                    // pictureBox81 is the marked image for this group, the last of the eight.
                    pictureBox81.Image = LoadResourcImg(通訊參數3);
                    d06_open_key = 0;
                    d07_open_key = 0;
                    pic_TB3.Enabled = true;
                    pic_TB3.Image = LoadResourcImg("TB_開啟檔案");//重開檔案按鈕圖示
                    pic_TB4.Enabled = true;
                    pic_TB4.Image = LoadResourcImg("TB_儲存");//存檔按鈕圖示
                    pic_TB5.Enabled = true;
                    pic_TB5.Image = LoadResourcImg("TB_複製");//使用指令按鈕圖示
                    pic_TB6.Enabled = false;
                    pic_TB6.Image = LoadResourcImg("TB_貼上1");
                    if (new_data_key == 1)
                    {
                        if (Pulse_mm_key == 1) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換P1"); }
                        else if (Pulse_mm_key == 2) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換L1"); }
                        else if (Pulse_mm_key == 0) { pic_TB12.Enabled = false; pic_TB12.Image = LoadResourcImg("TB_單位轉換M1"); }
                        pic_TB13.Enabled = false; pic_TB13.Image = LoadResourcImg("TB_連線終止1");
                    }
                    else
                    {
                        if (label42.Text == Language_Change("label42_Text_1"))
                        {
                            pic_TB_State_switch(false);
                        }
                        else if (label42.Text != null)
                        {
                            pic_TB_State_switch(true);
                        }
                    }
                    panel16.Visible = false;
                    seed();
                    part_DGV.Rows.Clear();
                    seed10();
                    t2 = 10;
                    dtn1_MakeDataTable();
                    Table_color_hide(8);
                    switch_page(1);
                    if (error_link_key == 1) { pic_TB_State_switch(false); }
                    if (part_hide_key == 1)
                    {
                        // The group number is passed in decimal ("10") while the address is in hex
                        // ("0A00h"); both selection paths use the same pair.
                        part_DGV.Rows[Search_par_location("10", "0A00h")].Selected = true;
                    }
                    else
                    {
                        #region Release_XC100
                        if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
                        {
                            part_DGV.Rows[Search_par_location("10", "0A00h")].Selected = true;
                        }
                        #endregion
                    }
                }
                #endregion
            }
            else
            {
                // Root nodes end here with page 4. A root at index 0 has already had its toolbar
                // reset by the first block of this handler, while other roots keep their current
                // toolbar state.
                switch_page(4);
            }
            #endregion
        }
        #endregion


        #endregion

    }
}
