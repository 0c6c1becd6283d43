/*
 * Formats, sends, reads and filters OBD-2 messages on a pass-through channel at 10400 baud.
 * Service requests get the fixed address bytes 104, 106. Replies are read one at a time into a
 * single reused array until the driver returns a non-zero code. Filters match 3-byte headers and
 * use no flow-control message.
 */
using System;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;

namespace ElroLio.Driver.Support
{
	internal sealed partial class Iso9141AltProtocol : ProtocolBase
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
		/// The first read waits 100 when Timeout is 0, and later reads wait 512. A failed first
		/// read returns an empty collection.
		/// </summary>
		public override OBD2_MSG_ARRAY ReadUntilEndCommand(uint Timeout)
		{
			OBD2_MSG_ARRAY cd = new OBD2_MSG_ARRAY();
			int num = 0;
			uint NumMsgs = 1u;
			PASSTHRU_MSG[] array = ARL_API.arl_array_create(1);
			ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, array, ref NumMsgs, (Timeout != 0) ? Timeout : 100u);
			// Only the return code ends the loop; NumMsgs is not checked. Every pass reads into
			// the same one-element array and adds its first entry.
			while (ulRetval == num)
			{
				cd.AddMsg(array[0]);
				ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, array, ref NumMsgs, (Timeout != 0) ? Timeout : 512u);
			}
			return cd;
		}

		public override uint WriteCommand(ProtocolCommandObject CmdObj)
		{
			// The address is replaced with 104, 106 only for service requests.
			if (CmdObj.IsServiceRequest)
			{
				byte[] array = new byte[2];
				array[0] = 104;
				array[1] = 106;
				CmdObj.ayAddress = array;
			}
			return SendCommand(CmdObj.IntegerAddress, CmdObj.Command, CmdObj.Data, CmdObj.Flags);
		}

		/// <summary>
		/// Fills the first message of TxBuffer with the upper two bytes of Addr, the tester
		/// address, Mode and then Data from byte 4. The sent TxFlags end up as 0.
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
			for (int i = 0; i < Data.Length; i++)
			{
				array[0].Data[num + i] = Data[i];
			}
			array[0].TxFlags = 0u;
		}

		/// <summary>
		/// The caller's TxFlags are replaced by 0. The first three bytes of each array form the
		/// mask and the pattern. ulRetval stays 99, and the result comes back only through the
		/// return value.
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
