// Stand-in: the legends of the chart engine: a control holding one child per legend item (added in the series'
// order), the views that show those children through their view manager, and the plain/item kinds.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.VisualData;

namespace Infragistics.Controls.Charts.Implementation
{
    internal abstract partial class LegendBase : Control
    {
        private LegendBaseView _view;

        protected LegendBase()
        {
            this.Children = new ObservableCollection<UIElement>();
        }

        public ObservableCollection<UIElement> Children { get; private set; }
        public Type DefaultStyleKey { get; set; }
        public object ExternalObject { get; set; }
        public Infragistics.Core.Controls.Charts.ILegendOwner ChartOwner { get; set; }
        public Infragistics.Core.Controls.Charts.ILegendOwner SeriesOwner { get; set; }
        public virtual bool IsFinancial { get { return false; } }
        public virtual bool IsItemwise { get { return false; } }
        public virtual bool IsScale { get { return false; } }

        internal LegendBaseView View
        {
            get
            {
                if (_view == null)
                {
                    _view = this.CreateView();
                    _view.OnInit();
                }
                return _view;
            }
        }

        internal abstract LegendBaseView CreateView();

        public void ProvideContainer(object container) { this.View.ViewManager.OnContainerProvided(container); }
        public bool ContainsChild(UIElement legendItem) { return this.Children.Contains(legendItem); }
        public void RemoveChild(UIElement legendItem) { this.Children.Remove(legendItem); }

        /// <summary>Adds a series' legend item after the items of the series before it in the chart.</summary>
        protected internal virtual void AddChildInOrder(UIElement legendItem, ILegendSeries series)
        {
            if (this.Children.Contains(legendItem))
                return;
            var owner = series as Series;
            int index = this.Children.Count;
            if (owner != null && owner.SeriesViewer != null)
            {
                int position = owner.SeriesViewer.Series.IndexOf(owner);
                for (int i = 0; i < this.Children.Count; i++)
                {
                    var other = (this.Children[i] as ContentControl)?.Content as Series;
                    if (other != null && other.SeriesViewer == owner.SeriesViewer && other.SeriesViewer.Series.IndexOf(other) > position)
                    {
                        index = i;
                        break;
                    }
                }
            }
            this.Children.Insert(index, legendItem);
        }

        internal LegendVisualData ExportVisualData() { return this.View.ExportVisualData(); }
        public string ExportSerializedVisualData() { return this.ExportVisualData().Serialize(); }
    }

    internal class Legend : LegendBase
    {
        public Legend() { this.DefaultStyleKey = typeof(Legend); }
        internal override LegendBaseView CreateView() { return new LegendView(this); }
    }

    internal class ItemLegend : LegendBase
    {
        public ItemLegend() { this.DefaultStyleKey = typeof(ItemLegend); }
        public override bool IsItemwise { get { return true; } }
        internal override LegendBaseView CreateView() { return new ItemLegendView(this); }
    }

    /// <summary>Shows the legend's children: each one a visual at its place, through the view manager.</summary>
    internal class LegendBaseView
    {
        internal LegendBaseView(LegendBase model)
        {
            this.Model = model;
            this.ViewManager = new LegendBaseViewManager(this);
        }

        [Infragistics.Portable.Runtime.Weak]
        public LegendBase Model { get; private set; }
        internal LegendBaseViewManager ViewManager { get; set; }
        protected internal virtual bool IsDiscrete { get { return false; } }

        internal virtual void OnInit()
        {
            this.Model.Children.CollectionChanged += this.OnChildrenChanged;
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Model.IsFinancial || this.ViewManager.Container == null)
                return;
            if (e.OldItems != null)
                foreach (var item in e.OldItems)
                    this.ViewManager.RemoveItemVisual(item);
            if (e.NewItems != null)
                for (int i = 0; i < e.NewItems.Count; i++)
                    this.ViewManager.AddItemVisual(e.NewItems[i], e.NewStartingIndex + i);
        }

        public void AddItemVisual(object item) { if (this.ViewManager.Container != null) this.ViewManager.AddItemVisual(item, this.Model.Children.IndexOf((UIElement)item)); }
        public void RemoveItemVisual(object item) { if (this.ViewManager.Container != null) this.ViewManager.RemoveItemVisual(item); }
        public void OnSizeChanged() { }

        /// <summary>The fill of the i-th item's series (or its item brush for item-wise entries).</summary>
        public ColorData GetItemFill(int i)
        {
            var content = (this.Model.Children[i] as ContentControl)?.Content;
            var context = content as ILegendContext;
            if (context != null && context.ItemBrush != null)
                return AppearanceHelper.FromBrush(context.ItemBrush);
            var series = content as Series ?? (context == null ? null : context.Series as Series);
            return AppearanceHelper.FromBrush(series == null ? null : series.ActualBrush);
        }

        internal virtual LegendVisualData ExportVisualData()
        {
            var data = new LegendVisualData();
            for (int i = 0; i < this.Model.Children.Count; i++)
            {
                var item = new LegendItemVisualData();
                item.Appearance.Fill = this.GetItemFill(i);
                data.Items.Add(item);
            }
            return data;
        }
    }
}
