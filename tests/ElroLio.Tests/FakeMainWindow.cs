/*
 * Stands in for the main window that the managers and pages talk to. It owns a warning box where
 * status lines land, wraps a given form or a new one of its own, and keeps a driver name. A change
 * to that name through Select is announced by DeviceListChanged, while every other member returns
 * a fixed value or does nothing.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Tests
{
    // The main window as far as the managers and pages use it: its status line, its form, and a driver list that
    // names the device and announces a new one.
    internal sealed class FakeMainWindow : Ij2534ToolBoxFrm, IDisposable
    {
        private readonly Form m_Form;
        /// <summary>
        /// True only when the form was created here, so Dispose never disposes a form the caller
        /// passed in.
        /// </summary>
        private readonly bool m_OwnsForm;
        private readonly WarningBox m_Box = new WarningBox();
        private string m_Driver;
        public FakeMainWindow(Form form = null, string driver = "") { m_OwnsForm = form == null; m_Form = form ?? new Form(); m_Driver = driver; }
        public void Select(string driver)
        {
            m_Driver = driver;
            // Raised only when someone listens; the event carries the newly selected driver.
            if (DeviceListChanged != null) DeviceListChanged(this, new DeviceChangedEventArgs(driver));
        }
        /// <summary>
        /// Handlers are dropped, so this event never fires.
        /// </summary>
        public event VehicleChanged SelectedVehicleChanged { add { } remove { } }
        public event DeviceChanged DeviceListChanged;
        public void LoadDriver() { }
        public string SelectedDriverString { get { return m_Driver; } }
        public Form FrmRefPtr { get { return m_Form; } }
        public WarningBox UIWarningBox { get { return m_Box; } }
        public bool AppDebug { get; set; }
        public bool IsVerus { get { return false; } }
        public void SelectTab(SystemInformationMgr.MainFormTabIDs ID) { }
        public void SetMainForm(int MfP) { }
        public int GetCurrentMainFormSubWnd() { return 0; }
        public int GetMainFormLoginWindowID { get { return 0; } }
        public void RaiseFromMinimized() { }
        public SwitchSettings CommandLineSwitches { get; set; }
        public DVersion GetVersion() { return new DVersion("0"); }
        public bool RefreshPermissions() { return false; }
        public void Dispose() { m_Box.Dispose(); if (m_OwnsForm) m_Form.Dispose(); }
    }
}
