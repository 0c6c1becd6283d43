/*
 * Event data carrying the vehicle selection passed to its constructor, read back through VehSel.
 */
using System;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers.Events
{
    public class SelectedVehicleChangedEventArgs : EventArgs
    {
        public SelectedVehicleChangedEventArgs(VehicleSelClass Selection)
        {
            VehSel = Selection;
        }
        public VehicleSelClass VehSel { get; private set; }
    }
}
