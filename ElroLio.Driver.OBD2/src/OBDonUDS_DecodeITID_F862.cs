using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Core.ExtData;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Class to decode the itid F862
    /// 
    /// 100 Hour NOx Mass - Tailpipe Bins (Active)
    /// </summary>
    public class OBDonUDS_DecodeITID_F862 : OBDonUDS_DecodeITIDBase
    {
        public Decimal[] bin;    // 2e-7 g/bit

        public OBDonUDS_DecodeITID_F862()
        {
            pid = 0xF862;
            description = "NOx Binning: 100 Hour NOx Mass - Tailpipe Bins (Active)";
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

            // The reply must be exactly 17 big-endian 4-byte counters, 68 bytes in all. Any other
            // length returns early without touching the bins.
            if (dataBytes.GetByteLength() != (4 * 17))
            {
                this.errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            for (int i = 0; i < 17; i++)
            {
                // Bin i is read from offset i*4. At 2e-7 g per bit, a raw 5000000 gives 1 g.
                bin[i] = (0.0000002M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray<byte>(), 0)));
                // Labels count bins from 1, and N7 keeps all seven decimals of the scale.
                subfields.Add(new Subfield(String.Format("NOxTPB-A (bin{0})", (i + 1)), bin[i].ToString("N7")));
            }

            this.valueString = dataBytes.HexArrayToString(" ");
        }
    }
}
