extern alias tc;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class TC100WriteTests
{
    /// <summary>
    /// A changed push parameter (0400h, page 04) written with pic_TB10 reaches the controller, and
    /// a new connection reads it back.
    /// </summary>
    [Fact]
    public void ParameterWrite_ReachesTheControllerAndIsReadBack()
    {
        string dump = Path.GetTempFileName();
        using (var controller = TcLink.Controller("0222", "--dump " + dump))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                var tree = Ui.Get<TreeView>(f, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[3].Nodes[1];
                var grid = Ui.Get<DataGridView>(f, "part_DGV");
                Assert.Equal("0400h", grid.Rows[0].Cells[0].Value);
                grid.Rows[0].Cells[4].Value = "300";
                Ui.Call(f, "part_DGV_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
                Ui.Call(f, "pic_TB10_Click", null, EventArgs.Empty);
                Assert.True(Ui.Wait(() => File.ReadAllText(dump).Contains("0400=012C")));
                // the write job ends and the monitor starts again before a person connects anew
                Ui.Wait(() => false, 1000);

                TcLink.Connect(f);
                Assert.Equal("300", Ui.Get<DataTable>(f, "dt04").Rows[0][4].ToString());
                Assert.Equal(300, Ui.Get<HScrollBar>(f, "hScrollBar6").Value);
            }
            finally
            {
                f.Dispose();
                controller.Kill();
                File.Delete(dump);
            }
        }
    }

    /// <summary>Push force: the box moves the slider and its value goes to 0400h through the monitor exchange.</summary>
    [Fact]
    public void PushForce_WritesThroughTheMonitorExchange()
    {
        string dump = Path.GetTempFileName();
        using (var controller = TcLink.Controller("0222", "--dump " + dump))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 400;
                Assert.Equal(400, Ui.Get<HScrollBar>(f, "hScrollBar6").Value);
                Assert.True(Ui.Wait(() => File.ReadAllText(dump).Contains("0400=0190")));
                Assert.Equal("400", Ui.Get<DataTable>(f, "dt04").Rows[0][4].ToString());
            }
            finally
            {
                f.Dispose();
                controller.Kill();
                File.Delete(dump);
            }
        }
    }
}
