/*
 * Decodes a 32-byte payload as two 16-byte records with the same layout, one per technology,
 * reading each value big-endian and scaling it. The constructor sets the identifier and an empty
 * subfield list. Decode stores the raw bytes and flags any other length with an error code.
 * Otherwise it fills the twelve fields, appends a labelled subfield for each, and renders the
 * payload as hex. Bytes 0–15 feed the at13 fields and bytes 16–31 the at14 fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Core.ExtData;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Class to decode the itid F85A
    /// 
    /// HD GHG Active Technology #13 and Active Technology #14
    /// </summary>
    public class OBDonUDS_DecodeITID_F85A : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Holds the raw 16-bit count already multiplied by 10 during decoding, so a raw 300 is
        /// stored as 3000.
        /// </summary>
        public UInt32 at13TimeA;     // 10 s/bit
        public UInt32 at13TimeS;     // 10 s/bit
        /// <summary>
        /// Stored as the raw 32-bit value, with no scaling applied.
        /// </summary>
        public UInt32 at13TimeL;
        public Decimal at13DtA;
        public Decimal at13DtS;
        public Decimal at13DtL;
        public UInt32 at14TimeA;     // 10 s/bit
        public UInt32 at14TimeS;     // 10 s/bit
        public UInt32 at14TimeL;
        public Decimal at14DtA;
        public Decimal at14DtS;
        public Decimal at14DtL;

        public OBDonUDS_DecodeITID_F85A()
        {
            pid = 0xF85A;
            description = "HD GHG Active Technology #13 and Active Technology #14";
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
            at13TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray<byte>(), 0));
            at13TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray<byte>(), 0));
            at13TimeL = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray<byte>(), 0);
            // The 0.025 per-bit scale is passed to ConvertUnits. If it is applied as a multiplier,
            // a raw 160 gives 4.
            at13DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray<byte>(), 0)));
            at13DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray<byte>(), 0)));
            at13DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray<byte>(), 0)));
            // The at14 record repeats the at13 layout, shifted by 16 bytes.
            at14TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray<byte>(), 0));
            at14TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray<byte>(), 0));
            at14TimeL = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray<byte>(), 0);
            at14DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray<byte>(), 0)));
            at14DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray<byte>(), 0)));
            at14DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray<byte>(), 0)));

            // Subfields are appended in payload order; Time values are already-scaled integers and
            // Dt values come straight from ConvertUnits.
            subfields.Add(new Subfield("AT13_TIME-A", at13TimeA.ToString()));
            subfields.Add(new Subfield("AT13_TIME-S", at13TimeS.ToString()));
            subfields.Add(new Subfield("AT13_TIME-L", at13TimeL.ToString()));
            subfields.Add(new Subfield("AT13_DT-A", at13DtA.ToString()));
            subfields.Add(new Subfield("AT13_DT-S", at13DtS.ToString()));
            subfields.Add(new Subfield("AT13_DT-L", at13DtL.ToString()));
            subfields.Add(new Subfield("AT14_TIME-A", at14TimeA.ToString()));
            subfields.Add(new Subfield("AT14_TIME-S", at14TimeS.ToString()));
            subfields.Add(new Subfield("AT14_TIME-L", at14TimeL.ToString()));
            subfields.Add(new Subfield("AT14_DT-A", at14DtA.ToString()));
            subfields.Add(new Subfield("AT14_DT-S", at14DtS.ToString()));
            subfields.Add(new Subfield("AT14_DT-L", at14DtL.ToString()));

            // Shows all 32 raw bytes, not the decoded values.
            this.valueString = dataBytes.HexArrayToString(" ");
        }
    }
}
