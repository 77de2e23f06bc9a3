// Stand-in for Google Analytics (Android.Gms.Analytics): trackers send hits (the builders' parameters with the tracker's own) to the trace log unless the app opted out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Android.Content;

namespace Android.Gms.Analytics
{
    public sealed class GoogleAnalytics : Java.Lang.Object
    {
        static readonly GoogleAnalytics instance = new GoogleAnalytics();

        public static GoogleAnalytics GetInstance(Context context) => instance;

        /// <summary>While set, no tracker sends hits.</summary>
        public bool AppOptOut { get; set; }

        public Tracker NewTracker(string trackingId) => new Tracker(this, trackingId);
    }

    /// <summary>Sends hits for one tracking id; the parameters set on it (screen name, custom dimensions) go with every later hit.</summary>
    public sealed class Tracker : Java.Lang.Object
    {
        readonly GoogleAnalytics analytics;
        readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        internal Tracker(GoogleAnalytics analytics, string trackingId)
        {
            this.analytics = analytics;
            parameters["&tid"] = trackingId;
        }

        /// <summary>Uncaught exceptions are sent as exception hits while enabled.</summary>
        public void EnableExceptionReporting(bool enable)
        {
            AppDomain.CurrentDomain.UnhandledException -= ReportCrash;
            if (enable) AppDomain.CurrentDomain.UnhandledException += ReportCrash;
        }

        void ReportCrash(object sender, UnhandledExceptionEventArgs e) => Send(new HitBuilders.ExceptionBuilder().SetDescription(e.ExceptionObject.ToString()).Build());

        public void SetScreenName(string screenName) => Set("&cd", screenName);

        public void Set(string key, string value)
        {
            lock (parameters) parameters[key] = value;
        }

        public void Send(IDictionary<string, string> hit)
        {
            if (analytics.AppOptOut) return;
            Dictionary<string, string> all;
            lock (parameters) all = new Dictionary<string, string>(parameters);
            foreach (var pair in hit) all[pair.Key] = pair.Value;
            Trace.WriteLine("Google Analytics hit " + string.Join(", ", all.Select(p => p.Key + "=" + p.Value)));
        }
    }

    /// <summary>Builders of the hits a tracker sends: each one a hit type and its parameters.</summary>
    public static class HitBuilders
    {
        public abstract class HitBuilder<T> : Java.Lang.Object where T : HitBuilder<T>
        {
            readonly Dictionary<string, string> hit = new Dictionary<string, string>();

            protected HitBuilder(string type) { hit["&t"] = type; }

            protected T Put(string key, string value) { hit[key] = value; return (T)this; }

            public IDictionary<string, string> Build() => new Dictionary<string, string>(hit);
        }

        public class ScreenViewBuilder : HitBuilder<ScreenViewBuilder>
        {
            public ScreenViewBuilder() : base("screenview") { }
        }

        public class EventBuilder : HitBuilder<EventBuilder>
        {
            public EventBuilder() : base("event") { }
            public EventBuilder SetCategory(string category) => Put("&ec", category);
            public EventBuilder SetAction(string action) => Put("&ea", action);
            public EventBuilder SetLabel(string label) => Put("&el", label);
        }

        public class ExceptionBuilder : HitBuilder<ExceptionBuilder>
        {
            public ExceptionBuilder() : base("exception") { }
            public ExceptionBuilder SetDescription(string description) => Put("&exd", description);
        }

        public class TimingBuilder : HitBuilder<TimingBuilder>
        {
            public TimingBuilder() : base("timing") { }
            public TimingBuilder SetCategory(string category) => Put("&utc", category);
            public TimingBuilder SetValue(long value) => Put("&utt", value.ToString());
            public TimingBuilder SetVariable(string variable) => Put("&utv", variable);
            public TimingBuilder SetLabel(string label) => Put("&utl", label);
        }
    }
}
