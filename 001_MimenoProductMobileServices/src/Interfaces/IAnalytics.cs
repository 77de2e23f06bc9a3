/*
 * Contract for reporting telemetry: errors with optional properties or a text attachment, typed
 * events for authentication, MFA and investment flows, generic events, API timing, and startup
 * measurements. AuthenticationService calls TrackAuthEvent on login failures and TrackError with
 * an inner-exception property.
 */
using System;
using System.Collections.Generic;
using Mimeno.Product.Mobile.Models.Enums;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IAnalytics
    {
        void TrackError(Exception exception, Dictionary<string, string> properties, AnalyticEvent ev);
        void TrackError(Exception exception, AnalyticEvent ev);
        void TrackAuthEvent(AuthenticationKey analyticEvent, string value = null);
        void TrackMfaEvent(MfaKey analyticEvent, string value = null);
        void TrackInvestmentEvent(InvestmentKey analyticEvent, string value = null);
        void TrackEvent(AnalyticEvent analyticEvent, Dictionary<string, string> properties);
        void TrackEvent(AnalyticEvent analyticEvent, string key, string value = null);
        void TrackPerformanceEvent(string api, TimeSpan marker);
        /// <summary>
        /// Startup timing is split into begin, end and pause calls keyed by StartupAnalytic; begin
        /// and end also carry a vm string.
        /// </summary>
        void BeginStartup(StartupAnalytic analytic, string vm);
        void EndStartup(StartupAnalytic analytic, string vm);
        void PauseStartup(StartupAnalytic analytic);
        void ResetStartupAnalytics();
        void TrackErrorWithTextAttachment(Exception ex, string attachmentText = null, string attachmentFileName = "error.text", Dictionary<string, string> properties = null);
    }
}
