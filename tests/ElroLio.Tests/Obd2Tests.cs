using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.OBD2.Defines;
using ElroLio.Driver.OBD2.Defines.OBD2;
using ElroLio.Driver.OBD2.Manufacturers.DCX;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.OBD2.Types;
using Xunit;
using static ElroLio.Driver.OBD2.Defines.User;

namespace ElroLio.Tests
{
    // Folder 001: the OBD2 driver against the simulated PassThru device and vehicle (stubs/PassThruSim), through
    // the J2534 layer. The vehicle holds VIN 1E4SM58NXAB100001, stored P0300 P0171 and pending P0420.
    [Collection("PassThruSim")]
    public class Obd2Tests : IDisposable
    {
        private const uint ResetVehicle = 0x7F530001;   // vendor ioctl of the simulated device
        private const string Vin = "1E4SM58NXAB100001";

        public Obd2Tests()
        {
            J2534DLL.Instance.LoadDriver(J2534Tests.Sim());
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", null);
            Assert.Equal(0u, OBD2_C.Instance.CONNECT.OpenJ2534());
            J2534DLL.Instance.PTIOCTL(OBD2_C.Instance.CONNECT.DeviceID, ResetVehicle, IntPtr.Zero, IntPtr.Zero);
        }

        public void Dispose()
        {
            OBD2_C.Instance.OBD2Disconnect();
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", null);
            J2534DLL.Instance.UnLoadDriver();
        }

        private static uint Detect()
        {
            uint ch = 0, proto = 0;
            Assert.Equal(0u, OBD2_C.Instance.OBD2AutoDetectProtocol(ref ch, ref proto));
            return proto;
        }

        // Only the K-line KWP2000 bus is fitted: detection falls through CAN, both J1850 and ISO9141.
        [Fact]
        public void AutoDetectFindsTheFittedBus()
        {
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", "ISO14230");
            Assert.Equal(4u, Detect());
            Assert.Equal(4u, ElroLio.Shared.Globals.ulProtoID);
            Assert.NotNull(OBD2_FUNCTIONS.Instance.GetProtocolObject());
        }

        [Fact]
        public void NoAnsweringBusIsAConnectionError()
        {
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", "NONE");
            uint ch = 0, proto = 0;
            Assert.Equal((uint)enumOBDC.OBD2_CONNECTION_ERROR, OBD2_C.Instance.OBD2AutoDetectProtocol(ref ch, ref proto));
            Assert.False(OBD2_C.Instance.CONNECT.IsConnected);
        }

        // On ISO9141 the VIN comes in five messages, all of which are read.
        [Theory]
        [InlineData(null)]
        [InlineData("ISO9141")]
        public void ReadsTheVinWithService09(string bus)
        {
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", bus);
            Detect();
            byte[] vin = new byte[64];
            Assert.Equal(0u, Obd2_Pids.Instance.OBD2GetVIN(ref vin, 64));
            Assert.Equal(Vin, Encoding.ASCII.GetString(vin, 0, 17));
        }

        [Fact]
        public void ReadsTheVinOverUds()
        {
            Assert.True(OBDonUDS.AutoDetectUDSProtocol(true));
            byte[] vin;
            Assert.Equal(0, OBDonUDS.GetVIN_11bit(out vin));
            Assert.Equal(Vin, Encoding.ASCII.GetString(vin));
        }

        [Fact]
        public void ReportsStoredAndPendingDtcsAndClearsThem()
        {
            Detect();
            OBD2_DTC[] dtcs = new OBD2_DTC[50];
            int n = 50;
            short mil = 0;
            OBD2_DTC_STATS stats;
            Assert.Equal(0u, OBD2_C.Instance.OBD2ReportDTCs(ref dtcs, ref n, ref mil, out stats));
            Assert.Equal(new short[] { 0x0300, 0x0171, 0x0420 }, dtcs.Take(n).Select(d => d.DTC).ToArray());
            Assert.Equal(2, stats.NumDTCFromSvc03);
            Assert.Equal(1, stats.NumDTCFromSvc07);
            Assert.Equal(1, mil);
            Assert.Equal(0x7E8, dtcs[0].EcuAddr);

            Assert.Equal(0u, OBD2_C.Instance.OBD2ClearDTCs());
            Assert.Equal(0u, OBD2_C.Instance.OBD2ReportDTCs(ref dtcs, ref n, ref mil, out stats));
            Assert.Equal(0, n);
            Assert.Equal(0, mil);
        }

        // Readiness reads MIL and DTC count from the first data byte of 62 F4 01.
        [Fact]
        public void ReadsSupportedItidsAndDecodesThem()
        {
            Assert.True(OBDonUDS.AutoDetectUDSProtocol(true));
            OBDonUDS.GetSupportedITIDs();
            List<OBDonUDS_DecodeITIDBase> r = OBDonUDS.ReadITIDData(new ushort[] { 0xF80C, 0xF802, 0xF878, 0xF8FE, 0xF821, 0xF858 });
            Assert.Equal(PidDecoderErrorCode.None, r[0].errCode);
            Assert.Equal(0xF80C, r[0].pid);
            Assert.StartsWith("(00 00 07 E8): ", r[0].valueString);
            Assert.Equal(PidDecoderErrorCode.None, r[2].errCode);
            // F878 08 09 0A 0B: rated power 0x0809 / 2 kW, rated speed 0x0A0B / 4 rpm, fractions kept.
            Assert.Equal(1028.5m, ((OBDonUDS_DecodeITID_F878)r[2]).engineRatedPower);
            Assert.Equal(642.75m, ((OBDonUDS_DecodeITID_F878)r[2]).engineRatedSpeed);
            Assert.Equal(PidDecoderErrorCode.NotSupported, r[3].errCode);
            // F821: each DSM timer pair is listed as one R and one L value.
            Assert.Equal(5, r[4].subfields.Count(f => f.name.EndsWith("-R")));
            Assert.Equal(5, r[4].subfields.Count(f => f.name.EndsWith("-L")));
            // F858 bytes 8-11 are 00 01 02 03: the 16-bit deltas take 0.025 per bit.
            Assert.Equal(0.025m, ((OBDonUDS_DecodeITID_F858)r[5]).at9DtA);
            Assert.Equal(12.875m, ((OBDonUDS_DecodeITID_F858)r[5]).at9DtS);
            // F846: five times the largest raw kinetic energy count does not wrap around.
            var f846 = new OBDonUDS_DecodeITID_F846();
            f846.Decode(Enumerable.Repeat((byte)0xFF, 28).ToArray());
            Assert.Equal(5m * uint.MaxValue, f846.positiveKineticEnergyNumeratorLifetime);

            int dtcs;
            bool mil;
            OBDonUDS.GetIMReadinessData(out dtcs, out mil);
            Assert.Equal(2, dtcs);
            Assert.True(mil);
        }

        // An identifier the ECU refuses (7F 22 31) is reported as not queryable.
        [Fact]
        public void NegativeResponseIsUnableToQuery()
        {
            Assert.True(OBDonUDS.AutoDetectUDSProtocol(true));
            OBDonUDS_DecodePIDBase r = OBDonUDS.ReadPIDData(new ushort[] { 0xF4FE }).Single();
            Assert.Equal(PidDecoderErrorCode.UnableToQuery, r.errCode);
            OBDonUDS_DecodePIDBase rpm = OBDonUDS.ReadPIDData(new ushort[] { 0xF40C }).Single();
            Assert.Equal("750", rpm.valueString);
        }

        [Fact]
        public void ReadsMemoryByAddress()
        {
            Detect();
            uint ret = OBD2_C.Instance.FUNCTIONS.ReadByAddress(0x7E0, 0x23, new byte[] { 0x12, 0x34 }, new byte[] { 0x04 }, 0x40, true);
            Assert.Equal(0u, ret);
            OBD2_MSG[] r = OBD2_FUNCTIONS.Instance.GetProtocolObject().ReadUntilEndCommand().GetAllValidResponses(0x23);
            byte[] expected = Enumerable.Range(0x1234, 4).Select(a => (byte)(a * 31 + 7)).ToArray();
            Assert.Equal(expected, r.Single().ExtraData.Skip(1).ToArray());

            // A reply longer than half the message buffer (0x900 bytes) is taken whole.
            Assert.Equal(0u, OBD2_C.Instance.FUNCTIONS.ReadByAddress(0x7E0, 0x23, new byte[] { 0x12, 0x34 }, new byte[] { 0x09, 0x00 }, 0x40, true));
            r = OBD2_FUNCTIONS.Instance.GetProtocolObject().ReadUntilEndCommand().GetAllValidResponses(0x23);
            Assert.Equal(0x900, r.Single().ExtraData.Length - 1);
        }

        // Chrysler 29-bit module: the VIN write is refused until the seed/key exchange has unlocked it.
        [Fact]
        public void ChryslerVinWriteNeedsTheSeedKeyExchange()
        {
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", "CAN29");
            uint dev = 0, ch = 0;
            byte ecu = 0;
            DCX_defs.DCX_OBD_PROTOCOL proto = DCX_defs.DCX_OBD_PROTOCOL.INVALID_OBD;
            Assert.Equal(0u, OBD2_C.Instance.DCXAutoDetectProtocol(ref dev, ref ch, ref ecu, ref proto));
            Assert.Equal(DCX_defs.DCX_OBD_PROTOCOL.DCX_CAN_EFF, proto);
            var dcx = new DCX_Utils();
            byte[] newVin = Encoding.ASCII.GetBytes("1C3CCBAB5CN100002");
            SaveState state = new SaveState(0);
            Assert.Equal(0x33u, dcx.write_VIN_2610(dev, ch, newVin, ref state));   // security access denied
            Assert.False(state.Retry);
            Assert.Equal(0u, dcx.do_seed_key_exchange_2610(dev, ch, 0));
            Assert.Equal(0u, dcx.write_VIN_2610(dev, ch, newVin, ref state));
            byte[] vin = new byte[32];
            Assert.Equal(0u, dcx.read_VIN_2610(dev, ch, vin));
            Assert.Equal("1C3CCBAB5CN100002", Encoding.ASCII.GetString(vin, 0, 17));
        }

        // A physical 22 F1 90 typed as in the direct-command dialog; the reader keeps reading until nothing is left.
        [Fact]
        public void RawCommandIsWrittenAndReadUntilQuiet()
        {
            Detect();
            ProtocolBase po = OBD2_FUNCTIONS.Instance.GetProtocolObject();
            var cmd = new ProtocolCommandObject { Command = 0x22, Data = new byte[] { 0xF1, 0x90 }, Flags = 0x40 };
            cmd.SetAyAddressViaString("00 00 07 E0");
            Assert.Equal(0u, po.WriteCommand(cmd));
            OBD2_MSG_ARRAY replies = po.ReadUntilEndCommand();
            Assert.Equal(3, replies.Count);   // TX_DONE, first-frame indication, answer
            Assert.Equal(Vin, Encoding.ASCII.GetString(replies.GetDataFromMsg(7)));
        }
    }
}
