/*
 * Decodes a 24-byte F819 response into six unscaled unsigned 32-bit time counters. Each counter is
 * held in a public field and also appended as a labelled Subfield. Decode stores the bytes,
 * requires exactly 24 of them and sets valueString to the raw hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Vehicle Operation Data - PSA – Time (s)
    /// </summary>
    public class OBDonUDS_DecodeITID_F819 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Fields pair as R then L for each of three quantities. The Subfield labels below tie R to
        /// Recent and L to Lifetime, and the words are read in this declaration order.
        /// </summary>
        public uint psaR;
        public uint psaL;
        public uint ipsaR;
        public uint ipsaL;
        public uint cpsaR;
        public uint cpsaL;

        public OBDonUDS_DecodeITID_F819()
        {
            pid = 0xF819;
            description = "Vehicle Operation Data - PSA";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Six 4-byte words make 24 bytes. Any other count sets errCode and returns before the
            // decoded fields or subfields change.
            if (dataBytes.Count() != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is not 24 bytes of data. */
                return;
            }

            // Reverse puts each big-endian word into host order for BitConverter on a
            // little-endian host, so bytes 00 01 51 80 give 86400.
            psaR = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            psaL = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            ipsaR = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            ipsaL = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);
            cpsaR = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            cpsaL = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);

            subfields.Add(new Subfield("Total Propulsion System Active Time (Recent)", psaR.ToString()));
            subfields.Add(new Subfield("Total Propulsion System Active Time (Lifetime)", psaL.ToString()));
            subfields.Add(new Subfield("Total Idle Propulsion System Active Time (Recent)", ipsaR.ToString()));
            subfields.Add(new Subfield("Total Idle Propulsion System Active Time (Lifetime)", ipsaL.ToString()));
            subfields.Add(new Subfield("Total City Propulsion System Active Time (Recent)", cpsaR.ToString()));
            subfields.Add(new Subfield("Total City Propulsion System Active Time (Lifetime)", cpsaL.ToString()));

            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
