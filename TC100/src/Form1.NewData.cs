/*
 * Handles the toolbar button that starts new point data: it refreshes the version and model
 * strings, then runs New_data_rule, asking for confirmation first when a link or existing data is
 * flagged.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;
namespace TC100
{
    public partial class Form1 : Form
    {
        private void toolStripButton2_Click(object sender,EventArgs e)
        {
                #region //--V1.0.2 
                 Release_TC100 = Release_TC100_now; //--V1.1.7 TC100顯示版本號
				 Initial_Parameter2();
                 // Remove(5, 6) drops the six characters from index 5, so a 12-character string
                 // keeps its first five and its last one; strings shorter than 11 characters
                 // throw.
                 strModel = Release_TC100.Remove(5, 6); //--V1.1.7 修剪出機型資訊
				 #endregion
				 #region
                 if (new_link_key == 1 || new_data_key == 1)
                 {
                  // Cancel is the default button, so pressing Enter leaves the current data as it
                  // is.
                  DialogResult result = MessageBox.Show(Language_Change("toolStripButton2_Click_1"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                  switch (result)
                  {
                   case DialogResult.OK:  
				     // On OK, point rows are adjusted and the TC100 is stopped before new data is
				     // built.
				     Point_location_Row_Adjustment(); //--V1.1.7 修改點表移位函式名稱        
                     Action_stop(); //TC100停止運行
				     New_data_rule();
                                break;
                  }
                  // The grid is sized to its headers first, then set to Fill.
                  point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
                  point_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                 }
                else if (new_data_key == 0)
                 {
                  // No prompt is shown here; any other new_data_key value does nothing.
                  New_data_rule();
                 }
				#endregion
        }
    }
}
