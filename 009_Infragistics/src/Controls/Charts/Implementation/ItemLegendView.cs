/*
 * A legend view for an item legend that treats its items as discrete. It answers context lookups
 * through its view manager and exports one visual-data entry per model child, carrying that
 * child's fill.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    #region Using Statements
    using Infragistics.Controls.Charts;
    using Infragistics.Portable.Charts.VisualData;
    using Infragistics.Portable.Runtime;
    using Infragistics.Core.Controls.Charts;
    #endregion // Using Statements
    internal class ItemLegendView : LegendBaseView
    {
        #region Constructor
        public ItemLegendView(ItemLegend model)
            : base(model)
        {
            // Keeps the model typed as ItemLegend so it can be read back through ItemModel.
            this.ItemModel = model;
        }
        #endregion // Constructor
        #region Properties
        [Weak]
        internal ItemLegend ItemModel { get; set; }
        #endregion // Properties
        #region Methods
        internal override void OnInit()
        {
            base.OnInit();
        }
        #endregion
        #region Overrides
        protected internal override bool IsDiscrete
        {
            get { return true; }
        }
        internal bool ContainsContext(ILegendContext dataContext)
        {
            // Hands the whole lookup to ViewManager, so it needs a manager to have been assigned
            // first.
            return ViewManager.ContainsContext(dataContext);
        }
        #endregion //Overrides

        #region Data Export

        internal override LegendVisualData ExportVisualData()
        {
            LegendVisualData data = new LegendVisualData();

            // The same index i drives both the new entry and GetItemFill, so the n-th child is
            // paired with the n-th fill. With zero children, no entries are added.
            int i = 0;
            for(int count = this.Model.Children.Count; i < count; i++)
            {
                data.Items.Add(new LegendItemVisualData());
                data.Items[i].Appearance.Fill = this.GetItemFill(i);
            }

            return data;
        }

        #endregion
    }
}
