/*
 * Contract for usage analytics: screens, named events with an optional context key and value,
 * exceptions, and event durations in milliseconds. It also sets data-center and login-type
 * dimensions and has an IsEnabled switch.
 */
using System;

namespace JalvoFen.Interfaces
{
    public interface IAnalytics
    {
        bool IsEnabled { get; set; }
        void TrackScreen(string screenName);
        void TrackEvent(string eventName);
        void TrackEvent(string eventName, string contextKey, string contextValue);
        void TrackException(string details);
        void TrackException(Exception exceptionToTrack, string details);
        void TrackEventDuration(String eventName, long durationInMilliseconds);
        void UpdateDataCenterLocationDimension(string dataCenterLocation); 
        void UpdateLoginTypeDimension(string loginType);
    }
}
