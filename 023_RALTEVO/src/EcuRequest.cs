namespace RALTEVO
{
    /// <summary>
    /// Request codes the pages put in BluetoothDataViewModel.EcuModeRequestFlag; they are the
    /// clsConstant.DF_BLT_REQ_* codes the module answers to.
    /// </summary>
    public static class OBDConst
    {
        public const ushort CMD_MODE_03 = clsConstant.DF_BLT_REQ_DTC_READ;
        public const ushort CMD_MODE_04 = clsConstant.DF_BLT_REQ_DTC_CLEAR;
    }

    /// <summary>
    /// Mode change request (ECU_SET_REQUEST) and the five module modes sent as its value.
    /// </summary>
    public enum EnumEcuValue : ushort
    {
        ECU_MODE1 = 1,
        ECU_MODE2 = 2,
        ECU_MODE3 = 3,
        ECU_MODE4 = 4,
        ECU_MODE5 = 5,
        ECU_SET_REQUEST = clsConstant.DF_BLT_REQ_MODE_CHANGE,
    }

    /// <summary>
    /// Methanol injection requests: prime/purge switch, send the settings, read them back.
    /// </summary>
    public enum EPARAMETER_EDIT : byte
    {
        REQ_CODE_UPDATE_ENGINE = clsConstant.DF_BLT_REQ_METH_DATA,
        REQ_CODE_METH = clsConstant.DF_BLT_REQ_METH_PRIME,
        REQ_CODE_UPDATE_METH = clsConstant.DF_BLT_REQ_METH_DATA_RTN,
    }
}
