// Stand-in for the client of the toolbox's sign-in web service (device permissions, a user's device rights,
// data uploads, the registration image challenge). It reaches no server and accepts no user, device or
// registration: every call answers as the service does when it refuses.
using System.Windows.Forms;

namespace J2534TBAuth_CLIENT
{
    public class J2534TBAuthSvcClientRest
    {
        /// <summary>The device is refused: false, with 0 (not -1, which means the server could not be reached).</summary>
        public bool syncGetDevicePermissions(int ProductCode, string SerialNumber, out long Value)
        {
            Value = 0;
            return false;
        }
    }

    public class TBServicesData
    {
        /// <summary>The service answers (Connected is true) and grants the user no device rights.</summary>
        public J2534Auth.UserDeviceRight[] GetUserRights(string Username, out bool Connected)
        {
            Connected = true;
            return new J2534Auth.UserDeviceRight[0];
        }
    }

    public static class ToolboxServices
    {
        public enum Methods
        {
        }

        public static bool SendVehicleCheckData(string Username, int VehicleID, int[] DataSet, string VIN, string OBD2_Protocol, out string ErrCode)
        {
            ErrCode = "E_SUBMIT_FAILED";
            return false;
        }

        public static bool SendCaptureData(string Username, string ProtocolID, Methods CaptureMethod, int VehicleID, string VIN, int[] M1D, int[] M9D,
            J2534Auth.PIDValue[] M9V, J2534Auth.DTC[] M37V, out string ErrCode)
        {
            ErrCode = "E_SUBMIT_FAILED";
            return false;
        }
    }

    /// <summary>The registration image challenge; this service gives none, so nothing is shown.</summary>
    public class reCAPTCHActl : UserControl
    {
        public string challengeKey { get; private set; } = string.Empty;

        public bool GenerateAndDisplay()
        {
            return false;
        }
    }
}

namespace J2534TBAuth_CLIENT.J2534Auth
{
    public class RegistrationInfo
    {
        public string Address { get; set; }
        public string Country { get; set; }
        public string Company { get; set; }
        public string ConfirmEmail { get; set; }
        public string ConfirmPassword { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string BusinessDescription { get; set; }
        public string Username { get; set; }
        public string Zipcode { get; set; }
        public int DeviceID { get; set; }
        public int SerialNumber { get; set; }
        public int ReprogrammingLevel { get; set; }
        public long SupportedVehicles { get; set; }
    }

    public class SysObject
    {
        public string CKey { get; set; }
        public uint Seed { get; set; }
    }

    public class UserDeviceRight
    {
        public int DeviceID { get; set; }
        public uint DevicePermissions { get; set; }
    }

    public class PIDValue
    {
    }

    public class DTC
    {
    }

    public class ReportData
    {
    }

    public class ObjectIDOfint
    {
        public int IDX { get; set; }
        public int? ObjTag { get; set; }
        public string ObjString { get; set; }
        public object Obj { get; set; }
    }
}
