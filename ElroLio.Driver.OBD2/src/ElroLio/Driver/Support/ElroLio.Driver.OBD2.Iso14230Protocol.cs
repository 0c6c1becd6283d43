/*
 * Formats, sends, reads and filters OBD-2 messages on a pass-through channel at 10400 baud.
 * Service requests get the fixed address bytes 104, 106 before SendCommand runs. Read results are
 * gathered with PTREADMSGS, and ulRetval holds the code of the last call. Filters use 3-byte masks
 * and patterns and no flow-control message.
 */
using System;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Driver.Support
{
	internal sealed partial class Iso14230Protocol : ProtocolBase
	{
		private const int FunctionalHeader = 26730;

		private const int HeaderLength = 3;

		private uint responseTimeout = 500u;

		/// <summary>
		/// A new array is built on each read. Mode 1 starts at 5, mode 9 starts at 6, and every
		/// other mode up to 9 starts at 0.
		/// </summary>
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

		/// <summary>
		/// Passing 0 selects the default waits: 100 for the first read and 512 for the later ones.
		/// </summary>
		public override OBD2_MSG_ARRAY ReadUntilEndCommand()
		{
			return ReadUntilEndCommand(0u);
		}

		/// <summary>
		/// When the first message holds data, further messages are read until none remain, and
		/// all of them are returned.
		/// </summary>
		public override OBD2_MSG_ARRAY ReadUntilEndCommand(uint Timeout)
		{
			OBD2_MSG_ARRAY cd = new OBD2_MSG_ARRAY();
			int num = 0;
			uint NumMsgs = 1u;
			PASSTHRU_MSG[] array = ARL_API.arl_array_create(1);
			// A return code of 0 (num) counts as success. Every loop below runs only while the
			// last read returned it.
			ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, array, ref NumMsgs, (Timeout != 0) ? Timeout : 100u);
			if (array[0].DataSize != 0)
			{
				cd.AddMsg(array);
				PASSTHRU_MSG[] next = ARL_API.arl_array_create(1);
				NumMsgs = 1u;
				ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, next, ref NumMsgs, (Timeout != 0) ? Timeout : 512u);
				// Reading stops at the first non-zero return code or at a read that reports no
				// message. Each read gets a new one-element array.
				while (ulRetval == num && NumMsgs != 0)
				{
					cd.AddMsg(next[0]);
					next = ARL_API.arl_array_create(1);
					NumMsgs = 1u;
					ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, next, ref NumMsgs, (Timeout != 0) ? Timeout : 512u);
				}
				return cd;
			}
			// If the first message has no data, this branch collects messages only when its
			// RxStatus is 2. Any other status returns an empty collection.
			if (array[0].RxStatus == 2u)
			{
				// Timeout becomes at least 4096, so a Timeout of 0 turns into 4096 and the 512
				// fallback is never used here. The first pass also adds the empty first message.
				Timeout = Math.Max(Timeout, 4096u);
				while (ulRetval == num)
				{
					cd.AddMsg(array[0]);
					ulRetval = OBD2.Protocols.J2534.APIv1.PTREADMSGS(ChannelID, array, ref NumMsgs, (Timeout != 0) ? Timeout : 512u);
				}
			}
			return cd;
		}

		public override uint WriteCommand(ProtocolCommandObject CmdObj)
		{
			if (CmdObj.IsServiceRequest)
			{
				byte[] array = new byte[2];
				array[0] = 104;
				array[1] = 106;
				// Any service request has its address bytes replaced with 104, 106 before it is
				// sent.
				CmdObj.ayAddress = array;
			}
			return SendCommand(CmdObj.IntegerAddress, CmdObj.Command, CmdObj.Data, CmdObj.Flags);
		}

		/// <summary>
		/// Fills the first message of TxBuffer. Bytes 0 and 1 are the top two bytes of Addr, then
		/// come the tester address and Mode, and the data starts at byte 4. For example, Addr
		/// 0x12340000 gives 12 34, and its low 16 bits are dropped.
		/// </summary>
		protected override void FormatModeMessage(short NumDataBytes, int Addr, byte Mode, byte[] Data)
		{
			PASSTHRU_MSG[] array = TxBuffer.Get();
			uint num = 4u;
			array[0].ProtocolID = ulProtocolID;
			array[0].TxFlags = TxFlags;
			// The size is 4 plus NumDataBytes, so NumDataBytes 2 gives 6. The copy loop below uses
			// Data.Length instead.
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
			array[0].TxFlags = 0u;
		}

		public override uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] MaskMsgData, uint Filter)
		{
			// The caller's TxFlags value is ignored; the mask and the pattern always carry 0.
			TxFlags = 0u;
			PASSTHRU_MSG mask = new PASSTHRU_MSG(SZ_MSGDATA);
			PASSTHRU_MSG pattern = new PASSTHRU_MSG(SZ_MSGDATA);
			uint[] array2 = new uint[1];
			ulRetval = 99;
			TxFlags = 0u;
			mask.ProtocolID = ulProtocolID;
			mask.TxFlags = TxFlags;
			mask.DataSize = 3u;
			// MaskMsgData and PatternData need at least 3 bytes each, or indexing throws. Any
			// bytes after the third are ignored.
			mask.Data[0] = MaskMsgData[0];
			mask.Data[1] = MaskMsgData[1];
			mask.Data[2] = MaskMsgData[2];
			pattern.ProtocolID = ulProtocolID;
			pattern.TxFlags = TxFlags;
			pattern.DataSize = 3u;
			pattern.Data[0] = PatternData[0];
			pattern.Data[1] = PatternData[1];
			pattern.Data[2] = PatternData[2];
			// No flow-control message is passed. ulRetval keeps 99 after this call, so only the
			// return value carries the filter result.
			return (uint)OBD2.Protocols.J2534.APIv1.PTSTARTMSGFILTERNULL(ChannelID, Filter, ref mask, ref pattern, IntPtr.Zero, ref array2[0]);
		}
	}
}
