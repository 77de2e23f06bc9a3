using System;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    /// <summary>
    /// Wrapper around the banner list. It starts empty.
    /// </summary>
    public class Banners
    {
        public List<Banner> Banner { get; set; } = new List<Banner>();
    }

    /// <summary>
    /// Banner that displays information to the user.
    /// </summary>
    public class Banner
    {
        /// <summary>
        /// Id of the banner
        /// </summary>
        public string BannerId { get; set; }

        /// <summary>
        /// Message to display to user
        /// </summary>
        public string BannerMessage { get; set; }

        /// <summary>
        /// Link to URL to open from the banner
        /// </summary>
        public string BannerLink { get; set; }

        /// <summary>
        /// Button text to display on banner
        /// </summary>
        public string BannerButtonText { get; set; }

        /// <summary>
        /// DateTime when banner was closed
        /// </summary>
        public DateTime ClosedDateTime { get; set; }

        /// <summary>
        /// How often we can display this banner
        /// </summary>
        public BannerShowType CanShow { get; set; }

        /// <summary>
        /// Can the user close it/dismiss the banner themselves.
        /// </summary>
        public bool CanDismiss { get; set; }

        /// <summary>
        /// Custom text for the 'dismiss' button if any.
        /// </summary>
        public string DismissButtonText { get; set; }

        /// <summary>
        /// Whether the banner can be shown
        /// </summary>
        public bool CanOpenBanner
        {
            // Once a banner is closed, Always shows it again, Once never does, and any other show
            // type waits more than one day from closing. For example, if it was closed at 09:00,
            // at 09:00 the next day the gap is exactly 1 day and it stays hidden; at 09:01 it
            // shows.
            get
            {
                // new DateTime() and DateTime.MinValue are the same value, the default that marks
                // a banner never closed. Such a banner can always open.
                if (ClosedDateTime != null && ClosedDateTime != new DateTime() && ClosedDateTime != DateTime.MinValue)
                {
                    if(CanShow == BannerShowType.Always)
                    {
                        return true;
                    }
                    else if(CanShow == BannerShowType.Once)
                    {
                        return false;
                    }
                    else
                    {
                        // Uses local time, so ClosedDateTime must also be stored in local time, or
                        // the one-day wait shifts by the UTC offset.
                        var dateNow = DateTime.Now;
                        var timeDiff = dateNow.Subtract(ClosedDateTime);
                        if (timeDiff.TotalDays > 1)
                        {
                            return true;
                        }

                        return false;
                    }
                }

                return true;
            }
        }    }
}
