/*
 * Fills part_DGV with range strings in column 3 and checks the max and min that dtn1_MakeDataTable
 * builds for each row.
 */
extern alias xc;
using System.Data;
using System.Windows.Forms;
using Xunit;

public class XC100TableTests
{
    [Fact]
    public void RangeRules_AreBuiltFromTheRangeColumn()
    {
        var f = Ui.StartXC();
        try
        {
            var grid = Ui.Get<DataGridView>(f, "part_DGV");
            grid.Rows.Clear();
            // Each row's expected max and min are at the same index below. "0~20" gives 20 and 0,
            // a lone "-2" gives -2 for both, and an empty range gives * for both.
            foreach (var r in new[] { "0~20", "0、9～14", "0、±9～±14", "0、±2～±10", "0~21474836.47", "-21474836.48~0", "", "-2", "1~100000" })
                grid.Rows.Add("0100h", "X", "", r, 0);
            Ui.Call(f, "dtn1_MakeDataTable");
            var t = Ui.Get<DataTable>(f, "dtn1_table");
            string[] max = { "20", "A", "B", "C", "D", "E", "*", "-2", "100000" };
            string[] min = { "0", "*", "*", "*", "*", "*", "*", "-2", "1" };
            for (int i = 0; i < max.Length; i++)
            {
                Assert.Equal(max[i], t.Rows[i]["max"]);
                Assert.Equal(min[i], t.Rows[i]["min"]);
            }
        }
        finally { f.Dispose(); }
    }
}
