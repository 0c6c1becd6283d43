using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Core.ExternalData;
using ElroLio.Toolbox.Core.ExternalData.Forms;
using ElroLio.Toolbox.Core.Managers;
using Xunit;

namespace ElroLio.Tests
{
    // Folder 020: the local database (application registry, users' device rights), the device permission refresh
    // against the simulated PassThru device and the refusing sign-in service stand-in, and the J2534 error decoder.
    [Collection("PassThruSim")]
    public class ExternalDataTests : IDisposable
    {
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "ElroLio.ExternalData." + Guid.NewGuid().ToString("N"));

        public ExternalDataTests()
        {
            DbMgr.DatabasePath = Path.Combine(m_Folder, "ExternalData.db3");
            DbMgr.StartDatabase();
        }

        public void Dispose()
        {
            J2534DLL.Instance.UnLoadDriver();
            // Back to the program's own database, so later tests don't write into the deleted one.
            DbMgr.DatabasePath = null;
            DbMgr.StartDatabase();
            Directory.Delete(m_Folder, true);
        }

        [Fact]
        public void RegistryValueSurvivesClosingAndReopeningTheDatabase()
        {
            Assert.True(DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBIDate, "636000000000000000"));
            string path = DbMgr.DatabasePath;
            DbMgr.DatabasePath = Path.Combine(m_Folder, "other.db3");
            DbMgr.StartDatabase();
            Assert.Equal(string.Empty, DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBIDate));
            DbMgr.DatabasePath = path;
            DbMgr.StartDatabase();
            Assert.Equal("636000000000000000", DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBIDate));
            Assert.Equal("636000000000000000", DbMgr.Instance.IRegistry.GetValueByKeyName("DBIDate"));
        }

        // The service answers and grants the user nothing: the user's local rights are replaced by none, another
        // user's stay (with the time they were written).
        [Fact]
        public void SyncWithTheRefusingServiceClearsOnlyTheUsersRights()
        {
            ApplicationKeys keys = DbMgr.Instance.IRegistry;
            Assert.True(keys.SetUserRights(100, "alice", 0x1F));
            Assert.True(keys.SetUserRights(200, "bob", 0x03));
            UserInformationMgr.Instance.SetUserOnline("alice");

            Assert.True(keys.SyncUserInformation());

            long perms;
            string owner;
            Assert.False(keys.IsDeviceRegistered(100, "alice", out perms, out owner));
            Assert.Equal(string.Empty, owner);
            Assert.True(keys.IsDeviceRegistered(200, "BOB", out perms, out owner));
            Assert.Equal(0x03, perms);
            Assert.True(DbMgr.Instance.DBC.UserDevices.Single(d => d.DeviceID == 200).DateOfLastUpdate.HasValue);
        }

        // Offline user, simulated device selected: the device is opened, read and closed, the service refuses it,
        // so the permissions are cleared and the "Auto-Login Failed" dialog is shown.
        [Fact]
        public void RefreshPermissionsForAnOfflineUserWithTheSimulatedDeviceEndsWithNoRights()
        {
            J2534DLL.Instance.LoadDriver(J2534Tests.Sim());
            UserInformationMgr.Instance.SetOffline();
            UserInformationMgr.Instance.DevicePermissions = UserInformationMgr.Instance.OFFLINE_PERMISSION_SET;

            string dialog = null;
            bool result;
            using (Timer ok = new Timer { Interval = 50 })
            {
                ok.Tick += (s, e) =>
                {
                    Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (shown == null) return;
                    dialog = shown.Text;
                    TaskDialog.Close(eTaskDialogResult.Ok);
                };
                ok.Start();
                result = ExternalFunctions.RefreshPermissions(J2534DLL.Instance.DriverIDSelected);
            }

            Assert.False(result);
            Assert.Equal(0UL, UserInformationMgr.Instance.DevicePermissions);
            Assert.Equal("Auto-Login Failed", dialog);
            Assert.False(J2534DLL.Instance.InUse);
        }

        // An inactivated device gets the offline set without the device being opened (no driver is loaded here).
        [Fact]
        public void RefreshPermissionsForAnInactivatedDeviceGivesTheOfflineSet()
        {
            UserInformationMgr.Instance.ChangeStatus(UserInformationMgr.State.INACTIVATED);
            Assert.True(ExternalFunctions.RefreshPermissions(-1));
            Assert.Equal(UserInformationMgr.Instance.OFFLINE_PERMISSION_SET, UserInformationMgr.Instance.DevicePermissions);
        }

        [Fact]
        public void ErrorQueryDecodesKnownAndUnknownCodes()
        {
            using (ErrorQuery query = new ErrorQuery())
            {
                Label result = (Label)query.Controls.Find("lbl_ErrorName", true).Single();
                query.DisplayError(8);
                Assert.Equal("0x08: ERR_DEVICE_NOT_CONNECTED", result.Text);
                query.DisplayError(0x55);
                Assert.Equal("0x55: unknown J2534 error code", result.Text);
            }
        }
    }
}
