namespace RALTEVO.ViewModel
{
    /// <summary>
    /// Unit family of a reading, for the °C/°F, bar/psi and km/h/mph switches.
    /// </summary>
    public enum UnitKind
    {
        None,
        Temperature,
        Pressure,
        Speed,
    }

    /// <summary>
    /// One reading of the realtime packet, at its DisplayGaugeData.Counts index: the value in the
    /// unit shown, and the titles, unit and dial range that go with it.
    /// </summary>
    public class BtData
    {
        public float m_fValue;
        public string m_strTitle;
        public string m_strShortTitle;
        public string m_strUnit;
        public float m_fDisplayMin;
        public float m_fDisplayMax;
        public float m_fInterval;
        public int m_nMinorTick;
        public int m_nDecimals;
        /// <summary>
        /// Module readings need the module (SysaLiaOn); the others come from the car over OBD
        /// (ObdOn).
        /// </summary>
        public bool m_bModuleData;
        public UnitKind m_Kind;

        /// <summary>
        /// Metric unit and range as defined; changeUnit derives the shown ones from these.
        /// </summary>
        public string m_strMetricUnit;
        public float m_fMetricMin;
        public float m_fMetricMax;
        public float m_fMetricInterval;
    }
}
