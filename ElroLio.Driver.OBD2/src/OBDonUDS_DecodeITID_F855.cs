/*
 * Decodes the 32-byte big-endian response for identifier 0xF855 into two blocks of six values
 * each, stored in public fields and published as named subfields. The constructor sets the
 * identifier, the description and an empty subfield list. Decode keeps the raw bytes and sets
 * errCode if the received count is not 32. Otherwise it converts each slice, scales it, appends
 * twelve subfields in byte order and sets valueString from the raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F855 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// The "3" fields come from bytes 0 to 15 and the "4" fields from bytes 16 to 31. Unless a
        /// decode succeeds, they stay at zero or keep their earlier values.
        /// </summary>
        public uint at3TimeA = 0;
        public uint at3TimeS = 0;
        public uint at3TimeL = 0;
        public decimal at3DtA = 0;
        public decimal at3DtS = 0;
        public decimal at3DtL = 0;
        public uint at4TimeA = 0;
        public uint at4TimeS = 0;
        public uint at4TimeL = 0;
        public decimal at4DtA = 0;
        public decimal at4DtS = 0;
        public decimal at4DtL = 0;

        public OBDonUDS_DecodeITID_F855()
        {
            pid = 0xF855;
            description = "HD GHG Active Technology #3 and Active Technology #4";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(Byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // An early return here leaves the fields, the subfields and valueString untouched,
            // with only errCode and dataBytes set.
            if (dataBytes.getReceivedBytesCount() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }
            // The int product 10 times a ushort fits before the cast, since the largest is 655350.
            // For example, 0x00 0x64 reads as 100 and becomes 1000.
            at3TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0));
            at3TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0));
            at3TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            at3DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray(), 0));
            at3DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray(), 0));
            // The four-byte delta uses width 32 and a finer step of 0.005, so a decoded 200 gives
            // 1.000.
            at3DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));
            // This uses the same offsets as the first block plus 16.
            at4TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray(), 0));
            at4TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray(), 0));
            at4TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0));
            at4DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray(), 0));
            at4DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray(), 0));
            at4DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0));
            // Subfield labels follow the byte order, so consumers see the "3" values before the
            // "4" values. Each value is stored as a string.
            subfields.Add(General.newSubfield("AT3_TIME-A", at3TimeA.ToString()));
            subfields.Add(General.newSubfield("AT3_TIME-S", at3TimeS.ToString()));
            subfields.Add(General.newSubfield("AT3_TIME-L", at3TimeL.ToString()));
            subfields.Add(General.newSubfield("AT3_DT-A", at3DtA.ToString()));
            subfields.Add(General.newSubfield("AT3_DT-S", at3DtS.ToString()));
            subfields.Add(General.newSubfield("AT3_DT-L", at3DtL.ToString()));
            subfields.Add(General.newSubfield("AT4_TIME-A", at4TimeA.ToString()));
            subfields.Add(General.newSubfield("AT4_TIME-S", at4TimeS.ToString()));
            subfields.Add(General.newSubfield("AT4_TIME-L", at4TimeL.ToString()));
            subfields.Add(General.newSubfield("AT4_DT-A", at4DtA.ToString()));
            subfields.Add(General.newSubfield("AT4_DT-S", at4DtS.ToString()));
            subfields.Add(General.newSubfield("AT4_DT-L", at4DtL.ToString()));
            // The readable copy is built from the whole raw array.
            valueString = Helper.bytes2ReadableString(dataBytes);
        }
    }
}
