/*
 * Declares an abstract category series base that adds no members of its own. Its static
 * constructor only calls DataChartXfRendererExternalObjectRegistration.Init, and
 * EditorBrowsable(Never) hides the type from editor completion lists.
 */
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Utilities;
using Infragistics.Portable.Reflection;
using Infragistics.Portable.Core.Data;
using Infragistics.Core.DataVisualization;
using Infragistics.Core.Charts;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public abstract class FragmentBase : HorizontalAnchoredCategorySeries
    {

        public FragmentBase()
                 : base()
        {

        }


        static FragmentBase()
        {

            DataChartXfRendererExternalObjectRegistration.Init();
        }
    }
}
