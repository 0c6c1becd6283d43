// ReSharper disable once CheckNamespace
namespace ElroLio.Toolbox.Core.Managers {
	/// <summary>
	/// Two PATS transport choices, with SCP at 0, which is the enum's default value.
	/// </summary>
	public enum PatsProtocol {
		SCP = 0x00,
		CAN = 0x01
	}

	public enum XMLSource {
		Toolbox_Settings_File = 0x00,
		Remote_Settings_File = 0x01,
	}
}
