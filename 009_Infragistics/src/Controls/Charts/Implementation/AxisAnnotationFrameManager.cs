/*
 * Fills, consumes and empties the parallel per-entry lists of an AxisAnnotationFrame. Prepare
 * turns one pixel position into axis values and appends one entry to every X list and one to every
 * Y list, filling in missing brushes with fallbacks. UpdateAnnoations reads those lists by shared
 * index and fills AxisAnnotation objects taken from a per-axis pool in annotationPools. It then
 * sets each pool's Count to what it used, drops pools for axes no longer present, and re-renders
 * dirty axes when something changed and forceAxisUpdate is set. Clear empties every list. The
 * lists for one orientation must stay the same length, because every lookup uses one index.
 */
using Infragistics.Portable;
using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Implements logic to manage the x and y axis annotation frame data.
	/// </summary>
	internal class AxisAnnotationFrameManager
	{
		/// <summary>
		/// Gets brush contrasting with supplied brush from supplied collection of light and dark brushes contrasting with each other.
		/// </summary>
		/// <param name="brush">Brush to contrast.</param>
		/// <param name="darkColor">Dark color.</param>
		/// <param name="lightColor">Light color.</param>
		/// <returns>Brush contrasting with supplied brush from supplied collection of light and dark brushes contrasting with each other.</returns>
		public static Brush GetContrasting(Brush brush, Color darkColor, Color lightColor)
        {
			Color c;
			// A linear gradient is represented by its first stop's color; a null or empty stop
			// list returns the dark color directly.
			if (brush is LinearGradientBrush)
			{
				if (((LinearGradientBrush)brush).GradientStops == null || ((LinearGradientBrush)brush).GradientStops.Length < 1)
				{
					return new Brush() { Color = darkColor };
				}
				c = ((LinearGradientBrush)brush).GradientStops[0].Color;
			}
			else
			{
				c = brush.Color;
			}

			// Index 3 of each AHSL array is used as lightness, and 0.05 is added to both sides of
			// each ratio, so a zero lightness cannot divide by zero.
			double[] c1AHSL = ColorUtil.GetAHSL(c);
			double[] whiteAHSL = ColorUtil.GetAHSL(lightColor);
			double[] blackAHSL = ColorUtil.GetAHSL(darkColor);
			double blackRatio = (c1AHSL[3] + 0.05) / (blackAHSL[3] + 0.05);
			double whiteRatio = (whiteAHSL[3] + 0.05) / (c1AHSL[3] + 0.05);

			// Example: with background lightness 0.5, dark 0.4 and light 1.0, blackRatio is
			// 0.55/0.45 ≈ 1.22 and whiteRatio is 1.05/0.55 ≈ 1.91, so the light color is returned;
			// ties also return light.
			if (blackRatio > whiteRatio)
			{
				return new Brush() { Color = darkColor };
			}
			else
			{
				return new Brush() { Color = lightColor };
			}
		}
		/// <summary>
		/// Populates supplied <see cref="AxisAnnotationFrame"/> instance with annotations for x/y position and supplied series, brushes and styles.
		/// </summary>
		public static void Prepare(AxisAnnotationFrame f, Point pos, Series series, SeriesViewer seriesViewer, Infragistics.Portable.Rect effectiveViewportRect, Brush seriesBrush, Brush xAxisAnnotationBackground, Brush xAxisAnnotationTextColor, Brush xAxisAnnotationOutline, Thickness xAxisAnnotationPadding, double xAxisAnnotationStrokeThickness, Brush yAxisAnnotationBackground, Brush yAxisAnnotationTextColor, Brush yAxisAnnotationOutline, Thickness yAxisAnnotationPadding, double yAxisAnnotationStrokeThickness, bool showXAnnotation, bool showYAnnotation)
		{
			// The last vertical axis becomes yAxis and the last non-vertical one becomes xAxis. A
			// series with no axis of one orientation adds nothing to that orientation's lists.
			var axes = series.GetAxes();
			Axis xAxis = null;
			Axis yAxis = null;
			for (int i = 0; i < axes.Length; i++)
			{
				if (axes[i].IsVertical)
					yAxis = axes[i];
				else
					xAxis = axes[i];
			}

			// Opaque gray and white are the contrast candidates used when no text color is
			// supplied.
			var darkColor = Color.FromArgb(255, 102, 102, 102);
			var lightColor = Color.FromArgb(255, 255, 255, 255);

			if (xAxis != null)
			{
				var scaleParams1 = new ScalerParams(seriesViewer.ActualWindowRect, xAxis.ViewportRect, xAxis.IsInverted);
				scaleParams1.EffectiveViewportRect = effectiveViewportRect;

				// The pixel X is mapped back to an axis value using the viewer window, the axis
				// viewport and its inversion. The same value is stored both as the label value and
				// as the position.
				double actualValue = xAxis.GetUnscaledValue(pos.X, scaleParams1);
				f.XAxisValues.Add(actualValue);
				f.XAxisValuePositions.Add(actualValue);
				// A null background falls back to the series brush.
				if (xAxisAnnotationBackground != null)
					f.XAxisAnnotationBackgrounds.Add(xAxisAnnotationBackground);
				else
					f.XAxisAnnotationBackgrounds.Add(seriesBrush);
				if (xAxisAnnotationTextColor != null)
					f.XAxisAnnotationTextColors.Add(xAxisAnnotationTextColor);
				else
				{
					// Reads back the background just appended, so the text contrasts with
					// whichever brush was actually chosen.
					f.XAxisAnnotationTextColors.Add(GetContrasting(f.XAxisAnnotationBackgrounds[f.XAxisAnnotationBackgrounds.Count - 1], darkColor, lightColor));
				}
				f.XAxisAnnotationPaddingsLeft.Add(xAxisAnnotationPadding.Left);
				f.XAxisAnnotationPaddingsTop.Add(xAxisAnnotationPadding.Top);
				f.XAxisAnnotationPaddingsRight.Add(xAxisAnnotationPadding.Right);
				f.XAxisAnnotationPaddingsBottom.Add(xAxisAnnotationPadding.Bottom);
				f.XAxisAnnotationStrokeThicknesses.Add(xAxisAnnotationStrokeThickness);
				// A null outline is still appended, which keeps this list's indexes aligned with
				// the others.
				if (xAxisAnnotationOutline != null)
					f.XAxisAnnotationOutlines.Add(xAxisAnnotationOutline);
				else
					f.XAxisAnnotationOutlines.Add(null);
				// A hidden annotation stores a null axis instead of skipping the entry, which
				// keeps every list aligned. UpdateAnnoations skips entries whose axis is null.
				if (showXAnnotation)
					f.XAxes.Add(xAxis);
				else
					f.XAxes.Add(null);
			}
			// Mirrors the X branch for the vertical axis, using pos.Y.
			if (yAxis != null)
			{
				var scaleParams2 = new ScalerParams(seriesViewer.ActualWindowRect, yAxis.ViewportRect, yAxis.IsInverted);
				scaleParams2.EffectiveViewportRect = effectiveViewportRect;

				double actualValue2 = yAxis.GetUnscaledValue(pos.Y, scaleParams2);
				f.YAxisValues.Add(actualValue2);
				f.YAxisValuePositions.Add(actualValue2);
				if (yAxisAnnotationBackground != null)
					f.YAxisAnnotationBackgrounds.Add(yAxisAnnotationBackground);
				else
					f.YAxisAnnotationBackgrounds.Add(seriesBrush);
				if (yAxisAnnotationTextColor != null)
					f.YAxisAnnotationTextColors.Add(yAxisAnnotationTextColor);
				else
				{
					f.YAxisAnnotationTextColors.Add(GetContrasting(f.YAxisAnnotationBackgrounds[f.YAxisAnnotationBackgrounds.Count - 1], darkColor, lightColor));
				}
				f.YAxisAnnotationPaddingsLeft.Add(yAxisAnnotationPadding.Left);
				f.YAxisAnnotationPaddingsTop.Add(yAxisAnnotationPadding.Top);
				f.YAxisAnnotationPaddingsRight.Add(yAxisAnnotationPadding.Right);
				f.YAxisAnnotationPaddingsBottom.Add(yAxisAnnotationPadding.Bottom);
				f.YAxisAnnotationStrokeThicknesses.Add(yAxisAnnotationStrokeThickness);
				if (yAxisAnnotationOutline != null)
					f.YAxisAnnotationOutlines.Add(yAxisAnnotationOutline);
				else
					f.YAxisAnnotationOutlines.Add(null);
				if (showYAnnotation)
					f.YAxes.Add(yAxis);
				else
					f.YAxes.Add(null);
			}
		}
		/// <summary>
		/// Updates all lists of the supplied <see cref="AxisAnnotationFrame"/> instance to empty state.
		/// </summary>
		public static void Clear(AxisAnnotationFrame f)
		{
			// Every list is emptied, so the next Prepare calls begin again at index 0 across all
			// lists.
			f.XAxes.Clear();
			f.YAxes.Clear();
			f.XAxisValues.Clear();
			f.YAxisValues.Clear();
			f.XAxisValuePositions.Clear();
			f.YAxisValuePositions.Clear();
			f.XAxisAnnotationBackgrounds.Clear();
			f.XAxisAnnotationOutlines.Clear();
			f.XAxisAnnotationPaddingsLeft.Clear();
			f.XAxisAnnotationPaddingsTop.Clear();
			f.XAxisAnnotationPaddingsRight.Clear();
			f.XAxisAnnotationPaddingsBottom.Clear();
			f.XAxisAnnotationStrokeThicknesses.Clear();
			f.XAxisAnnotationTextColors.Clear();
			f.YAxisAnnotationBackgrounds.Clear();
			f.YAxisAnnotationOutlines.Clear();
			f.YAxisAnnotationPaddingsLeft.Clear();
			f.YAxisAnnotationPaddingsTop.Clear();
			f.YAxisAnnotationPaddingsRight.Clear();
			f.YAxisAnnotationPaddingsBottom.Clear();
			f.YAxisAnnotationStrokeThicknesses.Clear();
			f.YAxisAnnotationTextColors.Clear();
		}
		private static double ApplyPrecision(double val, Axis axis, int fixedPrecision)
		{
			// Non-numeric axes return the value unrounded.
			if (!axis.IsNumeric) return val;
			int precision = 0;
			// A non-negative fixedPrecision is used as given; a negative one derives precision
			// from the axis interval.
			if (fixedPrecision >= 0)
			{
				precision = fixedPrecision;
			}
			else
			{
				double interv = axis.ResolveActualInterval();
				// Decimal places come from the interval's magnitude plus one. An interval of 0.05
				// gives -floor(-1.30) = 2, then 3; an interval of 10 gives max(-1, 0) = 0, then 1;
				// a zero interval gives 1.
				precision = (interv == 0) ? 0 : (int)Math.Max(-Math.Floor(Math.Log10(interv)), 0);
				precision++;
			}
			return Math.Round(val, precision);
		}

		/// <summary>
		/// modified starts as the caller's value and becomes true when an annotation reads
		/// CheckDirty after its properties are set, or when an unused pool is dropped.
		/// </summary>
		public static void UpdateAnnoations(object owner, AxisAnnotationFrame frame, bool modified, Dictionary<Axis, Pool<AxisAnnotation>> annotationPools, List<Axis> currentAxes, bool forceAxisUpdate, int xFixedPrecision, int yFixedPrecision, AxisFormatLabelEventHandler xAxisFormat, AxisFormatLabelEventHandler yAxisFormat)
		{
			// axesList keeps axes in first-seen order, axesSet answers membership, and axisCounts
			// counts the pool slots each axis has used in this pass.
			var axesList = new List<Axis>();
			var axesSet = new HashSet<Axis>();
			var axisCounts = new Dictionary<Axis, int>();
			for (int i = 0; i < frame.XAxisValues.Count; i++)
			{
				var xAxis = frame.XAxes[i];
				if (xAxis != null)
				{
					if (!axesSet.Contains(xAxis))
					{
						axesList.Add(xAxis);
						axisCounts[xAxis] = 0;
						axesSet.Add(xAxis);
					}
					Pool<AxisAnnotation> pool;
					// A new pool's Activate and Disactivate callbacks add the annotation to, or
					// remove it from, the axis's AutoAnnotations. The axis is recorded in
					// currentAxes so its pool can be dropped later.
					if (!annotationPools.ContainsKey(xAxis))
					{
						pool = new Pool<AxisAnnotation>()
						{
							Create = () => new AxisAnnotation(),
							Destroy = (a) => { },
							Activate = (a) => { xAxis.AutoAnnotations.Add(a); },
							Disactivate = (a) => { xAxis.AutoAnnotations.Remove(a); }
						};
						annotationPools[xAxis] = pool;
						currentAxes.Add(xAxis);
					}
					else
					{
						pool = annotationPools[xAxis];
					}
					// The running count selects the next slot for this axis; for example, two
					// entries on one axis use slots 0 and 1.
					var annotation = pool[axisCounts[xAxis]];
					axisCounts[xAxis]++;
					// CheckDirty is reset before the assignments below, so a true value read
					// afterwards comes from this pass.
					annotation.CheckDirty = false;
					annotation.Value = frame.XAxisValuePositions[i];
					double ax = frame.XAxisValues[i];
					// A format handler builds the label from the raw value. Otherwise the value is
					// rounded by ApplyPrecision and labeled by the axis. Value always keeps the
					// unrounded position.
					if (xAxisFormat != null)
					{
						var args = new AxisFormatLabelEventArgs() { Item = ax };
						xAxisFormat(owner, args);
						var label = args.Label;
						annotation.Text = label;
					}
					else
					{
						ax = ApplyPrecision(ax, xAxis, xFixedPrecision);
						annotation.Text = xAxis.GetValueLabel(ax);
					}
					annotation.TextColor = frame.XAxisAnnotationTextColors[i];
					annotation.Background = frame.XAxisAnnotationBackgrounds[i];
					annotation.BackgroundPadding = new Thickness(
						frame.XAxisAnnotationPaddingsLeft[i],
						frame.XAxisAnnotationPaddingsTop[i],
						frame.XAxisAnnotationPaddingsRight[i],
						frame.XAxisAnnotationPaddingsBottom[i]);
					annotation.Outline = frame.XAxisAnnotationOutlines[i];
					annotation.StrokeThickness = frame.XAxisAnnotationStrokeThicknesses[i];
					if (annotation.CheckDirty)
					{
						annotation.CheckDirty = false;
						modified = true;
					}
				}
			}
			// Same steps for Y entries. An axis found in both lists shares one pool and one
			// running count.
			for (int i = 0; i < frame.YAxisValues.Count; i++)
			{
				var yAxis = frame.YAxes[i];
				if (yAxis != null)
				{
					if (!axesSet.Contains(yAxis))
					{
						axesList.Add(yAxis);
						axisCounts[yAxis] = 0;
						axesSet.Add(yAxis);
					}
					Pool<AxisAnnotation> pool;
					if (!annotationPools.ContainsKey(yAxis))
					{
						pool = new Pool<AxisAnnotation>()
						{
							Create = () => new AxisAnnotation(),
							Destroy = (a) => { },
							Activate = (a) => { yAxis.AutoAnnotations.Add(a); },
							Disactivate = (a) => { yAxis.AutoAnnotations.Remove(a); }
						};
						annotationPools[yAxis] = pool;
						currentAxes.Add(yAxis);
					}
					else
					{
						pool = annotationPools[yAxis];
					}
					var annotation = pool[axisCounts[yAxis]];
					axisCounts[yAxis]++;
					annotation.CheckDirty = false;
					double ay = frame.YAxisValues[i];
					annotation.Value = frame.YAxisValuePositions[i];
					if (yAxisFormat != null)
					{
						var args = new AxisFormatLabelEventArgs() { Item = ay };
						yAxisFormat(owner, args);
						var label = args.Label;
						annotation.Text = label;
					}
					else
					{
						ay = ApplyPrecision(ay, yAxis, yFixedPrecision);
						annotation.Text = yAxis.GetValueLabel(ay);
					}
					annotation.TextColor = frame.YAxisAnnotationTextColors[i];
					annotation.Background = frame.YAxisAnnotationBackgrounds[i];
					annotation.BackgroundPadding = new Thickness(
						frame.YAxisAnnotationPaddingsLeft[i],
						frame.YAxisAnnotationPaddingsTop[i],
						frame.YAxisAnnotationPaddingsRight[i],
						frame.YAxisAnnotationPaddingsBottom[i]);
					annotation.Outline = frame.YAxisAnnotationOutlines[i];
					annotation.StrokeThickness = frame.YAxisAnnotationStrokeThicknesses[i];
					if (annotation.CheckDirty)
					{
						annotation.CheckDirty = false;
						modified = true;
					}
				}
			}
			// Each used pool's Count is set to the slots filled in this pass, so a pool that
			// served more entries earlier is cut back to the current number.
			for (int i = 0; i < axesList.Count; i++)
			{
				if (annotationPools.ContainsKey(axesList[i]))
					annotationPools[axesList[i]].Count = axisCounts[axesList[i]];
			}
			//clean up unused pools
			for (int i = currentAxes.Count - 1; i >= 0; i--)
			{
				// currentAxes is walked backwards so RemoveAt does not shift entries not yet
				// visited. An axis unseen this pass loses its pool and its currentAxes entry.
				if (!axesSet.Contains(currentAxes[i]))
				{
					modified = true;
					var pool = annotationPools[currentAxes[i]];
					// The pool is emptied while its callbacks are still assigned; they are nulled
					// only afterwards.
					pool.Count = 0;
					pool.Activate = null;
					pool.Create = null;
					pool.Destroy = null;
					pool.Disactivate = null;
					annotationPools.Remove(currentAxes[i]);
					currentAxes.RemoveAt(i);
				}
			}
			// Only axes used in this pass with dirty content are re-rendered, and their flag is
			// then cleared so later passes skip them.
			if (modified & forceAxisUpdate)
			{
				for (int i = 0; i < axesList.Count; i++)
				{
					var ax = axesList[i];
					if (ax.ContentInfo.IsDirty)
					{
						ax.DoRenderAxis(true);
						ax.ContentInfo.IsDirty = false;
					}
				}
			}
		}
	}
}
