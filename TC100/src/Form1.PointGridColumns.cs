/*
 * Builds the columns of the point grid point_DGV and of dataGridView2, hides and length-limits
 * columns by Release_TC100 and Software_Mode, and converts each row's mode between combo box text
 * and a numeric code string. Point_location_Row_Adjustment drives the rebuild: it creates both
 * grids' columns, clears point_change_table and the rows, then calls point_change_new,
 * Initial_Parameter2, seed0 and seed before hiding column 0, row 0 and the columns the mode does
 * not use. switch_DataGridViewComboBoxColumn fills the mode list, select_ComboBox_point turns a
 * code into list text, change_ComboBox_toValue turns text back into a code, and
 * Point_Combobox_Color_Refresh greys the cells of one row that its mode leaves unused.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the point grid for the release and mode: columns (Ver1 without Acc/Dec), the
        /// change table, the rows, the hidden columns and the input lengths.
        /// </summary>
        public void Point_location_Row_Adjustment()
        {
            // Both grids get their columns first, because every Columns[...] access below needs
            // them. The column count depends on the release: twelve for Ver2 to Ver4, ten for
            // Ver1, which has no Acceleration_Time or Deceleration_Time.
            CreateUnboundButtonColumn2_1();
            CreateUnboundButtonColumn2_2();

            // The change table's columns are emptied before point_change_new runs, so it starts
            // from no columns rather than adding to those of an earlier rebuild.
            point_change_table.Columns.Clear();
            point_change_new();
            // The rows are cleared here. Rows[0] further down then only exists if seed0 or seed
            // adds at least one row; with none, that line throws ArgumentOutOfRangeException.
            point_DGV.Rows.Clear();

            // Initial_Parameter2 runs before any Point_*_add index is read in this method.
            // Point_Combobox_Color_Refresh calls it in the same position.
            Initial_Parameter2();
            o0 = 0;

            seed0();
            seed();

            // Column 0 is "no", which the reverse inserts leave leftmost. It and the first row are
            // hidden, not removed, so the index of every other column and row stays as built.
            point_DGV.Columns[0].Visible = false;
            point_DGV.Rows[0].Visible = false;

            // A release other than Ver1 to Ver4 skips all hiding and length limits. Its text
            // columns keep the DataGridViewTextBoxColumn default MaxInputLength of 32767.
            if (Release_TC100 == Ver1 || Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                // accDec is false only for Ver1, whose grid has no acceleration or deceleration
                // columns. Both guarded blocks below then leave Point_Acc_add and Point_Dec_add
                // unused as indices.
                bool accDec = Release_TC100 != Ver1;
                // Mode 0 hides only the port column. Mode 1 also hides wait and, with accDec, both
                // time columns. Mode 2 hides port, torque, rh and rl. Any other Software_Mode
                // value hides nothing here, but the lengths below are still set.
                if (Software_Mode == 0)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                }
                else if (Software_Mode == 1)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_wait_add].Visible = false;
                    if (accDec)
                    {
                        point_DGV.Columns[Point_Acc_add].Visible = false;
                        point_DGV.Columns[Point_Dec_add].Visible = false;
                    }
                }
                else if (Software_Mode == 2)
                {
                    point_DGV.Columns[Point_Port_add].Visible = false;
                    point_DGV.Columns[Point_torque_add].Visible = false;
                    point_DGV.Columns[Point_rh_add].Visible = false;
                    // The rl and rh columns stay visible in modes 0 and 1, so they can only be
                    // entered there.
                    point_DGV.Columns[Point_rl_add].Visible = false;
                }

                //  設定各行最大輸入值
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_move_add]).MaxInputLength = 11;   //  Move[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_speed_add]).MaxInputLength = 7;    //  Speed
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_torque_add]).MaxInputLength = 7;   //  torque
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Port_add]).MaxInputLength = 7;     //  Port[n]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_rh_add]).MaxInputLength = 11;      //  位置高字組[pulse]
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_rl_add]).MaxInputLength = 11;      //  位置低字組[pulse]
                // MaxInputLength limits how many characters can be typed, not the numeric range. A
                // limit of 11 admits a string such as "-2147483648", and a limit of 7 one such as
                // "9999999".
                if (accDec)
                {
                    ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Acc_add]).MaxInputLength = 7;  //  Acc
                    ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_Dec_add]).MaxInputLength = 7;  //  Dec
                }
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_wait_add]).MaxInputLength = 7;     //  Wait
                ((DataGridViewTextBoxColumn)point_DGV.Columns[Point_next_add]).MaxInputLength = 7;     //  next
            }

            // This applies NotSortable to every column present at this point, whichever step added
            // it, so clicking a header never reorders the point rows.
            for (int i = 0; i < point_DGV.Columns.Count; i++)
            {
                point_DGV.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;//设置为不允许排序
            }

            // The mode left in force is Fill, so the visible columns share the grid's full width;
            // ColumnHeader is replaced on the next line.
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;// 欄位自動填滿目前視窗寬
        }

        /// <summary>
        /// Builds the point_DGV columns from scratch. Every column is inserted at index 0, so they
        /// are added in reverse of their on-screen order. The final left-to-right order is no,
        /// mode, move, speed, torque, Target_port, rl, rh, Acceleration_Time, Deceleration_Time,
        /// wait, next (Ver1 without the two times). To add a column between two others, place its
        /// block between theirs in this method, not where it should appear on screen.
        /// </summary>
        private void CreateUnboundButtonColumn2_1()
        {
            //開啟教導檔 第0個 no
            point_DGV.Columns.Clear();

            #region 新增Point10~下個位置編號欄位
            // next is inserted first, so every later Insert(0, ...) pushes it right. It ends
            // rightmost: index 11 for Ver2 to Ver4 and index 9 for Ver1.
            DataGridViewTextBoxColumn colButton_next = new DataGridViewTextBoxColumn();
            {
                colButton_next.Name = "next";
                colButton_next.HeaderText = Language_Change("point_change_new_9");
                colButton_next.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton_next.DefaultCellStyle.SelectionForeColor = Color.White;
                colButton_next.SortMode = DataGridViewColumnSortMode.NotSortable;

                // Insert at 0 shifts each column added so far one place right. Moving this block
                // changes the on-screen position of next and of every column inserted before it.
                point_DGV.Columns.Insert(0, colButton_next);
            }
            #endregion
            #region 新增Point9~等待時間欄位
            DataGridViewTextBoxColumn colButton_wait = new DataGridViewTextBoxColumn();
            {
                colButton_wait.Name = "wait";
                colButton_wait.HeaderText = Language_Change("point_change_new_8");
                colButton_wait.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton_wait.DefaultCellStyle.SelectionForeColor = Color.White;
                colButton_wait.SortMode = DataGridViewColumnSortMode.NotSortable;

                point_DGV.Columns.Insert(0, colButton_wait);
            }
            #endregion
            // Ver1 points have no acceleration and deceleration times.
            if (Release_TC100 != Ver1)
            {
                #region 新增Point8~結束減速時間欄位
                // Deceleration_Time goes in before Acceleration_Time, so Acceleration_Time ends
                // left of it. With Ver2 to Ver4 they end at indices 8 and 9, between rh and wait.
                DataGridViewTextBoxColumn colButton_Dec_T = new DataGridViewTextBoxColumn();
                {
                    colButton_Dec_T.Name = "Deceleration_Time";
                    colButton_Dec_T.HeaderText = Language_Change("point_change_new_11");
                    colButton_Dec_T.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                    colButton_Dec_T.DefaultCellStyle.SelectionForeColor = Color.White;
                    colButton_Dec_T.SortMode = DataGridViewColumnSortMode.NotSortable;

                    point_DGV.Columns.Insert(0, colButton_Dec_T);
                }
                #endregion
                #region 新增Point7~開始加速時間欄位
                DataGridViewTextBoxColumn colButton_Acc_T = new DataGridViewTextBoxColumn();
                {
                    colButton_Acc_T.Name = "Acceleration_Time";
                    colButton_Acc_T.HeaderText = Language_Change("point_change_new_10");
                    colButton_Acc_T.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                    colButton_Acc_T.DefaultCellStyle.SelectionForeColor = Color.White;
                    colButton_Acc_T.SortMode = DataGridViewColumnSortMode.NotSortable;

                    point_DGV.Columns.Insert(0, colButton_Acc_T);
                }
                #endregion
            }
            #region 新增文字 == Point6~R座標
            // rh is inserted before rl, so rl ends at index 6 and rh at index 7, the reverse of
            // the order these blocks appear in.
            DataGridViewTextBoxColumn colButtonR1 = new DataGridViewTextBoxColumn();
            {
                colButtonR1.Name = "rh";
                // In Software_Mode 2 the rh, rl and move headers come from other language keys
                // with a suffix appended. dataGridView2 uses the mode-0 keys in every mode.
                if (Software_Mode == 2)
                {
                    colButtonR1.HeaderText = Language_Change("toolStripButton11_Click_4") + " ∘)";
                }
                else
                {
                    colButtonR1.HeaderText = Language_Change("point_change_new_7");
                }
                colButtonR1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButtonR1.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體等於白色
                colButtonR1.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序
                point_DGV.Columns.Insert(0, colButtonR1);
            }
            #endregion
            #region 新增文字 ==Point5~L座標
            DataGridViewTextBoxColumn colButtonL1 = new DataGridViewTextBoxColumn();
            {
                colButtonL1.Name = "rl";
                if (Software_Mode == 2)
                {
                    colButtonL1.HeaderText = Language_Change("toolStripButton11_Click_3") + " ∘)";
                }
                else
                {
                    colButtonL1.HeaderText = Language_Change("point_change_new_6");
                }
                colButtonL1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButtonL1.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體等於白色
                colButtonL1.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序
                point_DGV.Columns.Insert(0, colButtonL1);
            }
            #endregion
            #region 新增Point4~各移動位置指定角度設定欄位
            // Target_port ends at index 5. It sits between torque and rl, which
            // Point_Combobox_Color_Refresh relies on when its loops skip index 5 for OUTI, JPI,
            // OUTB and OUTS.
            DataGridViewTextBoxColumn colButtonP10_target = new DataGridViewTextBoxColumn();
            {
                colButtonP10_target.Name = "Target_port";
                colButtonP10_target.HeaderText = Language_Change("point_change_new_12");
                colButtonP10_target.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButtonP10_target.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體等於白色
                colButtonP10_target.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序

                point_DGV.Columns.Insert(0, colButtonP10_target);
            }
            #endregion
            #region 新增Point3~壓力強度文字
            DataGridViewTextBoxColumn colButtonP10 = new DataGridViewTextBoxColumn();
            {
                colButtonP10.Name = "torque";
                colButtonP10.HeaderText = Language_Change("point_change_new_5");
                colButtonP10.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButtonP10.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體等於白色
                colButtonP10.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序
                point_DGV.Columns.Insert(0, colButtonP10);
            }
            #endregion
            #region 新增Point2~各移動速可度文字
            DataGridViewTextBoxColumn colButtonP1 = new DataGridViewTextBoxColumn();
            {
                colButtonP1.Name = "speed";
                colButtonP1.HeaderText = Language_Change("point_change_new_4");
                colButtonP1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButtonP1.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體等於白色
                colButtonP1.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序
                point_DGV.Columns.Insert(0, colButtonP1);
            }
            #endregion
            #region 新增Point1~本站點移動距離文字
            DataGridViewTextBoxColumn colButton1 = new DataGridViewTextBoxColumn();
            {
                colButton1.Name = "move";
                if (Software_Mode == 2)
                {
                    colButton1.HeaderText = Language_Change("toolStripButton11_Click_2") + " ∘)";
                }
                else
                {
                    colButton1.HeaderText = Language_Change("point_change_new_3");
                }
                colButton1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton1.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體
                colButton1.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序
                point_DGV.Columns.Insert(0, colButton1);
            }
            #endregion
            #region 新增Point0~移動方式判斷欄位
            // The mode column is a plain text box in Software_Mode 1 and a combo box otherwise.
            // switch_DataGridViewComboBoxColumn casts it to DataGridViewComboBoxColumn in modes 0
            // and 2, so it must stay a combo there.
            if (Software_Mode == 1)
            {
                DataGridViewTextBoxColumn colCombo1 = new DataGridViewTextBoxColumn();
                {
                    colCombo1.Name = "mode";
                    colCombo1.HeaderText = Language_Change("point_change_new_2");
                    colCombo1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                    colCombo1.DefaultCellStyle.SelectionForeColor = Color.White;     //選取時字體等於白色
                    colCombo1.SortMode = DataGridViewColumnSortMode.NotSortable;               //禁止排序
                    point_DGV.Columns.Insert(0, colCombo1);
                }
            }
            else
            {
                // Only this column gets a dark grey back colour and white text, so the mode cell
                // stands out from the white text columns.
                DataGridViewComboBoxColumn colCombo1 = new DataGridViewComboBoxColumn();
                {
                    // The Name "mode" is the key that switch_DataGridViewComboBoxColumn looks the
                    // column up by. Renaming it breaks that lookup.
                    colCombo1.Name = "mode";
                    colCombo1.HeaderText = Language_Change("point_change_new_2");
                    colCombo1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                    colCombo1.DefaultCellStyle.SelectionBackColor = Color.FromArgb(42, 88, 111);    //點選時背景底色設定
                    colCombo1.DefaultCellStyle.ForeColor = Color.White;                             //文字常態顏色
                    colCombo1.DefaultCellStyle.SelectionForeColor = Color.White;                    //選取時字體等於白色
                    colCombo1.DefaultCellStyle.BackColor = Color.FromArgb(100, 100, 100);           //背景底色設定
                    colCombo1.SortMode = DataGridViewColumnSortMode.NotSortable;                           //禁止排序
                    colCombo1.FlatStyle = FlatStyle.Popup;                                                  //設置下拉選單控制項為扁平盒式風格
                    point_DGV.Columns.Insert(0, colCombo1);
                    // d0 seeds the rows from this column's items.
                    mode = colCombo1;
                }
            }
            #endregion
            #region 新增NO (編號欄位)
            // no is inserted last and so lands at index 0. Point_location_Row_Adjustment hides it
            // afterwards.
            DataGridViewTextBoxColumn colButton0 = new DataGridViewTextBoxColumn();
            {
                colButton0.Name = "no";
                colButton0.HeaderText = Language_Change("point_change_new_1");
                colButton0.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton0.SortMode = DataGridViewColumnSortMode.NotSortable; //禁止排序
                point_DGV.Columns.Insert(0, colButton0);
            }
            #endregion
        }

        /// <summary>
        /// Builds the same columns, in the same reverse-insert order, for dataGridView2. The
        /// Names match point_DGV one for one, but no font, colours or sort mode are set here, so
        /// the grid's defaults apply and columns stay sortable.
        /// </summary>
        private void CreateUnboundButtonColumn2_2()
        {
            //開啟教導檔 第0個 no
            dataGridView2.Columns.Clear();

            #region 新增Point10~下個位置編號欄位
            // Each Name matches the point_DGV column at the same index, so an index valid in one
            // grid refers to the same field in the other.
            DataGridViewTextBoxColumn colButton_next = new DataGridViewTextBoxColumn();
            {
                colButton_next.Name = "next";
                colButton_next.HeaderText = Language_Change("point_change_new_9");
                dataGridView2.Columns.Insert(0, colButton_next);
            }
            #endregion
            #region 新增Point9~等待時間欄位
            DataGridViewTextBoxColumn colButton_wait = new DataGridViewTextBoxColumn();
            {
                colButton_wait.Name = "wait";
                colButton_wait.HeaderText = Language_Change("point_change_new_8");
                dataGridView2.Columns.Insert(0, colButton_wait);
            }
            #endregion
            // Ver1 points have no acceleration and deceleration times.
            if (Release_TC100 != Ver1)
            {
                #region 新增Point8~結束減速時間欄位
                DataGridViewTextBoxColumn colButton_Dec_T = new DataGridViewTextBoxColumn();
                {
                    colButton_Dec_T.Name = "Deceleration_Time";
                    colButton_Dec_T.HeaderText = Language_Change("point_change_new_11");
                    dataGridView2.Columns.Insert(0, colButton_Dec_T);
                }
                #endregion
                #region 新增Point7~開始加速時間欄位
                DataGridViewTextBoxColumn colButton_Acc_T = new DataGridViewTextBoxColumn();
                {
                    colButton_Acc_T.Name = "Acceleration_Time";
                    colButton_Acc_T.HeaderText = Language_Change("point_change_new_10");
                    dataGridView2.Columns.Insert(0, colButton_Acc_T);
                }
                #endregion
            }
            #region 新增文字 == Point6~R座標
            DataGridViewTextBoxColumn colButtonR1 = new DataGridViewTextBoxColumn();
            {
                colButtonR1.Name = "rh";
                // The header key is point_change_new_7 in every Software_Mode here, where
                // point_DGV switches keys in mode 2; the same holds for rl and move below.
                colButtonR1.HeaderText = Language_Change("point_change_new_7");
                dataGridView2.Columns.Insert(0, colButtonR1);
            }
            #endregion
            #region 新增文字 ==Point5~L座標
            DataGridViewTextBoxColumn colButtonL1 = new DataGridViewTextBoxColumn();
            {
                colButtonL1.Name = "rl";
                colButtonL1.HeaderText = Language_Change("point_change_new_6");
                dataGridView2.Columns.Insert(0, colButtonL1);
            }
            #endregion
            #region 新增Point4~各移動位置指定角度設定欄位
            DataGridViewTextBoxColumn colButtonP10_target = new DataGridViewTextBoxColumn();
            {
                colButtonP10_target.Name = "Target_port";
                colButtonP10_target.HeaderText = Language_Change("point_change_new_12");
                dataGridView2.Columns.Insert(0, colButtonP10_target);
            }
            #endregion
            #region 新增Point3~壓力強度文字
            DataGridViewTextBoxColumn colButtonP10 = new DataGridViewTextBoxColumn();
            {
                colButtonP10.Name = "torque";
                colButtonP10.HeaderText = Language_Change("point_change_new_5");
                dataGridView2.Columns.Insert(0, colButtonP10);
            }
            #endregion
            #region 新增Point2~各移動速可度文字
            DataGridViewTextBoxColumn colButtonP1 = new DataGridViewTextBoxColumn();
            {
                colButtonP1.Name = "speed";
                colButtonP1.HeaderText = Language_Change("point_change_new_4");
                dataGridView2.Columns.Insert(0, colButtonP1);
            }
            #endregion
            #region 新增Point1~本站點移動距離文字
            DataGridViewTextBoxColumn colButton1 = new DataGridViewTextBoxColumn();
            {
                colButton1.Name = "move";
                colButton1.HeaderText = Language_Change("point_change_new_3");
                dataGridView2.Columns.Insert(0, colButton1);
            }
            #endregion
            #region 新增Point0~移動方式判斷欄位
            // As in point_DGV, the mode column is a text box in Software_Mode 1 and a combo
            // otherwise.
            if (Software_Mode == 1)
            {
                DataGridViewTextBoxColumn colCombo1 = new DataGridViewTextBoxColumn();
                {
                    colCombo1.Name = "mode";
                    colCombo1.HeaderText = Language_Change("point_change_new_2");
                    dataGridView2.Columns.Insert(0, colCombo1);
                }
            }
            else
            {
                // This combo gets no items here and is not stored in the mode field. Only
                // point_DGV's mode column is filled by switch_DataGridViewComboBoxColumn.
                DataGridViewComboBoxColumn colCombo1 = new DataGridViewComboBoxColumn();
                {
                    colCombo1.Name = "mode";
                    colCombo1.HeaderText = Language_Change("point_change_new_2");
                    dataGridView2.Columns.Insert(0, colCombo1);
                }
            }
            #endregion
            #region 新增NO (編號欄位)
            // no lands at index 0, as in point_DGV, but this method does not hide it.
            DataGridViewTextBoxColumn colButton0 = new DataGridViewTextBoxColumn();
            {
                colButton0.Name = "no";
                colButton0.HeaderText = Language_Change("point_change_new_1");
                dataGridView2.Columns.Insert(0, colButton0);
            }
            #endregion
        }

        /// <summary>
        /// Refills the drop-down list of point_DGV's mode column for the current release and
        /// Software_Mode. It must run after CreateUnboundButtonColumn2_1 with the same
        /// Software_Mode, because only then is the mode column a combo box in modes 0 and 2. A cell
        /// whose value is not in the new list raises the grid's DataError event when shown.
        /// </summary>
        public void switch_DataGridViewComboBoxColumn()
        {
            // Clearing is wrapped so that a mode column that is a text box (Software_Mode 1), or
            // one that is missing, does not throw. The adds below are outside the try but run only
            // in modes 0 and 2.
            try
            {
                ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Clear();
            }
            catch
            {
            }

            // Ver1 in mode 0 gets 7 entries, 00 to 06, with INC-R and ABS-R at 05 and 06. Ver2 to
            // Ver4 get all 17 codes, 00 to 16, when part_hide_key is 1, and otherwise 9 entries
            // that skip 05 to 11 and 14. Mode 2 gets only INC and ABS.
            if (Software_Mode == 0)
            {
                // In mode 0 with a release outside Ver1 to Ver4, no branch matches and the list
                // stays empty; the same happens in Software_Mode 1 and any mode other than 0 and
                // 2.
                if (Release_TC100 == Ver1)
                {
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("02:ORG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("03:+TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("04:-TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("05:INC-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("06:ABS-R");
                }
                else if ((Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4) && part_hide_key == 1)
                {
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("02:ORG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("03:+TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("04:-TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("05:+SIG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("06:-SIG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("07:SET");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("08:CLR");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("09:OUTI");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("10:OUTB");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("11:OUTS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("12:INC-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("13:ABS-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("14:JPI");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("15:INC-T");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("16:ABS-T");
                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("02:ORG");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("03:+TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("04:-TSL");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("12:INC-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("13:ABS-R");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("15:INC-T");
                    ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("16:ABS-T");
                }
            }
            else if (Software_Mode == 2)
            {
                ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("00:INC");
                ((DataGridViewComboBoxColumn)this.point_DGV.Columns["mode"]).Items.Add("01:ABS");
            }
        }

        /// <summary>
        /// Turns a numeric mode code string into combo box text, picking by Release_TC100 only,
        /// with no check of Software_Mode.
        /// </summary>
        public string select_ComboBox_point(string n)
        {
            // x stays "" when n matches no code or the release is outside Ver1 to Ver4, so the
            // caller gets an empty string rather than an exception.
            string x = "";
            if (Release_TC100 == Ver1)
            {
                // With Ver1, codes 12 and 13 give "05:INC-R" and "06:ABS-R", the texts Ver1's list
                // shows. change_ComboBox_toValue maps those back to 12 and 13, so code 12
                // round-trips. Ver1 has no text for 15 or 16.
                if (n == "0") x = "00:INC";
                else if (n == "1") x = "01:ABS";
                else if (n == "2") x = "02:ORG";
                else if (n == "3") x = "03:+TSL";
                else if (n == "4") x = "04:-TSL";
                else if (n == "5") x = "05:+SIG";
                else if (n == "6") x = "06:-SIG";
                else if (n == "7") x = "07:SET";
                else if (n == "8") x = "08:CLR";
                else if (n == "9") x = "09:OUTI";
                else if (n == "10") x = "10:OUTB";
                else if (n == "11") x = "11:OUTS";
                else if (n == "12") x = "05:INC-R";
                else if (n == "13") x = "06:ABS-R";
                else if (n == "14") x = "14:JPI";
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                // With Ver2 to Ver4 the text is the code padded to two digits plus a name: "7"
                // gives "07:SET" and "15" gives "15:INC-T".
                if (n == "0") x = "00:INC";
                else if (n == "1") x = "01:ABS";
                else if (n == "2") x = "02:ORG";
                else if (n == "3") x = "03:+TSL";
                else if (n == "4") x = "04:-TSL";
                else if (n == "5") x = "05:+SIG";
                else if (n == "6") x = "06:-SIG";
                else if (n == "7") x = "07:SET";
                else if (n == "8") x = "08:CLR";
                else if (n == "9") x = "09:OUTI";
                else if (n == "10") x = "10:OUTB";
                else if (n == "11") x = "11:OUTS";
                else if (n == "12") x = "12:INC-R";
                else if (n == "13") x = "13:ABS-R";
                else if (n == "14") x = "14:JPI";

                else if (n == "15") x = "15:INC-T";
                else if (n == "16") x = "16:ABS-T";
            }
            // Only exact matches count: "07" or " 7" match no branch and return "".
            return x;
        }

        /// <summary>
        /// Returns an empty string whatever the four arguments are.
        /// </summary>
        public string select_ComboBox_point2(string n, string k, string o, string c)
        {
            string x = "";
            return x;
        }

        /// <summary>
        /// Maps combo box text to a mode code. Unmatched text, and every entry while Software_Mode
        /// is 1, returns "". With Ver1, "05:INC-R" and "06:ABS-R" map to 12 and 13, the same codes
        /// as "12:INC-R" and "13:ABS-R" of Ver2 to Ver4.
        /// </summary>
        private string change_ComboBox_toValue(string n)
        {
            // The empty default is what comes back for unmatched text, for a release outside Ver1
            // to Ver4, for Software_Mode 1, and for any Software_Mode other than 0, 1 and 2.
            string n_change_value = "";

            // Matching is exact and case-sensitive against the list texts that
            // switch_DataGridViewComboBoxColumn adds for the same mode.
            if (Software_Mode == 0)
            {
                // Ver1 accepts only the seven texts its list shows. A Ver2-style text such as
                // "12:INC-R" returns "" here.
                if (Release_TC100 == Ver1)
                {
                    if (n == "00:INC")
                    {
                        n_change_value = "0";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "1";
                    }
                    else if (n == "02:ORG")
                    {
                        n_change_value = "2";
                    }
                    else if (n == "03:+TSL")
                    {
                        n_change_value = "3";
                    }
                    else if (n == "04:-TSL")
                    {
                        n_change_value = "4";
                    }
                    else if (n == "05:INC-R")
                    {
                        n_change_value = "12";
                    }
                    else if (n == "06:ABS-R")
                    {
                        n_change_value = "13";
                    }

                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    // With Ver2 to Ver4 the code is the text's leading number without padding:
                    // "07:SET" gives "7" and "16:ABS-T" gives "16".
                    if (n == "00:INC")
                    {
                        n_change_value = "0";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "1";
                    }
                    else if (n == "02:ORG")
                    {
                        n_change_value = "2";
                    }
                    else if (n == "03:+TSL")
                    {
                        n_change_value = "3";
                    }
                    else if (n == "04:-TSL")
                    {
                        n_change_value = "4";
                    }
                    else if (n == "05:+SIG")
                    {
                        n_change_value = "5";
                    }
                    else if (n == "06:-SIG")
                    {
                        n_change_value = "6";
                    }
                    else if (n == "07:SET")
                    {
                        n_change_value = "7";
                    }
                    else if (n == "08:CLR")
                    {
                        n_change_value = "8";
                    }
                    else if (n == "09:OUTI")
                    {
                        n_change_value = "9";
                    }
                    else if (n == "10:OUTB")
                    {
                        n_change_value = "10";
                    }
                    else if (n == "11:OUTS")
                    {
                        n_change_value = "11";
                    }
                    else if (n == "12:INC-R")
                    {
                        n_change_value = "12";
                    }
                    else if (n == "13:ABS-R")
                    {
                        n_change_value = "13";
                    }
                    else if (n == "14:JPI")
                    {
                        n_change_value = "14";
                    }
                    else if (n == "15:INC-T")
                    {
                        n_change_value = "15";
                    }
                    else if (n == "16:ABS-T")
                    {
                        n_change_value = "16";
                    }
                }
            }
            else if (Software_Mode == 1)
            {
            }
            else if (Software_Mode == 2)
            {
                // Ver1 in mode 2 sends INC and ABS as 0 and 1, the same codes as in mode 0.
                if (Release_TC100 == Ver1)
                {
                    if (n == "00:INC")
                    {
                        n_change_value = "0";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "1";
                    }
                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    // With Ver2 to Ver4 in mode 2, INC and ABS send 15 and 16, the codes mode 0
                    // uses for INC-T and ABS-T.
                    if (n == "00:INC")
                    {
                        n_change_value = "15";
                    }
                    else if (n == "01:ABS")
                    {
                        n_change_value = "16";
                    }
                }
            }

            // The code is returned as a string and is not parsed here, so callers get "" rather
            // than 0 for text that does not match.
            return n_change_value;
        }

        /// <summary>
        /// Greys the cells of row select_no that the mode text now_select_mode leaves unused, using
        /// a light grey back colour and a paler grey text colour. It only greys cells and never
        /// restores colours, so cells greyed for an earlier mode stay grey unless reset elsewhere.
        /// The loops use fixed column indices that assume the layout CreateUnboundButtonColumn2_1
        /// builds. A select_no outside the grid's rows throws ArgumentOutOfRangeException.
        /// </summary>
        private void Point_Combobox_Color_Refresh(string now_select_mode, int select_no)
        {
            // Runs before any Point_*_add index is read, as in Point_location_Row_Adjustment.
            Initial_Parameter2();
            // Matching is on the exact text. Ver1's "05:INC-R" and "06:ABS-R" match no branch
            // below, so nothing is greyed for them.
            if (now_select_mode == "00:INC" || now_select_mode == "01:ABS")
            {
                // For INC and ABS, the torque and port columns are greyed only for Ver2 to Ver4.
                if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    point_DGV.Rows[select_no].Cells[Point_torque_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[Point_torque_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                    point_DGV.Rows[select_no].Cells[Point_Port_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[Point_Port_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "12:INC-R" || now_select_mode == "13:ABS-R" || now_select_mode == "15:INC-T" || now_select_mode == "16:ABS-T")
            {
                // INC-R, ABS-R, INC-T and ABS-T grey only the port cell, whatever the release.
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            }
            else if (now_select_mode == "02:ORG" || now_select_mode == "08:CLR")
            {
                // With the Ver2 to Ver4 layout, indices 2 to 9 run from move to Deceleration_Time,
                // leaving wait (10) and next (11). With Ver1's layout the same range runs from
                // move to next.
                for (int k = 2; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "03:+TSL" || now_select_mode == "04:-TSL")
            {
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_Port_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                // Indices 8 and 9 are Acceleration_Time and Deceleration_Time for Ver2 to Ver4,
                // but wait and next for Ver1.
                for (int k = 8; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "05:+SIG" || now_select_mode == "06:-SIG")
            {
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                // Indices 6 to 9 are rl, rh and the two time columns for Ver2 to Ver4, so speed,
                // torque and Target_port stay editable for SIG.
                for (int k = 6; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "07:SET")
            {
                // SET greys speed (3) through Deceleration_Time (9) but leaves move (2) editable.
                for (int k = 3; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "09:OUTI" || now_select_mode == "14:JPI")
            {
                // OUTI and JPI grey move, speed and torque (2 to 4) and skip Target_port at 5.
                for (int k = 2; k <= 4; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
                // The second range, 6 to 9, covers rl through Deceleration_Time, so Target_port is
                // the only one of move to Deceleration_Time left editable.
                for (int k = 6; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "10:OUTB" || now_select_mode == "11:OUTS")
            {
                // OUTB and OUTS start at speed (3), so unlike OUTI both move and Target_port stay
                // editable.
                for (int k = 3; k <= 4; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
                // Same 6 to 9 range as for OUTI and JPI.
                for (int k = 6; k <= 9; k++)
                {
                    point_DGV.Rows[select_no].Cells[k].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                    point_DGV.Rows[select_no].Cells[k].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                }
            }
            else if (now_select_mode == "04:OPEN-R" || now_select_mode == "04:CLOSE-R" || now_select_mode == "06:CLOSE-R" || now_select_mode == "06:OPEN-R")
            {
                // These OPEN-R and CLOSE-R texts are not among those
                // switch_DataGridViewComboBoxColumn adds, so this branch runs only when such a
                // text reaches this method from elsewhere. It greys only move.
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            }
            else if (now_select_mode == "03:OPEN" || now_select_mode == "03:CLOSE" || now_select_mode == "05:CLOSE" || now_select_mode == "05:OPEN")
            {
                // Like the branch above, these OPEN and CLOSE texts are not in any list
                // switch_DataGridViewComboBoxColumn builds. Here move, rh and rl are greyed by
                // their Point_*_add indices rather than by fixed numbers.
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_move_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                point_DGV.Rows[select_no].Cells[Point_rh_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_rh_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
                point_DGV.Rows[select_no].Cells[Point_rl_add].Style.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                point_DGV.Rows[select_no].Cells[Point_rl_add].Style.ForeColor = System.Drawing.Color.FromArgb(179, 179, 179);
            }
        }
    }
}
