using System;
using System.Threading;
using ElroLio.Driver.OBD2.Managers;
using Bus = ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID;

namespace ElroLio.Driver.OBD2.Manufacturers.GM
{
    /// <summary>Raises the engine values read while waiting for operating temperature.</summary>
    public class GMControlLink
    {
        public event OnGMControlValuesChanged OnValueChanged;
        internal void Raise(object Sender, GMCARBEventArgs e) { OnValueChanged?.Invoke(Sender, e); }
    }

    /// <summary>
    /// GM crankshaft position variation relearn on J1850 VPW or ISO15765: diagnostic session,
    /// wait for operating temperature (service 01 PIDs 05/0C), start the relearn routine (31 01),
    /// return to normal mode (20). 0 = done, 99 = not a GM relearn bus.
    /// </summary>
    public class GM_Utils
    {
        public static readonly GMControlLink UI_Link = new GMControlLink();
        /// <summary>Coolant temperature (deg C) the relearn needs, and how long to wait for it.</summary>
        public static int OperatingTemp = 80;
        public static int WaitSeconds = 900;
        private const ushort CrankRelearnRoutine = 0x0100;

        private static uint Failed { get { return (uint)Defines.User.enumOBDC.OBD2_FAILED; } }
        private static bool Fits(uint ProtocolID) { return ProtocolID == (uint)Bus.J1850VPW || ProtocolID == (uint)Bus.ISO15765; }

        public uint GM_setup_CrankRelearn(uint ChannelID, uint ProtocolID)
        {
            if (!Fits(ProtocolID)) return 99;
            return OBD2_C.Instance.Request(0x10, new byte[] { 0x03 }) != null ? 0 : Failed;
        }

        public uint GM_waitfor_OperatingTemp(uint ChannelID, uint ProtocolID)
        {
            if (!Fits(ProtocolID)) return 99;
            for (int s = 0; s <= WaitSeconds; s++)
            {
                int coolant = Pid(0x05, 1) - 40, rpm = Pid(0x0C, 2) / 4;
                if (coolant < -40) return Failed;
                UI_Link.Raise(this, new GMCARBEventArgs(rpm, coolant));
                if (coolant >= OperatingTemp) return 0;
                Thread.Sleep(1000);
            }
            return Failed;
        }

        public uint GM_perform_CrankRelearn(uint ChannelID, uint ProtocolID)
        {
            if (!Fits(ProtocolID)) return 99;
            return OBD2_C.Instance.Request(0x31, new byte[] { 0x01, CrankRelearnRoutine >> 8, CrankRelearnRoutine & 0xFF }) != null ? 0 : Failed;
        }

        public uint GM_ReturnToNormalMode(uint ChannelID, uint ProtocolID)
        {
            return OBD2_C.Instance.Request(0x20, new byte[0]) != null ? 0 : Failed;
        }

        /// <summary>Service 01 value of Pid (Length bytes, big-endian); -1 without an answer.</summary>
        private static int Pid(byte Pid, int Length)
        {
            OBD2_MSG[] r = OBD2_C.Instance.Request(0x01, new[] { Pid });
            if (r == null) return -1;
            byte[] p = OBD2_C.Instance.Payload(r[0]);
            if (p.Length < 2 + Length) return -1;
            int v = 0;
            for (int i = 0; i < Length; i++) v = v << 8 | p[2 + i];
            return v;
        }
    }
}
