/*
 * Declares the delegate signatures that the manager layer's events and callbacks use. Most carry
 * plain EventArgs or device and vehicle change data. Others cover a one-argument state callback, a
 * message box that returns the dialog result, and a handler shaped like a background worker's
 * DoWork.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Core.Managers.Events;

// ReSharper disable once CheckNamespace
namespace ElroLio.Toolbox.Core.Managers {
	public delegate void FormWindowHide(object sender, EventArgs _void);
	public delegate void SystemExit(object sender, EventArgs _void);
	public delegate void DeviceChanged(object Sender, DeviceChangedEventArgs DCEvent);
	public delegate void VehicleChanged(object sender, SelectedVehicleChangedEventArgs SEEvent);
	public delegate void StyleChanged(object sender, EventArgs _void);
	public delegate void GenericCallbackFunction(object State);
	/// <summary>
	/// Takes the owner window plus the title, header, text, icon, buttons and background colour of
	/// a DotNetBar task dialog, and returns the result of that dialog.
	/// </summary>
	public delegate eTaskDialogResult InvokedMsgBox(IWin32Window Owner, string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons, eTaskDialogBackgroundColor DC);
	/// <summary>
	/// Matches the DoWork handler shape, so the target can read e.Argument and set e.Result.
	/// </summary>
	public delegate void ThrowMsg(object sender, DoWorkEventArgs e);
}
