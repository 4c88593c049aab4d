extern alias xc;
using System.Data;
using System.Windows.Forms;
using Xunit;

public class XC100FrameTests
{
    static string Lrc(string hexTokens) => (string)Ui.Call(typeof(xc::XC100.Form1), "LRC2", hexTokens);

    [Fact]
    public void Lrc_IsTwosComplementOfTheByteSum()
    {
        // ":010310F00001" -> bytes 01 03 10 F0 00 01, sum 0x105 -> LRC FB
        Assert.Equal("fb", Lrc("30 31 30 33 31 30 46 30 30 30 30 31"));
        // a sum that wraps to zero gives 00, padded to two digits
        Assert.Equal("00", Lrc("30 30 30 30"));
    }

    [Fact]
    public void ReadFrame_IsBuiltWithStationFunctionAddressCountAndLrc()
    {
        Assert.Equal("30 33 30 31 30 30 30 30 30 31", new xc::XC100.Command(xc::XC100.Command.StatusCode.Read, "0100", 1, 1, "").ToASCIIModBus());
        var f = Ui.StartXC();
        try
        {
            Ui.Set(f, "SW_NUM", "30 31");
            Ui.Get<DataTable>(f, "hex_table").Rows.Clear();
            Ui.Call(f, "hex_MakeDataTable_produce", "10F0", 1);
            // ":010310F00001FB\r\n" as hex tokens
            Assert.Equal("3A 30 31 30 33 31 30 46 30 30 30 30 31 46 42 0D 0A", Ui.Get<DataTable>(f, "hex_table").Rows[0]["msg"]);
        }
        finally { f.Dispose(); }
    }

    [Fact]
    public void Reply_LrcCheckAndValueDecoding()
    {
        // reply ":01030200FFFB" CR LF as the dash dump the receiver builds, which ends in CR LF
        string dump = "3A-30-31-30-33-30-32-30-30-46-46-46-42-0D-0A\r\n";
        Assert.Equal("1", Ui.Call(typeof(xc::XC100.Form1), "LRC", dump));
        Assert.Equal("255", Ui.Call(typeof(xc::XC100.Form1), "hex_back_value", dump));
        // one wrong LRC digit fails the check
        Assert.Equal("0", Ui.Call(typeof(xc::XC100.Form1), "LRC", "3A-30-31-30-33-30-32-30-30-46-46-46-43-0D-0A\r\n"));
    }
}
