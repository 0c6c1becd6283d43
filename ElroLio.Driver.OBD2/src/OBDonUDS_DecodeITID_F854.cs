/*
 * Decodes the 32-byte big-endian response for identifier 0xF854 into twelve public values, six for
 * each of two technology blocks, and publishes each value as a named subfield. The constructor
 * sets the identifier, the description and an empty subfield list. Decode stores the raw bytes and
 * sets errCode if the received count is not 32. Otherwise it fills the fields, appends the
 * subfields in byte order and sets valueString from the raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F854 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// These hold the last successful decode. A rejected decode leaves them at zero or at their
        /// earlier values.
        /// </summary>
        public uint at1TimeA = 0;
        public uint at1TimeS = 0;
        public uint at1TimeL = 0;
        public decimal at1DtA = 0;
        public decimal at1DtS = 0;
        public decimal at1DtL = 0;
        public uint at2TimeA = 0;
        public uint at2TimeS = 0;
        public uint at2TimeL = 0;
        public decimal at2DtA = 0;
        public decimal at2DtS = 0;
        public decimal at2DtL = 0;

        public OBDonUDS_DecodeITID_F854()
        {
            pid = 0xF854;
            description = "HD GHG Active Technology #1 and Active Technology #2";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(Byte[] dataBytes)
        {
            // This is stored before the length check, so the raw bytes are kept even when the
            // count is rejected.
            this.dataBytes = dataBytes;
            if (dataBytes.getReceivedBytesCount() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }
            // Each 16-byte block is laid out as 2, 2 and 4 time bytes, then 2, 2 and 4 delta
            // bytes. Reverse puts the big-endian pair in the order BitConverter reads on a
            // little-endian host, so 0x01 0x2C reads as 300 and is stored as 3000.
            at1TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0));
            at1TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0));
            // The four-byte time is taken as read, with no factor of 10.
            at1TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            // The raw value and its bit width go to General.decodeSignedToDecimal, and the result
            // is scaled by 0.025. A decoded 40 gives 1.000.
            at1DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray(), 0));
            at1DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray(), 0));
            at1DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));
            // The second block repeats the first block's layout at offset 16.
            at2TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray(), 0));
            at2TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray(), 0));
            at2TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0));
            at2DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray(), 0));
            at2DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray(), 0));
            at2DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0));
            // Subfields are appended, not replaced, so a second Decode call on the same instance
            // adds another twelve after the first set.
            subfields.Add(General.newSubfield("AT1_TIME-A", at1TimeA.ToString()));
            subfields.Add(General.newSubfield("AT1_TIME-S", at1TimeS.ToString()));
            subfields.Add(General.newSubfield("AT1_TIME-L", at1TimeL.ToString()));
            subfields.Add(General.newSubfield("AT1_DT-A", at1DtA.ToString()));
            subfields.Add(General.newSubfield("AT1_DT-S", at1DtS.ToString()));
            subfields.Add(General.newSubfield("AT1_DT-L", at1DtL.ToString()));
            subfields.Add(General.newSubfield("AT2_TIME-A", at2TimeA.ToString()));
            subfields.Add(General.newSubfield("AT2_TIME-S", at2TimeS.ToString()));
            subfields.Add(General.newSubfield("AT2_TIME-L", at2TimeL.ToString()));
            subfields.Add(General.newSubfield("AT2_DT-A", at2DtA.ToString()));
            subfields.Add(General.newSubfield("AT2_DT-S", at2DtS.ToString()));
            subfields.Add(General.newSubfield("AT2_DT-L", at2DtL.ToString()));
            valueString = Helper.bytes2ReadableString(dataBytes);
        }
    }
}
