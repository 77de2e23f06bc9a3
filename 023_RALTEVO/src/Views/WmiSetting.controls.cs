using Syncfusion.SfNumericTextBox.XForms;
using Xamarin.Forms;

namespace RALTEVO.Views
{
    public partial class WmiSetting
    {
        /// <summary>The controls WmiSetting.2's InitializeComponent builds.</summary>
        Switch btnWmi_1, txtTrigger_1_1, txtTrigger_1_2, txtTrigger_1_3, txtTrigger_1_4, txtTrigger_1_5;
        SfNumericTextBox txtWmi_1, txtWmi_2, txtWmi_3, txtTrigger_2, txtTrigger_3, txtTrigger_4, txtTrigger_5, txtTrigger_6, txtTrigger_7, txtBoost_Offset, txtMap_Offset;
        Label txtMethPrime;
        Button btnSend, btnRead;
    }
}
