/*
 * Forwards each analytics call to the base analytics service and then mirrors it to Firebase
 * Analytics or Firebase Crashlytics, while keeping Firebase collection in step with the user's
 * opt-out preference. The constructor reads the stored "AnalyticsIsOptedOut" flag through the IoC
 * container, sets IsEnabled from it and applies that value to Firebase. The PropertyChanged
 * handler then writes each later IsEnabled change back to both Firebase and the preference store.
 * Every public override wraps its work in a try/catch that discards exceptions, so analytics
 * failures never reach the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Autofac;
using Firebase.Analytics;
using Firebase.Crashlytics;
using Java.Lang;
using JalvoFen.Interfaces;
using Android.App;
using CollectionDictionary = System.Collections.Generic.IDictionary<string, string>;


namespace JalvoFen.Droid
{
    public class FirebaseAnalyticsService : AppCenterAnalyticsService
    {
        /// <summary>
        /// Taken from the static container in the constructor rather than injected; it stays null
        /// if that lookup throws.
        /// </summary>
        IUserPreferencesService userPreferenceService;
        FirebaseAnalytics mFirebaseAnalytics;

        public FirebaseAnalyticsService() : base()
        {
            try
            {
                // Requires IOCManager.Container to be built already, which ties construction of
                // this service to the container's set-up order.
                userPreferenceService = JalvoFen.IOC.IOCManager.Container.Resolve<IUserPreferencesService>();
                // The stored flag records opting out, so it is inverted: a saved true gives
                // IsEnabled false and Firebase collection switched off.
                IsEnabled = !userPreferenceService.RetrieveBoolUserPreference("AnalyticsIsOptedOut");
                mFirebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
                mFirebaseAnalytics.SetAnalyticsCollectionEnabled(IsEnabled);
            }
            catch (System.Exception ex)
            {
                // A set-up failure is reported through this class's own TrackException, which
                // calls the base first and then Crashlytics inside its own try/catch.
                TrackException(ex, "FirebaseAnalyticsService.Constructor");
            }
            
            // Subscribed outside the try block, so later IsEnabled changes are handled whether or
            // not set-up succeeded.
            PropertyChanged += XamarinInsightsAnalyticsService_PropertyChanged;
        }

        #region public methods
        public override void TrackScreen (string screenName)
        {
            try
            {
                // The base call runs first; if it throws, the Firebase event is skipped because
                // both calls sit in the same try block.
                base.TrackScreen(screenName);
                var firebasecontext = new Bundle();
                firebasecontext.PutString(FirebaseAnalytics.Param.ScreenName, screenName);
                mFirebaseAnalytics.LogEvent(FirebaseAnalytics.Event.ScreenView, firebasecontext);
            }
            catch (System.Exception)
            {
            }
        }

        public override void TrackEvent(string eventName)
        {
            try
            {
                base.TrackEvent(eventName);
                var firebasecontext = new Bundle();
                firebasecontext.PutString(FirebaseAnalytics.Param.ItemName, eventName);
                
                // The caller's event name becomes the Firebase event name directly, and the same
                // name is also sent as ItemName.
                mFirebaseAnalytics.LogEvent(eventName, firebasecontext);
            }
            catch (System.Exception)
            {
            }
        }

        public override void TrackEvent(string eventName, string contextKey, string contextValue)
        {
            try
            {
                base.TrackEvent(eventName, contextKey, contextValue);
                var firebasecontext = new Bundle();
                // contextKey is stored as the value of ItemId rather than as a parameter name, so
                // the bundle always has the same three keys whatever the caller passes.
                firebasecontext.PutString(FirebaseAnalytics.Param.ItemId, contextKey);
                firebasecontext.PutString(FirebaseAnalytics.Param.ItemName, eventName);
                firebasecontext.PutString(FirebaseAnalytics.Param.Value, contextValue);
                mFirebaseAnalytics.LogEvent(eventName, firebasecontext);
            }
            catch (System.Exception)
            {
            }
        }

        public override void TrackException(string details)
        {
            try
            {
                base.TrackException(details);
                FirebaseCrashlytics.Instance.Log(details);
            }
            catch (System.Exception)
            {
            }
        }

        public override void TrackException(System.Exception exceptionToTrack, string details)
        {
            try
            {
                base.TrackException(exceptionToTrack, details);
                // Only the exception goes to Crashlytics; the details text reaches the base call
                // alone.
                FirebaseCrashlytics.Instance.RecordException(Throwable.FromException(exceptionToTrack));
            }
            catch (System.Exception)
            {
            }
        }

        public override void TrackEventDuration(string eventName, long durationInMilliseconds)
        {
            try
            {
                base.TrackEventDuration(eventName, durationInMilliseconds);
                var firebasecontext = new Bundle();
                firebasecontext.PutString(FirebaseAnalytics.Param.ItemName, eventName);
                // Duration is sent as text under the fixed event name "EventDuration"; for example
                // 1500 ms gives ItemName set to eventName and Value set to "1500".
                firebasecontext.PutString(FirebaseAnalytics.Param.Value, durationInMilliseconds.ToString());
                mFirebaseAnalytics.LogEvent("EventDuration", firebasecontext);
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// Update the custom dimension for DataCenterLocation.
        /// </summary>
        /// <param name="dataCenterLocation">Data center location.</param>
        public override void UpdateDataCenterLocationDimension(string dataCenterLocation)
        {
            try
            {
                // Unlike the Track methods, this does not call the base class; the value goes only
                // to Firebase as a user property.
                mFirebaseAnalytics.SetUserProperty("DataCenter", dataCenterLocation);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Updates the custom dimension for LoginType.
        /// </summary>
        /// <param name="loginType">Login type.</param>
        public override void UpdateLoginTypeDimension(string loginType)
        {
            try
            {
                mFirebaseAnalytics.SetUserProperty("LoginType", loginType);
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region private methods
        private void XamarinInsightsAnalyticsService_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            // Only IsEnabled changes matter here; the new value is pushed to Firebase and saved
            // inverted, so the next constructor run reads back the same state.
            if (e.PropertyName == nameof(IsEnabled))
            {
                FirebaseAnalytics.GetInstance(Application.Context).SetAnalyticsCollectionEnabled(IsEnabled);
                userPreferenceService.SaveUserPreference("AnalyticsIsOptedOut", !IsEnabled);
            }
        }
        
        #endregion
    }
}
