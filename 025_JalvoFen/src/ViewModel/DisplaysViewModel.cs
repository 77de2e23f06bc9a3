namespace JalvoFen.ViewModel
{
    /// <summary>
    /// Tracks which report display is shown and blocks a new switch while one is still running.
    /// </summary>
    public class DisplaysViewModel : BaseViewModel
    {
        private ReportDetailsDisplayType activeDisplay;
        public ReportDetailsDisplayType ActiveDisplay
        {
            get => activeDisplay;
            private set
            {
                activeDisplay = value;
                RaisePropertyChangedEvent("ActiveDisplay");
            }
        }

        public bool IsCurrentlySwitchingDisplay { get; set; }
        public bool AnimationEnabledDuringDisplayTransition { get; set; }

        /// <summary>
        /// Allow the switching of a display in a report. The change is disregarded if
        /// either of these conditions are met:
        /// - another display was switched recently, or
        /// - this is the current display
        /// </summary>
        /// <param name="newDisplay">bring up this display</param>
        public void SetActiveDisplay(ReportDetailsDisplayType newDisplay, bool animated)
        {
            // Nothing here clears IsCurrentlySwitchingDisplay; the view must reset it after the
            // transition or later switches are ignored.
            if (!IsCurrentlySwitchingDisplay && newDisplay != ActiveDisplay)
            {
                IsCurrentlySwitchingDisplay = true;
                AnimationEnabledDuringDisplayTransition = animated;
                ActiveDisplay = newDisplay;
            }
        }

        public void SetActiveDisplay(ReportDetailsDisplayType newDisplay)
        {
            SetActiveDisplay(newDisplay, true);
        }
    }
}
