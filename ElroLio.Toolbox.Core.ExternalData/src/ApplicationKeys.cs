using System;
using System.Linq;
using ElroLio.Toolbox.Core.Managers;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using ElroLio.Shared;
using DbManager = ElroLio.Toolbox.Core.ExternalData.DbMgr;
using UserInfoManager = ElroLio.Toolbox.Core.Managers.UserInformationMgr;


namespace ElroLio.Toolbox.Core.ExternalData
{
    public class ApplicationKeys
    {

        public ApplicationKeys()
        {

        }

        // Returns a string of the value from the application registry based on the supplied key name
        public string GetValueByKeyName( string KeyName )
        {

            // The first record whose Name matches wins; a missing key gives an empty string, so
            // callers cannot tell "absent" from "stored empty".
            ApplicationRegistry rec = (from c in DbManager.Instance.DBC.ApplicationRegistry where c.Name == KeyName select c).FirstOrDefault();
            if (rec == null)
                return string.Empty;

            return rec.Value;

        }

        // Returns a string of the value from the application registry based on the supplied ID
        public string GetValueByKeyID(int KeyID)
        {

            // The first record with this ID wins; a missing ID gives an empty string rather than
            // null.
            ApplicationRegistry rec = (from c in DbManager.Instance.DBC.ApplicationRegistry where c.ID == KeyID select c).FirstOrDefault();
            if (rec == null)
                return string.Empty;

            return rec.Value;

        }

        // Sets a value based on ID and returns a bool indicating success of the operation
        public bool SetValuebyKeyID(int ID, string Key)
        {

            // This only updates an existing row and never inserts one, so a missing ID leaves the
            // table unchanged and returns false.
            ApplicationRegistry rec = (from c in DbManager.Instance.DBC.ApplicationRegistry where c.ID == ID select c).FirstOrDefault();
            if (rec == null)
                return false;   //Didnt find a record!

            rec.Value = Key;
            // Submits every pending change on the shared context, not only this record.
            DbManager.Instance.DBC.SubmitChanges();

            return true;

        }

        // Sets a value based on the key name and returns a bool indicating success of the operation
        public bool SetValuebyKeyName(string Name, string Key)
        {

            // This only updates an existing row matched by name; an unknown name returns false
            // without inserting.
            ApplicationRegistry rec = (from c in DbManager.Instance.DBC.ApplicationRegistry where c.Name == Name select c).FirstOrDefault();
            if (rec == null)
                return false;   //Didnt find a record!

            rec.Value = Key;
            DbManager.Instance.DBC.SubmitChanges();

            return true;
            
        }

        /// <summary>
        /// Replaces this user's local device rights with the list from the authentication service.
        /// </summary>
        public bool SyncUserInformation()
        {

            try
            {
                
                bool ret = false;

                //Retrieve the user information from the Authentication Service
                J2534TBAuth_CLIENT.TBServicesData ServicesData = new J2534TBAuth_CLIENT.TBServicesData();
                // ret tells whether the service was reached; the returned array is only trusted
                // when ret is true.
                J2534TBAuth_CLIENT.J2534Auth.UserDeviceRight[] UserDeviceRightsList = ServicesData.GetUserRights( UserInfoManager.Instance.UserName, out ret );


                //We connected to the service, this is to ensure that we dont DELETE anything if we couldnt otherwise connect
                if (ret)
                {

                    //Clear all the user information from the database for this user before we write anything
                    ClearUserRight( UserInfoManager.Instance.UserName );
                    // Clearing comes first so the inserted list fully replaces the old rows
                    // instead of adding duplicates beside them.
                    SetUserRights( UserDeviceRightsList );

                }

                // Returns true even when the service was not reached and nothing changed; only an
                // exception gives false.
                return true;

            }
            catch(System.Exception)
            {

                return false;

            }
            
        }

        /// <summary>
        /// Removes the rights of every user, not just the current one.
        /// </summary>
        public bool ClearUserRight()
        {

            try
            {

                // Any database error is swallowed and reported only as false.
                DbManager.Instance.DBC.ExecuteCommand( "DELETE FROM USERDEVICES", new object[0] ); 
                return true;

            }
            catch(System.Exception)
            {

                return false;

            }

        }

        /// <summary>
        /// Removes only the rows for the given user name. A null name throws inside the try and
        /// gives false.
        /// </summary>
        public bool ClearUserRight(string Username)
        {

            try
            {
                // Make sure theres no spaces, if so we return false as this could clear the entire table
                if (Username.Contains(" ") == true)
                    return false;

                // The name is passed as a command parameter, not spliced into the SQL text.
                DbManager.Instance.DBC.ExecuteCommand( "DELETE FROM USERDEVICES WHERE USERNAME = {0}", Username );
                return true;

            }
            catch(System.Exception)
            {

                return false;

            }

        }

        /// <summary>
        /// Inserts one row and commits it at once. Nothing checks for an existing row with the same
        /// device and user.
        /// </summary>
        public bool SetUserRights(int a_DeviceID, string a_Username, long a_LastPermissionSet)
        {

            try
            {

                UserDevices newitem = new UserDevices();
                // This uses local time, not UTC.
                newitem.DateOfLastUpdate = System.DateTime.Now;
                newitem.DeviceID = a_DeviceID;
                newitem.LastPermissionSet = a_LastPermissionSet;
                newitem.Username = a_Username;

                DbManager.Instance.DBC.UserDevices.InsertOnSubmit( newitem );
                DbManager.Instance.DBC.SubmitChanges();

                return true;

            }
            catch(System.Exception)
            {

                return false;

            }

        }

        /// <summary>
        /// Inserts one row per entry, all for the current user and all stamped with the same time.
        /// A null list throws and gives false.
        /// </summary>
        public bool SetUserRights(J2534TBAuth_CLIENT.J2534Auth.UserDeviceRight[] UDRList)
        {

            try
            {

                // An empty list still reaches SubmitChanges and inserts nothing.
                UserDevices[] udList = new UserDevices[UDRList.Length];
                System.DateTime CurrentTime = System.DateTime.Now;

                for (int x = 0; x < UDRList.Length; x++)
                {

                    udList[x] = new UserDevices();
                    udList[x].DeviceID = UDRList[x].DeviceID;
                    // The service permission value is widened to long for storage.
                    udList[x].LastPermissionSet = (long)UDRList[x].DevicePermissions;
                    udList[x].Username = UserInfoManager.Instance.UserName;
                    udList[x].DateOfLastUpdate = CurrentTime;

                }

                DbManager.Instance.DBC.UserDevices.InsertAllOnSubmit( udList );
                DbManager.Instance.DBC.SubmitChanges();

                return true;

            }
            catch(System.Exception)
            {

                return false;

            }

        }

        /// <summary>
        /// Looks up the device by ID alone. Username always reports the owner found, even when it
        /// is someone else.
        /// </summary>
        public bool IsDeviceRegistered(int a_DeviceID, string a_Username, out long Permissions, out string Username)
        {

            // If several rows share the device ID, only the first one found is used.
            UserDevices uDevice = (from c in DbManager.Instance.DBC.UserDevices where c.DeviceID == a_DeviceID select c).FirstOrDefault();
            if (uDevice == null)
            {

                Username = string.Empty;
                Permissions = 0;
                return false;

            }
            else
            {

                Username = uDevice.Username;
                // The owner match ignores case, so "Bob" and "bob" count as the same user.
                if (uDevice.Username.Equals(a_Username, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A null stored permission set is reported as 0.
                    Permissions = uDevice.LastPermissionSet.HasValue ? uDevice.LastPermissionSet.Value : 0;
                    return true;
                }
                else
                {
                    // A device held by another user is reported as not registered, with no
                    // permissions.
                    Permissions = 0;
                    return false;
                }

            }

        }

    }   //End ApplicationKeys Class

}   //End Namespace
