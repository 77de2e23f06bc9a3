/*
 * Feeds the chart legend list, where each row shows a series' name, a coloured value and a switch
 * that turns the series on or off. Update swaps in a copy of the given series and redraws, and
 * OnBindViewHolder fills the rows. Switch changes come back through OnSerieToggled, which flips
 * the series flag and raises SerieToggled with the row position.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace JalvoFen.Droid.Activities.ReportDetails
{
	public class ReportDetailsChartFragmentLegendAdapter : RecyclerView.Adapter
	{
		public event EventHandler<int> SerieToggled;

		public override int ItemCount => series.Count;

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// The flag makes OnSerieToggled ignore callbacks caused by setting Checked below, so
			// binding a row never flips a series.
			currentlyBinding = true;

			var viewHolder = holder as ReportDetailsChartLegendItemViewHolder;

			var serie = series[position];

			viewHolder.LegendItemSwitch.Checked = serie.IsToggledOn;
			viewHolder.LegendItemSwitch.CheckedThumbColor = Color.ParseColor(serie.ColorCode);
			viewHolder.Serie = serie;
			viewHolder.LegendItemNameTextView.Text = serie.ShortDisplayName;

			var legendValue = string.Empty;
			if (serie.LegendValue != null)
			{
				legendValue = serie.LegendValue;
			}

			SpannableString ss = new SpannableString(legendValue);
			// The marker splits the value into a part in the series colour and a part in black,
			// joined by a space. For "12.3##!#kg" the marker is at index 4, so the text becomes
			// "12.3 kg", characters 0 to 4 get the series colour and 5 to 7 get black. With no
			// marker, or a marker at index 0, the value is shown as is.
			var splitIndex = legendValue.IndexOf("##!#", StringComparison.Ordinal);
			if (splitIndex > 0)
			{
				var newString = legendValue.Substring(0, splitIndex);
				var foo = legendValue.Substring(splitIndex + 4);
				newString = newString + " " + foo;
				ss = new SpannableString(newString);
				ss.SetSpan(new ForegroundColorSpan(Color.ParseColor(serie.ColorCode)), 0, splitIndex, default(SpanTypes));
				ss.SetSpan(new ForegroundColorSpan(Color.Black), splitIndex + 1, newString.Length, default(SpanTypes));
			}

			viewHolder.LegendItemValue.SetText(ss, TextView.BufferType.Spannable);

            // With a single series the switch is hidden and the name is not clickable, so that
            // series cannot be toggled.
            if (position == 0 && series.Count == 1)
            {
				viewHolder.LegendItemNameTextView.Clickable = false;
				viewHolder.LegendItemSwitch.Visibility = ViewStates.Invisible;
			}
            else
            {
				viewHolder.LegendItemNameTextView.Clickable = true;
				viewHolder.LegendItemSwitch.Visibility = ViewStates.Visible;
			}

			currentlyBinding = false;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ReportDetailsChartLegendItemRow, parent, false);
			return new ReportDetailsChartLegendItemViewHolder(row, OnSerieToggled);
		}

		public void Update(Collection<Serie> series)
		{
			var newSeries = new Collection<Serie>();
			foreach (var serie in series.ToList())
				newSeries.Add(serie);
			this.series = newSeries;
            NotifyDataSetChanged();
		}

		void OnSerieToggled(int position)
		{
			if (!currentlyBinding)
			{
				if (position >= 0)
				{
					series[position].IsToggledOn = !series[position].IsToggledOn;
					SerieToggled?.Invoke(this, position);
				}
			}
		}

		Collection<Serie> series = new Collection<Serie>();
        private bool currentlyBinding;
    }
}
