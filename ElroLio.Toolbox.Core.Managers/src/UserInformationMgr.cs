using System;
using System.Collections;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// Who uses the program and what they may do: login state, user name, the registration wizard's
    /// entries and the permission bits (PermissionsKey numbers) of the selected device.
    /// </summary>
    public class UserInformationMgr
    {
        public enum State
        {
            NONE,
            INACTIVATED,
            OFFLINE,
            ONLINE
        }

        private static UserInformationMgr m_Instance;
        private ulong m_DevicePermissions;
        private long m_ClientID;

        // Permission sets of a device that is not checked online.
        private const ulong OfflineBase = (1UL << (int)PermissionsKey.SystemLogin) | (1UL << (int)PermissionsKey.SupportTab) |
            (1UL << (int)PermissionsKey.InstallCheck) | (1UL << (int)PermissionsKey.DeviceCheck) |
            (1UL << (int)PermissionsKey.DebugCheck) | (1UL << (int)PermissionsKey.Support);
        private const ulong OfflineActivated = OfflineBase | (1UL << (int)PermissionsKey.FlashingTab) | (1UL << (int)PermissionsKey.TrainingTab) |
            (1UL << (int)PermissionsKey.VehicleInformation) | (1UL << (int)PermissionsKey.VehicleMonitors) | (1UL << (int)PermissionsKey.VehicleCheck);
        private const ulong OfflineDtcs = (1UL << (int)PermissionsKey.DiagnosticsTab) | (1UL << (int)PermissionsKey.DiagnosticsTroubleCodes);

        public static UserInformationMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new UserInformationMgr(); }
                return m_Instance;
            }
        }

        public UserInformationMgr()
        {
            UserName = string.Empty;
            LoginState = State.NONE;
            RegScreen = new RegistrationScreen();
            Permissions = new BitArray(64);
        }

        public event PermissionsCommand OnPermissionsChangedEvent;

        public string UserName { get; private set; }
        public State LoginState { get; private set; }
        public RegistrationScreen RegScreen { get; set; }
        /// <summary>The current permission bits, indexed by PermissionsKey.</summary>
        public BitArray Permissions { get; private set; }

        /// <summary>Device not checked online, not activated.</summary>
        public ulong OFFLINE_PERMISSION_SET { get { return OfflineBase; } }
        /// <summary>Activated device used offline, diagnostics (DTCs) included.</summary>
        public ulong OFFLINE_ACTIVATED_DTCS_INCLUDED { get { return OfflineActivated | OfflineDtcs; } }
        /// <summary>Activated device used offline, without diagnostics (DTCs).</summary>
        public ulong OFFLINE_ACTIVATED_DTCS_NOT_INCLUDED { get { return OfflineActivated; } }

        /// <summary>The selected device's permissions; setting them raises OnPermissionsChangedEvent.</summary>
        public ulong DevicePermissions
        {
            get { return m_DevicePermissions; }
            set { SetPermissions(value); }
        }

        public void SetPermissions(ulong Bits)
        {
            m_DevicePermissions = Bits;
            BitArray Set = new BitArray(64);
            for (int i = 0; i < 64; i++)
                Set[i] = ((Bits >> i) & 1UL) != 0;
            Permissions = Set;
            if (OnPermissionsChangedEvent != null)
                OnPermissionsChangedEvent(this, new PermissionsChangedEventArgs(Set));
        }

        public void ChangeStatus(State NewState)
        {
            LoginState = NewState;
        }

        /// <summary>
        /// Signs the user in to the forum named by the catalogue. False when the catalogue names no
        /// forum or the forum refuses or cannot be reached.
        /// </summary>
        public bool Login(IWin32Window Owner, string User, string Password)
        {
            XMLForum Forum = XMLMgr.Instance.LocalSettingsFile.Forum;
            if (Forum == null || string.IsNullOrEmpty(Forum.ForumSite))
                return false;
            try
            {
                using (WebClient Client = new WebClient())
                {
                    Client.UploadValues(Forum.ForumSite, new NameValueCollection { { "username", User }, { "password", Password } });
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public void SetUserOnline(string User)
        {
            UserName = User;
            LoginState = State.ONLINE;
        }

        /// <summary>Signed in through an activated device (client id from the device) with the server reachable.</summary>
        public void SetActivatedOnline(long ClientID)
        {
            m_ClientID = ClientID;
            LoginState = State.ONLINE;
        }

        /// <summary>Signed in through an activated device without the server.</summary>
        public void SetActivatedOffline()
        {
            LoginState = State.OFFLINE;
        }

        /// <summary>Working offline (or logged off): no user.</summary>
        public void SetOffline()
        {
            UserName = string.Empty;
            m_ClientID = 0;
            LoginState = State.OFFLINE;
        }
    }
}
