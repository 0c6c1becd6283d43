/*
 * Declares two delegate types with the same signature, for handlers that take a sender and a
 * VehicleMgrEventArgs.
 */
using System;
using ElroLio.Toolbox.Components.VehicleCheck.Events;

namespace ElroLio.Toolbox.Components.VehicleCheck {
    public delegate void InvokeStatusUpdate(Object sender, VehicleMgrEventArgs VMgrEventArgs);
    public delegate void StatusUpdater(object sender, VehicleMgrEventArgs VMgrEventArgs);
}
