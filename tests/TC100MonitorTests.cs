extern alias tc;
using System;
using System.Windows.Forms;
using Xunit;

public class TC100MonitorTests
{
    /// <summary>
    /// The monitor page keeps the monitor exchange running: every reply resets the link watch
    /// (timer10), so no link timeout (0x41, after 20 ticks) is reported while the controller answers.
    /// </summary>
    [Fact]
    public void MonitorPage_KeepsTheLinkWhileTheControllerAnswers()
    {
        using (var controller = TcLink.Controller("0222"))
        {
            var f = Ui.StartTC();
            try
            {
                TcLink.Connect(f);
                var tree = Ui.Get<TreeView>(f, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[2];
                Assert.Equal(-4, Ui.Get<int>(f, "t2"));
                TC100FileTests.Answering(() => Ui.Wait(() => false, 3000), null);
                Assert.Equal(1, Ui.Get<int>(f, "Mobile_Out"));
                Assert.True(Ui.Get<Timer>(f, "timer10").Enabled);
                Assert.Equal(0, Ui.Get<int>(f, "error_link_key"));
            }
            finally
            {
                f.Dispose();
                controller.Kill();
            }
        }
    }
}
