/*
 * Decodes a 32-byte payload holding two 16-byte records with the same layout, one per technology,
 * with each value read big-endian and scaled. The constructor sets the identifier and an empty
 * subfield list. Decode stores the raw bytes and sets an error code for any other length.
 * Otherwise it fills the twelve fields, appends a labelled subfield for each, and renders the
 * payload as hex. Bytes 0–15 feed the at15 fields and bytes 16–31 the at16 fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Core.ExtData;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Class to decode the itid F85B
    /// 
    /// HD GHG Active Technology #15 and Active Technology #16
    /// </summary>
    public class OBDonUDS_DecodeITID_F85B : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Holds the raw 16-bit count already multiplied by 10 during decoding, so a raw 300 is
        /// stored as 3000.
        /// </summary>
        public UInt32 at15TimeA;     // 10 s/bit
        public UInt32 at15TimeS;     // 10 s/bit
        /// <summary>
        /// Stored as the raw 32-bit value, with no scaling applied.
        /// </summary>
        public UInt32 at15TimeL;
        public Decimal at15DtA;
        public Decimal at15DtS;
        public Decimal at15DtL;
        public UInt32 at16TimeA;     // 10 s/bit
        public UInt32 at16TimeS;     // 10 s/bit
        public UInt32 at16TimeL;
        public Decimal at16DtA;
        public Decimal at16DtS;
        public Decimal at16DtL;

        public OBDonUDS_DecodeITID_F85B()
        {
            pid = 0xF85B;
            description = "HD GHG Active Technology #15 and Active Technology #16";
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
            at15TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray<byte>(), 0));
            at15TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray<byte>(), 0));
            at15TimeL = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray<byte>(), 0);
            // The 0.025 per-bit scale is passed to ConvertUnits. If it is applied as a multiplier,
            // a raw 160 gives 4.
            at15DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray<byte>(), 0)));
            at15DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray<byte>(), 0)));
            at15DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray<byte>(), 0)));
            // The at16 record repeats the at15 layout, shifted by 16 bytes.
            at16TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray<byte>(), 0));
            at16TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray<byte>(), 0));
            at16TimeL = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray<byte>(), 0);
            at16DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray<byte>(), 0)));
            at16DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray<byte>(), 0)));
            at16DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray<byte>(), 0)));

            // Subfields are appended in payload order; Time values are already-scaled integers and
            // Dt values come straight from ConvertUnits.
            subfields.Add(new Subfield("AT15_TIME-A", at15TimeA.ToString()));
            subfields.Add(new Subfield("AT15_TIME-S", at15TimeS.ToString()));
            subfields.Add(new Subfield("AT15_TIME-L", at15TimeL.ToString()));
            subfields.Add(new Subfield("AT15_DT-A", at15DtA.ToString()));
            subfields.Add(new Subfield("AT15_DT-S", at15DtS.ToString()));
            subfields.Add(new Subfield("AT15_DT-L", at15DtL.ToString()));
            subfields.Add(new Subfield("AT16_TIME-A", at16TimeA.ToString()));
            subfields.Add(new Subfield("AT16_TIME-S", at16TimeS.ToString()));
            subfields.Add(new Subfield("AT16_TIME-L", at16TimeL.ToString()));
            subfields.Add(new Subfield("AT16_DT-A", at16DtA.ToString()));
            subfields.Add(new Subfield("AT16_DT-S", at16DtS.ToString()));
            subfields.Add(new Subfield("AT16_DT-L", at16DtL.ToString()));

            // Shows all 32 raw bytes, not the decoded values.
            this.valueString = dataBytes.HexArrayToString(" ");
        }
    }
}
