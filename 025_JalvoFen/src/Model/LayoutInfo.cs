/*
 * Groups dashboard contents, layouts and tag details with a time aggregate, a time preset and an
 * optional start and end time.
 */
using System;
using System.Collections.Generic;

namespace JalvoFen.Model
{
    public class LayoutInfo
    {
        /// <summary>
        /// All three lists are created here, so a new instance has no null list until a caller
        /// replaces one.
        /// </summary>
        public LayoutInfo()
        {
            DashboardContents = new List<DashboardContent>();
            Layout = new List<Layout>();
            TagDetails = new List<TagDetail>();
        }

        public IList<DashboardContent> DashboardContents { get; set; }

        public IList<Layout> Layout { get; set; }

        public IList<TagDetail> TagDetails { get; set; }

        public string TimeAggregate { get; set; }

        public string TimePreset { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }
    }
}
