/*
 * Decodes a 32-byte F816 response into eight unsigned 32-bit counters, each kept in a public field
 * and also appended as a labelled Subfield. The constructor sets the identifier, marks the decoder
 * as having sub-fields and creates the empty list that Decode fills. Decode stores the raw bytes
 * and rejects any length other than 32 by setting errCode and returning. Otherwise it reads eight
 * consecutive 4-byte big-endian words and sets valueString to the raw hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Vehicle Operation Data - Engine Run/Idle Time – Event
    /// </summary>
    public class OBDonUDS_DecodeITID_F816 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Fields come in Recent/Lifetime pairs, in the same order as the 4-byte words in the
        /// response, at offsets 0 to 28 in steps of 4.
        /// </summary>
        public uint ignitionCounterRecent;
        public uint ignitionCounterLifetime;
        public uint fueledEngineOperationIgnitionCycleCounterRecent;
        public uint fueledEngineOperationIgnitionCycleCounterLifetime;
        public uint totalEngineRunTimeRecent;
        public uint totalEngineRunTimeLifetime;
        public uint totalIdleEngineRunTimeRecent;
        public uint totalIdleEngineRunTimeLifetime;

        public OBDonUDS_DecodeITID_F816()
        {
            pid = 0xF816;
            description = "Vehicle Operation Data - Engine Run/Idle Time";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Eight 4-byte words fill exactly 32 bytes, so a payload of any other length is not
            // partly decoded.
            if (dataBytes.Count() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is not 32 bytes of data. */
                return;
            }

            // Each word arrives most significant byte first and is reversed before BitConverter,
            // which reads in host order: on a little-endian host, bytes 00 00 01 2C become 2C 01
            // 00 00, giving 300.
            ignitionCounterRecent = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            ignitionCounterLifetime = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            fueledEngineOperationIgnitionCycleCounterRecent = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            fueledEngineOperationIgnitionCycleCounterLifetime = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);
            totalEngineRunTimeRecent = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            totalEngineRunTimeLifetime = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);
            totalIdleEngineRunTimeRecent = BitConverter.ToUInt32(dataBytes.Skip(24).Take(4).Reverse().ToArray(), 0);
            totalIdleEngineRunTimeLifetime = BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0);

            subfields.Add(new Subfield("Ignition Counter (Recent)", ignitionCounterRecent.ToString()));
            subfields.Add(new Subfield("Ignition Counter (Lifetime)", ignitionCounterLifetime.ToString()));
            subfields.Add(new Subfield("Fueled Engine Operation Ignition Cycle Counter (Recent)", fueledEngineOperationIgnitionCycleCounterRecent.ToString()));
            subfields.Add(new Subfield("Fueled Engine Operation Ignition Cycle Counter (Lifetime)", fueledEngineOperationIgnitionCycleCounterLifetime.ToString()));
            subfields.Add(new Subfield("Total Engine Run Time (Recent)", totalEngineRunTimeRecent.ToString()));
            subfields.Add(new Subfield("Total Engine Run Time (Lifetime)", totalEngineRunTimeLifetime.ToString()));
            subfields.Add(new Subfield("Total Idle Engine Run Time (Recent)", totalIdleEngineRunTimeRecent.ToString()));
            subfields.Add(new Subfield("Total Idle Engine Run Time (Lifetime)", totalIdleEngineRunTimeLifetime.ToString()));

            // The summary value is the raw payload as hyphen-separated hex pairs such as
            // "00-00-01-2C", not a decoded number.
            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
