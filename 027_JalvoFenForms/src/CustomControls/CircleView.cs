/*
 * Extends BoxView with one double bindable property, BadgeCornerRadius, held in the
 * bindable-property store and defaulting to 0.
 */
using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    public class CircleView : BoxView
    {

        /// <summary>
        /// OneWay default mode means bound sources update the view, never the reverse.
        /// </summary>
        public static readonly BindableProperty BadgeCornerRadiusProperty =
         BindableProperty.Create(nameof(BadgeCornerRadius), typeof(double), typeof(CircleView), 0d, BindingMode.OneWay);

        public double BadgeCornerRadius
        {
            get { return (double)GetValue(BadgeCornerRadiusProperty); }
            set { SetValue(BadgeCornerRadiusProperty, value); }
        }
    }
}
