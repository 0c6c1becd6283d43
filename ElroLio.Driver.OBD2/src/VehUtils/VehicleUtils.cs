using System;

namespace ElroLio.Driver.OBD2.VehUtils
{
    public static class VehicleUtils
    {
        /// <summary>Modules a PID can be supported by.</summary>
        public enum ECU_TYPES { ECM, TCM, ABS, BCM, OTHER }

        /// <summary>Big-endian: 00 00 07 E0 gives 0x7E0.</summary>
        public static int ayByteToInt(byte[] ay)
        {
            int v = 0;
            foreach (byte b in ay) v = (v << 8) | b;
            return v;
        }

        /// <summary>The name of a J2534 protocol id.</summary>
        public static string GetProtocolString(int protocolID)
        {
            switch (protocolID)
            {
                case 1: return "J1850VPW";
                case 2: return "J1850PWM";
                case 3: return "ISO9141";
                case 4: return "ISO14230";
                case 5: return "CAN";
                case 6: return "ISO15765";
                case 7: return "SCI_A_ENGINE";
                case 8: return "SCI_A_TRANS";
                case 9: return "SCI_B_ENGINE";
                case 10: return "SCI_B_TRANS";
                default: return "Unknown";
            }
        }

        private const string VinChars = "0123456789ABCDEFGHJKLMNPRSTUVWXYZ";
        private const string VinValues = "012345678912345678123457923456789";
        private static readonly int[] VinWeights = { 8, 7, 6, 5, 4, 3, 2, 10, 0, 9, 8, 7, 6, 5, 4, 3, 2 };

        /// <summary>
        /// 0 when vin holds 17 valid VIN characters (no I, O, Q) whose check digit (position 9)
        /// matches; 1 for a short VIN or an invalid character, 2 for a wrong check digit.
        /// </summary>
        public static int validate_VIN(byte[] vin)
        {
            if (vin == null || vin.Length < 17) return 1;
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                int k = VinChars.IndexOf((char)vin[i]);
                if (k < 0) return 1;
                sum += (VinValues[k] - '0') * VinWeights[i];
            }
            char check = (sum % 11 == 10) ? 'X' : (char)('0' + sum % 11);
            return ((char)vin[8] == check) ? 0 : 2;
        }
    }
}
