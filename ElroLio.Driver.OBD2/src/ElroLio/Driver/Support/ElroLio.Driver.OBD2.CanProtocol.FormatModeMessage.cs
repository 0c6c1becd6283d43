using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2.Protocols;
using static ElroLio.Driver.J2534.Defines.J2534API.J2534_1;

namespace ElroLio.Driver.Support
{
	// How CanProtocol builds a request in the shared transmit buffer (ProtocolBase.SendCommand writes it).
	internal sealed partial class CanProtocol
	{
		/// <summary>
		/// ISO15765: the 4-byte CAN ID (11-bit IDs as 00 00 0h hh), the service byte, then Data.
		/// Raw CAN keeps the fixed single-frame form of the base class.
		/// </summary>
		protected override void FormatModeMessage(short NumDataBytes, int Addr, byte Mode, byte[] Data)
		{
			if ((ProtocolID)ulProtocolID == ProtocolID.CAN) { base.FormatModeMessage(NumDataBytes, Addr, Mode, Data); return; }
			PASSTHRU_MSG[] sMsg = TxBuffer.Get();
			sMsg[0].ProtocolID = ulProtocolID;
			sMsg[0].TxFlags = TxFlags;
			sMsg[0].DataSize = 5u + (uint)NumDataBytes;
			sMsg[0].Data[0] = (byte)(Addr >> 24);
			sMsg[0].Data[1] = (byte)(Addr >> 16);
			sMsg[0].Data[2] = (byte)(Addr >> 8);
			sMsg[0].Data[3] = (byte)Addr;
			sMsg[0].Data[4] = Mode;
			System.Array.Copy(Data, 0, sMsg[0].Data, 5, Data.Length);
		}
	}
}
