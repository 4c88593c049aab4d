/*
 * Handles Ctrl+C and Ctrl+V on point_DGV and tracks the current point row. It also sets tooltips
 * on part_DGV cells and controls which part_DGV cells can be edited. A whole-row Ctrl+C from
 * point_DGV stores the copied row count in save_point_DGV_SelectedRows_Count. Ctrl+V uses that
 * count, with the row index that point_DGV_CellEnter keeps in point_now, to paste and then color
 * and flag that many rows starting at the current row. part_DGV_CellFormatting picks a tooltip
 * from tab_key and the row index. part_DGV_CellBeginEdit keeps the first four columns read-only,
 * locks some value cells and sets the input length limit of column 4. Pending edits are committed
 * with EndEdit before copying, pasting or leaving a part cell, so the grids hold current values.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace XC100
{
    public partial class Form1 : System.Windows.Forms.Form
    {
		
		/// <summary>
		/// Runs on every key press in point_DGV, but only Ctrl+C and Ctrl+V do anything. KeyCode
		/// holds a single key, so at most one of the two blocks runs per press.
		/// </summary>
		private void point_DGV_KeyDown(object sender, KeyEventArgs e)
		{			
			if (e.Control && e.KeyCode == Keys.C)
            {
				// Committing open edits in both grids first lets GetClipboardContent see a value
				// that is still being typed.
				part_DGV.EndEdit(); 
				point_DGV.EndEdit();
				// The count is cleared on every Ctrl+C. So a copy that ends in the warning, or a
				// copy taken from part_DGV, leaves it at 0, and the next Ctrl+V only shows the
				// paste warning.
				save_point_DGV_SelectedRows_Count = 0;
				// When t2 is 0 the copy comes from point_DGV and needs whole rows selected; any
				// other value copies the selected cells of part_DGV instead.
				if (t2 == 0)
                {
					 if (point_DGV.SelectedCells.Count > 0)
					{
						// A null result means there is nothing to put on the clipboard, so the
						// copy is skipped without any message.
						if (point_DGV.GetClipboardContent() != null)
		                {
			                if (point_DGV.SelectedRows.Count >= 1)
				            {	//一定包含setdataobject在內，不然貼上會無效
					            // This count tells Ctrl+V how many rows to color and flag after
					            // pasting; e.g. selecting rows 3 to 5 saves 3.
					            save_point_DGV_SelectedRows_Count = point_DGV.SelectedRows.Count;
					            Clipboard.SetDataObject(this.point_DGV.GetClipboardContent());					
			                }
							else
							{
								// Cells are selected but no full row is, so nothing is copied and
								// the saved count stays 0.
								MessageBox.Show(Language_Change("point_DGV_KeyDown_2"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
		                }
					}
                }
				else
                {
					// Copying from part_DGV never sets save_point_DGV_SelectedRows_Count, so this
					// copy alone cannot enable the paste block below.
					if (part_DGV.GetCellCount(DataGridViewElementStates.Selected) > 0)
					{			
						Clipboard.SetDataObject(this.part_DGV.GetClipboardContent());
					}
                }					
            }
			
			// In this handler the saved count becomes nonzero only through the whole-row copy
			// above, so pasting requires that copy to have succeeded since the last Ctrl+C.
			if (e.Control && e.KeyCode == Keys.V)
			{
				part_DGV.EndEdit(); 
				point_DGV.EndEdit();
				if (save_point_DGV_SelectedRows_Count != 0)//有儲存時
				{
					// A saved count of exactly 128 is cut to 127 and the paste start is forced to
					// row 1. The rows colored below are then rows 1 to 127, wherever the user was
					// standing.
					if (save_point_DGV_SelectedRows_Count == 128)//最大共剪貼份數
					{
						save_point_DGV_SelectedRows_Count = save_point_DGV_SelectedRows_Count - 1;
						point_now = "1";
					}
					// point_now holds the last entered row index as text, from point_DGV_CellEnter
					// or the "1" set just above. That row is selected before the two paste
					// routines run.
					point_DGV.Rows[Int32.Parse(point_now)].Selected = true;
                    PasteClipboardValue1();//點位表貼上
                    PasteClipboardValue2();//料件表貼上
					
					// Any exception in the loop, such as the block running past the last grid row,
					// ends it early without a message; rows already colored keep their color.
					try
					{
						// Marks save_point_DGV_SelectedRows_Count rows starting at point_now; e.g.
						// point_now "4" with a count of 3 touches rows 4, 5 and 6.
						for (int i = 0; i<= save_point_DGV_SelectedRows_Count - 1; i++)
						{							
							point_DGV.Rows[Int32.Parse(point_now) + i].DefaultCellStyle.BackColor = Color.FromArgb(196, 255, 255);//XC100 攻牙款與彈簧款
							// Each pasted row's index is flagged with 1 in point_table_num, using
							// the same index as the grid row.
							point_table_num[(Int32.Parse(point_now) + i)] = 1;
							// Column 1 of each pasted row gets its own dark gray back color,
							// except when Software_Mode is 1, where only the row color is set.
							if (Software_Mode != 1)
							{
							    point_DGV.Rows[Int32.Parse(point_now) + i].Cells[1].Style.BackColor = Color.FromArgb(88, 88, 88);//吸嘴顏色
							}
						}
                    }
                    catch{}					
				}
				else if (save_point_DGV_SelectedRows_Count == 0)
				{
					// No rows were saved by an earlier Ctrl+C, so the paste is refused with a
					// warning and neither paste routine runs.
					MessageBox.Show(Language_Change("貼上ToolStripMenuItem_Click_1"), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); //XC100
				}
            }
		}
		
		
		
		/// <summary>
		/// Records where the user is in point_DGV. point_now becomes the entered row index as text,
		/// which Ctrl+V uses as its paste start. point_DGV_befor_j keeps the cell's value as it was
		/// on entry.
		/// </summary>
		private void point_DGV_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Negative row indices belong to header cells and are skipped, so point_now only ever
			// names a data row.
			if (e.RowIndex >= 0)
			{
				
				point_now = (point_DGV.Rows[e.RowIndex].Index.ToString());
				// A column index of -1 is the row header, which has no value to keep.
				// Convert.ToString turns a null cell value into an empty string, so
				// point_DGV_befor_j is never null after this.
				if (e.ColumnIndex != -1)
				{
				    // Mono enters the first cell of a row Rows.Add adds before it sets the values.
				    point_DGV_befor_j = Convert.ToString(point_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                }				
			}
		}
		/// <summary>
		/// Commits the typed value as soon as the user leaves a part_DGV cell, so the grid holds it
		/// for whatever reads the cell next.
		/// </summary>
		private void part_DGV_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
			part_DGV.EndEdit();
		}
		
		
		
		/// <summary>
		/// Runs each time a part_DGV cell is formatted for display. It sets that cell's tooltip
		/// from the active tab_key and the row index, and every column of a row gets the same text.
		/// Nothing is set when Release_XC100 equals neither Ver1 nor Ver2.
		/// </summary>
		private void part_DGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (Release_XC100 == Ver1)//XC100
			{
			    // Rows are matched by comparing the row index as text, so row 10 must equal "10".
			    // Rows not listed under a tab are not touched and keep any tooltip set on them
			    // earlier.
			    DataGridViewCell myCell = this.part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex];
			    // With tab_key 1, rows 0 to 13 each get a text. Rows 1 and 2 share a key, as do
			    // rows 3 and 4, and rows 9 and 10.
			    if (tab_key == 1)
		        {
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//料號名稱
		            {
				        // Each branch passes a fixed key to Language_Change and assigns what it
				        // returns. The key decides the text, not the row label in the trailing
				        // comment.
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_1");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//料號說明1
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_2");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//料號說明2
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_2"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//料號說明3
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_3"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//料號說明4
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_3"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//脈波時間
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_4"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//累計計數
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_5"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//保儲值
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_50");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//PCB傾斜+
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_51");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//檢查吸嘴
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_8");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "10")//檢查殘料
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_8");  
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "11")//吸嘴更換
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_9");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "12")//料號備註
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_10"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "13")//上頂出
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_71"); 
                    }
                }
		        else if (tab_key == 2)
		        {
		            // With tab_key 2, rows 0 to 2 have their tooltip set to null, which removes
		            // any text they had.
		            if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//面積(mm2)
		            {
				        myCell.ToolTipText = null;
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//面積X(mm)
                    {
                        myCell.ToolTipText = null; 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//面積Y(mm)
                    {
                        myCell.ToolTipText = null; 
                    }
                }
		        else if (tab_key == 3)
		        {
			        // With tab_key 3, rows 0 to 21 are covered. Rows 8 and 9 are set to null
			        // rather than left alone.
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//擠料傾斜吸嘴開關
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_12");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//料盤上頂動作
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_77");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//擠料傾斜Theta(度)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_13"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//擠料傾斜時間(sec)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_14"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//料盤上頂時間(sec)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_16"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//抖動時間(sec)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_17"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//咬編帶補正開關
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_78");  
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//自動檢查停止補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_79");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//Delay0
                    {
                        // Setting null here clears a tooltip that an earlier tab_key may have left
                        // on this row.
                        myCell.ToolTipText = null;  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//Delay1
                    {
                        myCell.ToolTipText = null;  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "10")//PCB正X修正(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_20");  
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "11")//PCB正Y修正(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_21"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "12")//PCB反X修正(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_22"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "13")//編譯間距
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_57"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "14")//編帶數量
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_58"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "15")//編帶位置
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_59"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "16")//編帶方式
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_60"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "17")//NG料的排量
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_75"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "18")//NG料的位置
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_76"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "19")//Sensor Flag補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_92"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "20")//11寸編帶方式
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_84"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "21")//固定編帶數量
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_85"); 
                    }                 
                }
		        else if (tab_key == 4)
		        {
			        // With tab_key 4 and tab_key 5, a single text goes on every row and column,
			        // with no row check.
			        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_23");
                }
		        else if (tab_key == 5)
		        {
		            myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_24");
                }
		        else if (tab_key == 6)
		        {				
			        // With tab_key 6, rows 0 to 14 are covered. Row 1 shows a computed figure, and
			        // rows 10 to 12 share one key.
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//料頭比例常數
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_25");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//Z軸轉速
                    {
						// A null cell value, or text that Double.Parse cannot read, throws here.
						// The empty catch then leaves the cell's previous tooltip in place.
						try
						{
						    // Always reads row 1, column 4, not the cell being formatted, and
						    // converts it to RPM as value × 60 / Encoder_num. The result is
						    // rounded to a whole number with halves away from zero; e.g. 5000 with
						    // Encoder_num "3000" gives 100.
						    string new_j1 = Math.Round((Double.Parse(part_DGV.Rows[1].Cells[4].Value.ToString()) * 60 / Double.Parse(Encoder_num)), 0, MidpointRounding.AwayFromZero).ToString();
						    // Speed in mm/s is built from the already rounded RPM as RPM / 60 ×
						    // Lead, rounded the same way; e.g. 100 RPM with Lead "5" gives 8.33,
						    // shown as 8.
						    string new_j2 = Math.Round((Double.Parse(new_j1) / 60 * Double.Parse(Lead)), 0, MidpointRounding.AwayFromZero).ToString();
                            // The tooltip is rebuilt on every formatting pass, so the RPM and mm/s
                            // lines follow edits to row 1 column 4 once the cell is formatted
                            // again.
                            myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_26") + '\n' + "RPM：" + new_j1 + '\n' + "mm/s：" + new_j2; 
						}
						catch{}						
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//SV Bit說明25
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_27");  
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//料頭自動補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_73"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//GERBER型式
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_28"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//選轉角度補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_29"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//X強進相位
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_30"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//Y強進相位
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_31"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//T強進方向
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_32");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//E強進方向
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_33");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "10")//受信位置容差(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_93"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "11")//落下位置容差(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_93"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "12")//定位位置容差(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_93"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "13")//SV Bit說明1
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_36");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "14")//SV Bit說明1
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_37");  
                    }
                }
		        else if (tab_key == 7)
		        {
			        // With tab_key 7, rows 0 to 9 are covered, each with its own key.
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//X1軸原點復歸
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_38");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//X1軸正向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_39");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//X1軸反向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_40"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//Y2軸原點復歸
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_41"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//Y2軸正向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_42"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//Y2軸反向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_43"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//Z軸原點復歸
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_44");  
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//Z軸正向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_61");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//Z軸反向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_62");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//T軸原點復歸
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_63");  
                    }
                }
		        else if (tab_key == 8)
		        {
			        // With tab_key 8, only rows 0 to 4 get a text; later rows keep whatever they
			        // had.
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//送料模式
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_74");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//送料短邊(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_46");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//送料間距(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_47"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//零件種類
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_48"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//零件方向
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_49"); 
                    }	
                }
		        else
		        {
		            // Any tab_key outside 1 to 8 sets an empty tooltip on every cell.
		            myCell.ToolTipText = "";
                }
            }
            else if (Release_XC100 == Ver2)//XC100
			{
			    // This branch assigns the same keys to the same tab_key and row pairs as the Ver1
			    // branch above. A tooltip change has to be made in both to hold for either release
			    // value.
			    DataGridViewCell myCell = this.part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex];
			    if (tab_key == 1)
		        {
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//料號名稱
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_1");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//料號說明1
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_2");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//料號說明2
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_2"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//料號說明3
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_3"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//料號說明4
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_3"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//脈波時間
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_4"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//累計計數
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_5"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//保儲值
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_50");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//PCB傾斜+
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_51");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//檢查吸嘴
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_8");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "10")//檢查殘料
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_8");  
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "11")//吸嘴更換
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_9");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "12")//料號備註
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_10"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "13")//上頂出
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_71"); 
                    }
                }
		        else if (tab_key == 2)
		        {
		            if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//面積(mm2)
		            {
				        myCell.ToolTipText = null;
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//面積X(mm)
                    {
                        myCell.ToolTipText = null; 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//面積Y(mm)
                    {
                        myCell.ToolTipText = null; 
                    }
                }
		        else if (tab_key == 3)
		        {
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//擠料傾斜吸嘴開關
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_12");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//料盤上頂動作
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_77");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//擠料傾斜Theta(度)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_13"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//擠料傾斜時間(sec)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_14"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//料盤上頂時間(sec)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_16"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//抖動時間(sec)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_17"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//咬編帶補正開關
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_78");  
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//自動檢查停止補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_79");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//Delay0
                    {
                        myCell.ToolTipText = null;  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//Delay1
                    {
                        myCell.ToolTipText = null;  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "10")//PCB正X修正(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_20");  
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "11")//PCB正Y修正(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_21"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "12")//PCB反X修正(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_22"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "13")//編譯間距
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_57"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "14")//編帶數量
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_58"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "15")//編帶位置
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_59"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "16")//編帶方式
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_60"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "17")//NG料的排量
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_75"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "18")//NG料的位置
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_76"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "19")//Sensor Flag補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_92"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "20")//11寸編帶方式
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_84"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "21")//固定編帶數量
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_85"); 
                    }                 
                }
		        else if (tab_key == 4)
		        {
			        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_23");
                }
		        else if (tab_key == 5)
		        {
		            myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_24");
                }
		        else if (tab_key == 6)
		        {				
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//料頭比例常數
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_25");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//Z軸轉速
                    {
						try
						{
						    // Same RPM and mm/s calculation as the Ver1 branch, from row 1 column
						    // 4, Encoder_num and Lead, with the same silent catch.
						    string new_j1 = Math.Round((Double.Parse(part_DGV.Rows[1].Cells[4].Value.ToString()) * 60 / Double.Parse(Encoder_num)), 0, MidpointRounding.AwayFromZero).ToString();
						    string new_j2 = Math.Round((Double.Parse(new_j1) / 60 * Double.Parse(Lead)), 0, MidpointRounding.AwayFromZero).ToString();
                            myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_26") + '\n' + "RPM：" + new_j1 + '\n' + "mm/s：" + new_j2; 
						}
						catch{}						
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//SV Bit說明25
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_27");  
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//料頭自動補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_73"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//GERBER型式
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_28"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//選轉角度補正
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_29"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//X強進相位
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_30"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//Y強進相位
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_31"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//T強進方向
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_32");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//E強進方向
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_33");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "10")//受信位置容差(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_93"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "11")//落下位置容差(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_93"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "12")//定位位置容差(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_93"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "13")//SV Bit說明1
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_36");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "14")//SV Bit說明1
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_37");  
                    }
                }
		        else if (tab_key == 7)
		        {
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//X1軸原點復歸
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_38");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//X1軸正向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_39");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//X1軸反向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_40"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//Y2軸原點復歸
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_41"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//Y2軸正向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_42"); 
                    }	
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "5")//Y2軸反向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_43"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "6")//Z軸原點復歸
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_44");  
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "7")//Z軸正向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_61");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "8")//Z軸反向SW
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_62");  
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "9")//T軸原點復歸
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_63");  
                    }
                }
		        else if (tab_key == 8)
		        {
			        if (part_DGV.Rows[e.RowIndex].Index.ToString() == "0")//送料模式
		            {
				        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_74");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "1")//送料短邊(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_46");
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "2")//送料間距(mm)
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_47"); 
                    }
                    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "3")//零件種類
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_48"); 
                    }
				    else if (part_DGV.Rows[e.RowIndex].Index.ToString() == "4")//零件方向
                    {
                        myCell.ToolTipText = Language_Change("part_DGV_CellFormatting_49"); 
                    }	
                }
		        else
		        {
		            // Same fallback as the Ver1 branch: an empty tooltip for any tab_key outside 1
		            // to 8.
		            myCell.ToolTipText = "";
                }
            }
		}


		
		
		/// <summary>
		/// Runs before a part_DGV cell enters edit mode. It keeps the old value, cancels editing
		/// for locked cells, and then sets column 4's length limit even for a cancelled cell. The
		/// limit is 10 for row 8 when the tree path is 0/3/0, 12 for rows 12 and 13 when it is
		/// 0/3/5, and 9 otherwise; e.g. row 12 under path 0/3/0 gets 9. The limit belongs to the
		/// whole column, so it is reset on every edit.
		/// </summary>
		private void part_DGV_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The cell's value before editing is stored in part_DGV_now_j, so the cell must hold a
			// non-null value when editing starts.
			string new_o = part_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
			part_DGV_now_j = new_o;
			// Columns 0 to 3 are never editable, and only column 4 or later can pass. Setting
			// Cancel does not return, so the checks below still run.
			if (e.ColumnIndex == 0)
			{
				e.Cancel = true;
			}
			if (e.ColumnIndex == 1)
			{
				e.Cancel = true;
			}
			if (e.ColumnIndex == 2)
			{
				e.Cancel = true;
			}
			if (e.ColumnIndex == 3)
			{
				e.Cancel = true;
			}
			
			//第一次進料件表卡比對區
			if (part_hide_key == 1)
			{
				// When part_hide_key is 1, tab_key 4 locks column 4 on rows 0, 5, 6, 8, 10, 11, 12
				// and 13, and tab_key 5 locks column 4 on row 4. Other rows in those tabs stay
				// editable.
				if (tab_key == 4) //比對(震動參數)
				{
                    if (e.ColumnIndex == 4 && (e.RowIndex == 0 || e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 8 || e.RowIndex == 10 || e.RowIndex == 11 || e.RowIndex == 12 || e.RowIndex == 13)) //比對(震動參數) 
                    {
                        e.Cancel = true;
                    }
                }
				else if (tab_key == 5)
				{
				    if (e.ColumnIndex == 4 && e.RowIndex == 4) //表格比對(編帶參數)
                    {
                        e.Cancel = true;
                    }
                }
			}
			
			//輸入長度限制
			if (e.ColumnIndex == 4 && e.RowIndex == 8 && treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 0) //位置參數與料件資訊
			{
				((DataGridViewTextBoxColumn)part_DGV.Columns[4]).MaxInputLength = 10;
				
			}
			else if (e.ColumnIndex == 4 && e.RowIndex == 12 && treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 5) //RP DATA3
			{
				((DataGridViewTextBoxColumn)part_DGV.Columns[4]).MaxInputLength = 12;
			}
			else if (e.ColumnIndex == 4 && e.RowIndex == 13 && treeView1.SelectedNode.Parent.Parent.Index == 0 && treeView1.SelectedNode.Parent.Index == 3 && treeView1.SelectedNode.Index == 5) //RP DATA4
			{
				((DataGridViewTextBoxColumn)part_DGV.Columns[4]).MaxInputLength = 12;
			}
			else
			{
                ((DataGridViewTextBoxColumn)part_DGV.Columns[4]).MaxInputLength = 9;
			}
		}

    }
}
