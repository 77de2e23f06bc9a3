/*
 * Splits a received byte frame into a CAN id, a length and up to 8 data bytes, builds request
 * payloads, and keeps a timestamped integer sample.
 */
using System;
using Xamarin.Essentials;


namespace RALTEVO
{
    public class clsCanMsg
    {
        public UInt16 nCanId;
        public byte nCanLen;
        public byte[] nCanData = new byte[8];

        public clsCanMsg(byte[] bData, UInt16 nLen)
        {
            UInt16 i;
            UInt16 j;

            // Byte 0 is skipped; the id is bytes 1 and 2, high byte first, so 0x01, 0x02 gives
            // 258.
            nCanId = (ushort)((bData[1] * 256) + bData[2]);
            nCanLen = bData[3];

            // Copying starts at byte 4 and stops at nLen or after 8 bytes, whichever comes first,
            // so nLen 10 copies 6 bytes and the rest of nCanData stays 0; nCanLen does not limit
            // the copy.
            for(i = 0, j=4; (j < nLen) && (i < 8); i++, j++)
            {
                nCanData[i] = bData[j];
            }
        }
    }

    public class clsCanRequest
    {
        public UInt16 nCanId;
        public byte nCanLen;
        public byte[] nCanData = new byte[8];

        public clsCanRequest(UInt16 nId, byte nLen, byte nSid, byte nPid)
        {
            nCanId = (ushort)nId;
            nCanLen = nLen;
            nCanData[0] = 2;
            nCanData[1] = nSid;
            nCanData[2] = nPid;
        }
    }

    public class clsChartData
    {
        public DateTime dtUpdate;
        public int nValueList;

        public clsChartData()
        {
            // The timestamp is taken once here; setValue does not refresh it.
            this.dtUpdate = DateTime.Now;
            this.nValueList = 0;
        }

        public void setValue(int nValue)
        {
            this.nValueList = nValue;
        }
    }
}
