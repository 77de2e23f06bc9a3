/*
 * Builds the view for a category angle axis and keeps a typed reference to its model beside the
 * one given to the base view.
 */
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Charts.Implementation
{
    internal class CategoryAngleAxisView : CategoryAxisBaseView
    {
        #region Properties
        [Weak]
        protected new CategoryAngleAxis CategoryAngleModel { get; set; }
        #endregion

        #region Constructor
        public CategoryAngleAxisView(CategoryAngleAxis model) : base(model) { CategoryAngleModel = model; }
        #endregion
    }
}
