/*
 * Decodes a 24-byte F81C response into six decimals in three R/L pairs, each a 4-byte big-endian
 * unsigned word scaled by 0.1. Decode stores the bytes, checks the exact length and fills the
 * fields in wire order. It then appends one Subfield per value and sets valueString to the raw
 * hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Plug-In Hybrid Vehicle Grid Data - Distance (0)
    /// </summary>
    public class OBDonUDS_DecodeITID_F81C : OBDonUDS_DecodeITIDBase
    {
        public decimal cdeogeR;
        public decimal cdeogeL;
        public decimal cdergeR;
        public decimal cdergeL;
        public decimal geR;
        public decimal geL;

        public OBDonUDS_DecodeITID_F81C()
        {
            pid = 0xF81C;
            description = "Plug-in Hybrid Vehicle Grid Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Exactly six 4-byte words are expected; otherwise errCode is set and nothing is
            // decoded.
            if (dataBytes.Count() != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is not 24 bytes of data. */
                return;
            }

            // Each word is reversed into host order before BitConverter on a little-endian host
            // and then scaled, so 00 00 00 7B (123) becomes 12.3.
            cdeogeR = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0));
            cdeogeL = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            cdergeR = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0));
            cdergeL = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));
            geR = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0));
            geL = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0));

            // "N1" keeps the one decimal place of the 0.1 scale. Subfields are appended, in wire
            // order, to the list built in the constructor.
            subfields.Add(new Subfield("CDEOGE-R", cdeogeR.ToString("N1")));
            subfields.Add(new Subfield("CDEOGE-L", cdeogeL.ToString("N1")));
            subfields.Add(new Subfield("CDERGE-R", cdergeR.ToString("N1")));
            subfields.Add(new Subfield("CDERGE-L", cdergeL.ToString("N1")));
            subfields.Add(new Subfield("GE-R", geR.ToString("N1")));
            subfields.Add(new Subfield("GE-L", geL.ToString("N1")));

            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
