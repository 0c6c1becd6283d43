/*
 * Contract that the main toolbox form exposes to managers. It covers vehicle and device change
 * events, driver loading, and access to the form and its warning box. It also covers tab and
 * sub-window selection, version and command-line switch data, and a permissions refresh.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers {
	public interface Ij2534ToolBoxFrm {
		event VehicleChanged SelectedVehicleChanged;
		event DeviceChanged DeviceListChanged;
		void LoadDriver();
		string SelectedDriverString { get; }
		Form FrmRefPtr { get; }
		WarningBox UIWarningBox { get; }
		bool AppDebug { get; }
		bool IsVerus { get; }
		/// <summary>
		/// Tabs are chosen by SystemInformationMgr.MainFormTabIDs values rather than by raw
		/// indexes.
		/// </summary>
		void SelectTab(SystemInformationMgr.MainFormTabIDs ID);
		void SetMainForm(int MfP);
		int GetCurrentMainFormSubWnd();
		int GetMainFormLoginWindowID { get; }
		void RaiseFromMinimized();
		SwitchSettings CommandLineSwitches { get; set; }
		DVersion GetVersion();
		bool RefreshPermissions();
	}
}
