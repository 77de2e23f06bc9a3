// Stand-in for Xamarin.Forms' Android activity (FormsAppCompatActivity): LoadApplication shows the App's MainPage;
// the activity's lifecycle and back key reach the Forms Application and its pages as on a device, and the pages'
// DisplayAlert / DisplayActionSheet show as Android alert dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using FormsApplication = Xamarin.Forms.Application;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        FormsApplication application;
        bool started;
        List<Page> visible = new List<Page>();

        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        /// <summary>The Forms app this activity shows.</summary>
        public FormsApplication FormsApplication => application;

        protected void LoadApplication(FormsApplication application)
        {
            if (!Forms.IsInitialized) throw new InvalidOperationException("Call Forms.Init (Activity, Bundle) before LoadApplication.");
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            FormsApplication.Current = application;
            application.ModalPushed += (s, e) => ActivityThread.Post(UpdateVisiblePages);
            application.ModalPopped += (s, e) => ActivityThread.Post(UpdateVisiblePages);
            application.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(FormsApplication.MainPage)) ActivityThread.Post(UpdateVisiblePages); };
            TakeFocusRequests(application);
            application.DescendantAdded += (s, e) => TakeFocusRequests(e.Element);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => { if (Shows(page)) ShowAlert(args); });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => { if (Shows(page)) ShowActionSheet(args); });
        }

        VisualElement focused;

        /// <summary>Focus() and Unfocus() of the app's elements are answered as their renderers do: one element of the
        /// screen has focus at a time, and only an enabled, visible one takes it.</summary>
        void TakeFocusRequests(Element element)
        {
            if (element is VisualElement ve) { ve.FocusChangeRequested -= OnFocusChangeRequested; ve.FocusChangeRequested += OnFocusChangeRequested; }
            foreach (var child in ((IElementController)element).LogicalChildren) TakeFocusRequests(child);
        }

        void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs args)
        {
            var element = (VisualElement)sender;
            if (args.Focus && (!element.IsEnabled || !element.IsVisible)) return;
            args.Result = true;
            if (!args.Focus) { if (focused == element) focused = null; }
            else if (focused != element) { focused?.Unfocus(); focused = element; }
            ((IElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, args.Focus);
        }

        /// <summary>A page of this activity's app (its pages, modals and popups have the app as their last parent); a page
        /// that has just left the screen (a closed popup) asks the activity on top.</summary>
        bool Shows(Element page)
        {
            while (page.Parent != null) page = page.Parent;
            return page == application || !(page is FormsApplication) && ActivityThread.Current == this;
        }

        void ShowAlert(AlertArguments args)
        {
            var builder = new global::Android.App.AlertDialog.Builder(this).SetTitle(args.Title).SetMessage(args.Message);
            if (args.Accept != null) builder.SetPositiveButton(args.Accept, (s, e) => args.Result.TrySetResult(true));
            builder.SetNegativeButton(args.Cancel, (s, e) => args.Result.TrySetResult(false));
            var dialog = builder.Create();
            dialog.CancelEvent += (s, e) => args.Result.TrySetResult(false);
            dialog.Show();
        }

        void ShowActionSheet(ActionSheetArguments args)
        {
            var builder = new global::Android.App.AlertDialog.Builder(this).SetTitle(args.Title);
            var items = args.Buttons?.ToArray() ?? new string[0];
            builder.SetItems(items, (s, e) => args.Result.TrySetResult(items[e.Which]));
            if (args.Cancel != null) builder.SetNegativeButton(args.Cancel, (s, e) => args.Result.TrySetResult(args.Cancel));
            if (args.Destruction != null) builder.SetPositiveButton(args.Destruction, (s, e) => args.Result.TrySetResult(args.Destruction));
            var dialog = builder.Create();
            dialog.CancelEvent += (s, e) => args.Result.TrySetResult(args.Cancel);
            dialog.Show();
        }

        protected override void OnDestroy()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            base.OnDestroy();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (application != null && !started) { started = true; application.SendStart(); }
        }

        protected override void OnResume()
        {
            base.OnResume();
            UpdateVisiblePages();
        }

        protected override void OnPause()
        {
            base.OnPause();
            application?.SendSleep();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            application?.SendResume();
        }

        public override void OnBackPressed()
        {
            if (application?.MainPage != null)
            {
                var modals = application.MainPage.Navigation.ModalStack;
                if (modals.Count > 0)
                {
                    var top = modals[modals.Count - 1];
                    if (!top.SendBackButtonPressed()) application.MainPage.Navigation.PopModalAsync();
                    return;
                }
                if (application.MainPage.SendBackButtonPressed()) return;
            }
            base.OnBackPressed();
        }

        /// <summary>The page on top: the last modal page, else the MainPage.</summary>
        public Page TopPage
        {
            get
            {
                var main = application?.MainPage;
                if (main == null) return null;
                var modals = main.Navigation.ModalStack;
                return modals.Count > 0 ? modals[modals.Count - 1] : main;
            }
        }

        /// <summary>The pages now on screen, outermost first (a NavigationPage, then its current page, ...).</summary>
        public IReadOnlyList<Page> VisiblePages()
        {
            var chain = new List<Page>();
            for (var p = TopPage; p != null; p = (p as IPageContainer<Page>)?.CurrentPage ?? (p as FlyoutPage)?.Detail)
            {
                chain.Add(p);
                if (chain.Count > 16) break;
            }
            return chain;
        }

        /// <summary>Sends Disappearing to pages that left the screen and Appearing to those that came on it, as the platform does on navigation.</summary>
        public void UpdateVisiblePages()
        {
            if (application == null || State != LifeState.Resumed && State != LifeState.Created && State != LifeState.Started) return;
            var now = VisiblePages().ToList();
            foreach (var p in visible.Where(p => !now.Contains(p)).Reverse()) p.SendDisappearing();
            // A page on screen has its platform: what it asked for before (an alert) is shown now.
            foreach (var p in now.Where(p => !visible.Contains(p))) { p.IsPlatformEnabled = true; p.SendAppearing(); }
            visible = now;
            // The pages fill the screen, as the platform's layout gives them (pages that pick a portrait or landscape layout by their size).
            var screen = new Rectangle(Point.Zero, Device.Info.ScaledScreenSize);
            if (now.Count > 0 && now[0].Bounds != screen) now[0].Layout(screen);
            foreach (var nav in now.OfType<NavigationPage>()) Watch(nav);
            foreach (var tabs in now.OfType<TabbedPage>()) Watch(tabs);
        }

        readonly HashSet<Page> watched = new HashSet<Page>();
        void Watch(Page page)
        {
            if (!watched.Add(page)) return;
            if (page is NavigationPage nav) { nav.Pushed += (s, e) => UpdateVisiblePages(); nav.Popped += (s, e) => UpdateVisiblePages(); nav.PoppedToRoot += (s, e) => UpdateVisiblePages(); }
            if (page is TabbedPage tabs) tabs.CurrentPageChanged += (s, e) => UpdateVisiblePages();
        }
    }
}
