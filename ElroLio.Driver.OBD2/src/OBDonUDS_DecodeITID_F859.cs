/*
 * Decodes a 32-byte payload into two 16-byte records with the same layout, one per technology,
 * with each value read big-endian and scaled. The constructor sets the identifier and an empty
 * subfield list. Decode stores the raw bytes and sets an error code for any other length.
 * Otherwise it fills the twelve fields, appends a labelled subfield for each, and renders the
 * payload as hex. Bytes 0–15 feed the at11 fields and bytes 16–31 the at12 fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Core.ExtData;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Class to decode the itid F859
    /// 
    /// HD GHG Active Technology #11 and Active Technology #12
    /// </summary>
    public class OBDonUDS_DecodeITID_F859 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Holds the raw 16-bit count already multiplied by 10 during decoding, so a raw 300 is
        /// stored as 3000.
        /// </summary>
        public UInt32 at11TimeA;     // 10 s/bit
        public UInt32 at11TimeS;     // 10 s/bit
        /// <summary>
        /// Stored as the raw 32-bit value, with no scaling applied.
        /// </summary>
        public UInt32 at11TimeL;
        public Decimal at11DtA;
        public Decimal at11DtS;
        public Decimal at11DtL;
        public UInt32 at12TimeA;     // 10 s/bit
        public UInt32 at12TimeS;     // 10 s/bit
        public UInt32 at12TimeL;
        public Decimal at12DtA;
        public Decimal at12DtS;
        public Decimal at12DtL;

        public OBDonUDS_DecodeITID_F859()
        {
            pid = 0xF859;
            description = "HD GHG Active Technology #11 and Active Technology #12";
            externalDisplay = "";

            // This stuff lives outside of the PID processing - Hence defining sub-fields.
            hasSubFields = true;
            // Created once here; Decode only appends to it and never clears it.
            subfields = new List<Subfield>();
        }

        /// <summary>
        /// Decode the ITID PID data
        /// </summary>
        /// <param name="dataBytes"></param>
        public override void Decode(byte[] dataBytes)
        {
            // Kept before the length check, so a rejected payload is still recorded.
            this.dataBytes = dataBytes;

            // Each record is 2+2+4+2+2+4 = 16 bytes, so two records need exactly 32. On a
            // mismatch, the fields, subfields and valueString keep their previous contents.
            if (dataBytes.GetByteLength() != 32)
            {
                this.errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Reversing the two bytes lets BitConverter on a little-endian host read them as
            // big-endian: bytes 01 2C become 0x012C = 300, stored as 3000. The product is computed
            // as an int, so the largest raw value, 65535, gives 655350.
            at11TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray<byte>(), 0));
            at11TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray<byte>(), 0));
            at11TimeL = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray<byte>(), 0);
            // The 0.025 per-bit scale is passed to ConvertUnits. If it is applied as a multiplier,
            // a raw 160 gives 4.
            at11DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray<byte>(), 0)));
            at11DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray<byte>(), 0)));
            at11DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray<byte>(), 0)));
            // The at12 record repeats the at11 layout, shifted by 16 bytes.
            at12TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray<byte>(), 0));
            at12TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray<byte>(), 0));
            at12TimeL = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray<byte>(), 0);
            at12DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray<byte>(), 0)));
            at12DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray<byte>(), 0)));
            at12DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray<byte>(), 0)));

            // Subfields are appended in payload order; Time values are already-scaled integers and
            // Dt values come straight from ConvertUnits.
            subfields.Add(new Subfield("AT11_TIME-A", at11TimeA.ToString()));
            subfields.Add(new Subfield("AT11_TIME-S", at11TimeS.ToString()));
            subfields.Add(new Subfield("AT11_TIME-L", at11TimeL.ToString()));
            subfields.Add(new Subfield("AT11_DT-A", at11DtA.ToString()));
            subfields.Add(new Subfield("AT11_DT-S", at11DtS.ToString()));
            subfields.Add(new Subfield("AT11_DT-L", at11DtL.ToString()));
            subfields.Add(new Subfield("AT12_TIME-A", at12TimeA.ToString()));
            subfields.Add(new Subfield("AT12_TIME-S", at12TimeS.ToString()));
            subfields.Add(new Subfield("AT12_TIME-L", at12TimeL.ToString()));
            subfields.Add(new Subfield("AT12_DT-A", at12DtA.ToString()));
            subfields.Add(new Subfield("AT12_DT-S", at12DtS.ToString()));
            subfields.Add(new Subfield("AT12_DT-L", at12DtL.ToString()));

            // Shows all 32 raw bytes, not the decoded values.
            this.valueString = dataBytes.HexArrayToString(" ");
        }
    }
}
