// The packet layouts SysaLia and clsCanMsg read, and the unit rules of the readings.
using RALTEVO;
using RALTEVO.ViewModel;
using Xunit;

public class RuleTests
{
    static byte[] Packet(int length, params (int At, byte Value)[] bytes)
    {
        var p = new byte[length];
        foreach (var (at, value) in bytes) p[at] = value;
        return p;
    }

    [Fact]
    public void Realtime_ReadsBigEndianWordsAtTheirOffsetsUpToThePwmDuty()
    {
        var s = new SysaLia();
        var p = Packet(111, (2, 3), (3, 0x12), (4, 0x34), (19, 130), (44, 100), (49, 105), (58, 0x01), (59, 0x02),
            (63, (byte)'K'), (79, (byte)'Z'), (102, 0), (103, 3), (104, 2), (109, 0x01), (110, 0xF4));
        Assert.True(s.parseRealtimeData(p));
        Assert.Equal(3, s.ucDataMode);
        Assert.Equal(0x1234, s.uiRpm);
        Assert.Equal(130, s.ucDCAN_01_05_CLT);
        Assert.Equal(new byte[] { 100, 0, 0, 0, 0, 105 }, s.ucDCAN_22_Spark);
        Assert.Equal(0x0102, s.uiDCAN_22_TmOilTemp);
        Assert.Equal((byte)'K', s.ucDCAN_09_VIN[0]);
        Assert.Equal((byte)'Z', s.ucDCAN_09_VIN[16]);
        Assert.Equal(3, s.uiDCAN_Protocol);
        Assert.Equal(2, s.ucMethPrimeState);
        Assert.Equal(500, s.uiMPCM_PwmDuty);
        Assert.False(new SysaLia().parseRealtimeData(new byte[110]));
    }

    [Fact]
    public void WmiAndUserPackets_ReadTheirTables()
    {
        var s = new SysaLia();
        Assert.True(s.parseWmiData(Packet(21, (2, 1), (6, 1), (7, 0x09), (8, 0xC4), (15, 20), (17, 0), (18, 105), (20, 5))));
        Assert.Equal(new byte[] { 1, 0, 0, 0, 1 }, s.ucNbMPCM_ApplyControl_METH);
        Assert.Equal(2500, s.uiBlt_Meth_RpmMin);
        Assert.Equal(20, s.ucBlt_Meth_BstAdd);
        Assert.Equal(105, s.uiBlt_Meth_AfrMin);
        Assert.Equal(5, s.ucBlt_Meth_SparkMin);
        Assert.False(new SysaLia().parseWmiData(new byte[20]));

        Assert.True(s.parseUserData(Packet(80, (2, 110), (16, 0xFF), (17, 0xFB), (72, 0), (73, 15), (74, 1), (79, 9))));
        Assert.Equal(110, s.ucBlt_BSP_AdjTarget[0]);
        Assert.Equal(0xFFFB, s.uiBlt_WRAF_VoltAdj[0]);
        Assert.Equal(15, s.uiBlt_BSP_FailSafeLimit);
        Assert.Equal(1, s.ucBlt_ApplyControl_VSS);
        Assert.Equal(9, s.ucBlt_ApplyControl_IAT[4]);
        Assert.False(new SysaLia().parseUserData(new byte[79]));
    }

    [Fact]
    public void CanFrames_TakeIdHighByteFirstAndCopyAtMostTheBytesGiven()
    {
        var m = new clsCanMsg(new byte[] { 9, 0x07, 0xE8, 8, 0x41, 0x0C, 0x1A }, 7);
        Assert.Equal(0x07E8, m.nCanId);
        Assert.Equal(8, m.nCanLen);
        Assert.Equal(new byte[] { 0x41, 0x0C, 0x1A, 0, 0, 0, 0, 0 }, m.nCanData);
        var r = new clsCanRequest(0x7DF, 8, 0x01, 0x0C);
        Assert.Equal(new byte[] { 2, 0x01, 0x0C, 0, 0, 0, 0, 0 }, r.nCanData);
    }

    [Fact]
    public void Readings_FollowTheUnitSwitches()
    {
        var vm = new BluetoothDataViewModel();
        Assert.Equal("-", vm.getValueString(9, true));
        var s = new SysaLia();
        s.parseRealtimeData(Packet(111, (19, 130), (22, 100), (26, 150), (102, 0), (103, 1)));
        vm.updateBtData(s);
        Assert.Equal("90", vm.getValueString(9, false));
        Assert.Equal("100 km/h", vm.getValueString(12, true));
        Assert.Equal("1.50", vm.getValueString(16, false));

        vm.m_bUnitConvTemp = vm.m_bUnitConvSpeed = vm.m_bUnitConvPressure = true;
        vm.changeUnit();
        vm.updateBtData(s);
        Assert.Equal("194 °F", vm.getValueString(9, true));
        Assert.Equal("62 mph", vm.getValueString(12, true));
        Assert.Equal("psi", vm.getItemUnit(16));
        Assert.Equal(21.76f, vm.getObdValue(16), 2);
        Assert.Equal(-40f, vm.getItemGaugeMin(9));
        Assert.Equal(284f, vm.getItemGaugeMax(9));
    }
}
