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

    public Phone()
    {
        // The app's folders as on the phone: LocalApplicationData (logs, config, firmware) and Personal (dtc.db).
        Directory.CreateDirectory(Path.Combine(Dir, ".local", "share"));
        Directory.CreateDirectory(Path.Combine(Dir, "Documents"));
        Environment.SetEnvironmentVariable("HOME", Dir);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        server = ModuleServer.Start(Module);
        Environment.SetEnvironmentVariable("ANDROID_BLUETOOTH_DEVICES", "RALTEVO-12345678=127.0.0.1:" + server.Port);
        var part = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(part.FullName, "002_RALTEVODroid"))) part = part.Parent;
        Host = Host.Start(typeof(RALTEVO.Droid.MainActivity).Assembly, Path.Combine(part.FullName, "002_RALTEVODroid"), Path.Combine(Dir, "data"));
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

    /// <summary>A finger on a menu line of a page: the tap reaches the line's recognizer as on the device.</summary>
    public void TapLine(string text) => Host.OnUi(() =>
    {
        var app = Application.Current;
        Element e = All(app.MainPage).OfType<Label>().First(l => l.Text == text);
        while (!(e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any())) e = e.Parent;
        foreach (var g in ((View)e).GestureRecognizers.OfType<TapGestureRecognizer>()) g.SendTapped((View)e);
        return 0;
    });

    static System.Collections.Generic.IEnumerable<Element> All(Element e) =>
        new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(All));

    /// <summary>A finger on a tab.</summary>
    public void Tab(string title) => Host.OnUi(() =>
    {
        var tabs = (TabbedPage)((NavigationPage)Application.Current.MainPage).RootPage;
        tabs.CurrentPage = tabs.Children.First(p => p.Title == title);
        return 0;
    });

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
