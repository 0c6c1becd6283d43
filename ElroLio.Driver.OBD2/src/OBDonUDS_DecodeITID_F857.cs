/*
 * Decodes the 32-byte big-endian response for identifier 0xF857 into two blocks of six values,
 * held in public fields and listed as named subfields. The constructor sets the identifier, the
 * description and an empty subfield list. Decode saves the raw bytes and sets errCode if the
 * received count is not 32. Otherwise it reads the 2-, 2- and 4-byte times and the 2-, 2- and
 * 4-byte deltas for each block, appends the subfields in that order and sets valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F857 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// These keep their zero or earlier values whenever a decode is rejected for its byte
        /// count.
        /// </summary>
        public uint at7TimeA = 0;
        public uint at7TimeS = 0;
        public uint at7TimeL = 0;
        public decimal at7DtA = 0;
        public decimal at7DtS = 0;
        public decimal at7DtL = 0;
        public uint at8TimeA = 0;
        public uint at8TimeS = 0;
        public uint at8TimeL = 0;
        public decimal at8DtA = 0;
        public decimal at8DtS = 0;
        public decimal at8DtL = 0;

        public OBDonUDS_DecodeITID_F857()
        {
            pid = 0xF857;
            description = "HD GHG Active Technology #7 and Active Technology #8";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(Byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // Only a count of exactly 32 passes. Anything shorter or longer sets InvalidBytesCount
            // and stops before any field is read.
            if (dataBytes.getReceivedBytesCount() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }
            // The two-byte times are multiplied by 10, so 0x03 0xE8 reads as 1000 and becomes
            // 10000.
            at7TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0));
            at7TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0));
            at7TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            // The two-byte deltas use width 16 and a step of 0.025, so a decoded 4 gives 0.100.
            at7DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(8).Take(2).Reverse().ToArray(), 0));
            at7DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(10).Take(2).Reverse().ToArray(), 0));
            // The four-byte delta uses width 32 and a step of 0.005.
            at7DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));
            // The second block is read at offsets 16 to 31, mirroring the first.
            at8TimeA = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(16).Take(2).Reverse().ToArray(), 0));
            at8TimeS = (uint)(10 * BitConverter.ToUInt16(dataBytes.Skip(18).Take(2).Reverse().ToArray(), 0));
            at8TimeL = (uint)(BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0));
            at8DtA = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(24).Take(2).Reverse().ToArray(), 0));
            at8DtS = 0.025M * General.decodeSignedToDecimal(16, BitConverter.ToUInt16(dataBytes.Skip(26).Take(2).Reverse().ToArray(), 0));
            at8DtL = 0.005M * General.decodeSignedToDecimal(32, BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0));
            // New subfields are appended after any that an earlier Decode left in the list.
            subfields.Add(General.newSubfield("AT7_TIME-A", at7TimeA.ToString()));
            subfields.Add(General.newSubfield("AT7_TIME-S", at7TimeS.ToString()));
            subfields.Add(General.newSubfield("AT7_TIME-L", at7TimeL.ToString()));
            subfields.Add(General.newSubfield("AT7_DT-A", at7DtA.ToString()));
            subfields.Add(General.newSubfield("AT7_DT-S", at7DtS.ToString()));
            subfields.Add(General.newSubfield("AT7_DT-L", at7DtL.ToString()));
            subfields.Add(General.newSubfield("AT8_TIME-A", at8TimeA.ToString()));
            subfields.Add(General.newSubfield("AT8_TIME-S", at8TimeS.ToString()));
            subfields.Add(General.newSubfield("AT8_TIME-L", at8TimeL.ToString()));
            subfields.Add(General.newSubfield("AT8_DT-A", at8DtA.ToString()));
            subfields.Add(General.newSubfield("AT8_DT-S", at8DtS.ToString()));
            subfields.Add(General.newSubfield("AT8_DT-L", at8DtL.ToString()));
            valueString = Helper.bytes2ReadableString(dataBytes);
        }
    }
}
