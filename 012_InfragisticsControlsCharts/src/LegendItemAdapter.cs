/*
 * Builds or refreshes the view for one legend item: a LinearLayout row holding a frame for the
 * series badge and a frame for a TextView label. The label text is chosen from the series title,
 * the item label and the legend label in rising priority. The TextView is styled from the owning
 * legend's LegendSettings when those are dirty or the TextView is new. The adapter registers one
 * callback with each newly seen owning legend, so later settings changes restyle the text view it
 * handled last.
 */
using System;
using Android.Widget;
using Android.Views;
using Android.Util;
using Android.Content;

namespace Infragistics.Controls.Charts
{
	public class LegendItemAdapter
	{
		/// <summary>
		/// Created once and kept in this field, which keeps the weakly held registration in
		/// LegendBase alive.
		/// </summary>
		NotifyLegendSettingsChanged _settingsNotify;
		Android.Content.Context _context;

        public LegendItemAdapter(Android.Content.Context context)
        {
            _context = context;
        }

        public Context getContext()
        {
            return _context;
        }

		/// <summary>
		/// Held weakly so the adapter does not keep its legend alive; used only to notice when the
		/// owner changes.
		/// </summary>
		System.WeakReference<LegendBase> _owningLegend;
		/// <summary>
		/// Holds the text view from the latest GetView call; the settings callback restyles only
		/// this one.
		/// </summary>
		Android.Widget.TextView _tv;

		public Android.Views.View GetView(DataContext currentData, Android.Views.View currentView, CustomContentUpdateInfo updateInfo)
		{

			Android.Widget.LinearLayout root;
			Android.Widget.FrameLayout badgeFrame;
			Android.Widget.FrameLayout textFrame;

			//Initial setup -- create views.
			if (currentView == null)
			{
				// LinearLayout defaults to horizontal, so the badge sits to the left of the text.
				root = new LinearLayout(_context);
				badgeFrame = new FrameLayout(_context);
				textFrame = new FrameLayout(_context);

				var textParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				textParams.Gravity = GravityFlags.Center;
				textFrame.LayoutParameters = textParams;

				var badgeParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				badgeParams.Gravity = GravityFlags.Center;
				// Sets 5 dp margins around the badge, converted to pixels for the display density;
				// the cast drops any fraction.
				badgeParams.LeftMargin                 = (int)Android.Util.TypedValue.ApplyDimension(ComplexUnitType.Dip, 5, _context.Resources.DisplayMetrics);
				badgeParams.TopMargin                  = (int)Android.Util.TypedValue.ApplyDimension(ComplexUnitType.Dip, 5, _context.Resources.DisplayMetrics);
				badgeParams.RightMargin                = (int)Android.Util.TypedValue.ApplyDimension(ComplexUnitType.Dip, 5, _context.Resources.DisplayMetrics);
				badgeParams.BottomMargin               = (int)Android.Util.TypedValue.ApplyDimension(ComplexUnitType.Dip, 5, _context.Resources.DisplayMetrics);
				badgeFrame.LayoutParameters = badgeParams;

				root.AddView(badgeFrame);
				root.AddView(textFrame);

				currentView = root;

			}
			else
			{
				//Not the initial creation so get the parent references out of the view
				root = (LinearLayout)currentView;
				// A reused view is taken to come from this method, with the badge frame at child 0
				// and the text frame at child 1.
				badgeFrame = (FrameLayout)root.GetChildAt(0);
				textFrame  = (FrameLayout)root.GetChildAt(1);
			}

			//Badge Setup
			var badgeObj = (Android.Views.View)updateInfo.GetItem("Badge");
			// The badge is moved into this row's frame only if it is not already there, and it is
			// detached from its old parent first.
			if (badgeObj != null && badgeFrame != badgeObj.Parent)
			{
				var currentBadgeParent = (ViewGroup)badgeObj.Parent;
				if(currentBadgeParent != null)
				{
					currentBadgeParent.RemoveView(badgeObj);
				}
				badgeFrame.AddView(badgeObj);
			}

			//Text Setup
			var isNewTextView = false;
			TextView textView;
			// Exactly one child means the text view from an earlier call; otherwise a new one is
			// added.
			if (textFrame.ChildCount == 1)
			{
				textView = (TextView)textFrame.GetChildAt(0);
			}
			else
			{
				textView = new TextView(_context);

				isNewTextView = true;
				textFrame.AddView(textView);
			}
			_tv = textView;

			var legend = (LegendBase)updateInfo.GetItem("Owner");
			var self = this;
			if (legend != null && legend.Settings != null && (legend.Settings.IsDirty || isNewTextView))
			{
				PropagateSettings(legend.Settings, textView);

				//Only do this delegate once!
				if (_settingsNotify == null)
				{
					_settingsNotify = (newSettings) =>
					{
						PropagateSettings(newSettings, self._tv);
					};
				}

				LegendBase modelOuter;
				// Registers only when no owner is recorded, the old one was collected, or the
				// owner differs, so repeated calls for one legend add a single registration.
				if (_owningLegend == null || !_owningLegend.TryGetTarget(out modelOuter) || modelOuter != legend)
				{
					_owningLegend = new System.WeakReference<LegendBase>(legend);
					legend.AddSettingsNotifyTarget(_settingsNotify);
				}
			}

			// Label precedence, lowest to highest: the resource default (or "Series Title" if
			// null), the series or stacked fragment Title, ItemLabel, then LegendLabel. With Title
			// "Sales" and LegendLabel "Q1", the label is "Q1".
			var srp = new Infragistics.Core.Controls.SRProvider();
			string titleStr = srp.Default_Series_Title;
			if(titleStr == null)
			{
				titleStr = "Series Title";
			}

			var iwext = currentData.Series as Infragistics.Portable.Runtime.IWidgetExternalObject;
			var s1 = iwext.InternalObject as Infragistics.Controls.Charts.Implementation.Series;
			if (s1 != null)
			{
				if (s1.Title != null)
				{
					titleStr = s1.Title.ToString();
				}
			}
			else
			{
				var s2 = iwext.InternalObject as Infragistics.Controls.Charts.Implementation.StackedFragmentSeries ;
				if (s2 != null && s2.Title != null)
				{
					titleStr = s2.Title.ToString();
				}
			}

			//Item label, when set, is used as the label
			if(currentData.ItemLabel != null)
			{
				titleStr = currentData.ItemLabel.ToString();
			}

			//Legend label overrides anything else
			if(currentData.LegendLabel != null)
			{
				titleStr = currentData.LegendLabel.ToString();
			}

			bool performInvalidationLogic = true;

			// When the text is unchanged, assignment and relayout are skipped.
			if (titleStr != null && titleStr.Equals(textView.Text))
			{
				performInvalidationLogic = false;
			}

			if(performInvalidationLogic)
			{
				textView.Text = titleStr;

				//A new text view is laid out and drawn anyway
				if(!isNewTextView)
				{
					textView.RequestLayout();
					textView.Invalidate();	
				}
			}

			return currentView;
		}

		void PropagateSettings(LegendSettings settings, TextView tv)
		{
			var tf = Android.Graphics.Typeface.Create(settings.FontFamily, settings.FontStyle);
			tv.Typeface = tf;
			// FontSize is already in pixels, so it is applied with the Px unit.
			tv.SetTextSize(ComplexUnitType.Px, (float)settings.FontSize);
			tv.SetTextColor(settings.TextColor);
		}
	}
}
