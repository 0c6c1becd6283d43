/*
 * Event data carrying a permissions BitArray, stored by reference as passed; only the constructor
 * sets it.
 */
using System;
using System.Collections;
namespace ElroLio.Toolbox.Core.Managers.Events
{
    public class PermissionsChangedEventArgs : EventArgs
    {
        public PermissionsChangedEventArgs(BitArray BArray)
        {
            Permissions = BArray;
        }
        public BitArray Permissions { get; private set; }
    }
}
