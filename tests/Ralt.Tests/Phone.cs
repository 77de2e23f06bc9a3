// The app on a phone for the tests: the module stand-in served on 127.0.0.1 and paired as RALTEVO-12345678, and the
// app started from its launcher activity (MainActivity) through the host runner, with a fresh data folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using AndroidHost;
using RaltevoModule;
using Xamarin.Forms;
using Xunit;

sealed class Phone : IDisposable
{
    public readonly RaltevoModule.Module Module = new RaltevoModule.Module();
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "ralt-" + Guid.NewGuid().ToString("N"));
    readonly ModuleServer server;
    public readonly Host Host;
    /// <summary>The repository's root folder.</summary>
    public readonly string Root;

    public Phone()
    {
        server = ModuleServer.Start(Module);
        Environment.SetEnvironmentVariable("ANDROID_BLUETOOTH_DEVICES", "RALTEVO-12345678=127.0.0.1:" + server.Port);
        var part = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(part.FullName, "002_RALTEVODroid"))) part = part.Parent;
        Root = part.FullName;
        Host = Host.Start(typeof(RALTEVO.Droid.MainActivity).Assembly, Path.Combine(Root, "002_RALTEVODroid"), Path.Combine(Dir, "data"));
    }

    public string Send(string command) => Host.Send(command);

    public RALTEVO.ViewModel.BluetoothDataViewModel Vm => ((RALTEVO.App)Application.Current).m_ViewModel;

    /// <summary>Waits until the screen shows the text.</summary>
    public string WaitFor(string text, int ms = 5000)
    {
        string screen = "";
        for (var until = DateTime.Now.AddMilliseconds(ms); DateTime.Now < until; Thread.Sleep(100))
            if ((screen = Host.Screen()).Contains(text)) return screen;
        Assert.Fail("no \"" + text + "\" on the screen:\n" + screen);
        return null;
    }

    /// <summary>Enters the module's serial number on the start popup and switches the connection on.</summary>
    public void Connect(string serial = "12345678")
    {
        Send("type SerialNumber " + serial);
        Send("tap OK");
        Send("tap btnConnect");
    }

    /// <summary>A field of the page on top (a control or list the page keeps).</summary>
    public T Field<T>(string name) => Host.OnUi(() =>
    {
        var nav = (NavigationPage)Application.Current.MainPage;
        var modal = nav.Navigation.ModalStack.LastOrDefault();
        Page page = modal ?? nav.CurrentPage;
        if (page is TabbedPage tabs) page = tabs.CurrentPage;
        return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(page);
    });

    public void Dispose()
    {
        // The process outlives the app here: its Bluetooth service lets the link go.
        Vm.m_bEnableConnect = false;
        Host.Dispose();
        server.Dispose();
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }
}
