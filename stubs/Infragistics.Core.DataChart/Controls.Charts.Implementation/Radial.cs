// Stand-in: the chart engine's radial series (items round an angle axis, valued on a radius axis) and their views,
// as far as the present radial bucket calculators read them.
using Infragistics.Core.FastData;

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class RadialBase : MarkerSeries
    {
        public CategoryAngleAxis AngleAxis { get; set; }
        public NumericRadiusAxis ValueAxis { get; set; }
        public override Axis[] GetAxes() { return new Axis[] { this.AngleAxis, this.ValueAxis }; }
        internal override Axis GetXAxis() { return this.AngleAxis; }
        internal override Axis GetYAxis() { return this.ValueAxis; }
    }

    internal abstract partial class AnchoredRadialSeries : RadialBase
    {
        private string _valueMemberPath;

        public string ValueMemberPath
        {
            get { return _valueMemberPath; }
            set { var o = _valueMemberPath; _valueMemberPath = value; this.RaisePropertyChanged("ValueMemberPath", o, value); }
        }

        public IFastItemColumn<double> ValueColumn { get; private set; }

        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
            if (propertyName == "ValueMemberPath" || propertyName == FastItemsSourcePropertyName)
                this.ValueColumn = this.RegisterDoubleColumn(this.ValueMemberPath);
        }

        protected internal override AxisRange GetRange(Axis axis)
        {
            if (axis != this.ValueAxis || this.ValueColumn == null || this.ValueColumn.Count == 0)
                return null;
            return new AxisRange(this.ValueColumn.Minimum, this.ValueColumn.Maximum);
        }
    }

    internal class RadialBaseView : SeriesView
    {
        public RadialBaseView(RadialBase model) : base(model) { this.RadialModel = model; }
        internal RadialBase RadialModel { get; private set; }
    }

    internal class AnchoredRadialSeriesView : RadialBaseView
    {
        public AnchoredRadialSeriesView(AnchoredRadialSeries model) : base(model) { this.AnchoredRadialModel = model; }
        internal AnchoredRadialSeries AnchoredRadialModel { get; private set; }
    }
}
