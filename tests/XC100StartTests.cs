/*
 * Starts Form1 and checks its start-up state: the tree layout, the release string and the seeded
 * tables.
 */
extern alias xc;
using System.Data;
using System.Windows.Forms;
using Xunit;

public class XC100StartTests
{
    [Fact]
    public void StartUp_ShowsMainWindowWithTreeAndSeededGrids()
    {
        var f = Ui.StartXC();
        try
        {
            var tree = Ui.Get<TreeView>(f, "treeView1");
            Assert.Equal(4, tree.Nodes[0].Nodes.Count);
            Assert.Equal(8, tree.Nodes[0].Nodes[3].Nodes.Count);
            Assert.Equal("XC100_01.12", Ui.Get<string>(f, "Release_XC100"));
            // the parameter tables seeded from the grids, 128 point rows
            Assert.True(Ui.Get<DataTable>(f, "dt01").Rows.Count > 0);
            // One dt00 row per point, numbered 0 to 127.
            Assert.Equal(128, Ui.Get<DataTable>(f, "dt00").Rows.Count);
        }
        finally { f.Dispose(); }
    }
}
