/*
 * Two plain holders carry axis parts to and from an axis view. One passes a label panel in, and
 * the other hands back four path shapes: axis lines, major lines, minor lines and strips. Every
 * property is set from outside.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using Infragistics.Controls.Charts;
    using Infragistics.Portable.Graphics.Shapes;
    using Infragistics.Portable.Runtime;



    #region AxisComponentsForView

    internal class AxisComponentsForView
    {
        [Weak]
        public AxisLabelPanelBase LabelPanel
        {
            get;
            set;
        }
        public AxisComponentsForView()
        {
        }
    }

    #endregion // AxisComponentsForView

    #region AxisComponentsFromView

    internal class AxisComponentsFromView
    {

        #region Properties
        /// <summary>
        /// The constructor creates none of these paths, so each one stays null until a caller
        /// assigns it.
        /// </summary>
        public Path AxisLines
        {
            get;
            set;
        }
        public Path MajorLines
        {
            get;
            set;
        }
        public Path Strips
        {
            get;
            set;
        }
        public Path MinorLines
        {
            get;
            set;
        }
        #endregion // Properties
        #region Constructor
        public AxisComponentsFromView()
        {            
        }
        #endregion // Constructor
    }
    #endregion // AxisComponentsFromView
}
