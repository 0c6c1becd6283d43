using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Core.ExtData;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Class to decode the itid F863
    /// 
    /// 100 Hour Engine Output Energy Bins (Active)
    /// </summary>
    public class OBDonUDS_DecodeITID_F863 : OBDonUDS_DecodeITIDBase
    {
        public Decimal[] bin;    // 1e-3 kWh/bit

        public OBDonUDS_DecodeITID_F863()
        {
            pid = 0xF863;
            description = "NOx Binning: 100 Hour Engine Output Energy Bins (Active)";
            externalDisplay = "";

            // This stuff lives outside of the PID processing - Hence defining sub-fields.
            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new Decimal[17];
        }

        /// <summary>
        /// Decode the ITID PID data
        /// </summary>
        /// <param name="dataBytes"></param>
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // This reply packs 17 big-endian 2-byte counters, 34 bytes in all, half the size of
            // the NOx mass replies.
            if (dataBytes.GetByteLength() != (2 * 17))
            {
                this.errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            for (int i = 0; i < 17; i++)
            {
                // Bin i is read from offset i*2. At 0.001 kWh per bit, a raw 1500 gives 1.5 kWh.
                bin[i] = (0.001M).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray<byte>(), 0)));
                // Labels count bins from 1, and N3 matches the three decimals of the scale.
                subfields.Add(new Subfield(String.Format("EOEB-A (bin{0})", ( i + 1)), bin[i].ToString("N3")));
            }

            this.valueString = dataBytes.HexArrayToString(" ");
        }
    }
}
