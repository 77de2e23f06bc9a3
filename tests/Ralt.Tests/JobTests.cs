// One test per job of the app, each from MainActivity's start against the module stand-in.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using RALTEVO.ViewModel;
using Xunit;

[Collection("phone")]
public class JobTests
{
    [Fact]
    public void SerialGate_OnlyTheModuleWithTheSerialConnects()
    {
        using var phone = new Phone();
        phone.WaitFor("SerialInputPopupPage");
        phone.Connect("87654321");
        Thread.Sleep(1000);
        Assert.Contains("Bluetooth_off.png", phone.Send("screen"));
        Assert.False(phone.Vm.BlueToothOn);
    }

    [Fact]
    public void SerialGate_CancelEndsTheApp()
    {
        using var phone = new Phone();
        Assert.Contains("app finished", phone.Send("tap Cancel") + phone.Send("wait 500"));
    }

    [Fact]
    public void Gauges_ShowTheModuleReadings()
    {
        using var phone = new Phone();
        phone.Connect();
        var screen = phone.WaitFor("Sysalia_on.png");
        Assert.Contains("Bluetooth_on.png", screen);
        Assert.Contains("OBD_on.png", screen);
        string Rpm() => phone.Field<Xamarin.Forms.Label>("Value_A_V").Text;
        var first = Rpm();
        Thread.Sleep(700);
        Assert.True(int.TryParse(first, out _), first);
        Assert.NotEqual(first, Rpm());
    }

    [Fact]
    public void LiveList_ShowsModuleAndObdRows()
    {
        using var phone = new Phone();
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        phone.Send("doubletap img_bluetooth_v");
        phone.WaitFor("Realtime_List");
        var aux = phone.Field<GroupedBluetoothData>("AuxGroup");
        var obd = phone.Field<GroupedBluetoothData>("ObdGroup");
        Assert.Equal(6, aux.Count);
        Assert.Equal(40, obd.Count);
        Thread.Sleep(300);
        Assert.EndsWith(" rpm", aux[1].strValue);
        Assert.Equal("Coolant Temperature", obd[3].strTitle);
        Assert.EndsWith(" °C", obd[3].strValue);
    }

    [Fact]
    public void Log_StartsOnTheButtonStopsOnDisconnectAndCharts()
    {
        using var phone = new Phone();
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        // Before any log (a fresh install) the Log tab lists nothing.
        Assert.DoesNotContain("error:", phone.Send("tap Log"));
        phone.Send("tap Realtime");
        Assert.Contains("toast: Start Logging", phone.Send("tap btnStartLog"));
        phone.WaitFor("StartLogging1_on.png");
        Thread.Sleep(600);
        phone.Send("tap btnConnect");
        phone.WaitFor("StartLogging1_off.png");
        var log = Directory.GetFiles(Path.Combine(phone.Dir, "data", "files", ".local", "share", "log")).Single();
        var lines = File.ReadAllLines(log);
        Assert.Equal("E/SPEED", lines[1].Split(',')[8]);
        Assert.Equal("rpm", lines[2].Split(',')[1]);
        Assert.True(lines.Length > 5, string.Join("\n", lines));
        Assert.All(lines.Skip(3), l => Assert.Equal(47, l.Split(',').Select(double.Parse).Count()));

        // The Log tab lists it; VIEW charts the LOGn channels (1 = module rpm, on the right-hand axis first).
        phone.Send("tap Log");
        phone.Send("tap Log_ListView:0");
        phone.Send("tap VIEW");
        var rpm = lines.Skip(3).Select(l => l.Split(',')[1]).ToList();
        Assert.Contains($"series \"{phone.Vm.m_BtDataList[1].m_strShortTitle}\": {rpm.Count} points, first {rpm[0]}, last {rpm[^1]}", phone.WaitFor("LogChart"));
        var series = phone.Field<Syncfusion.SfChart.XForms.SfChart>("Chart_Graph").Series.Cast<Syncfusion.SfChart.XForms.LineSeries>().ToList();
        Assert.Equal(new[] { 1, 12, 6, 7, 17, 9 }.Select(i => phone.Vm.m_BtDataList[i].m_strShortTitle), series.Select(s => s.Label));
        Assert.Equal(lines.Skip(3).Select(l => double.Parse(l.Split(',')[1])), series[0].Points.Select(p => (double)p.Y));
        Assert.True(series[0].YAxis.OpposedPosition);
        Assert.Null(series[1].YAxis);
        // A double tap offers the channels to chart, those charted checked.
        Assert.Contains("#chkLogItem1 \"01.Module::ENGINE SPEED [ᴹE/SPEED]\" [x]", phone.Send("doubletap Chart_Graph"));
    }

    [Fact]
    public void UserAdjustment_ReadShowsTheModuleTableBesideItsReadOnlyValues()
    {
        using var phone = new Phone();
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        phone.Send("tap Setting");
        phone.Send("tap User Adjustment");
        phone.Send("tap READ");
        var screen = phone.WaitFor("#txtAdjBoost_2 \"105\"");
        Assert.Contains("#txtRoValue_6 \"RALTEVO0SIMULATOR\"", screen);
        Assert.Contains("#txtRoValue_7 \"ISO 15765-4 CAN (11 bit, 500 kbaud)\"", screen);
    }

    [Fact]
    public void FaultCodes_ReadWithDescriptionsAndClear()
    {
        using var phone = new Phone();
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        phone.Send("tap Fault Codes");
        phone.Send("tap btnReadCodes_v");
        var screen = phone.WaitFor("P0300 | Random/Multiple Cylinder Misfire Detected");
        Assert.Contains("U0100 | Lost Communication With ECM/PCM A", screen);
        Assert.Contains("P0171 | System Too Lean (Bank 1)", screen);
        Assert.Contains("toast: Requesting to clear the fault codes", phone.Send("tap btnDeleteCodes_v"));
        Assert.Contains("toast: Fault codes cleared", phone.Send("wait 1500"));
        Assert.Empty(phone.Module.Dtcs);
        phone.Send("tap btnReadCodes_v");
        Thread.Sleep(1500);
        Assert.DoesNotContain("P0300", phone.Send("screen"));
    }

    [Fact]
    public void ModuleMode_ChangesOnTheControlPage()
    {
        using var phone = new Phone();
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        phone.Send("doubletap methan_v_img");
        phone.WaitFor("#imgMode1 con_box_green.png");
        phone.Send("tap btnMode3");
        phone.WaitFor("#imgMode3 con_box_green.png");
        Assert.Equal(3, phone.Module.Mode);
    }

    [Fact]
    public void MethanolSetup_ShowsTheInjectionWithoutPrimingIt()
    {
        using var phone = new Phone();
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        phone.Send("doubletap methan_v_img");
        phone.WaitFor("#imgMode1 con_box_green.png");
        phone.Send("tap btnMode3");
        phone.WaitFor("#imgMode3 con_box_green.png");
        phone.Send("back");
        phone.Send("tap Setting");
        phone.Send("tap Methanol Injection Setup");
        // Mode 3 injects on boost: the prime/purge switch follows it on and off, asking the module for nothing.
        phone.WaitFor("#btnWmi_1 [x]", 20000);
        phone.WaitFor("#btnWmi_1 [ ]", 20000);
    }

    [Fact]
    public void Firmware_IsWrittenToTheModule()
    {
        using var phone = new Phone();
        // The list and image shipped beside the module stand-in (README's command points at them).
        Environment.SetEnvironmentVariable("RALTEVO_FIRMWARE_LIST", "file://" + Path.Combine(phone.Root, "stubs/RaltevoModule/firmware/firmware.lst"));
        phone.Connect();
        phone.WaitFor("Sysalia_on.png");
        phone.Send("tap Setting");
        phone.Send("tap Firmware Update");
        phone.WaitFor("RALTEVO 2.1");
        phone.Send("tap Firmware_ListView:0");
        phone.Send("tap btnUpdate");
        phone.WaitFor("Firmware Update Completed", 10000);
        Assert.Equal(256, phone.Module.FirmwareBytes);
    }
}
