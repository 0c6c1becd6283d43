/*
 * Decodes a 32-byte payload holding two 16-byte records with the same layout, one per technology,
 * reading each value big-endian and scaling it. The constructor sets the identifier and an empty
 * subfield list. Decode stores the raw bytes and rejects any other length through an error code.
 * Otherwise it fills the twelve fields, appends a named subfield for each, and renders the payload
 * as hex. Bytes 0–15 feed the at9 fields and bytes 16–31 the at10 fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Core.ExtData;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Class to decode the itid F858
    /// 
    /// HD GHG Active Technology #9 and Active Technology #10
    /// </summary>
    public class OBDonUDS_DecodeITID_F858 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Holds the raw 16-bit count already multiplied by 10 during decoding, so a raw 300 is
        /// stored as 3000.
        /// </summary>
        public UInt32 at9TimeA;     // 10 s/bit
        public UInt32 at9TimeS;     // 10 s/bit
        /// <summary>
        /// Stored as the raw 32-bit value, with no scaling applied.
        /// </summary>
        public UInt32 at9TimeL;
        public Decimal at9DtA;
        public Decimal at9DtS;
        public Decimal at9DtL;
        public UInt32 at10TimeA;     // 10 s/bit
        public UInt32 at10TimeS;     // 10 s/bit
        public UInt32 at10TimeL;
        public Decimal at10DtA;
        public Decimal at10DtS;
        public Decimal at10DtL;

        public OBDonUDS_DecodeITID_F858()
        {
            pid = 0xF858;
            description = "HD GHG Active Technology #9 and Active Technology #10";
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
            at9TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray<byte>(), 0));
            at9TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray<byte>(), 0));
            at9TimeL = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray<byte>(), 0);
            // The 0.025 per-bit scale is passed to ConvertUnits. If it is applied as a multiplier,
            // a raw 160 gives 4.
            at9DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray<byte>(), 0)));
            at9DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray<byte>(), 0)));
            at9DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray<byte>(), 0)));
            // The at10 record repeats the at9 layout, shifted by 16 bytes.
            at10TimeA = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray<byte>(), 0));
            at10TimeS = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray<byte>(), 0));
            at10TimeL = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray<byte>(), 0);
            at10DtA = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray<byte>(), 0)));
            at10DtS = ((Decimal)0.025).ConvertUnits((BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray<byte>(), 0)));
            at10DtL = (0.005M).ConvertUnits((BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray<byte>(), 0)));

            // Subfields are appended in payload order; Time values are already-scaled integers and
            // Dt values come straight from ConvertUnits.
            subfields.Add(new Subfield("AT9_TIME-A", at9TimeA.ToString()));
            subfields.Add(new Subfield("AT9_TIME-S", at9TimeS.ToString()));
            subfields.Add(new Subfield("AT9_TIME-L", at9TimeL.ToString()));
            subfields.Add(new Subfield("AT9_DT-A", at9DtA.ToString()));
            subfields.Add(new Subfield("AT9_DT-S", at9DtS.ToString()));
            subfields.Add(new Subfield("AT9_DT-L", at9DtL.ToString()));
            subfields.Add(new Subfield("AT10_TIME-A", at10TimeA.ToString()));
            subfields.Add(new Subfield("AT10_TIME-S", at10TimeS.ToString()));
            subfields.Add(new Subfield("AT10_TIME-L", at10TimeL.ToString()));
            subfields.Add(new Subfield("AT10_DT-A", at10DtA.ToString()));
            subfields.Add(new Subfield("AT10_DT-S", at10DtS.ToString()));
            subfields.Add(new Subfield("AT10_DT-L", at10DtL.ToString()));

            // Shows all 32 raw bytes, not the decoded values.
            this.valueString = dataBytes.HexArrayToString(" ");
            
        }
    }
}
