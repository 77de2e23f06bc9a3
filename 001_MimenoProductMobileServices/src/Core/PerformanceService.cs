/*
 * Measures wall-clock durations between named start and end calls. Each open start time is kept in
 * a dictionary keyed by name, and each finished measurement is reported to the analytics service
 * resolved from the FreshMvvm container.
 */
using FreshMvvm;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Services.Core
{
    public class PerformanceService
    {
        Dictionary<string, DateTime> _performanceCounters = new Dictionary<string, DateTime>();

        /// <summary>
        /// Resolved when the instance is created, so IAnalytics must already be registered in
        /// FreshIOC by then.
        /// </summary>
        IAnalytics _analytics = FreshIOC.Container.Resolve<IAnalytics>();

        public void StartTimer(string key, bool writeToConsole = false)
        {
            try
            {
                // A second start for a key that is still open is ignored, so the earliest start
                // time is kept.
                if (_performanceCounters.ContainsKey(key))
                {
                    return;
                }

                _performanceCounters.Add(key, DateTime.Now);

                if (writeToConsole)
                {
                    Console.WriteLine($"PC:{key} - Start Time: {DateTime.Now.ToLongTimeString()}");
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        public TimeSpan EndTimer(string key, bool writeToConsole = true)
        {
            try
            {
                var endTime = DateTime.Now;
                // An unknown or already-ended key throws here, and the catch then logs it and
                // returns TimeSpan.Zero without sending analytics. For example, a start at
                // 10:00:00.0 and an end at 10:00:02.5 give 2.5 seconds.
                DateTime startTime = _performanceCounters[key];
                TimeSpan totalTime = endTime - startTime;

                try
                {
                    _performanceCounters.Remove(key);
                }
                catch
                {
                    // Already Removed?
                }

                if (writeToConsole)
                {
                    Console.WriteLine($"PC:{key} - Total Time: {totalTime.TotalSeconds}");
                }

                _analytics.TrackPerformanceEvent(key, totalTime);

                return totalTime;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return TimeSpan.Zero;
        }
    }
}
