/*
 * Starts the TC100 program and checks its initial state: four child nodes under the tree root, 128
 * point rows, and Form8 opening from New_data_rule with CTHX10 preselected.
 */
extern alias tc;
using System.Data;
using System.Windows.Forms;
using Xunit;

public class TC100StartTests
{
    [Fact]
    public void StartUp_ShowsMainWindowAndNewDataOpensForm8WithTheModelList()
    {
        var f = Ui.StartTC();
        try
        {
            var tree = Ui.Get<TreeView>(f, "treeView1");
            Assert.Equal(4, tree.Nodes[0].Nodes.Count);
            Assert.Equal(128, Ui.Get<DataTable>(f, "dt00").Rows.Count);
            string model = null;
            // New_data_rule blocks in Form8's modal loop until the inspector closes it.
            Ui.OnDialog("Form8", d =>
            {
                model = Ui.Get<ComboBox>(d, "modelComboBox").Text;
                d.Close();
            }, () => Ui.Call(f, "New_data_rule"));
            Assert.Equal("CTHX10", model);
        }
        finally { f.Dispose(); }
    }
}
