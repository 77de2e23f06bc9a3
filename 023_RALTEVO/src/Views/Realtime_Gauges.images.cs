using Xamarin.Forms;

namespace RALTEVO.Views
{
    public partial class Realtime_Gauges
    {
        /// <summary>Link status icons, loaded once in the constructor.</summary>
        ImageSource m_imgBluetoothOn, m_imgBluetoothOff, m_imgSysaliaOn, m_imgSysaliaOff, m_imgObdOn, m_imgObdOff;

        /// <summary>The size refreshGauge last laid the page out for.</summary>
        double width, height;
    }
}
