using ElroLio.Driver.OBD2.Protocols;
using ProtocolID = ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID;

namespace ElroLio.Driver.Support
{
	/// <summary>Header length in front of the service byte of a reply, per bus.</summary>
	internal static class OffsetCalculator
	{
		public static int GetAddressSize(ProtocolID p) =>
			(p == ProtocolID.CAN || p == ProtocolID.ISO15765) ? 4 : ProtocolBase.OffsetToData((OBD2.ProtocolID)p);
	}
}
