using System;
using Android.App;
using Android.Gms.Analytics;
using Android.Util;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.Droid.Services
{
	/// <summary>
	/// Sends each event both to App Center, through the base class, and to Google Analytics when
	/// its tracker was created.
	/// </summary>
	public class GoogleAnalyticsService : AppCenterAnalyticsService
	{
		private Tracker tracker;
		private IUserPreferencesService userPreferenceService;

		public GoogleAnalyticsService()
		{
			try
			{
				tracker = GoogleAnalytics.GetInstance(Application.Context).NewTracker(Resources.CommonConfiguration.GoogleAnalyticsTrackingId);
				tracker.EnableExceptionReporting(true);

				// Forcing the IsEnabled of the GoogleAnalytics so that opt out samples are not
				// uploaded to Google Analytics.
				userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();
				this.IsEnabled = !userPreferenceService.RetrieveBoolUserPreference("AnalyticsIsOptedOut");
				// The SDK-wide opt-out is kept in step with the stored preference, so the SDK
				// itself blocks hits while the user is opted out.
				GoogleAnalytics.GetInstance(Application.Context).AppOptOut = !this.IsEnabled;
			}
			catch (Exception e)
			{
				// For any reason that google analytic initialization throws an exception
				// we want to continue with out the google analytics, thats the best we can do
				tracker = null;
				this.TrackException(e, "GoogleAnalyticsService.Constructor");
			}

			// Subscribed outside the try block so that IsEnabled changes are handled even when
			// tracker setup failed.
			this.PropertyChanged += XamarinInsightsAnalyticsService_PropertyChanged;
		}

		public override void TrackScreen(string screenName)
		{
			try
			{
				base.TrackScreen(screenName);
				if (tracker != null)
				{
					tracker.SetScreenName(screenName);
					tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
				}
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void TrackEvent(string eventName)
		{
			try
			{
				base.TrackEvent(eventName);
				if (tracker != null)
				{
					tracker.Send(new HitBuilders.EventBuilder()
					.SetCategory("ui_action")
					.SetAction(eventName)
					.Build());
				}
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void TrackEvent(string eventName, string contextKey, string contextValue)
		{
			try
			{
				base.TrackEvent(eventName, contextKey, contextValue);
				if (tracker != null)
				{
					tracker.Send(new HitBuilders.EventBuilder()
						.SetCategory("ui_action")
						.SetAction(eventName)
						.SetLabel(contextKey + " - " + contextValue)
						.Build());
				}
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void TrackException(string details)
		{
			try
			{
				base.TrackException(details);
				if (tracker != null)
				{
					tracker.Send(new HitBuilders.ExceptionBuilder().SetDescription(details).Build());
				}
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void TrackException(Exception exceptionToTrack, string details)
		{
			try
			{
				base.TrackException(exceptionToTrack, details);
				if (tracker != null)
				{
					tracker.Send(new HitBuilders.ExceptionBuilder()
						.SetDescription(details + " Exception : " + exceptionToTrack.ToString())
						.Build());
				}
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void TrackEventDuration(string eventName, long durationInMilliseconds)
		{
			try
			{
				base.TrackEventDuration(eventName, durationInMilliseconds);
				if (tracker != null)
				{
					tracker.Send(new HitBuilders.TimingBuilder()
						.SetCategory("resources")
						.SetValue(durationInMilliseconds)
						.SetVariable(eventName)
						.SetLabel(eventName)
						.Build());
				}
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void UpdateUserTypeDimension(string userType)
		{
			try
			{
				// &cd1, &cd2 and &cd3 are the Google Analytics custom dimension slots 1 to 3 and
				// apply to hits sent after they are set.
				tracker?.Set("&cd1", userType);
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void UpdateDataCenterLocationDimension(string dataCenterLocation)
		{
			try
			{
				tracker?.Set("&cd2", dataCenterLocation);
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		public override void UpdateLoginTypeDimension(string loginType)
		{
			try
			{
				tracker?.Set("&cd3", loginType);
			}
			catch (Exception)
			{
				// In case Google Analytics use throws exception we swallow it.
			}
		}

		private void XamarinInsightsAnalyticsService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Both the SDK opt-out and the stored preference are updated together, so the next
			// constructor restores the same state.
			if (e.PropertyName == "IsEnabled")
			{
				GoogleAnalytics.GetInstance(Application.Context).AppOptOut = !this.IsEnabled;
				if (this.userPreferenceService == null)
				{
					this.userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();
				}

				this.userPreferenceService.SaveUserPreference("AnalyticsIsOptedOut", !this.IsEnabled);
			}
		}
	}
}
