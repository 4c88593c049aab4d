extern alias tc;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class TC100NewDataTests
{
    /// <summary>
    /// New data (pic_TB2) through Form8 with the best-data choice: the gains of the Zeus.prx row
    /// for the model, lead, direction and load replace the .par template's (0100h..0104h).
    /// Software_Mode 0 is an axis model, 1 a gripper model ([Mode] var1 of TC100.ini).
    /// </summary>
    [Theory]
    [InlineData(0, "150")]     // CTHX10, lead 5
    [InlineData(1, "140")]     // CHZX10, lead 2
    public void NewData_TakesTheBestDataOfTheModel(int mode, string pkp)
    {
        string ini = Path.Combine(Ui.Out, "TC100.ini");
        string saved = File.ReadAllText(ini);
        File.WriteAllText(ini, saved.Replace("[Mode]\r\nvar1=0", "[Mode]\r\nvar1=" + mode));
        try
        {
            var f = Ui.StartTC();
            try
            {
                Ui.OnDialog("Form8", d =>
                {
                    Ui.Get<RadioButton>(d, "isBestSaveCheckBox_OPEN").Checked = true;
                    Ui.Call(d, "pictureBox1_Click", null, EventArgs.Empty);
                }, () => Ui.Call(f, "toolStripButton2_Click", null, EventArgs.Empty));
                Assert.Equal(mode, Ui.Get<int>(f, "Software_Mode"));
                DataTable dt01 = Ui.Get<DataTable>(f, "dt01");
                Assert.Equal(pkp, dt01.Rows[0][4].ToString());
                Assert.Equal(1, Ui.Get<int>(f, "new_data_key"));
            }
            finally { f.Dispose(); }
        }
        finally { File.WriteAllText(ini, saved); }
    }

    /// <summary>A load the data has no row for: the controller's message gives Form8 the largest load.</summary>
    [Fact]
    public void Form8_LoadWithoutRow_TakesTheMaximumFromTheMessage()
    {
        var f = Ui.StartTC();
        try
        {
            decimal max = 0;
            Ui.OnDialog("Form8", d =>
            {
                Ui.Get<RadioButton>(d, "isBestSaveCheckBox_OPEN").Checked = true;
                Ui.Get<ComboBox>(d, "useDirectionComboBox").SelectedIndex = 1;
                max = Ui.Get<NumericUpDown>(d, "weightNumericUpDown").Maximum;
                d.Close();
            }, () => Ui.Call(f, "New_data_rule"));
            Assert.Equal(5m, max);
        }
        finally { f.Dispose(); }
    }
}
