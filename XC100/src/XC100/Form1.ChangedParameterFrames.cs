/*
 * Builds the code lists used by the exception checks, and turns edited parameter rows into ASCII
 * serial frames written as space-separated hex text. Yellow_Exception_MakeDataTable and
 * Ten_Exception_MakeDataTable fill single-column 'msg' tables with codes chosen by Release_XC100.
 * Ten_Exception_new and part_change_Instruction_new add the string 'msg' column their tables need
 * before any row can be set. part_change_same_Exception prunes part_change_table.
 * Parameters_Writeback_MakeDataTable then walks its rows, turning each new value in column 4 into
 * frames appended through part_change_Instruction_MakeDataTable, and sp_par_change adds frames for
 * linked registers. Frames open with 3A (':') and close with an LRC2 checksum followed by 0D 0A
 * (CR LF).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;



namespace XC100
{
    public partial class Form1 : Form
    {
        //黄异常检测表
        private void Yellow_Exception_MakeDataTable()
        {
            // Picks the code list by Release_XC100; if it equals neither Ver1 nor Ver2, no rows
            // are added. Nothing is cleared first, so every call appends the whole list again. The
            // table must already have a 'msg' column, because setting dr["msg"] on a table without
            // one throws.
            if (Release_XC100 == Ver1)
            {
                // One DataRow variable is reused. Each NewRow call makes a fresh row with the
                // table's schema, and Rows.Add has to follow before the next NewRow, or that row
                // is never stored.
                DataRow dr;
                //msg1
                dr = Yellow_Exception_table.NewRow();
                // Codes are stored as text, four hex digits plus a trailing 'h', in ascending
                // order; they are not parsed into numbers anywhere here.
                dr["msg"] = "0107h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg2
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "010Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg3
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "010Ch";
                Yellow_Exception_table.Rows.Add(dr);
                //msg4
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0114h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg5
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0115h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg6
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0402h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg7
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0500h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg8
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0501h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg9
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0502h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg10
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0505h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg11
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0506h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg12
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0507h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg13
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "050Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg14
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0513h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg15
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0514h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg16
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0517h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg17
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0518h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg18
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "051Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg19
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "051Fh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg20
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0600h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg21
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0601h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg22
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0602h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg23
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0603h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg24
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0604h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg25
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0605h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg26
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0606h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg27
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0607h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg28
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0608h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg29
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0609h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg30
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Ah";
                Yellow_Exception_table.Rows.Add(dr);
                //msg31
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg32
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Ch";
                Yellow_Exception_table.Rows.Add(dr);
                //msg33
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Dh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg34
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg35
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Fh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg36
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0610h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg37
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0611h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg38
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0612h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg39
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0613h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg40
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0700h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg41
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0701h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg42
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0702h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg43
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0703h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg44
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0704h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg45
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0705h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg46
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0706h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg47
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0707h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg48
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0708h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg49
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0709h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg50
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Ah";
                Yellow_Exception_table.Rows.Add(dr);
                //msg51
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg52
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Ch";
                Yellow_Exception_table.Rows.Add(dr);
                //msg53
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Dh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg54
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg55
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Fh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg56
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0710h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg57
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0711h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg58
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0712h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg59
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0713h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg60
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0714h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg61
                dr = Yellow_Exception_table.NewRow();
                // 080Bh and 080Dh also appear in the list built by Ten_Exception_MakeDataTable, so
                // a code can be in both tables.
                dr["msg"] = "0809h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg62
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "080Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg63
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "080Dh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg64
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A00h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg65
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A01h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg66
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A02h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg67
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A04h";
                Yellow_Exception_table.Rows.Add(dr);
            }
            else if (Release_XC100 == Ver2)
            {
                // The Ver2 list is the Ver1 list with '0609h' left out, so it has 66 rows against
                // 67. From msg29 on, its msg numbering runs one behind Ver1 for the same code.
                DataRow dr;
                //msg1
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0107h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg2
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "010Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg3
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "010Ch";
                Yellow_Exception_table.Rows.Add(dr);
                //msg4
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0114h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg5
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0115h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg6
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0402h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg7
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0500h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg8
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0501h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg9
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0502h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg10
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0505h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg11
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0506h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg12
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0507h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg13
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "050Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg14
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0513h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg15
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0514h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg16
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0517h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg17
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0518h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg18
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "051Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg19
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "051Fh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg20
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0600h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg21
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0601h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg22
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0602h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg23
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0603h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg24
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0604h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg25
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0605h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg26
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0606h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg27
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0607h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg28
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0608h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg29
                dr = Yellow_Exception_table.NewRow();
                // Ver1 has 0609h at this point; Ver2 goes straight from 0608h to 060Ah.
                dr["msg"] = "060Ah";
                Yellow_Exception_table.Rows.Add(dr);
                //msg30
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg31
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Ch";
                Yellow_Exception_table.Rows.Add(dr);
                //msg32
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Dh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg33
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg34
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "060Fh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg35
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0610h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg36
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0611h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg37
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0612h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg38
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0613h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg39
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0700h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg40
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0701h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg41
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0702h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg42
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0703h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg43
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0704h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg44
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0705h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg45
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0706h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg46
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0707h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg47
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0708h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg48
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0709h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg49
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Ah";
                Yellow_Exception_table.Rows.Add(dr);
                //msg50
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg51
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Ch";
                Yellow_Exception_table.Rows.Add(dr);
                //msg52
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Dh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg53
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Eh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg54
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "070Fh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg55
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0710h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg56
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0711h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg57
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0712h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg58
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0713h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg59
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0714h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg60
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0809h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg61
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "080Bh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg62
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "080Dh";
                Yellow_Exception_table.Rows.Add(dr);
                //msg63
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A00h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg64
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A01h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg65
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A02h";
                Yellow_Exception_table.Rows.Add(dr);
                //msg66
                dr = Yellow_Exception_table.NewRow();
                dr["msg"] = "0A04h";
                Yellow_Exception_table.Rows.Add(dr);
            }
        }
        //建立10参数异常检测表
        private void Ten_Exception_new()
        {
            // Creates the single string column 'msg' of Ten_Exception_table. It has to run before
            // Ten_Exception_MakeDataTable, whose dr["msg"] assignments depend on it. A second call
            // would try to add another column with the same name, which DataColumnCollection.Add
            // rejects with an exception.
            DataColumn mcId = new DataColumn();
            mcId.DataType = System.Type.GetType("System.String");
            mcId.ColumnName = "msg";
            Ten_Exception_table.Columns.Add(mcId);
        }

        //新增10参数异常检测脚本
        private void Ten_Exception_MakeDataTable()
        {
            // Both releases share the same twelve codes. For any other Release_XC100 value, the
            // table keeps whatever rows it already had.
            if ((Release_XC100 == Ver1) || (Release_XC100 == Ver2) )
            {
                DataRow dr;
                //msg1
                dr = Ten_Exception_table.NewRow();
                // Six of these codes, without their 'h' (0108, 0800, 0802, 0813, 0815, 0905), are
                // the ones Parameters_Writeback_MakeDataTable tests to emit linked frames and
                // apply unit conversions.
                dr["msg"] = "0108h";
                Ten_Exception_table.Rows.Add(dr);
                //msg2
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0800h";
                Ten_Exception_table.Rows.Add(dr);
                //msg3
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0802h";
                Ten_Exception_table.Rows.Add(dr);
                //msg4
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0807h";
                Ten_Exception_table.Rows.Add(dr);
                //msg5
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "080Bh";
                Ten_Exception_table.Rows.Add(dr);
                //msg6
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "080Dh";
                Ten_Exception_table.Rows.Add(dr);
                //msg7
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0810h";
                Ten_Exception_table.Rows.Add(dr);
                //msg8
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0813h";
                Ten_Exception_table.Rows.Add(dr);
                //msg9
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0815h";
                Ten_Exception_table.Rows.Add(dr);
                //msg10
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0902h";
                Ten_Exception_table.Rows.Add(dr);
                //msg11
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0905h";
                Ten_Exception_table.Rows.Add(dr);
                //msg12
                dr = Ten_Exception_table.NewRow();
                dr["msg"] = "0908h";
                Ten_Exception_table.Rows.Add(dr);
            }
        }
        //获取修改值后的表格中需要作对比的异常名称
        //做相同异常过滤
        //异常列有内容且对比结果为false时，将当前行删除
        private void part_change_same_Exception()
        {
            // Rows are visited from the last index down. Removing row j then shifts only rows that
            // were already visited, so no row is skipped. With zero rows the loop body never runs.
            int k = part_change_table.Rows.Count;
            for (int j = k - 1; j >= 0; j--)
            {
                // Column 3 holds the exception name to compare. Rows where it is empty are never
                // passed to same_Exception and always stay.
                if (part_change_table.Rows[j][3].ToString() != "")
                {                    
                    string Instruction_msg = part_change_table.Rows[j][3].ToString();
                    string Instruction_msg_new = part_change_table.Rows[j][4].ToString();
                    // same_Exception gets column 3 and the new value from column 4; false removes
                    // the row and true keeps it. Example: with three rows where only row 1 gives
                    // false, rows 0 and 2 remain, now at indexes 0 and 1.
                    bool same_check = same_Exception(Instruction_msg, Instruction_msg_new);
                    if (same_check == false)
                    {
                        part_change_table.Rows.Remove(part_change_table.Rows[j]);
                    }
                }
            }
        }
        //建立参数修改指令表
        private void part_change_Instruction_new()
        {
            // Adds the string 'msg' column to part_change_Instruction_table.
            // Parameters_Writeback_MakeDataTable later calls Clear, which drops rows but keeps
            // columns, so this only needs to run once.
            DataColumn mcId = new DataColumn();
            mcId.DataType = System.Type.GetType("System.String");
            mcId.ColumnName = "msg";
            part_change_Instruction_table.Columns.Add(mcId);            
        }
        //参数写入
        private string sp_par_change(string Para, int j, int k, int t)
        {
            // Builds one long-form write frame for the linked register Para from row j's value,
            // appends it through part_change_Instruction_MakeDataTable, and returns Para
            // unchanged. k picks the source: 0 reads column 4 of part_change_table, any other
            // value reads cell 4 of part_DGV row j. t picks the half sent: 0 sends the low 16
            // bits, any other value the high 16 bits. Every call in this file passes k = 0.
            string SD = "";
            string MK = "";
            string RW = "";
            //用于除小数点
            string dignum = "";
            //用于转Int32，以使转换为16进制位数为8位
            string value = "";
            //用于LRC校验
            string LRC = "";

            // 31 30 are the ASCII codes of the characters '1' and '0'. Frames from this method
            // always carry them, then the register, the fixed RW block, and eight hex digits of
            // data.
            SD = SW_NUM + " 31 30";
            // TrimEnd strips trailing whitespace from convert16's output before the pieces are
            // joined with single spaces.
            MK = convert16(Para).TrimEnd();
            RW = "30 30 30 32 30 34";
            // j must be a valid row index in whichever source k selects. On the part_DGV path, a
            // cell whose Value is null makes ToString throw.
            if (k == 0)
            {
                dignum = (part_change_table.Rows[j][4]).ToString();
            }
            else
            {
                dignum = (part_DGV.Rows[j].Cells[4].Value).ToString();
            }
            //0B1E/0C0A 移动距离:减小——滤掉减号
            if (Para == "0B1E" || Para == "0C0A")
            {
                // Substring(1) removes the first character, expected to be the minus sign on a
                // decrease. For example, '-1.5' becomes '1.5', which the percentage step below
                // turns into 150.
                dignum = dignum.Substring(1);
            }

            //0B16/ 0B18 电机霍尔编码器参考值A/B；0C04/ 0C06：进电机霍尔编码器参考值A/B——小数点处理
            if (Para == "0B16" || Para == "0B18" || Para == "0C04" || Para == "0C06")
            {
                //没有小数点，不需要处理
                if (dignum.IndexOf(".") != -1)
                {
                    //有小数——去掉小数点
                    dignum = dignum.Remove(dignum.Length - 2, 1);
                }
            }
            //0B1A 马达减速/ 0B1E 移动距离等——百分数处理
            if (Para == "0B1A" || Para == "0B1E" || Para == "0C00" || Para == "0C08" || Para == "0C0A" || Para == "0C0C")
            {
                // The decimal step above deletes the character at Length-2, which is the point
                // only when exactly one digit follows it: '12.5' becomes '125'. These percentage
                // registers are then scaled by 100 through float, so '1.25' gives 125 and '0.5'
                // gives 50. The later int.Parse needs the product to print as a whole number.
                dignum = ((float.Parse(dignum)) * 100).ToString();
            }
            // 0B1C sends a direction flag instead of the value: IsPlusFloat true gives 0,
            // otherwise 1. The 16-bit split below is skipped, so the frame data is 00000000 or
            // 00000001.
            if (Para == "0B1C")
            {
                //方向切换 正为0，负为1
                bool Positive = IsPlusFloat(dignum);
                if (Positive == true)
                {
                    //正
                    dignum = "0";
                }
                else
                {
                    //负
                    dignum = "1";
                }
            }
            else
            {
                // Splits the 32-bit two's-complement value into halves, as Convert.ToString(int,
                // 2) padded to 32 binary digits. For 70000 (0x00011170), the low half is 0x1170 =
                // 4464 and the high half is 1. For -2, they are 65534 and 65535. int.Parse throws
                // FormatException if dignum is not a whole number such as '12.3'.
                string xStr = Convert.ToString(int.Parse(dignum), 2).PadLeft(32, '0');
                //截取低16位
                string LowStr = xStr.Remove(0, 16);
                //截取高16位
                string HigStr = xStr.Remove(16, 16);
                //二进制转十进制,低16位
                LowStr = Convert.ToInt32(LowStr, 2).ToString();
                //高16位
                HigStr = Convert.ToInt32(HigStr, 2).ToString();
                //高低位选择转换
                if (t == 0)
                {
                    //低16位
                    dignum = LowStr;
                }
                else
                {
                    //高16位
                    dignum = HigStr;
                }
            }

            // On every path, the chosen number is re-parsed and written as eight uppercase hex
            // digits, then passed through convert16. For example, 4464 becomes '1170' and then
            // '00001170'.
            dignum = Convert.ToInt32(dignum).ToString();
            dignum = Convert.ToString(int.Parse(dignum), 16);
            dignum = dignum.PadLeft(8, '0').ToUpper();
            value = convert16(dignum).TrimEnd();

            // LRC2 covers everything between the leading 3A and the checksum itself. The checksum
            // text is uppercased and converted like the rest, then 3A and 0D 0A enclose the frame.
            value = SD + " " + MK + " " + RW + " " + value;
            //LRC校验获取
            LRC = LRC2(value);
            //字母为大写
            LRC = LRC.ToUpper();
            LRC = convert16(LRC).TrimEnd();
            value = value + " " + LRC;
            value = "3A" + " " + value + " " + "0D 0A";
            // The frame is appended at once, so linked frames land in
            // part_change_Instruction_table before the frame of the row that triggered them.
            part_change_Instruction_MakeDataTable(value);
            return Para;
        }

        //生成参数修改指令
        private void Parameters_Writeback_MakeDataTable()
        {
            // Rebuilds part_change_Instruction_table from part_change_table in row order. Each row
            // adds its linked frames, then its own frame, and one fixed closing frame follows the
            // loop. Clear keeps the 'msg' column, so part_change_Instruction_new must have run
            // beforehand.
            part_change_Instruction_table.Clear();
            //获取参数表格行数
            int k = part_change_table.Rows.Count;

            // Yellow_Excep_key is a shared field reset to true on each run. Once Yellow_Exception
            // returns false for a row, it is not called again for the remaining rows of that run.
            Yellow_Excep_key = true;
            for (int j = 0; j <= k - 1; j++)
            {
                //获取第一列"msg"字段内容
                string Para = part_change_table.Rows[j][0].ToString();

                //黄色异常检测
                if (Yellow_Excep_key == true)
                {
                    //检测结果为false后，本次不再启动
                    Yellow_Excep_key = Yellow_Exception(Para);//添加黄色异常检测
                }

                //10参数异常检测
                bool Ten_check = Ten_Exception(Para);
                // Ten_Exception's result picks the frame form. False leads to the long '31 30'
                // form, with linked frames and unit conversion. True leads to the short '30 36'
                // form.
                string SD = "";
                string MK = "";
                string RW = "";
                //用于除小数点
                string dignum = "";
                //用于转Int32，以使转换为16进制位数为8位
                string value = "";
                //用于LRC校验
                string LRC = "";
                //当Ten_check为false时，代表非10参数修改
                if (Ten_check == false)
                {
                    // Uses the same function characters as sp_par_change, so this frame has the
                    // same layout: register, RW block, eight hex digits, checksum.
                    SD = SW_NUM + " 31 30";
                    //除去最后一个字符
                    string Para_once = part_change_table.Rows[j][0].ToString();
                    // Cuts the last character of column 0, so '0800h' becomes '0800'. An empty
                    // name makes Substring throw.
                    Para_once = Para_once.Substring(0, Para_once.Length - 1);

                    // Each listed code first emits frames for linked registers computed from the
                    // same row value. t = 0 sends the low 16 bits and t = 1 the high 16 bits, so
                    // pairs such as 0B02 and 0C02 carry the two halves of one number. Codes not
                    // listed emit no linked frames.
                    if (Para_once == "0108")
                    {
                        //修改参数0108泵减速，其余关联参数同步修改
                        sp_par_change("0B02", j, 0, 0);//泵减速关联——用于高低位转换
                        sp_par_change("0C02", j, 0, 1);//显示泵减速关联——用于高低位转换
                    }
                    else if (Para_once == "0800")
                    {
                        //修改参数0800进电机霍尔编码器峰值A，其余关联参数同步修改
                        sp_par_change("0B16", j, 0, 0);//电机霍尔编码器参考值A关联
                        sp_par_change("0C04", j, 0, 1);//显示进电机霍尔编码器参考值A
                    }
                    else if (Para_once == "0802")
                    {
                        //修改参数0802进电机霍尔编码器峰值B，其余关联参数同步修改
                        sp_par_change("0B18", j, 0, 0);//电机霍尔编码器参考值B关联
                        sp_par_change("0C06", j, 0, 1);//显示进电机霍尔编码器参考值B
                    }
                    else if (Para_once == "0813")
                    {
                        //修改参数0813马达减速
                        sp_par_change("0B1A", j, 0, 0);//马达减速关联
                        sp_par_change("0C08", j, 0, 1);//显示马达减速关联
                    }
                    else if (Para_once == "0815")
                    {
                        //修改参数0815移动距离
                        sp_par_change("0B1C", j, 0, 0);//移动距离关联
                        // 0815 adds three frames: the 0/1 flag on 0B1C, then the sign-stripped
                        // value times 100 split across 0B1E (low) and 0C0A (high). For '-1.5',
                        // 0B1E gets 150 and 0C0A gets 0.
                        sp_par_change("0B1E", j, 0, 0);//移动距离关联
                        sp_par_change("0C0A", j, 0, 1);//显示移动距离关联
                    }
                    else if (Para_once == "0905")
                    {
                        //修改参数0905显示速度，其余关联参数同步修改
                        sp_par_change("0C00", j, 0, 0);
                        // 0905 sends its value times 100, with the low half on 0C00 and the high
                        // half on 0C0C.
                        sp_par_change("0C0C", j, 0, 1);
                    }
                    
                    // From here on, the row's own frame is built for register Para_once, after its
                    // linked frames are already queued.
                    MK = convert16(Para_once).TrimEnd();
                    RW = "30 30 30 32 30 34";
                    dignum = (part_change_table.Rows[j][4]).ToString();
                    // Initial_Parameter runs before H0514 and H0115 are tested below.
                    Initial_Parameter();
                    // For a Release_XC100 other than Ver1 or Ver2, this block is skipped and value
                    // stays empty. That empty string is still passed to
                    // part_change_Instruction_MakeDataTable at the end of the loop.
                    if ((Release_XC100 == Ver1) || (Release_XC100 == Ver2))
                    {
                        //处理特定单位下的值——0800/0802/0813/0815/0905/0108作单位换算
                        if (H0514 == "1")
                        {
                            // With H0514 equal to '1', three converter families apply:
                            // Unit_Conversion_5 for 0800/0802, Unit_Conversion_4 for
                            // 0813/0815/0905, and Unit_Conversion_6 for 0108. Other codes keep
                            // their raw text.
                            if (Para_once == "0800" || Para_once == "0802")
                            {                       
                                //0800进电机霍尔编码器峰值A/0802进电机霍尔编码器峰值B 小数点处理
                                if (dignum.IndexOf(".") != -1)
                                {
                                    //有小数——去掉小数点
                                    dignum = dignum.Remove(dignum.Length - 2, 1);
                                }
                                // The decimal point has to be gone before Int32.Parse. For
                                // example, '12.5' becomes '125' and is passed to Unit_Conversion_5
                                // as 125.
                                dignum = (Unit_Conversion_5(Int32.Parse(dignum))).ToString(); 
                                
                            }
                            if (Para_once == "0813" || Para_once == "0815" || Para_once == "0905")
                            {
                                // decimal.Parse accepts fractional text, so these codes keep their
                                // decimals until conversion. The result must print as a whole
                                // number for Convert.ToInt32 below.
                                dignum = (Unit_Conversion_4(decimal.Parse(dignum))).ToString();
                            }
                            if (Para_once == "0108")
                            {
                                dignum = (Unit_Conversion_6(Int32.Parse(dignum))).ToString();
                            }
                        }
                        else if (H0514 == "0" && H0115 == "2")
                        {
                            // This case (H0514 '0' with H0115 '2') must stay before the plain
                            // H0514 '0' case, which would otherwise catch it. It uses the _3
                            // converters.
                            if (Para_once == "0800" || Para_once == "0802")
                            {
                                //0800进电机霍尔编码器峰值A/0802进电机霍尔编码器峰值B 小数点处理
                                if (dignum.IndexOf(".") != -1)
                                {
                                    //有小数——去掉小数点
                                    dignum = dignum.Remove(dignum.Length - 2, 1);
                                }
                                dignum = (Unit_Conversion_5_3(Int32.Parse(dignum))).ToString();
                                
                            }
                            if (Para_once == "0813" || Para_once == "0815" || Para_once == "0905")
                            {
                                dignum = (Unit_Conversion_4_3(decimal.Parse(dignum))).ToString();
                            }
                            if (Para_once == "0108")
                            {
                                dignum = (Unit_Conversion_6_3(Int32.Parse(dignum))).ToString();
                            }
                        }
                        else if (H0514 == "0")
                        {
                            // Any other H0514 '0' case uses the _2 converters. If H0514 is neither
                            // '1' nor '0', the value goes out without conversion.
                            if (Para_once == "0800" || Para_once == "0802")
                            {
                                //0800进电机霍尔编码器峰值A/0802进电机霍尔编码器峰值B 小数点处理
                                if (dignum.IndexOf(".") != -1)
                                {
                                    //有小数——去掉小数点
                                    dignum = dignum.Remove(dignum.Length - 2, 1);
                                }
                                dignum = (Unit_Conversion_5_2(Int32.Parse(dignum))).ToString();
                            }
                            if (Para_once == "0813" || Para_once == "0815" || Para_once == "0905")
                            {
                                dignum = (Unit_Conversion_4_2(decimal.Parse(dignum))).ToString();
                            }
                            if (Para_once == "0108")
                            {
                                dignum = (Unit_Conversion_6_2(Int32.Parse(dignum))).ToString();
                            }
                        }
                        // Same encoding as in sp_par_change: 300 becomes '12C' and then
                        // '0000012C'. Convert.ToInt32 throws if the text holds a fraction or is
                        // outside the Int32 range.
                        dignum = Convert.ToInt32(dignum).ToString();
                        dignum = Convert.ToString(int.Parse(dignum), 16);
                        dignum = dignum.PadLeft(8, '0').ToUpper();
                        value = convert16(dignum).TrimEnd();
                        dignum = SD + " " + MK + " " + RW + " " + value;
                        //LRC校验获取
                        LRC = LRC2(dignum);
                        //字母为大写
                        LRC = LRC.ToUpper();
                        LRC = convert16(LRC).TrimEnd();
                        // Unlike in sp_par_change, this frame is not appended here; the shared Add
                        // call at the end of the loop does it.
                        dignum = dignum + " " + LRC;
                        value = "3A" + " " + dignum + " " + "0D 0A";
                    }
                }
                else
                {
                    // This branch builds the short form: register plus four hex digits of data,
                    // with no RW block.
                    SD = SW_NUM + " 30 36";
                    //除去最后一个字符
                    string Para_once = part_change_table.Rows[j][0].ToString();
                    Para_once = Para_once.Substring(0, Para_once.Length - 1);
                    //当Para为010A——缓伸时间时，发送指令0B04
                    if (Para_once == "010A")
                    {
                        // 010A also writes the same value to register 0B04 in the long '31 30'
                        // form, with no unit conversion and no half split. That frame is appended
                        // at once, ahead of 010A's own frame.
                        SD = SW_NUM + " 31 30";
                        MK = convert16("0B04").TrimEnd();
                        RW = "30 30 30 32 30 34";
                        dignum = (part_change_table.Rows[j][4]).ToString();   
                        dignum = Convert.ToInt32(dignum).ToString();
                        dignum = Convert.ToString(int.Parse(dignum), 16);
                        dignum = dignum.PadLeft(8, '0').ToUpper();
                        value = convert16(dignum).TrimEnd();
                        dignum = SD + " " + MK + " " + RW + " " + value;
                        //LRC校验获取
                        LRC = LRC2(dignum);
                        //字母为大写
                        LRC = LRC.ToUpper();
                        LRC = convert16(LRC).TrimEnd();
                        dignum = dignum + " " + LRC;
                        value = "3A" + " " + dignum + " " + "0D 0A";
                        part_change_Instruction_MakeDataTable(value);

                        // SD goes back to the short form because the 0B04 frame above switched it.
                        SD = SW_NUM + " 30 36";
                    }
                    MK = convert16(Para_once).TrimEnd();
                    dignum = (part_change_table.Rows[j][4]).ToString();
                    Initial_Parameter();
                    // IsPluNegative's result chooses how the value is cut down to four hex digits.
                    bool Positive_Negative = IsPluNegative(dignum);
                    //int 转16进制字符串
                    if (Positive_Negative == false)
                    {
                        // Non-negative path: hex padded to four digits. PadLeft only widens, so
                        // 300 becomes '012C', while a value above 65535 keeps more than four
                        // digits.
                        dignum = Convert.ToString(int.Parse(dignum), 16);
                        dignum = dignum.PadLeft(4, '0').ToUpper();
                        dignum = convert16(dignum).TrimEnd();
                    }
                    else
                    {
                        // For a negative int, Convert.ToString gives eight digits of two's
                        // complement, and Substring(4) keeps the low four: -5 becomes 'fffffffb'
                        // and then 'FFFB'. This depends on the text being eight digits long.
                        dignum = Convert.ToString(int.Parse(dignum), 16);
                        dignum = dignum.ToUpper();
                        dignum = dignum.Substring(4);
                        dignum = convert16(dignum).TrimEnd();
                    }                    
                    //用于LRC校验
                    value = SD + " " + MK + " " + dignum;
                    //LRC校验获取
                    LRC = LRC2(value);
                    //字母为大写
                    LRC = LRC.ToUpper();
                    LRC = convert16(LRC).TrimEnd();

                    // The checksum was taken over SD, MK and the data only. The frame differs from
                    // the long form in its function characters, the absence of RW, and its
                    // four-digit data.
                    value = SD + " " + MK + " " + dignum + " " + LRC;
                    value = "3A" + " " + value + " " + "0D 0A";
                }
                // Runs once per row on both branches, after any frames that row already added, so
                // the instruction table follows the row order of part_change_table.
                part_change_Instruction_MakeDataTable(value);
            }
            // After all rows, a fixed short-form closing frame is appended. It is added even when
            // part_change_table has no rows, in which case it is the only frame.
            string LRC2_Name = SW_NUM +" 30 36 39 39 39 39 30 30 30 30";
            LRC2_Name = LRC2(LRC2_Name);
            LRC2_Name = LRC2_Name.ToUpper();
            LRC2_Name = convert16(LRC2_Name).TrimEnd();
            // Same framing as the other frames: 3A, the body, the LRC2 checksum, then 0D 0A.
            string LRC2_End = "3A " + SW_NUM + " 30 36 39 39 39 39 30 30 30 30 " + LRC2_Name + " 0D 0A";
            part_change_Instruction_MakeDataTable(LRC2_End);
        }

    }
}
