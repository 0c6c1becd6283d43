/*
 * Decodes a 16-byte response for identifier 0xF827 into four unsigned 32-bit counters. The input
 * is length-checked, split into four 4-byte groups read with the most significant byte first, and
 * stored in the public fields. Each value is then listed as a named Subfield, and valueString is
 * set to the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Uses the inherited header fields and subfields list; the constructor sets them and Decode
    /// appends to the list.
    /// </summary>
    public class OBDonUDS_DecodeITID_F827 : OBDonUDS_DecodeITIDBase
    {
        #region -- CLASS CONSTRUCTOR ------------------------------------------

        public OBDonUDS_DecodeITID_F827()
        {
            pid = 0xF827;
            description = "Off-cycle Credit Technology #3 Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            // This is the only place the list is made, so a second successful Decode leaves eight
            // entries, not four.
            subfields = new List<Subfield>();
        }

        #endregion

        #region -- PUBLIC ENUMS -----------------------------------------------
        #endregion

        #region -- PUBLIC PROPERTIES ------------------------------------------

        public UInt32 occt3Time1R;
        public UInt32 occt3Time2R;
        public UInt32 occt3Time1L;
        public UInt32 occt3Time2L;

        #endregion

        #region -- PROTECTED ENUMS --------------------------------------------
        #endregion

        #region -- DECODER METHODS (InternalDecodingEngine, ManualDecodingEngine, AutomaticDecodingEngine, Decode) --

        public override void Decode(byte[] dataBytes)
        {
            // Assigned ahead of validation, so a wrong-length input is still kept.
            this.dataBytes = dataBytes;
            //Ensure enough bytes
            if (dataBytes.Count() != 16)
            {
                // A length other than 16 stops here with the fields, subfields and valueString
                // unchanged. A null array makes Count() throw ArgumentNullException.
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Reverse puts the most significant byte last for BitConverter on a little-endian
            // host: 00 00 00 0A decodes as 10.
            occt3Time1R = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            occt3Time2R = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            occt3Time1L = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            occt3Time2L = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            subfields.Add(new Subfield("OCCT3_TIME1-R", occt3Time1R.ToString()));
            subfields.Add(new Subfield("OCCT3_TIME2-R", occt3Time2R.ToString()));
            subfields.Add(new Subfield("OCCT3_TIME1-L", occt3Time1L.ToString()));
            subfields.Add(new Subfield("OCCT3_TIME2-L", occt3Time2L.ToString()));
            // Hex form of all 16 input bytes, written after the subfields.
            valueString = byteMath.convBytesToHexString(dataBytes);

        }
     
        #endregion
    }
}
