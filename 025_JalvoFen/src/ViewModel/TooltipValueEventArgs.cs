using System;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// The value a classic chart series shows in its tooltip; the series is the row ID.
    /// </summary>
    public class TooltipValueEventArgs : EventArgs
    {
        public TooltipValueEventArgs(string value, int id)
        {
            this.SerieValue = value;
            this.SerieID = id;
        }

        public string SerieValue { get; private set; }
        public int SerieID { get; private set; }
    }
}
