/*
 * Tracks which diagnostic device the main window has selected, and reads or toggles a debug mode
 * for that device. The selected name arrives through the main window's DeviceListChanged event and
 * is passed on to this class's own subscribers. Each query first runs getSupportedDevice, which
 * classifies that name and also sets the log directory, so GetLogDirectory reflects only the most
 * recent query. For CarDAQ, debug mode is an environment variable. For the other supported types
 * it is a file in that log directory. A successful SetDebugMode raises the event again so
 * listeners reread the status.
 */
using System;
using System.Linq;
using System.Drawing;

using System.Diagnostics;
using System.Management;

using System.Windows;

using ElroLio.Toolbox.Components.DebugCheck.Controls.Events;
using ElroLio.Toolbox.Components.DebugCheck.Controls.Interfaces;

using ElroLio.Driver.J2534;
using ElroLio.Shared;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;



namespace ElroLio.Toolbox.Components.DebugCheck.Controls
{
  class GlobalSupport : ISupplier
  {
    // Constants
    private const int Ix_CARDAQ = 0;
    private const int Ix_CARDAQPLUS = 1;
    private const int Ix_CARDAQ_ALT_PLUS = 2;
    
    /// <summary>
    /// Raised when the device that gets monitored or debugged changes.
    /// </summary>
    public event MonitoringDeveiceSelection MonitoringDeviceListChanged;

    /// <summary>
    /// This method is a Dummy method required by the ISupplier interface.
    /// </summary>
    /// <param name="Pt">Bottom Left Location of "Form"</param>
    public void SetLocation(Point Pt)
    {
    }

    /// <summary>
    /// Fires the event that tells all interested parties to update themselves.
    /// </summary>
    protected virtual void OnMonitoringDeviceChanged(MonitoringDeviceSelectedEventArgs e)
    {
      // With no subscribers the event field is null, so this test keeps a raise from throwing.
      if (MonitoringDeviceListChanged != null)
        MonitoringDeviceListChanged(this, e);
    }

    // Variables
    private string LOG_DIR = string.Empty;
    private string SelectedDevice = string.Empty;

    /// <summary>
    /// Indexed by the integer value of the device enum in the file-based branches, so its order has
    /// to follow that enum.
    /// </summary>
    public string[] DeviceNames = new string[] { "", "Plus", "Mongoose", "AVIT", "TruckVIT", "Flit", "FPro", "PPro", "AEZF", "URII" };

    public GlobalSupport()
    {
      // Without a main window no handler is attached, SelectedDevice stays empty and every query
      // reports Unselected.
      if (SystemInformationMgr.Instance.MainWindow != null)
        SystemInformationMgr.Instance.MainWindow.DeviceListChanged += new DeviceChanged(MainWindow_DeviceListChanged);
    }

    protected void MainWindow_DeviceListChanged(object Sender, DeviceChangedEventArgs DCEvent)
    {
      // Only the raw name is stored here; getSupportedDevice classifies it on the next query.
      SelectedDevice = DCEvent.Message;
      OnMonitoringDeviceChanged(new MonitoringDeviceSelectedEventArgs(SelectedDevice));
    }

    public string GetLogDirectory
    { get { return LOG_DIR; } }

    /// <summary>
    /// Finds out if a currently selected device has debug mode selected.
    /// </summary>
    /// <returns>Returns true if device has debug mode enabled.</returns>
    public bool GetSelectedDebugStatus()
    {
      Shared.SupportedDeviceList CurrDevice = getSupportedDevice();

      switch (CurrDevice)
      {
        case Shared.SupportedDeviceList.CarDAQ        :
          // Check for DTDLLDEBUG environment variable
          try
          {
            // Mono has no machine-wide store (SetDebugMode's Machine write is lost there); the process copy holds it.
            var Result = Environment.GetEnvironmentVariable("DTDLLDEBUG", Environment.OSVersion.Platform == PlatformID.Win32NT ? EnvironmentVariableTarget.Machine : EnvironmentVariableTarget.Process);
            // An unset variable reads as null, which counts as disabled.
            if (Result == null) return false;
            // The comparison is exact and case-sensitive, and matches the value SetDebugMode
            // writes.
            if (Result.ToString() == "ENABLED")
              return true;
            else
              return false;
          }
          catch (Exception)
          {
            MsgMgr.Instance.WriteSystemMsg(DCConstants.E_03_READ_ENV_FAILED, MsgMgr.WarningIcon.Critical);
            return false;
          }

        case Shared.SupportedDeviceList.Plus          :
        case Shared.SupportedDeviceList.Mongoose      :
        case Shared.SupportedDeviceList.AVIT          :
        case Shared.SupportedDeviceList.TruckVIT      :
        case Shared.SupportedDeviceList.FlasherLT     :
        case Shared.SupportedDeviceList.FlasherPro    :
        case Shared.SupportedDeviceList.PassThruPro   :
        case Shared.SupportedDeviceList.AEZFlasher    :
        case Shared.SupportedDeviceList.UniversalReprogrammerII :

          // Check for file in specified directory.
          try
          {
            // The folder is the LOG_DIR that getSupportedDevice set just above, and the name is
            // the device's DeviceNames entry.
            if (Shared.IsFileFound(LOG_DIR, DeviceNames[(int)CurrDevice])) return true;
            return false;
          }
          catch (Exception)
          {
            MsgMgr.Instance.WriteSystemMsg(DCConstants.E_04_FILE_EXISTS_CHECK, MsgMgr.WarningIcon.Critical);
            return false;
          }

        // Unsupported devices get a warning and fall through to false, while Unselected returns
        // false silently.
        case Shared.SupportedDeviceList.Unsupported   :
          MsgMgr.Instance.WriteSystemMsg(DCConstants.E_05_UNSUPPORTED_DEVICE, MsgMgr.WarningIcon.Critical);
          break;

        case Shared.SupportedDeviceList.Unselected    :
          break;
      }
      return false;
    }

    private Shared.SupportedDeviceList getSupportedDevice()
    {
      if (string.IsNullOrEmpty(SelectedDevice))
      {
        LOG_DIR = string.Empty;
        return Shared.SupportedDeviceList.Unselected;
      }

      // The first product name found as a case-insensitive substring wins, so earlier entries in
      // DTSpec.ProductNames take precedence over later ones.
      for (int DevType = 0; DevType < DTSpec.ProductNames.Length; DevType++)
      {
        if (SelectedDevice.ToUpper().Contains(DTSpec.ProductNames[DevType].ToUpper()))
        {
          // A name containing the index-0 product name is CarDAQ only on an exact case-insensitive
          // match. Anything longer, such as that name plus a suffix, is treated as Plus. Both use
          // the index-0 log directory.
          if (DevType == Ix_CARDAQ)
          {
            LOG_DIR = Shared.ProductFamilyLogDirectories[DevType];
            if (SelectedDevice.ToUpper() == DTSpec.ProductNames[Ix_CARDAQ].ToUpper())
              return Shared.SupportedDeviceList.CarDAQ;
            else
              return Shared.SupportedDeviceList.Plus;
          }
          else
          {
            LOG_DIR = Shared.ProductFamilyLogDirectories[DevType];
            // Later indices map by offset, so a match at index 3 becomes enum value 2.
            return (Shared.SupportedDeviceList)(DevType - 1);
          }
        }
      }
      // Clearing LOG_DIR here and on empty input keeps an earlier device's directory from being
      // reused.
      LOG_DIR = string.Empty;
      return Shared.SupportedDeviceList.Unsupported;
    }

    /// <summary>
    /// Enables or disables the debug mode on the selected device.
    /// </summary>
    /// <param name="ModeEnabled">true = Set debug mode to enabled. false = set debug mode to disabled.</param>
    /// <returns>true if successful. false if unsuccessful.</returns>
    public bool SetDebugMode(bool ModeEnabled)
    {
      Shared.SupportedDeviceList CurrDevice = getSupportedDevice();

      switch (CurrDevice)
      { 
        case Shared.SupportedDeviceList.CarDAQ        :
          try
          {
            if (ModeEnabled)
            {
              // Writing the Machine target does not change the running process's environment, so
              // the Process copy is written as well to let GetSelectedDebugStatus see the change
              // at once. A refused Machine write lands in the catch below and returns false.
              Environment.SetEnvironmentVariable("DTDLLDEBUG", "ENABLED", EnvironmentVariableTarget.Machine);
              Environment.SetEnvironmentVariable("DTDLLDEBUG", "ENABLED", EnvironmentVariableTarget.Process);
            }
            else
            {
              // A null value removes the variable rather than storing an empty string.
              Environment.SetEnvironmentVariable("DTDLLDEBUG", null, EnvironmentVariableTarget.Machine);
              Environment.SetEnvironmentVariable("DTDLLDEBUG", null, EnvironmentVariableTarget.Process);
            }
          }
          catch (Exception)
          {
            MsgMgr.Instance.WriteSystemMsg("Access has been denied. Please restart this application with administrative rights. (Ex01)", MsgMgr.WarningIcon.Critical);
            return false;
          }
          break;

        case Shared.SupportedDeviceList.Plus          :
        case Shared.SupportedDeviceList.Mongoose      :
        case Shared.SupportedDeviceList.AVIT          :
        case Shared.SupportedDeviceList.TruckVIT      :
        case Shared.SupportedDeviceList.FlasherLT     :
        case Shared.SupportedDeviceList.FlasherPro    :
        case Shared.SupportedDeviceList.PassThruPro   :
        case Shared.SupportedDeviceList.AEZFlasher    :
        case Shared.SupportedDeviceList.UniversalReprogrammerII :
          try
          {
            // Enabling creates an empty file named by the device's DeviceNames entry in LOG_DIR,
            // and disabling deletes it. GetSelectedDebugStatus checks for that same file.
            if (ModeEnabled) Shared.CreateFile(LOG_DIR, DeviceNames[(int)CurrDevice], string.Empty);
            else Shared.DeleteFile(LOG_DIR, DeviceNames[(int)CurrDevice]);
          }
          catch (Exception)
          {
            MsgMgr.Instance.WriteSystemMsg("Access has been denied. Please restart this application with administrative rights. (Ex02)", MsgMgr.WarningIcon.Critical);
            return false;
          }
          break;

        // Nothing is selected, so nothing changes and no event is raised.
        case Shared.SupportedDeviceList.Unselected    :
          return false;

        case Shared.SupportedDeviceList.Unsupported   :
          MsgMgr.Instance.WriteSystemMsg(DCConstants.E_06_UNSUPPORTED_DEBUG_DEVICE, MsgMgr.WarningIcon.Critical);
          return false;
      }
      // Reached only after a successful change. The null message carries no device name and only
      // prompts subscribers to update.
      OnMonitoringDeviceChanged(new MonitoringDeviceSelectedEventArgs(null));
      return true;
    }

    /// <summary>
    /// Built once at type initialization from fixed indices, so DTSpec.ProductNames must hold at
    /// least eleven entries.
    /// </summary>
    public static string[] CarDAQPlusFamily = new string[]{ DTSpec.ProductNames[1], 
                                                            DTSpec.ProductNames[2],
                                                            DTSpec.ProductNames[7],
                                                            DTSpec.ProductNames[8],
                                                            DTSpec.ProductNames[9],
                                                            DTSpec.ProductNames[10] };

  }
}
