/*
 * Decodes a 24-byte F81A response into six decimal values, each a 4-byte big-endian unsigned word
 * scaled by 0.1. The constructor prepares an empty Subfield list. Decode checks the length, fills
 * the R/L field pairs in wire order and appends one Subfield per value. It also puts the raw bytes
 * as hex into valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Plug-In Hybrid Vehicle Distance Data - Distance (0)
    /// </summary>
    public class OBDonUDS_DecodeITID_F81A : OBDonUDS_DecodeITIDBase
    {
        public decimal cdeodtR;
        public decimal cdeodtL;
        public decimal cderdtR;
        public decimal cderdtL;
        public decimal cidtR;
        public decimal cidtL;

        public OBDonUDS_DecodeITID_F81A()
        {
            pid = 0xF81A;
            description = "Plug-in Hybrid Vehicle Distance Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Any count other than 24 sets errCode and returns, leaving the fields at their
            // previous values and adding no subfields.
            if (dataBytes.Count() != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is not 24 bytes of data. */
                return;
            }

            // The 0.1 scale gives one decimal place: raw 00 00 27 10 (10000) becomes 1000.0. The
            // largest word, 4294967295, gives 429496729.5, which decimal holds exactly.
            cdeodtR = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0));
            cdeodtL = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            cderdtR = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0));
            cderdtL = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));
            cidtR = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0));
            cidtL = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0));

            // Labels are the field names in upper case with R or L after a hyphen, in the same
            // order in which the words were read.
            subfields.Add(new Subfield("CDEODT-R", cdeodtR.ToString("N1")));
            subfields.Add(new Subfield("CDEODT-L", cdeodtL.ToString("N1")));
            subfields.Add(new Subfield("CDERDT-R", cderdtR.ToString("N1")));
            subfields.Add(new Subfield("CDERDT-L", cderdtL.ToString("N1")));
            subfields.Add(new Subfield("CIDT-R", cidtR.ToString("N1")));
            subfields.Add(new Subfield("CIDT-L", cidtL.ToString("N1")));

            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
