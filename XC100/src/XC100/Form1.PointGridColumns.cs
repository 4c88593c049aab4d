/*
 * Builds the column sets of two point-table grids, point_DGV and dataGridView2, from an empty grid
 * each time. Each method clears its grid and then inserts every column at index 0, so the columns
 * end up in the reverse of the order they are created: no, mode, move, speed, torque, Target_port,
 * rl, rh, Acceleration_Time, Deceleration_Time, wait, next. Software_Mode picks the kind of the
 * mode column in both grids. In point_DGV it also picks the header keys for move, rl and rh. Only
 * point_DGV gets font, colour and sort settings; dataGridView2 keeps the grid defaults.
 */
using System.Drawing;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        #region  Function_25 -- 增加第一行欄位
        /// <summary>
        /// Rebuilds point_DGV's twelve columns; each header text is whatever Language_Change
        /// returns for its key, and each column's Name is the key by which its cells can be looked
        /// up, such as Cells["next"].
        /// </summary>
        private void CreateUnboundButtonColumn2_1()
        {
            //開啟教導檔 第0個 no
            point_DGV.Columns.Clear();

            #region 新增Point10~下個位置編號欄位
            DataGridViewTextBoxColumn colButton_next = new DataGridViewTextBoxColumn();
            {
                // Created first and pushed right by each later insert, this column ends at index
                // 11, the highest index and the rightmost column.
                colButton_next.Name = "next";
                colButton_next.HeaderText = Language_Change("point_change_new_9");
                // Each column in this grid gets a new 9-point Font of the same family plus white
                // selected text, so changing the look means editing every block.
                colButton_next.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton_next.DefaultCellStyle.SelectionForeColor = Color.White;
                // NotSortable stops a header click from reordering rows, so rows keep the order in
                // which they were added.
                colButton_next.SortMode = DataGridViewColumnSortMode.NotSortable;
                
                // Insert at 0 rather than Add is what reverses the order: a column created just
                // after this one would end up directly to its left.
                point_DGV.Columns.Insert(0, colButton_next);
            }
            #endregion
            #region 新增Point9~等待時間欄位
            DataGridViewTextBoxColumn colButton_wait = new DataGridViewTextBoxColumn();
            {
                // Ends at index 10, just left of next.
                colButton_wait.Name = "wait";
                colButton_wait.HeaderText = Language_Change("point_change_new_8");
                colButton_wait.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton_wait.DefaultCellStyle.SelectionForeColor = Color.White;
                colButton_wait.SortMode = DataGridViewColumnSortMode.NotSortable;
                
                point_DGV.Columns.Insert(0, colButton_wait);
            }
            #endregion
            #region 新增Point8~結束減速時間欄位
            DataGridViewTextBoxColumn colButton_Dec_T = new DataGridViewTextBoxColumn();
            {
                // Ends at index 9, after Acceleration_Time.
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
                // Ends at index 8, right after rh.
                colButton_Acc_T.Name = "Acceleration_Time";
                colButton_Acc_T.HeaderText = Language_Change("point_change_new_10");
                colButton_Acc_T.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                colButton_Acc_T.DefaultCellStyle.SelectionForeColor = Color.White;
                colButton_Acc_T.SortMode = DataGridViewColumnSortMode.NotSortable;
                
                point_DGV.Columns.Insert(0, colButton_Acc_T);
            }
            #endregion
            #region 新增文字 == Point6~R座標
            DataGridViewTextBoxColumn colButtonR1 = new DataGridViewTextBoxColumn();
            {
                colButtonR1.Name = "rh";
                // When Software_Mode is 2, the header comes from a different key with the literal
                // " ∘)" appended; every other mode uses point_change_new_7. The same switch is
                // applied to rl and move below, while the other headers never depend on the mode.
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
                // Ends at index 7; only its header text varies with Software_Mode, not its name
                // "rh".
                point_DGV.Columns.Insert(0, colButtonR1);
            } 
            #endregion
            #region 新增文字 ==Point5~L座標
            DataGridViewTextBoxColumn colButtonL1 = new DataGridViewTextBoxColumn();
            {
                // Ends at index 6, between Target_port and rh; with Software_Mode 2 the header key
                // is toolStripButton11_Click_3 plus " ∘)".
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
            DataGridViewTextBoxColumn colButtonP10_target = new DataGridViewTextBoxColumn();
            {
                // After all inserts, this column sits at index 5, between torque (4) and rl (6).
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
                // Ends at index 4.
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
                // Ends at index 3, between move and torque.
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
                // Same mode-2 header switch as rh and rl; with Software_Mode 2 the key is
                // toolStripButton11_Click_2 plus " ∘)". This column ends at index 2.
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
            // Mode 1 gets a plain text column; any other value, 2 included, gets a combo-box
            // column. Both are named "mode" and both end at index 1, so lookups by name or index
            // find the column whichever kind was made.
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
                // This combo column is styled on its own: a grey background with white text, and a
                // dark blue-grey background when selected. Color.FromArgb with three arguments
                // gives fully opaque colours.
                DataGridViewComboBoxColumn colCombo1 = new DataGridViewComboBoxColumn();
                {
                    colCombo1.Name = "mode";
                    colCombo1.HeaderText = Language_Change("point_change_new_2");
                    colCombo1.DefaultCellStyle.Font = new Font("微軟正黑體", 9);
                    colCombo1.DefaultCellStyle.SelectionBackColor = Color.FromArgb(42, 88, 111);    //點選時背景底色設定  
                    colCombo1.DefaultCellStyle.ForeColor = Color.White;                             //文字常態顏色
                    colCombo1.DefaultCellStyle.SelectionForeColor = Color.White;                    //選取時字體等於白色
                    colCombo1.DefaultCellStyle.BackColor = Color.FromArgb(100, 100, 100);           //背景底色設定
                    colCombo1.SortMode = DataGridViewColumnSortMode.NotSortable;                           //禁止排序
                    // Popup style draws the drop-down button flat until the pointer moves over it.
                    colCombo1.FlatStyle = FlatStyle.Popup;                                                  //設置下拉選單控制項為扁平盒式風格
                    point_DGV.Columns.Insert(0, colCombo1);
                }
            }
            #endregion
            #region 新增NO (編號欄位)
            // Inserted last, so it ends at index 0 and is the leftmost column. Unlike the other
            // columns, it sets no selection text colour and keeps the grid default.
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
        #endregion

        #region  Function_26 -- 增加第二行欄位
        /// <summary>
        /// Gives dataGridView2 the same twelve column names in the same insertion order as
        /// CreateUnboundButtonColumn2_1, so both grids end with matching column indexes (no at 0
        /// through next at 11). Only names and header texts are set here.
        /// </summary>
        private void CreateUnboundButtonColumn2_2()
        {
            //開啟教導檔 第0個 no
            dataGridView2.Columns.Clear();

            #region 新增Point10~下個位置編號欄位
            DataGridViewTextBoxColumn colButton_next = new DataGridViewTextBoxColumn();
            {
                colButton_next.Name = "next";
                colButton_next.HeaderText = Language_Change("point_change_new_9");
                // No font, colour or sort mode is set on any column here. Text columns therefore
                // keep their default automatic sorting, and a header click in this grid can
                // reorder its rows.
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
            #region 新增文字 == Point6~R座標
            DataGridViewTextBoxColumn colButtonR1 = new DataGridViewTextBoxColumn();
            {
                colButtonR1.Name = "rh";
                // Always uses point_change_new_7, even when Software_Mode is 2. The rl and move
                // headers in this method likewise ignore the mode, so in mode 2 these three
                // headers differ from point_DGV's.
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
            // Same text-or-combo choice as in point_DGV, but the combo column here gets none of
            // the colour or flat-style settings.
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
                DataGridViewComboBoxColumn colCombo1 = new DataGridViewComboBoxColumn();
                {
                    colCombo1.Name = "mode";
                    colCombo1.HeaderText = Language_Change("point_change_new_2");
                    dataGridView2.Columns.Insert(0, colCombo1);
                }
            }
            #endregion
            #region 新增NO (編號欄位)
            // Ends at index 0, as in the first grid, so column positions line up between the two
            // grids.
            DataGridViewTextBoxColumn colButton0 = new DataGridViewTextBoxColumn();
            {
                colButton0.Name = "no";
                colButton0.HeaderText = Language_Change("point_change_new_1");
                dataGridView2.Columns.Insert(0, colButton0);
            }
            #endregion
        }
        #endregion
    }
}
