namespace RALTEVO_V2.Utility
{
    public static class MY_CONST
    {
        /// <summary>
        /// Indexes into BluetoothDataViewModel.m_BtDataList (the DisplayGaugeData.Counts order):
        /// the module's engine speed and the engine speed read over OBD.
        /// </summary>
        public enum PID
        {
            kSPEEDH = 1,
            kRPM = 8,
        }
    }
}
