extern alias tc;
using System;
using System.Windows.Forms;
using Xunit;

public class TC100NavigationTests
{
    /// <summary>
    /// On new data the page tabs open their pages (t2: 0 points, 1 and 4..10 the parameter
    /// groups) with the group's rows in part_DGV, and a chart tab shows its chart.
    /// </summary>
    [Fact]
    public void Tabs_OpenTheirPages()
    {
        var f = Ui.StartTC();
        try
        {
            Ui.OnDialog("Form8", d => Ui.Call(d, "pictureBox1_Click", null, EventArgs.Empty),
                () => Ui.Call(f, "toolStripButton2_Click", null, EventArgs.Empty));
            int[] pages = { 1, 4, 5, 6, 7, 8, 9, 10 };
            for (int i = 0; i < pages.Length; i++)
            {
                Ui.Call(f, "Tab_Click", Ui.Get<PictureBox>(f, "pictureBox" + (74 + i)), EventArgs.Empty);
                Assert.Equal(pages[i], Ui.Get<int>(f, "t2"));
                Assert.Equal(Ui.Get<System.Data.DataTable>(f, pages[i] == 10 ? "dt10" : "dt0" + pages[i]).Rows[0][0],
                    Ui.Get<DataGridView>(f, "part_DGV").Rows[0].Cells[0].Value);
            }
            Ui.Call(f, "Tab_Click", Ui.Get<PictureBox>(f, "pictureBox70"), EventArgs.Empty);
            Assert.Equal(0, Ui.Get<int>(f, "t2"));
            Ui.Call(f, "pictureBox118_Click", null, EventArgs.Empty);
            Assert.False(Ui.Get<SplitContainer>(f, "splitContainer10").Panel1Collapsed);     // chart2
            Assert.Equal(3, Ui.Get<int>(f, "t3"));
        }
        finally { f.Dispose(); }
    }
}
