/*
 * Fills two grids on the form with starting rows. seed15 either calls d15 the first time (setting
 * o15 to 1 so later calls skip it) or rebuilds part_DGV's 32 rows from dt15; both branches set t1
 * to 15. d0 first refreshes the combo-box column, then adds TC_d00 + 1 default rows to point_DGV.
 * Each row's values depend on Release_TC100, Software_Mode and Pulse_mm_key.
 */
using System.Windows.Forms;

namespace TC100
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// o15 at 0 selects the first-time path through d15; any other value copies dt15 into
		/// part_DGV instead.
		/// </summary>
		private void	seed15()
		{
			if (o15 == 0)
			{
				d15();
				t1 = 15;				// 15#文件的元件编码类型存储标志位,15
				o15 = 1;
			}
			else
			{
				DataGridViewRowCollection rows = part_DGV.Rows;
				// Adds 32 empty five-cell rows to the end of part_DGV before they are filled by
				// index below.
				for (int a0 = 0; a0 <= 31; a0++)
				{
					rows.Add("", "", "", "", "");
				}
				// Writes rows 0 to 31 by index, so it lands on the rows just added only when
				// part_DGV started empty. dt15 needs at least 32 rows and 5 columns, or the
				// indexer throws.
				for (int b1 = 0; b1 <= 31; b1++)
				{
					for (int c1 = 0; c1 <= 4; c1++)
					{
						// ToString turns a DBNull cell into an empty string, so missing table
						// values show as blank cells.
						part_DGV.Rows[b1].Cells[c1].Value = dt15.Rows[b1][c1].ToString();
					}
				}
				t1 = 15;				// 15#文件的元件编码类型存储标志位,15
			}			
		}	

		//point_DGV 控件增加行
		private void d0()
		{

			// Runs before any row is added, so the new rows are built against the refreshed
			// combo-box column.
			switch_DataGridViewComboBoxColumn();			//specs_id 属性，下拉框数据切换,每行单端 或 差分 comb
			// Ver1 rows carry 10 values; Ver2, Ver3 and Ver4 rows carry 12. If Release_TC100
			// matches none of these, or Software_Mode or Pulse_mm_key is not 0 to 2, no rows are
			// added.
			if (Release_TC100 == Ver1)						//V1版本
			{
				if (Software_Mode == 0)						//校准测试模式Software_Mode=0
				{
					if (Pulse_mm_key == 0)					//时延Pulse_mm_key=0//point 36 属性
					{
						// The bound is inclusive. For example, TC_d00 = 35 gives 36 rows numbered
						// 0 to 35, and a negative TC_d00 adds none.
						for (int a0 = 0; a0 <= TC_d00; a0++)
						{
							// Pulse_mm_key 0 puts the text "0.00" in columns 2, 6 and 7; keys 1
							// and 2 put the integer 0 there instead.
							point_DGV.Rows.Add(a0, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 0, -1);	// point 36 列数为10					
						}
					}
					else if (Pulse_mm_key == 1)				//长度Pulse_mm_key=1
					{
						for (int b1 = 0; b1 <= TC_d00; b1++)
						{
							point_DGV.Rows.Add(b1, mode.Items[0], 0, 100, 1000, 0, 0, 0, 0, -1);	// point 36 列数为10					
						}
					}
					else if (Pulse_mm_key == 2)				//速度Pulse_mm_key=2
					{
						for (int c1 = 0; c1 <= TC_d00; c1++)
						{
							point_DGV.Rows.Add(c1, mode.Items[0], 0, 100, 1000, 0, 0, 0, 0, -1);	// point 36 列数为10					
						}
					}					
				}
				else if (Software_Mode == 1)				//自由模式Software_Mode=1//point 36 属性
				{
					if (Pulse_mm_key == 0)					//时延Pulse_mm_key=0
					{
						for (int d1 = 0; d1 <= TC_d00; d1++)
						{
							// Mode 1 differs from modes 0 and 2 in two values: a fixed "01:INC-T"
							// instead of mode.Items[0], and 5 instead of 100 in column 3.
							point_DGV.Rows.Add(d1, "01:INC-T", "0.00", 5, 1000, 0, "0.00", "0.00", 0, -1);	// 单端 或 差分comb;point 36 列数为10	
						}
					}
					else if (Pulse_mm_key == 1)				//长度Pulse_mm_key=1
					{
						for (int e1 = 0; e1 <= TC_d00; e1++)
						{
							point_DGV.Rows.Add(e1, "01:INC-T", 0, 5, 1000, 0, 0, 0, 0, -1);	// 单端 或 差分comb;point 36 列数为10	
						}
					}
					else if (Pulse_mm_key == 2)				//速度Pulse_mm_key=2
					{
						for (int f1 = 0; f1 <= TC_d00; f1++)
						{
							point_DGV.Rows.Add(f1, "01:INC-T", 0, 5, 1000, 0, 0, 0, 0, -1);	// 单端 或 差分comb;point 36 列数为10	
						}
					}					
				}
				else if (Software_Mode == 2)				//维护模式Software_Mode=2//point 36 属性
				{
					if (Pulse_mm_key == 0)					//时延Pulse_mm_key=0
					{
						for (int a = 0; a <= TC_d00; a++)
						{
							point_DGV.Rows.Add(a, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 0, -1);	// point 36 列数为10	
						}
					}
					else if (Pulse_mm_key == 1)				//长度Pulse_mm_key=1
					{
						for (int b = 0; b <= TC_d00; b++)
						{
							point_DGV.Rows.Add(b, mode.Items[0], 0, 100, 1000, 0, 0, 0, 0, -1);	// point 36 列数为10	
						}
					}
					else if (Pulse_mm_key == 2)				//速度Pulse_mm_key=2
					{
						for (int c = 0; c <= TC_d00; c++)
						{
							point_DGV.Rows.Add(c, mode.Items[0], 0, 100, 1000, 0, 0, 0, 0, -1);	// point 36 列数为10	
						}
					}					
				}
			}
			else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)	//最新版本
			{
				if (Software_Mode == 0)						//校准测试模式Software_Mode=0
				{
					if (Pulse_mm_key == 0)					//时延Pulse_mm_key=0
					{
						for (int a0 = 0; a0 <= TC_d00; a0++)
						{
							// Compared with the Ver1 row, two values of 300 are inserted before
							// the final 0 and -1, which moves those two to columns 10 and 11.
							point_DGV.Rows.Add(a0, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00",300, 300, 0, -1);	// point 36 列数为12					
						}
					}
					else if (Pulse_mm_key == 1)				//长度Pulse_mm_key=1
					{
						for (int b1 = 0; b1 <= TC_d00; b1++)
						{
							point_DGV.Rows.Add(b1, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);	// point 36 列数为12					
						}
					}
					else if (Pulse_mm_key == 2)				//速度Pulse_mm_key=2
					{
						for (int c1 = 0; c1 <= TC_d00; c1++)
						{
							point_DGV.Rows.Add(c1, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);	// point 36 列数为12					
						}
					}					
				}
				else if (Software_Mode == 1)				//自由模式Software_Mode=1
				{
					if (Pulse_mm_key == 0)					//时延Pulse_mm_key=0
					{
						for (int d1 = 0; d1 <= TC_d00; d1++)
						{
							point_DGV.Rows.Add(d1, "01:INC-T", "0.00", 5, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);	// 单端 或 差分comb;point 36 列数为12	
						}
					}
					else if (Pulse_mm_key == 1)				//长度Pulse_mm_key=1
					{
						for (int e1 = 0; e1 <= TC_d00; e1++)
						{
							point_DGV.Rows.Add(e1, "01:INC-T", 0, 5, 1000, 0, 0, 0, 300, 300, 0, -1);	// 单端 或 差分comb;point 36 列数为12	
						}
					}
					else if (Pulse_mm_key == 2)				//速度Pulse_mm_key=2
					{
						for (int f1 = 0; f1 <= TC_d00; f1++)
						{
							point_DGV.Rows.Add(f1, "01:INC-T", 0, 5, 1000, 0, 0, 0, 300, 300, 0, -1);	// 单端 或 差分comb;point 36 列数为12	
						}
					}					
				}
				else if (Software_Mode == 2)				//维护模式Software_Mode=2
				{
					if (Pulse_mm_key == 0)					//时延Pulse_mm_key=0
					{
						for (int a = 0; a <= TC_d00; a++)
						{
							// Adds the same values as the mode 0 branch for the same key.
							point_DGV.Rows.Add(a, mode.Items[0], "0.00", 100, 1000, 0, "0.00", "0.00", 300, 300, 0, -1);						//point 36 列数为12
						}
					}
					else if (Pulse_mm_key == 1)				//长度Pulse_mm_key=1
					{
						for (int b = 0; b <= TC_d00; b++)
						{
							point_DGV.Rows.Add(b, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);						//point 36 列数为12
						}
					}
					else if (Pulse_mm_key == 2)				//速度Pulse_mm_key=2
					{
						for (int c = 0; c <= TC_d00; c++)
						{
							point_DGV.Rows.Add(c, mode.Items[0], 0, 100, 1000, 0, 0, 0, 300, 300, 0, -1);						//point 36 列数为12
						}
					}					
				}
			}
		}
	}
}
