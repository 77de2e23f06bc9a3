/*
 * Starts the Android app. It initializes Xamarin.Essentials, the popup plugin, Forms and toast
 * notifications, and then reads the version stored in the fault-code database. When that check
 * calls for it, the local database file is replaced from assets. Only after that are the screen
 * kept on, the Forms App loaded with a Prism initializer, and soft-keyboard resizing turned on.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Xamarin.Essentials;
using Xamarin.Forms;
using RALTEVO.Droid;
using RALTEVO.Views;
using Plugin.Toasts;
using System;
using Android.Content;
using Android.Widget;

using Prism;
using Prism.Ioc;
using Android_SQLite = RALTEVO.Droid.Android_SQLite;
using RALTEVO;
using System.Collections.Generic;

namespace RALTEVO.Droid
{
    [Activity(Label = "BRILALIX BT", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        public FaultCodeDatabase m_dbFaultCode;
        public Android_SQLite m_Android_Sqlite;

        protected override void OnCreate(Bundle bundle)
        {
            // The layout resources are assigned before base.OnCreate, which uses them while
            // building the activity.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);
            Xamarin.Essentials.Platform.Init(this, bundle);
            Rg.Plugins.Popup.Popup.Init(this, bundle);
            Forms.Init(this, bundle); 
            Xamarin.Forms.DependencyService.Register<ToastNotification>();
            ToastNotification.Init(this);

            m_dbFaultCode = new FaultCodeDatabase();
            // The version is read from whichever database file is present now. A null result,
            // meaning no list or something other than a List<Version>, triggers a copy over the
            // file. So does a first row whose Version_Name is not exactly "1.80". For example, a
            // stored "1.70" replaces the file, while "1.80" keeps it.
            List<Version> version = m_dbFaultCode.GetVersion() as List<Version>;
            if(version == null)
            {
                m_Android_Sqlite = new Droid.Android_SQLite();
                m_Android_Sqlite.updateDB();
            }
            else if(!version[0].Version_Name.Equals("1.80"))
            {
                m_Android_Sqlite = new Droid.Android_SQLite();
                m_Android_Sqlite.updateDB();
            }

            Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);

            // The App is loaded only after any database replacement, so Forms pages open the
            // updated file.
            LoadApplication(new App(new AndroidInitializer()));
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.UseWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>(), Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Resize);
        }
        /// <summary>
        /// Permission results go to Xamarin.Essentials first so its pending permission requests can
        /// complete, then to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }

    // 네이티브 UI 기능을 사용
    public class AndroidInitializer : IPlatformInitializer
    {
        /// <summary>
        /// Registers no Android-specific types with the Prism container.
        /// </summary>
        public void RegisterTypes(IContainerRegistry container)
        {
            
        }
    }
}
