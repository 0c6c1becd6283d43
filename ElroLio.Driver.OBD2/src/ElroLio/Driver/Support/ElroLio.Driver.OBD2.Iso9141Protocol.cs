/*
 * Formats, sends, reads and filters OBD-2 messages on a pass-through channel at 10400 baud. For
 * service requests it builds the first address byte from the data length, and the second byte is
 * 51. Replies are read into one reused array until the driver returns a non-zero code. Filters use
 * 3-byte masks and patterns and no flow-control message.
 */
using System;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;

namespace ElroLio.Driver.Support
{
	internal sealed partial class Iso9141Protocol : ProtocolBase
	{
		private const int FunctionalHeader = 26730;

		private const int HeaderLength = 3;

		public static int[] ModeDataStartTable
		{
			get
			{
				int[] array = new int[10];
				array[1] = 5;
				array[9] = 6;
				return array;
			}
		}

		public static int InitStep => 1;

		public static uint BaudRate => 10400u;

		public override int GetModeDataStart(int Mode)
		{
			return ModeDataStartTable[Mode];
		}

		public override OBD2_MSG_ARRAY ReadUntilEndCommand()
		{
			return ReadUntilEndCommand(0u);
		}

		/// <summary>
		/// A Timeout of 0 means a wait of 100 for the first read and 512 after it. Reading stops at
		/// the first non-zero return code.
		/// </summary>
		public override OBD2_MSG_ARRAY ReadUntilEndCommand(uint Timeout)
		{
			OBD2_MSG_ARRAY cd = new OBD2_MSG_ARRAY();
			int num = 0;
			uint NumMsgs = 1u;
			PASSTHRU_MSG[] array = ARL_API.arl_array_create(1);
			ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, array, ref NumMsgs, (Timeout != 0) ? Timeout : 100u);
			while (ulRetval == num)
			{
				cd.AddMsg(array[0]);
				ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, array, ref NumMsgs, (Timeout != 0) ? Timeout : 512u);
			}
			return cd;
		}

		public override uint WriteCommand(ProtocolCommandObject CmdObj)
		{
			if (CmdObj.IsServiceRequest)
			{
				// Keeps the low 6 bits of Data.Length + 1. For 2 data bytes, 3 << 2 = 12 and 12 >>
				// 2 = 3, so b2 = 192 | 3 = 195. With 63 bytes the count wraps to 0, giving 192.
				byte b = (byte)((byte)(CmdObj.Data.Length + 1 << 2) >> 2);
				byte b2 = 192;
				b2 |= b;
				byte[] array = new byte[2];
				array[0] = b2;
				array[1] = 51;
				CmdObj.ayAddress = array;
			}
			return SendCommand(CmdObj.IntegerAddress, CmdObj.Command, CmdObj.Data, CmdObj.Flags);
		}

		/// <summary>
		/// Addr's top two bytes, the tester address and Mode fill bytes 0 to 3, and Data is copied
		/// from byte 4. DataSize is 4 plus NumDataBytes.
		/// </summary>
		protected override void FormatModeMessage(short NumDataBytes, int Addr, byte Mode, byte[] Data)
		{
			PASSTHRU_MSG[] array = TxBuffer.Get();
			uint num = 4u;
			array[0].ProtocolID = ulProtocolID;
			array[0].TxFlags = TxFlags;
			array[0].DataSize = num + (uint)NumDataBytes;
			array[0].Data[0] = (byte)(Addr >> 24);
			array[0].Data[1] = (byte)(Addr >> 16);
			array[0].Data[2] = TESTER_NODE_ADDRESS;
			array[0].Data[3] = Mode;
			int num2 = 0;
			while (num2 < Data.Length)
			{
				array[0].Data[num + num2] = Data[num2];
				num2++;
			}
			// This clears the TxFlags set at the top, so the TxFlags value never stays on the
			// message.
			array[0].TxFlags = 0u;
		}

		/// <summary>
		/// TxFlags is forced to 0. Both arrays must hold at least 3 bytes. ulRetval is left at 99,
		/// so callers must use the return value.
		/// </summary>
		public override uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] MaskMsgData, uint Filter)
		{
			TxFlags = 0u;
			PASSTHRU_MSG mask = new PASSTHRU_MSG(SZ_MSGDATA);
			PASSTHRU_MSG pattern = new PASSTHRU_MSG(SZ_MSGDATA);
			uint[] array2 = new uint[1];
			ulRetval = 99;
			TxFlags = 0u;
			mask.ProtocolID = ulProtocolID;
			mask.TxFlags = TxFlags;
			mask.DataSize = 3u;
			mask.Data[0] = MaskMsgData[0];
			mask.Data[1] = MaskMsgData[1];
			mask.Data[2] = MaskMsgData[2];
			pattern.ProtocolID = ulProtocolID;
			pattern.TxFlags = TxFlags;
			pattern.DataSize = 3u;
			pattern.Data[0] = PatternData[0];
			pattern.Data[1] = PatternData[1];
			pattern.Data[2] = PatternData[2];
			return (uint)OBD2.Protocols.J2534.APIv1.PTSTARTMSGFILTERNULL(ChannelID, Filter, ref mask, ref pattern, IntPtr.Zero, ref array2[0]);
		}
	}
}
