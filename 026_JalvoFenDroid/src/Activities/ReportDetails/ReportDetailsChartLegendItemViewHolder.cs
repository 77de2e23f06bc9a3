/*
 * Holds the switch, label and value views of one chart legend row and reports toggles of that row
 * to a callback as the row's adapter position. Tapping the label flips the switch, so both paths
 * end in the same callback.
 */
using System;
using JalvoFen.Droid.UserControls;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class ReportDetailsChartLegendItemViewHolder : RecyclerView.ViewHolder
    {
        public ReportDetailsChartLegendItemViewHolder(View itemView, Action<int> serieToggledListener) : base(itemView)
        {
            LegendItemSwitch = itemView.FindViewById<SwitchCompatWithColor>(Resource.Id.legendItemSwitch);
            LegendItemNameTextView = itemView.FindViewById<TextView>(Resource.Id.legendItemLabelText);
            LegendItemValue = itemView.FindViewById<TextView>(Resource.Id.legendItemValue);

            // CompoundButton raises CheckedChange on any change of state, including one made from
            // code while binding, so the listener also fires then.
            LegendItemSwitch.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) =>
            {
                // AdapterPosition is read when the event fires rather than captured in the
                // constructor, so the listener gets the row's current position after the holder
                // has been recycled.
                serieToggledListener(AdapterPosition);
            };

            LegendItemNameTextView.Click += (object sender, EventArgs e) =>
            {
                // Toggle changes the checked state, which raises CheckedChange above, so a label
                // tap reaches serieToggledListener without a second call here.
                LegendItemSwitch.Toggle();
            };
        }

        public TextView LegendItemNameTextView { get; set; }
        public SwitchCompatWithColor LegendItemSwitch { get; set; }
        public TextView LegendItemValue { get; set; }

        public Serie Serie { get; set; }
    }
}
