/*
 * A legend view for a plain legend. It keeps its model typed as Legend for derived views, and its
 * initialization runs only the base steps.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using Infragistics.Controls.Charts;
    using Infragistics.Portable.Runtime;
    internal class LegendView : LegendBaseView
    {
        #region Properties
        [Weak]
        protected Legend LegendModel { get; set; }


        #endregion // Properties

        #region Constructor
        public LegendView(Legend model)
            : base(model)
        {
            // The model already has type Legend, so this stores the same reference under that
            // type.
            this.LegendModel = (Legend) model;
            
        }
        #endregion // Constructor
       #region Methods
        internal override void OnInit()
        {            
            base.OnInit();     
        }
        #endregion // Methods
    }
}
