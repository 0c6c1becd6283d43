/*
 * Declares the handler signature for permission changes and the keys that name each permission,
 * from login and tabs to debug levels.
 */
namespace ElroLio.Toolbox.Core.Managers {
	public delegate void PermissionsCommand(object sender, Events.PermissionsChangedEventArgs _void);

	/// <summary>
	/// The values have gaps, so stepping an integer through the range and casting it can produce
	/// undefined keys.
	/// </summary>
	public enum PermissionsKey {
		SystemLogin = 0x00,
		FlashingTab = 0x01,
		DiagnosticsTab = 0x02,
		SupportTab = 0x03,
		SalesTab = 0x04,
		RecallZoneTab = 0x05,
		ForumTab = 0x06,
		TrainingTab = 0x07,
		DiagnosticsTroubleCodes = 0x0A,
		VehicleInformation = 0x0B,
		VehicleMonitors = 0x0C,
		InstallCheck = 0x10,
		VehicleCheck = 0x11,
		DeviceCheck = 0x12,
		DebugCheck = 0x13,
		Support = 0x14,
		AdvancedDebug = 0x3E,
		Debug = 0x3F
	}
}
