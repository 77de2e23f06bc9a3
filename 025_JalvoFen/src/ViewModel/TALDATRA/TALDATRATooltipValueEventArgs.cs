/*
 * Event data carrying a series value and the series id it belongs to, both fixed at construction.
 */
using System;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class TALDATRATooltipValueEventArgs : EventArgs
    {
        public TALDATRATooltipValueEventArgs(string value, string id)
        {
            this.SerieValue = value;
            this.SerieID = id;
        }

        public string SerieValue { get; private set; }
        public string SerieID { get; private set; }
    }
}
