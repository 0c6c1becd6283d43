/*
 * Decodes fixed-length UDS ITID payloads for pids 0xF846 to 0xF849 and 0xF850 to 0xF853 into typed
 * public fields and a list of labelled display strings. Each class's constructor fixes its pid and
 * description and creates an empty subfields list. Decode keeps the input bytes and checks the
 * length that PidDecoderUtilities.GetUdsITIDLen reports against the class's fixed count. A
 * mismatch sets errCode and returns. Otherwise Decode reads big-endian unsigned integers at fixed
 * offsets, scales some of them, appends one Subfield per value in payload order and sets
 * valueString from the whole input last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// PID 0xF846: HD GHG Lifetime Data #2
    /// </summary>
    public class OBDonUDS_DecodeITID_F846 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Raw 32-bit value at offset 0 times 0.5, held as decimal so the half step survives; a raw
        /// 7 gives 3.5.
        /// </summary>
        public decimal engineFuelConsumptionLifetime;
        /// <summary>
        /// Unscaled 32-bit value from offset 4; the other uint fields here (offsets 12 and 20) are
        /// also unscaled.
        /// </summary>
        public uint idleRunTimeLifetime;
        public decimal engineIdleFuelConsumptionLifetime;
        public uint urbanSpeedRuntimeLifetime;
        public decimal positiveKineticEnergyNumeratorLifetime;
        public uint ptoRuntimeLifetime;
        public decimal ptoFuelConsumptionLifetime;

        /// <summary>
        /// The subfields list is created only here, never in Decode, so every Decode call on one
        /// instance appends to this same list.
        /// </summary>
        public OBDonUDS_DecodeITID_F846()
        {
            pid = 0xF846;
            description = "HD GHG Lifetime Data #2";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            // Stored before the length check, so dataBytes holds the latest input even when
            // decoding is rejected.
            this.dataBytes = dataBytes;
            // Seven 4-byte values make 28 bytes. Any other length sets errCode and returns before
            // any field, subfield or valueString is touched, so those keep their previous values.
            // A successful decode never writes errCode.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 28)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Skip and Take copy 4 bytes, and Reverse flips them because BitConverter reads in
            // host byte order; on a little-endian host this yields the big-endian value. For
            // example, 00 00 01 00 is 256, and 0.5M times 256 gives 128.0.
            engineFuelConsumptionLifetime = 0.5M * BitConverter.ToUInt32((dataBytes.Skip(0).Take(4).Reverse()).ToArray(), 0);
            idleRunTimeLifetime = BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);
            engineIdleFuelConsumptionLifetime = 0.5M * BitConverter.ToUInt32((dataBytes.Skip(8).Take(4).Reverse()).ToArray(), 0);
            urbanSpeedRuntimeLifetime = BitConverter.ToUInt32((dataBytes.Skip(12).Take(4).Reverse()).ToArray(), 0);
            // This multiply happens in decimal arithmetic, so a raw value above 858993459 does not
            // wrap around.
            positiveKineticEnergyNumeratorLifetime = 5M * BitConverter.ToUInt32((dataBytes.Skip(16).Take(4).Reverse()).ToArray(), 0);
            ptoRuntimeLifetime = BitConverter.ToUInt32((dataBytes.Skip(20).Take(4).Reverse()).ToArray(), 0);
            ptoFuelConsumptionLifetime = 0.5M * BitConverter.ToUInt32((dataBytes.Skip(24).Take(4).Reverse()).ToArray(), 0);

            // Entries are appended, so a second successful Decode on the same instance leaves two
            // sets in the list. N1 prints one decimal place with the current culture's group
            // separators; for example, 1234.5 shows as 1,234.5 under en-US.
            subfields.Add(new Subfield("Engine Fuel Consumption (Lifetime)", engineFuelConsumptionLifetime.ToString("N1")));
            subfields.Add(new Subfield("Idle Run Time (Lifetime)", idleRunTimeLifetime.ToString()));
            subfields.Add(new Subfield("Engine Idle Fuel Consumption (Lifetime)", engineIdleFuelConsumptionLifetime.ToString("N1")));
            subfields.Add(new Subfield("Urban Speed Run Time (Lifetime)", urbanSpeedRuntimeLifetime.ToString()));
            // No format string here, so the decimal prints at the scale the multiply produced: 5M
            // times a raw 3 gives 15.
            subfields.Add(new Subfield("Positive Kinetic Energy Numerator (Lifetime)", positiveKineticEnergyNumeratorLifetime.ToString()));
            subfields.Add(new Subfield("PTO Run Time (Lifetime)", ptoRuntimeLifetime.ToString()));
            subfields.Add(new Subfield("PTO Fuel Consumption (Lifetime)", ptoFuelConsumptionLifetime.ToString("N1")));

            // Reached only after the length check passed, and it uses the full input array.
            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF847: HD GHG PSA Data
    /// </summary>
    public class OBDonUDS_DecodeITID_F847 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Fields ending in A and S (the first two of each group) come from 2-byte values times 10.
        /// The third field of each group is a raw 4-byte value with no scale.
        /// </summary>
        public uint PsaCodeA;
        public uint psas;
        public uint psal;
        public uint InversePsaCodeA;
        public uint ipsas;
        public uint ipsal;
        public uint UrbanPsaCodeA;
        public uint upsas;
        public uint upsal;

        public OBDonUDS_DecodeITID_F847()
        {
            pid = 0xF847;
            description = "HD GHG PSA Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // Three groups of 2 + 2 + 4 bytes give the required 24.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // The ushort is promoted to int before the multiply, so even 65535 gives 655350
            // without overflow before the cast to uint. A raw 00 2A is 42 and is stored as 420.
            PsaCodeA = (uint)(10 * BitConverter.ToUInt16((dataBytes.Take(2).Reverse()).ToArray(), 0));
            psas = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0));
            // The 4-byte value at offset 4 is kept exactly as read.
            psal = BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);
            InversePsaCodeA = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(8).Take(2).Reverse()).ToArray(), 0));
            ipsas = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(10).Take(2).Reverse()).ToArray(), 0));
            ipsal = BitConverter.ToUInt32((dataBytes.Skip(12).Take(4).Reverse()).ToArray(), 0);
            UrbanPsaCodeA = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(16).Take(2).Reverse()).ToArray(), 0));
            upsas = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(18).Take(2).Reverse()).ToArray(), 0));
            upsal = BitConverter.ToUInt32((dataBytes.Skip(20).Take(4).Reverse()).ToArray(), 0);

            // Labels are added in the same order as the bytes in the payload, three per group.
            subfields.Add(new Subfield("PSA-A", PsaCodeA.ToString()));
            subfields.Add(new Subfield("PSA-S", psas.ToString()));
            subfields.Add(new Subfield("PSA-L", psal.ToString()));
            subfields.Add(new Subfield("IPSA-A", InversePsaCodeA.ToString()));
            subfields.Add(new Subfield("IPSA-S", ipsas.ToString()));
            subfields.Add(new Subfield("IPSA-L", ipsal.ToString()));
            subfields.Add(new Subfield("UPSA-A", UrbanPsaCodeA.ToString()));
            subfields.Add(new Subfield("UPSA-S", upsas.ToString()));
            subfields.Add(new Subfield("UPSA-L", upsal.ToString()));

            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF848: HD GHG Plug-in Hybrid Vehicle Distance Data
    /// </summary>
    public class OBDonUDS_DecodeITID_F848 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// The first two fields of each group are 2-byte raws times 0.25, and the third is a 4-byte
        /// raw times 0.005, all held as decimal.
        /// </summary>
        public decimal ChargeDepletingEngineOffDistanceA;
        public decimal cdeodts;
        public decimal ChargeDepletingEngineOffDistanceL;
        public decimal cderdta;
        public decimal cderdts;
        public decimal cderdtl;
        public decimal cidta;
        public decimal cidts;
        public decimal cidtl;

        public OBDonUDS_DecodeITID_F848()
        {
            pid = 0xF848;
            description = "HD GHG Plug-in Hybrid Vehicle Distance Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // Same 24-byte layout as 0xF847, three groups of 2 + 2 + 4 bytes.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Decimal multiplication adds the scales of both factors. A raw 01 90 is 400, and
            // 0.25M times 400 yields 100.00.
            ChargeDepletingEngineOffDistanceA  = 0.25M * BitConverter.ToUInt16((dataBytes.Take(2).Reverse()).ToArray(), 0);
            cdeodts  = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0);
            // A raw 1000 times 0.005M yields 5.000. The largest raw value, 4294967295, gives
            // 21474836.475, well inside decimal range.
            ChargeDepletingEngineOffDistanceL  = 0.005M * BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);
            cderdta  = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(8).Take(2).Reverse()).ToArray(), 0);
            cderdts  = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(10).Take(2).Reverse()).ToArray(), 0);
            cderdtl  = 0.005M * BitConverter.ToUInt32((dataBytes.Skip(12).Take(4).Reverse()).ToArray(), 0);
            cidta    = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(16).Take(2).Reverse()).ToArray(), 0);
            cidts    = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(18).Take(2).Reverse()).ToArray(), 0);
            cidtl    = 0.005M * BitConverter.ToUInt32((dataBytes.Skip(20).Take(4).Reverse()).ToArray(), 0);

            // Plain ToString, so the trailing zeros from the scaled multiply appear in the text,
            // as in 100.00.
            subfields.Add(new Subfield("CDEODT-A", ChargeDepletingEngineOffDistanceA.ToString()));
            subfields.Add(new Subfield("CDEODT-S", cdeodts.ToString()));
            subfields.Add(new Subfield("CDEODT-L", ChargeDepletingEngineOffDistanceL.ToString()));
            subfields.Add(new Subfield("CDERDT-A", cderdta.ToString()));
            subfields.Add(new Subfield("CDERDT-S", cderdts.ToString()));
            subfields.Add(new Subfield("CDERDT-L", cderdtl.ToString()));
            subfields.Add(new Subfield("CIDT-A", cidta.ToString()));
            subfields.Add(new Subfield("CIDT-S", cidts.ToString()));
            subfields.Add(new Subfield("CIDT-L", cidtl.ToString()));

            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF849: HD GHG Plug-in Hybrid Vehicle Fuel Data
    /// </summary>
    public class OBDonUDS_DecodeITID_F849 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// All six values are scaled by 0.5: the 2-byte ones at offsets 0, 2, 8 and 10 and the
        /// 4-byte ones at offsets 4 and 12.
        /// </summary>
        public decimal ChargeDepletingFuelA;
        public decimal ChargeDepletingFuelS;
        public decimal ChargeDepletingFuelL;
        public decimal cifca;
        public decimal cifcs;
        public decimal cifcl;

        public OBDonUDS_DecodeITID_F849()
        {
            pid = 0xF849;
            description = "HD GHG Plug-in Hybrid Vehicle Fuel Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // Two groups of 2 + 2 + 4 bytes give 16.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // A raw 00 03 is 3, and 0.5M times 3 gives 1.5.
            ChargeDepletingFuelA  = 0.5M * BitConverter.ToUInt16((dataBytes.Take(2).Reverse()).ToArray(), 0);
            ChargeDepletingFuelS  = 0.5M * BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0);
            ChargeDepletingFuelL  = 0.5M * BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);
            cifca  = 0.5M * BitConverter.ToUInt16((dataBytes.Skip(8).Take(2).Reverse()).ToArray(), 0);
            cifcs  = 0.5M * BitConverter.ToUInt16((dataBytes.Skip(10).Take(2).Reverse()).ToArray(), 0);
            cifcl  = 0.5M * BitConverter.ToUInt32((dataBytes.Skip(12).Take(4).Reverse()).ToArray(), 0);

            subfields.Add(new Subfield("CDFC-A", ChargeDepletingFuelA.ToString()));
            subfields.Add(new Subfield("CDFC-S", ChargeDepletingFuelS.ToString()));
            subfields.Add(new Subfield("CDFC-L", ChargeDepletingFuelL.ToString()));
            subfields.Add(new Subfield("CIFC-A", cifca.ToString()));
            subfields.Add(new Subfield("CIFC-S", cifcs.ToString()));
            subfields.Add(new Subfield("CIFC-L", cifcl.ToString()));

            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF850: HD GHG Plug-in Hybrid Vehicle Grid Data
    /// </summary>
    public class OBDonUDS_DecodeITID_F850 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// The ushort fields are unscaled 2-byte values. Only the third field of each group is
        /// scaled, by 0.000001, and stored as decimal.
        /// </summary>
        public ushort cdeogea;
        public ushort cdeoges;
        public decimal cdeogel;
        public ushort cdergea;
        public ushort cderges;
        public decimal cdergel;
        public ushort GridEnergyA;
        public ushort GridEnergyS;
        public decimal GridEnergyL;

        public OBDonUDS_DecodeITID_F850()
        {
            pid = 0xF850;
            description = "HD GHG Plug-in Hybrid Vehicle Grid Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // Three groups of 2 + 2 + 4 bytes give 24, the same layout as 0xF847 and 0xF848.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            cdeogea  = BitConverter.ToUInt16((dataBytes.Skip(0).Take(2).Reverse()).ToArray(), 0);
            cdeoges  = BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0);
            // A raw 2500000 gives 2.500000; the six-place scale stays visible in the CDEOGE-L
            // text.
            cdeogel  = 0.000001M * BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);
            cdergea  = BitConverter.ToUInt16((dataBytes.Skip(8).Take(2).Reverse()).ToArray(), 0);
            cderges  = BitConverter.ToUInt16((dataBytes.Skip(10).Take(2).Reverse()).ToArray(), 0);
            cdergel  = 0.000001M * BitConverter.ToUInt32((dataBytes.Skip(12).Take(4).Reverse()).ToArray(), 0);
            GridEnergyA      = BitConverter.ToUInt16((dataBytes.Skip(16).Take(2).Reverse()).ToArray(), 0);
            GridEnergyS      = BitConverter.ToUInt16((dataBytes.Skip(18).Take(2).Reverse()).ToArray(), 0);
            GridEnergyL      = 0.000001M * BitConverter.ToUInt32((dataBytes.Skip(20).Take(4).Reverse()).ToArray(), 0);

            subfields.Add(new Subfield("CDEOGE-A", cdeogea.ToString()));
            subfields.Add(new Subfield("CDEOGE-S", cdeoges.ToString()));
            subfields.Add(new Subfield("CDEOGE-L", cdeogel.ToString()));
            subfields.Add(new Subfield("CDERGE-A", cdergea.ToString()));
            subfields.Add(new Subfield("CDERGE-S", cderges.ToString()));
            subfields.Add(new Subfield("CDERGE-L", cdergel.ToString()));
            subfields.Add(new Subfield("GE-A", GridEnergyA.ToString()));
            subfields.Add(new Subfield("GE-S", GridEnergyS.ToString()));
            subfields.Add(new Subfield("GE-L", GridEnergyL.ToString()));

            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF851: HD GHG Active Technology: Stop-Start
    /// </summary>
    public class OBDonUDS_DecodeITID_F851 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// The first two come from 2-byte raws times 10; isstimel is the raw 4-byte value.
        /// </summary>
        public uint isstimea;
        public uint isstimes;
        public uint isstimel;

        public OBDonUDS_DecodeITID_F851()
        {
            pid = 0xF851;
            description = "HD GHG Active Technology: Stop-Start";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // One group of 2 + 2 + 4 bytes gives 8.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 8)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // A raw 01 00 is 256 and is stored as 2560, an int product cast to uint.
            isstimea = (uint)(10 * BitConverter.ToUInt16((dataBytes.Take(2).Reverse()).ToArray(), 0));
            isstimes = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0));
            isstimel = BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);

            subfields.Add(new Subfield("ISS_TIME-A", isstimea.ToString()));
            subfields.Add(new Subfield("ISS_TIME-S", isstimes.ToString()));
            subfields.Add(new Subfield("ISS_TIME-L", isstimel.ToString()));

            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF852: HD GHG Active Technology: Stop-Start
    /// </summary>
    public class OBDonUDS_DecodeITID_F852 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// All three are unscaled counters: two 2-byte values and one 4-byte value.
        /// </summary>
        public ushort AesCounterA;
        public ushort aescnts;
        public uint AesCounterL;

        public OBDonUDS_DecodeITID_F852()
        {
            pid = 0xF852;
            description = "HD GHG Active Technology: Stop-Start";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // Same 8-byte single-group layout as 0xF851, but no value is multiplied.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 8)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            AesCounterA = BitConverter.ToUInt16((dataBytes.Take(2).Reverse()).ToArray(), 0);
            aescnts = BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0);
            AesCounterL = BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);

            subfields.Add(new Subfield("AES_CNT-A", AesCounterA.ToString()));
            subfields.Add(new Subfield("AES_CNT-S", aescnts.ToString()));
            subfields.Add(new Subfield("AES_CNT-L", AesCounterL.ToString()));

            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }

    /// <summary>
    /// PID 0xF853: HD GHG Active Technology: Waste Heat Recovery
    /// </summary>
    public class OBDonUDS_DecodeITID_F853 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// The whrTime fields follow the 0xF851 pattern (2-byte values times 10, 4-byte raw). The
        /// whrDt fields follow the 0xF848 pattern (2-byte values times 0.25, 4-byte value times
        /// 0.005).
        /// </summary>
        public uint whrTimeA;
        public uint whrTimeS;
        public uint whrTimeL;
        public decimal whrDtA;
        public decimal whrDtS;
        public decimal whrDtL;

        public OBDonUDS_DecodeITID_F853()
        {
            pid = 0xF853;
            description = "HD GHG Active Technology: Waste Heat Recovery";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            // The whrTime group fills offsets 0 to 7 and the whrDt group fills 8 to 15, for 16 in
            // total.
            if (PidDecoderUtilities.GetUdsITIDLen(dataBytes) != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            whrTimeA = (uint)(10 * BitConverter.ToUInt16((dataBytes.Take(2).Reverse()).ToArray(), 0));
            whrTimeS = (uint)(10 * BitConverter.ToUInt16((dataBytes.Skip(2).Take(2).Reverse()).ToArray(), 0));
            whrTimeL = BitConverter.ToUInt32((dataBytes.Skip(4).Take(4).Reverse()).ToArray(), 0);
            whrDtA   = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(8).Take(2).Reverse()).ToArray(), 0);
            whrDtS   = 0.25M * BitConverter.ToUInt16((dataBytes.Skip(10).Take(2).Reverse()).ToArray(), 0);
            // A raw 200 times 0.005M gives 1.000, which prints with its three decimal places.
            whrDtL   = 0.005M * BitConverter.ToUInt32((dataBytes.Skip(12).Take(4).Reverse()).ToArray(), 0);

            subfields.Add(new Subfield("WHR_TIME-A", whrTimeA.ToString()));
            subfields.Add(new Subfield("WHR_TIME-S", whrTimeS.ToString()));
            subfields.Add(new Subfield("WHR_TIME-L", whrTimeL.ToString()));
            subfields.Add(new Subfield("WHR_DT-A", whrDtA.ToString()));
            subfields.Add(new Subfield("WHR_DT-S", whrDtS.ToString()));
            subfields.Add(new Subfield("WHR_DT-L", whrDtL.ToString()));

            // As in every class here, valueString is set last and only when the length check
            // passed.
            valueString = PidDecoderUtilities.HexAsString(dataBytes);
        }
    }
}
