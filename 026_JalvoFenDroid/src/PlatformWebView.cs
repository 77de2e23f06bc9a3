using Android.App;
using Android.Content;
using Android.Net;
using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Application = Android.App.Application;
using BrowserOptions = IdentityModel.OidcClient.Browser.BrowserOptions;
using BrowserResult = IdentityModel.OidcClient.Browser.BrowserResult;

namespace JalvoFen.Droid
{
	/// <summary>
	/// OIDC browser that opens the system browser and waits for the redirect to be relayed back
	/// through ActivityMediator.
	/// </summary>
	public class PlatformWebView : IBrowser
	{
		/// <summary>
		/// The task completes only when a mediator message arrives; the cancellation token is not
		/// observed, so a sign-in that never returns leaves the task pending.
		/// </summary>
		public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default(CancellationToken))
		{
			if (string.IsNullOrWhiteSpace(options.StartUrl))
			{
				throw new ArgumentException("Missing StartUrl", nameof(options));
			}

			if (string.IsNullOrWhiteSpace(options.EndUrl))
			{
				throw new ArgumentException("Missing EndUrl", nameof(options));
			}

			// TaskCompletionSource to track the task state
			var tcs = new TaskCompletionSource<BrowserResult>();

			// ActivityMediatorObserver 
			ActivityMediator.MessageReceivedEventHandler handler = null;
			// The handler removes itself on the first message, so each sign-in attempt completes
			// its task exactly once.
			handler = (response) =>
			{
				// unsubscribe from the mediator
				ActivityMediator.Instance.ActivityMessageReceived -= handler;
				// on successful login, the lib should catch the result based on this return URL
				if (response == "UserCancel")
				{
					// The literal "UserCancel" is the only message treated as cancellation; any
					// other string is passed back as the redirect response.
					tcs.SetResult(new BrowserResult
					{
						ResultType = BrowserResultType.UserCancel
					});
				}
                else
                {
					tcs.SetResult(new BrowserResult
					{
						Response = response,
						ResultType = BrowserResultType.Success
					}) ;
                }
			};
			// Subscribed before the browser is launched so a fast redirect cannot arrive
			// unobserved.
			ActivityMediator.Instance.ActivityMessageReceived += handler;

			// lauch the system browser
			var uri = Android.Net.Uri.Parse(options.StartUrl);
			var intent = new Intent(Intent.ActionView, uri)
				.AddFlags(ActivityFlags.NoHistory)  // so that navigating back to the app will not go back to the web page
				.AddFlags(ActivityFlags.NewTask);// added https://forums.xamarin.com/discussion/113180/the-issue-of-android-intent-with-action-with-action-view
			Android.App.Application.Context.StartActivity(intent);

			return tcs.Task;
		}

	}
}
