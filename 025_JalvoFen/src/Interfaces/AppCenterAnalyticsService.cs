/*
 * Sends screen views, events and errors to App Center Analytics and Crashes behind the IAnalytics
 * interface. Each tracking call to the SDK sits in a try block that discards any exception, so a
 * reporting failure does not reach the caller. IsEnabled switches both SDK modules together and
 * notifies bound listeners through PropertyChanged.
 */
namespace JalvoFen.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Microsoft.AppCenter.Crashes;

    public class AppCenterAnalyticsService : IAnalytics, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the last value assigned, not a state read back from the SDK, so it starts false.
        /// </summary>
        private bool isEnabled;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }

            set
            {
                this.isEnabled = value;
                // The returned tasks are not awaited, so the property changes and the event fires
                // before the SDK has applied the switch.
                Microsoft.AppCenter.Analytics.Analytics.SetEnabledAsync(value);
                Crashes.SetEnabledAsync(value);
                this.RaisePropertyChangedEvent("IsEnabled");
            }
        }

        public virtual void TrackScreen(string screenName)
        {
            try
            {
                // A screen name of "Home" is sent as the event "OpenScreen_Home".
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent("OpenScreen_" + screenName);
            }
            catch (Exception)
            {
            }
        }

        public virtual void TrackEvent(string eventName)
        {
            try
            {
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName);
            }
            catch (Exception)
            {
            }
        }

        public virtual void TrackEvent(string eventName, string contextKey, string contextValue)
        {
            try
            {
                Dictionary<string, string> properties = new Dictionary<string, string>();
                // A null key makes Add throw, which the catch swallows, so no event is sent.
                properties.Add(contextKey, contextValue);

                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
            }
            catch (Exception)
            {
            }
        }

        public virtual void TrackException(string details)
        {
            // Details "timeout" becomes the message "GeneratedException: timeout"; this
            // construction is outside the try, so only TrackError is guarded.
            SGException exceptionToTrack = new SGException("GeneratedException: " + details);

            try
            {
                Crashes.TrackError(exceptionToTrack);
            }
            catch (Exception)
            {
            }
        }

        public virtual void TrackException(Exception exceptionToTrack, string details)
        {
            try
            {
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("Details", details);

                Crashes.TrackError(exceptionToTrack, properties);
            }
            catch (Exception)
            {
            }
        }

        public virtual void TrackEventDuration(string eventName, long durationInMilliseconds)
        {
        }

        public virtual void UpdateDataCenterLocationDimension(string dataCenterLocation)
        {
        }

        public virtual void UpdateLoginTypeDimension(string loginType)
        {
        }

        public virtual void UpdateUserTypeDimension(string userType)
        {
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the delegate first keeps a listener that unsubscribes after the null check
            // from causing a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
