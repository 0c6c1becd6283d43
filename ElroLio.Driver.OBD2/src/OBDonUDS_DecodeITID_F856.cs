/*
 * Decodes the 32-byte big-endian response for identifier 0xF856 into twelve public values and
 * matching named subfields, in two blocks of 16 bytes. The constructor fixes the identifier and
 * the description and creates the subfield list. Decode keeps the raw bytes and sets errCode if
 * the received count is not 32. Otherwise each block yields three times and three scaled deltas,
 * which are appended as subfields before valueString is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F856 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// These are filled only by a successful Decode, in the same order as the bytes they come
        /// from.
        /// </summary>
        public uint at5TimeA = 0;
        public uint at5TimeS = 0;
        public uint at5TimeL = 0;
        public decimal at5DtA = 0;
        public decimal at5DtS = 0;
        public decimal at5DtL = 0;
        public uint at6TimeA = 0;
        public uint at6TimeS = 0;
        public uint at6TimeL = 0;
        public decimal at6DtA = 0;
        public decimal at6DtS = 0;
        public decimal at6DtL = 0;

        public OBDonUDS_DecodeITID_F856()
        {
            pid = 0xF856;
            description = "HD GHG Active Technology #5 and Active Technology #6";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(Byte[] dataBytes)
        {
            // This is assigned before validation, so a rejected response is still available as
            // dataBytes.
            this.dataBytes = dataBytes;
            if (dataBytes.getReceivedBytesCount() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }
            // Take, Reverse and ToArray turn each big-endian slice into the byte order
            // BitConverter reads on a little-endian host. For example, 0x00 0x0A reads as 10 and
            // is stored as 100.
            at5TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0));
            at5TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0));
            // The bytes at offsets 4 to 7 form a 32-bit time, which is kept unscaled.
            at5TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            // The bit width and the raw value are passed to General.decodeSignedToDecimal. The
            // result is multiplied by 0.025, so a decoded 80 gives 2.000.
            at5DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray(), 0));
            at5DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray(), 0));
            at5DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));
            // The "6" block starts at offset 16 and repeats the same six-field layout.
            at6TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray(), 0));
            at6TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray(), 0));
            at6TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0));
            at6DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray(), 0));
            at6DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray(), 0));
            at6DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0));
            // Appending means a reused instance gains a second set of twelve subfields on each
            // extra Decode call.
            subfields.Add(General.newSubfield("AT5_TIME-A", at5TimeA.ToString()));
            subfields.Add(General.newSubfield("AT5_TIME-S", at5TimeS.ToString()));
            subfields.Add(General.newSubfield("AT5_TIME-L", at5TimeL.ToString()));
            subfields.Add(General.newSubfield("AT5_DT-A", at5DtA.ToString()));
            subfields.Add(General.newSubfield("AT5_DT-S", at5DtS.ToString()));
            subfields.Add(General.newSubfield("AT5_DT-L", at5DtL.ToString()));
            subfields.Add(General.newSubfield("AT6_TIME-A", at6TimeA.ToString()));
            subfields.Add(General.newSubfield("AT6_TIME-S", at6TimeS.ToString()));
            subfields.Add(General.newSubfield("AT6_TIME-L", at6TimeL.ToString()));
            subfields.Add(General.newSubfield("AT6_DT-A", at6DtA.ToString()));
            subfields.Add(General.newSubfield("AT6_DT-S", at6DtS.ToString()));
            subfields.Add(General.newSubfield("AT6_DT-L", at6DtL.ToString()));
            valueString = Helper.bytes2ReadableString(dataBytes);
        }
    }
}
