/*
 * Decodes three fixed-layout byte frames into the public fields. parseRealtimeData fills the live
 * engine, diagnostic and MPCM values, parseWmiData fills the Meth limits and
 * ucNbMPCM_ApplyControl_METH, and parseUserData fills the 14-entry tables and apply-control
 * settings. Each parser skips the first two bytes, reads fields in a fixed order, takes 2-byte
 * values high byte first through makeWord, and returns false instead of throwing when the buffer
 * is too short. The object keeps the latest decoded values, each parser writes only its own
 * fields, and callers read the fields after a true return.
 */
using System;
using System.Timers;

namespace RALTEVO
{
    public class SysaLia
    {
        public byte ucDataMode = 0;
        public UInt16 uiRpm = 0;
        public UInt16 uiEngineStatus = 0;
        public UInt16 uiAdIn_BST = 0;
		public UInt16 uiAdIn_MAP = 0;
        public UInt16 uiAdIn_RPS = 0;
        public UInt16 uiBaro_AD_BST = 0;
        public UInt16 uiBaro_AD_MAP = 0;

		public UInt16 uiDCAN_01_0C_Rpm = 0;
		public byte ucDCAN_01_05_CLT = 0;
		public byte ucDCAN_01_06_FTRM_S_B1 = 0;
		public byte ucDCAN_01_08_FTRM_S_B2 = 0;
        public byte ucDCAN_01_0D_KPH = 0;
		public byte ucDCAN_01_0E_Iga = 0;
		public byte ucDCAN_01_0F_IAT = 0;
		public byte ucDCAN_01_11_TPS = 0;
		public byte ucDCAN_01_0B_MAP = 0;
		public byte ucDCAN_01_49_APS = 0;
		public byte ucDCAN_01_33_BARO = 0;
		public UInt16 uiDCAN_01_34_FARact_B1S1 = 0;
		public UInt16 uiDCAN_01_38_FARact_B2S1 = 0;
		public UInt16 uiDCAN_01_3C_CatTemp_B1S1 = 0;
		public UInt16 uiDCAN_01_3D_CatTemp_B2S1 = 0;
		public UInt16 uiDCAN_01_44_FARcmd = 0;
		public UInt16 uiDCAN_01_59_RailP = 0;
		public UInt16 uiDCAN_22_Airflow = 0;
		public byte ucDCAN_22_KnkDetected_B1S1 = 0;
        /// <summary>
        /// The parsers fill these fixed-size arrays element by element and never reallocate them,
        /// so a held reference sees each new frame; each array length must match the loop count
        /// that fills it.
        /// </summary>
        public byte[] ucDCAN_22_Spark = new byte[6];
        public byte ucDCAN_22_EngState = 0;
        public byte[] ucDCAN_22_Knock = new byte[6];
		public byte ucDCAN_22_EngOilTemp = 0;
		public UInt16 uiDCAN_22_TmOilTemp = 0;
		public UInt16 uiDCAN_01_43_AbsLoadVal = 0;
		public byte ucDCAN_01_04_CalcEngLoad = 0;

        public byte[] ucDCAN_09_VIN = new byte[17];
		public UInt16[] uiDCAN_UDS_07_ListTDC = new UInt16[10];

        public UInt16 uiDCAN_14_DtcEraseState = 0;
        public UInt16 uiDCAN_Protocol = 0;

        public byte[] ucNbMPCM_ApplyControl_METH = new byte[5];
        public byte ucMethPrimeState = 0;
        public byte ucBlt_BstOverPressure = 0;
        public byte ucBlt_SpdOutLimited = 0;
        public UInt16 uiMPCM_CrntAvg = 0;
        public UInt16 uiMPCM_PwmDuty = 0;
        public UInt16 uiBlt_Meth_RpmMin = 0;
        public UInt16 uiBlt_Meth_RpmMax = 0;
        public UInt16 uiBlt_Meth_BstMin = 0;
        public UInt16 uiBlt_Meth_BstMax = 0;
        public byte ucBlt_Meth_BstAdd = 0;
        public byte ucBlt_Meth_TpsMin = 0;
        public UInt16 uiBlt_Meth_AfrMin = 0;
        public byte ucBlt_Meth_GearMin = 0;
        public byte ucBlt_Meth_SparkMin = 0;

        public byte[] ucBlt_BSP_AdjTarget = new byte[14];
		public UInt16[] uiBlt_WRAF_VoltAdj = new UInt16[14];
		public UInt16[] uiNtMPCM_pct_PwmOutput = new UInt16[14];
		public UInt16 uiBlt_BSP_FailSafeLimit = 0;
        public byte ucBlt_ApplyControl_VSS = 0;
		public byte[] ucBlt_ApplyControl_IAT = new byte[5];


        /// <summary>
        /// Joins two bytes high byte first: 0x01, 0x2C gives 1*256+44 = 300, and the largest
        /// result, 255*256+255 = 65535, still fits a UInt16.
        /// </summary>
        public UInt16 makeWord(byte b1, byte b2)
        {
            return (UInt16)((b1 * 256) + b2);
        }

        /// <summary>
        /// Needs at least 111 bytes: 2 skipped, then 109 bytes of fields ending with uiMPCM_PwmDuty
        /// at offsets 109-110. A short or null buffer throws partway and is caught, so the method
        /// returns false while the fields read before the cut already hold new values.
        /// </summary>
        public bool parseRealtimeData(byte[] pBuf)
        {
            bool bRet = false;
            // Offsets 0 and 1 are not read by any of the three parsers.
            int nPos = 2;
            byte EngOilRawH = 0;
            byte EngOilRawL = 0;

            try
            {
                ucDataMode = pBuf[nPos];                nPos += 1;
                uiRpm = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;
                uiEngineStatus = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;
                uiAdIn_BST = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;
				uiAdIn_MAP = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;
                uiAdIn_RPS = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;
                uiBaro_AD_BST = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;
                uiBaro_AD_MAP = makeWord(pBuf[nPos], pBuf[nPos + 1]);                nPos += 2;

				uiDCAN_01_0C_Rpm = makeWord(pBuf[nPos], pBuf[nPos + 1]);			 nPos += 2;
				ucDCAN_01_05_CLT = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_06_FTRM_S_B1 = pBuf[nPos];								 nPos += 1;
				ucDCAN_01_08_FTRM_S_B2 = pBuf[nPos];								 nPos += 1;
				ucDCAN_01_0D_KPH = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_0E_Iga = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_0F_IAT = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_11_TPS = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_0B_MAP = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_49_APS = pBuf[nPos];										 nPos += 1;
				ucDCAN_01_33_BARO = pBuf[nPos];										 nPos += 1;
				uiDCAN_01_34_FARact_B1S1 = makeWord(pBuf[nPos], pBuf[nPos + 1]);	 nPos += 2;
				uiDCAN_01_38_FARact_B2S1 = makeWord(pBuf[nPos], pBuf[nPos + 1]);	 nPos += 2;
				uiDCAN_01_3C_CatTemp_B1S1 = makeWord(pBuf[nPos], pBuf[nPos + 1]);	 nPos += 2;
				uiDCAN_01_3D_CatTemp_B2S1 = makeWord(pBuf[nPos], pBuf[nPos + 1]);	 nPos += 2;
				uiDCAN_01_44_FARcmd = makeWord(pBuf[nPos], pBuf[nPos + 1]);			 nPos += 2;
				uiDCAN_01_59_RailP = makeWord(pBuf[nPos], pBuf[nPos + 1]);			 nPos += 2;
				uiDCAN_22_Airflow = makeWord(pBuf[nPos], pBuf[nPos + 1]);			 nPos += 2;
				ucDCAN_22_KnkDetected_B1S1 = pBuf[nPos];							 nPos += 1;

				for (int j = 0; j < 6; j++)
				{
					ucDCAN_22_Spark[j] = pBuf[nPos];                                 nPos += 1;
				}

				ucDCAN_22_EngState = pBuf[nPos];									 nPos += 1;

				for (int k = 0; k < 6; k++)
				{
					ucDCAN_22_Knock[k] = pBuf[nPos];                                 nPos += 1;
				}

				ucDCAN_22_EngOilTemp = pBuf[nPos];									 nPos += 1;
				// The two raw oil bytes at offsets 58 and 59 are kept in locals and only combined,
				// high byte first, into uiDCAN_22_TmOilTemp after the protocol word at offsets
				// 102-103 has been read.
				EngOilRawH = pBuf[nPos];											 nPos += 1;
				EngOilRawL = pBuf[nPos];											 nPos += 1;
				uiDCAN_01_43_AbsLoadVal = makeWord(pBuf[nPos], pBuf[nPos + 1]);		 nPos += 2;
				ucDCAN_01_04_CalcEngLoad = pBuf[nPos];								 nPos += 1;

				// The VIN is copied as 17 raw bytes from offsets 63 to 79; no character decoding
				// happens here.
				for (int i = 0; i < 17; i++)
				{
					ucDCAN_09_VIN[i] = pBuf[nPos];                                   nPos += 1;
				}
                // Ten big-endian words fill offsets 80 to 99.
                for (int i = 0; i < 10; i++)
				{
					uiDCAN_UDS_07_ListTDC[i] = makeWord(pBuf[nPos], pBuf[nPos + 1]); nPos += 2;
				}
				uiDCAN_14_DtcEraseState = makeWord(pBuf[nPos], pBuf[nPos + 1]);      nPos += 2;
				uiDCAN_Protocol = makeWord(pBuf[nPos], pBuf[nPos + 1]);              nPos += 2;

				if (uiDCAN_Protocol == 3)
				{
                    uiDCAN_22_TmOilTemp = makeWord(EngOilRawH, EngOilRawL);    
				}
                else
                {
					uiDCAN_22_TmOilTemp = makeWord(EngOilRawH, EngOilRawL);
				}

				// These three bytes sit at offsets 104 to 106, right after the protocol word; the
				// MPCM current and duty words then fill offsets 107 to 110.
				ucMethPrimeState = pBuf[nPos];                                       nPos += 1;
                ucBlt_BstOverPressure = pBuf[nPos];                                  nPos += 1;
                ucBlt_SpdOutLimited = pBuf[nPos];                                    nPos += 1;
                uiMPCM_CrntAvg = makeWord(pBuf[nPos], pBuf[nPos + 1]);               nPos += 2;
                uiMPCM_PwmDuty = makeWord(pBuf[nPos], pBuf[nPos + 1]);               nPos += 2;
                // Set only after the last read succeeds, so true means every field in the layout
                // was updated.
                bRet = true;
            }
            catch (Exception)
            {
                bRet = false;
            }
 
            return bRet;
        }

        /// <summary>
        /// Needs at least 21 bytes: five METH bytes at offsets 2-6, four Meth limit words at 7-14,
        /// BstAdd at 15, TpsMin at 16, the AfrMin word at 17-18, then GearMin and SparkMin at 19
        /// and 20. A short or null buffer is caught and gives false, with the fields read before
        /// the failure already updated.
        /// </summary>
        public bool parseWmiData(byte[] pBuf)
        {
            bool bRet = false;
            int nPos = 2;

            try
            {
                ucNbMPCM_ApplyControl_METH[0] = pBuf[nPos];                     nPos += 1;
                ucNbMPCM_ApplyControl_METH[1] = pBuf[nPos];                     nPos += 1;
                ucNbMPCM_ApplyControl_METH[2] = pBuf[nPos];                     nPos += 1;
                ucNbMPCM_ApplyControl_METH[3] = pBuf[nPos];                     nPos += 1;
                ucNbMPCM_ApplyControl_METH[4] = pBuf[nPos];                     nPos += 1;
                uiBlt_Meth_RpmMin = makeWord(pBuf[nPos], pBuf[nPos + 1]);       nPos += 2;
                uiBlt_Meth_RpmMax = makeWord(pBuf[nPos], pBuf[nPos + 1]);       nPos += 2;
                uiBlt_Meth_BstMin = makeWord(pBuf[nPos], pBuf[nPos + 1]);       nPos += 2;
                uiBlt_Meth_BstMax = makeWord(pBuf[nPos], pBuf[nPos + 1]);       nPos += 2;
                // nPos++ reads at the current offset and then advances by one, the same as the
                // explicit nPos += 1 on the other lines.
                ucBlt_Meth_BstAdd = pBuf[nPos++];
                ucBlt_Meth_TpsMin = pBuf[nPos];                                 nPos += 1;
                uiBlt_Meth_AfrMin = makeWord(pBuf[nPos], pBuf[nPos + 1]);       nPos += 2;
                ucBlt_Meth_GearMin = pBuf[nPos];                                nPos += 1;
                ucBlt_Meth_SparkMin = pBuf[nPos];                               nPos += 1;
                
                bRet = true;
            }
            catch (Exception)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Needs at least 80 bytes: 14 single-byte BSP targets at offsets 2-15, 14 WRAF words at
        /// 16-43, 14 PWM words at 44-71, the fail-safe word at 72-73, VSS at 74 and five IAT bytes
        /// at 75-79. As in the other parsers, a short buffer gives false after a partial update.
        /// </summary>
        public bool parseUserData(byte[] pBuf)
        {
            bool bRet = false;
            int nPos = 2;

            try
            {
                for (int i = 0; i < 14; i++)
                {
                    ucBlt_BSP_AdjTarget[i] = pBuf[nPos];                            nPos += 1;
                }
                // The tables follow each other with no gap, so entry i of the two word tables sits
                // at 16+2i and 44+2i; for i = 13 that is 42-43 and 70-71.
                for (int i = 0; i < 14; i++)
				{
					uiBlt_WRAF_VoltAdj[i] = makeWord(pBuf[nPos], pBuf[nPos + 1]);   nPos += 2;
				}
				for (int i = 0; i < 14; i++)
				{
					uiNtMPCM_pct_PwmOutput[i] = makeWord(pBuf[nPos], pBuf[nPos + 1]); nPos += 2;
				}
				uiBlt_BSP_FailSafeLimit = makeWord(pBuf[nPos], pBuf[nPos + 1]);     nPos += 2;
                ucBlt_ApplyControl_VSS = pBuf[nPos++];
				ucBlt_ApplyControl_IAT[0] = pBuf[nPos++];
				ucBlt_ApplyControl_IAT[1] = pBuf[nPos++];
				ucBlt_ApplyControl_IAT[2] = pBuf[nPos++];
				ucBlt_ApplyControl_IAT[3] = pBuf[nPos++];
				ucBlt_ApplyControl_IAT[4] = pBuf[nPos++];
                
                bRet = true;
            }
            catch (Exception)
            {
                bRet = false;
            }
            return bRet;
        }
    }
}
