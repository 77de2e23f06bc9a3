/*
 * Shows consent text in a WebView and lets the user accept it, deny it or log off. All state lives
 * in a ConsentViewModel resolved from the container. Property changes from the view model drive
 * the waiting indicator, the accept and deny footer, the close action, the scroll hint, the title
 * and the HTML content. The accept and deny buttons stay hidden until the whole content has been
 * seen: either it fits on screen once loaded, or the user has scrolled to its end. Both checks
 * write back into the view model, which raises the change that shows the buttons. Links in the
 * content open outside the app.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using JalvoFen.Droid.UserControls;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    [Activity(Label = "ConsentActivity", LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
    public class ConsentActivity : BaseActivity
    {
        private TextView headerTextView;
        private TextView denyTextView;
        private TextView acceptTextView;
        private TextView closeTextView;
        private MeasuredWebView webView;
        private WaitingIndicator waitingIndicator;
        private View denyLayout;
        private View acceptLayout;
        private View closeLayout;
        private ImageView scrollImage;
        private TextView scrollTextView;

        private ConsentViewModel viewModel;

        /// <summary>
        /// Set only after the post-load delay in OnWebViewLoadingFinished, so redraws that happen
        /// before then do not run the fit check on a page that is still settling.
        /// </summary>
        private bool isWebViewLoaded;

        /// <summary>
        /// Back presses are swallowed without calling the base method, so the back key never
        /// finishes this activity and the footer actions are the only way out.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ConsentLayout);

            webView = FindViewById<MeasuredWebView>(Resource.Id.WebViewConsentContent);

            // Footer items
            denyLayout = FindViewById(Resource.Id.DenyLayout);
            acceptLayout = FindViewById(Resource.Id.AcceptLayout);
            closeLayout = FindViewById(Resource.Id.CloseLayout);

            waitingIndicator = FindViewById<WaitingIndicator>(Resource.Id.WaitingIndicator);

            // Header items
            headerTextView = FindViewById<TextView>(Resource.Id.HeaderTextView);

            // Footer items
            denyTextView = FindViewById<TextView>(Resource.Id.DenyTextView);
            acceptTextView = FindViewById<TextView>(Resource.Id.AcceptTextView);
            closeTextView = FindViewById<TextView>(Resource.Id.CloseTextView);
            scrollTextView = FindViewById<TextView>(Resource.Id.ScrollHintTextView);
            scrollImage = FindViewById<ImageView>(Resource.Id.ScrollHintImage);

            headerTextView.Text = LocalizationService.Localize("ConsentTitleText");

            denyTextView.Text = LocalizationService.Localize("ConsentDenyButtonText");
            acceptTextView.Text = LocalizationService.Localize("ConsentAcceptButtonText");
            closeTextView.Text = LocalizationService.Localize("LogOffButtonText").ToUpper();
            scrollTextView.Text = LocalizationService.Localize("ConsentScrollToAcceptText");

            denyLayout.Click += DenyLayout_Click;
            acceptLayout.Click += AcceptLayout_Click;
            closeLayout.Click += CloseLayout_Click;

            // These settings make the WebView honour the viewport meta tag in the wrapper and fit
            // the page to the view's width.
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.UseWideViewPort = true;
            // The client reports load completion back to this activity and hands every link
            // navigation to OpenLink instead of loading it in place.
            webView.SetWebViewClient(new ConsentWebViewClient(
               onLoadingFinished: OnWebViewLoadingFinished,
               openLink: OpenLink)
           );
            // MeasuredWebView calls these back on scroll and on redraw, and both lead to the
            // content-height checks that reveal the accept and deny buttons.
            webView.OnScroll = OnScroll;
            webView.OnInvalidate = OnWebViewInvalidate;

            viewModel = IOCManager.Container.Resolve<ConsentViewModel>();
            // Subscribing before Init and the load means property changes raised during them
            // already reach the handler.
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Because the string is interpolated, the doubled braces leave a literal {0} inside
            // the body element of the stored text.
            viewModel.WebViewWrapper =
                $@"<html>
                        <head>
                            <meta name=""viewport"" content = ""width=device-width, initial-scale=1, target-densitydpi=device-dpi"" />
                        </head>
                        <body>{{0}}</body>
                    </html>";
            viewModel.Init();

            // The call is not awaited here; the loaded content and state reach the screen through
            // ViewModel_PropertyChanged.
            viewModel.LoadConsentInformationAsync();
        }

        protected override void OnDestroy()
        {
            // The null checks cover an OnCreate that stopped before these fields were assigned.
            if (denyLayout != null)
            {
                denyLayout.Click -= DenyLayout_Click;
            }

            if (acceptLayout != null)
            {
                acceptLayout.Click -= AcceptLayout_Click;
            }

            if (closeLayout != null)
            {
                closeLayout.Click -= CloseLayout_Click;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Maps each view-model property to the view it controls and ignores other names. Only the
        /// indicator and content branches switch to the UI thread themselves, so the remaining
        /// properties must be raised on the UI thread because they touch views directly.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(viewModel.IsRequesting):
                    SetWaitingIndicatorVisibility(viewModel.IsRequesting);
                    break;
                case nameof(viewModel.ConsentActionsVisible):
                    SetConsentActionsVisibility(viewModel.ConsentActionsVisible);
                    break;
                case nameof(viewModel.CloseActionVisible):
                    SetCloseActionVisibility(viewModel.CloseActionVisible);
                    break;
                case nameof(viewModel.ScrollHintVisible):
                    SetScrollHintVisibility(viewModel.ScrollHintVisible);
                    break;
                // LoadData renders the HTML string as text/html in UTF-8, and its completion
                // reaches ConsentWebViewClient.OnPageFinished.
                case nameof(viewModel.WebViewContent):
                    RunOnUiThread(() =>
                           webView.LoadData(viewModel.WebViewContent, "text/html", "UTF-8")
                       );
                    break;
                case nameof(viewModel.TitleText):
                    headerTextView.Text = viewModel.TitleText;
                    break;
            }
        }

        private async void AcceptLayout_Click(object sender, EventArgs e)
        {
            await viewModel.Accept();
        }

        private async void DenyLayout_Click(object sender, EventArgs e)
        {
            await viewModel.Deny();
        }

        private void CloseLayout_Click(object sender, EventArgs e)
        {
            viewModel.LogOut();
        }

        /// <summary>
        /// Invisible rather than Gone keeps the buttons' layout space reserved while they are
        /// hidden.
        /// </summary>
        private void SetConsentActionsVisibility(bool visible)
        {
            acceptLayout.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
            denyLayout.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// Gone removes the hint from the layout entirely, unlike the Invisible used for the
        /// consent actions.
        /// </summary>
        private void SetScrollHintVisibility(bool visible)
        {
            scrollImage.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            scrollTextView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void SetCloseActionVisibility(bool visible)
        {
            closeLayout.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void SetWaitingIndicatorVisibility(bool visible)
        {
            RunOnUiThread(() =>
                {
                    if (visible)
                    {
                        waitingIndicator.Show();
                    }
                    else
                    {
                        waitingIndicator.Hide();
                    }
                }
            );
        }

        /// <summary>
        /// Runs on every page finish. After the delay it checks the fit once, then sets
        /// isWebViewLoaded so that later redraws repeat the check.
        /// </summary>
        private async Task OnWebViewLoadingFinished()
        {
            // Wait for some time for the WebView to be scrolled to the position it will be shown
            await Task.Delay(TimeSpan.FromMilliseconds(500));

            AdjustActionsVisibility();

            isWebViewLoaded = true;
        }

        private void OnWebViewInvalidate()
        {
            if (isWebViewLoaded)
            {
                AdjustActionsVisibility();
            }
        }

        /// <summary>
        /// Shows the accept and deny buttons when the whole content fits in the view; otherwise it
        /// shows the scroll hint and leaves the buttons to OnScroll. Example: a view measured at
        /// 1200 with content 900 high shows the buttons at once, while content 3000 high shows the
        /// hint instead.
        /// </summary>
        private void AdjustActionsVisibility()
        {
            // Nothing is done on the refusal screen, and once the buttons are visible this method
            // never hides them, so repeated redraws stop changing anything after the first
            // success.
            if (viewModel.IsConsentRefusalScreen || viewModel.ConsentActionsVisible)
            {
                return;
            }

            if (webView.MeasuredHeight >= webView.ComputedContentHeight)
            {
                viewModel.ConsentActionsVisible = true;
                viewModel.ScrollHintVisible = false;
            }
            else
            {
                viewModel.ScrollHintVisible = true;
            }
        }

        /// <summary>
        /// Forwards page completion and link clicks to delegates supplied by the activity, so the
        /// client itself holds no reference to any view.
        /// </summary>
        private class ConsentWebViewClient : WebViewClient
        {
            private Func<Task> onLoadingFinished;
            private Action<string> openLink;

            public ConsentWebViewClient(Func<Task> onLoadingFinished, Action<string> openLink)
            {
                this.onLoadingFinished = onLoadingFinished;
                this.openLink = openLink;
            }

            /// <summary>
            /// Async void because it overrides a void callback; the base call runs first, then the
            /// activity's callback is awaited.
            /// </summary>
            public async override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                await onLoadingFinished();
            }

            /// <summary>
            /// Returning true tells the WebView the navigation is handled, so the page never leaves
            /// the consent content and the link goes to OpenLink instead.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                openLink(request.Url.ToString());
                return true;
            }

            // Obsolete, but this is the only way to override for older versions
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                openLink(url);
                return true;
            }
        }

        /// <summary>
        /// Opens the URL with a view intent wrapped in a chooser, so the user picks which installed
        /// app handles it.
        /// </summary>
        private void OpenLink(string url)
        {
            Android.Net.Uri uriUrl = Android.Net.Uri.Parse(url);

            using (Intent launchBrowser = new Intent(Intent.ActionView, uriUrl))
            {
                this.StartActivity(Intent.CreateChooser(launchBrowser, (string)null));
            }
        }

        /// <summary>
        /// Shows the buttons once the bottom of the content is reached. Example: content 3000 high
        /// in a 1200 view qualifies at scrollY 1800, since 1800 + 1200 &gt;= 3000. Unlike
        /// AdjustActionsVisibility, it does not wait for isWebViewLoaded and sets the properties
        /// again on every scroll past the end.
        /// </summary>
        private void OnScroll(int scrollY)
        {
            if (viewModel.IsConsentRefusalScreen)
            {
                return;
            }

            if (scrollY + webView.MeasuredHeight >= webView.ComputedContentHeight)
            {
                viewModel.ConsentActionsVisible = true;
                viewModel.ScrollHintVisible = false;
            }
        }
    }
}
