/*
 * Builds in-memory history rows in two DataTable fields held by the form. Both row-adding methods
 * find each column by the name Language_Change returns for a fixed key, fill it from positional
 * string arguments and append the row to point_change_table. Yellow_Exception_new only defines the
 * single string column of the second table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TC100;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;

namespace TC100
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Neither row-adding method creates columns, so every column named by their keys must
        /// already exist here before either is called.
        /// </summary>
        DataTable point_change_table = new DataTable();
        DataTable Yellow_Exception_table = new DataTable();

        // Point History 작성
        private void point_change_MakeDataTable(string st1, string st2, string st3, string st4, string st5, string st6,
                                                string st7, string st8, string st9, string st10)
        {
            DataRow dr;

            dr = point_change_table.NewRow(); // 신규 행 생성
            dr[Language_Change("point_change_new_1")] = st1;  // 특정 Column의 행에 데이터 입력
            dr[Language_Change("point_change_new_2")] = st2;
            dr[Language_Change("point_change_new_3")] = st3;
            dr[Language_Change("point_change_new_4")] = st4;
            dr[Language_Change("point_change_new_5")] = st5;
            // Argument order differs from key order: the sixth argument lands in key 12 and the
            // seventh in key 6. Looking up a column name the table lacks throws ArgumentException.
            dr[Language_Change("point_change_new_12")] = st6;
            dr[Language_Change("point_change_new_6")] = st7;
            dr[Language_Change("point_change_new_7")] = st8;
            dr[Language_Change("point_change_new_8")] = st9;
            dr[Language_Change("point_change_new_9")] = st10;
            point_change_table.Rows.Add(dr); // 데이터 테이블 에 신규 행 삽입
        }

        // Point History 작성(맴버 추가 오버로딩)
        private void point_change_MakeDataTable2(string st1, string st2, string st3, string st4, string st5, string st6,
                                                 string st7, string st8, string st9, string st10, string st11, string st12)
        {
            DataRow dr;

            dr = point_change_table.NewRow(); // 신규 행 생성
            dr[Language_Change("point_change_new_1")] = st1; // 특정 Column의 행에 데이터 입력
            dr[Language_Change("point_change_new_2")] = st2;
            dr[Language_Change("point_change_new_3")] = st3;
            dr[Language_Change("point_change_new_4")] = st4;
            dr[Language_Change("point_change_new_5")] = st5;
            dr[Language_Change("point_change_new_12")] = st6;
            dr[Language_Change("point_change_new_6")] = st7;
            dr[Language_Change("point_change_new_7")] = st8;
            // Only this variant fills keys 10 and 11; the ten-argument method's last two values
            // arrive here as the eleventh and twelfth arguments.
            dr[Language_Change("point_change_new_10")] = st9;
            dr[Language_Change("point_change_new_11")] = st10;
            dr[Language_Change("point_change_new_8")] = st11;
            dr[Language_Change("point_change_new_9")] = st12;
            point_change_table.Rows.Add(dr); // 데이터 테이블 에 신규 행 삽입
        }

        // Yellow Exception(항목이 하나이므로 행 Add 없음) 작성
        private void Yellow_Exception_new()
        {

            DataColumn dc = new DataColumn(); // 열 생성
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "msg";
            // Adding a second column named "msg" throws DuplicateNameException, so this must run
            // only once per table.
            Yellow_Exception_table.Columns.Add(dc);
        }
    }
}
