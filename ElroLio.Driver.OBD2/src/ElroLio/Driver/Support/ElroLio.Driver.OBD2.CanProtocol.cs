/*
 * Sends OBD-2 commands and sets receive filters on the pass-through CAN channel that ProtocolBase
 * holds. Service requests go to one fixed ID and other commands go to their own address; both are
 * sent through the shared SendCommand. SetMsgFilter builds a 4-byte mask, a pattern and a
 * flow-control message, and registers them on ChannelID with PTSTARTMSGFILTER.
 */
using System;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;

namespace ElroLio.Driver.Support
{
	internal sealed partial class CanProtocol : ProtocolBase
	{
		private const int FunctionalRequestId = 2015;

		private const int HeaderLength = 3;

		/// <summary>
		/// Each read builds a new 10-entry array. Indexes 1 and 9 hold 2, and every other index is
		/// 0.
		/// </summary>
		public static int[] ModeDataStartTable
		{
			get
			{
				int[] array = new int[10];
				array[1] = 2;
				array[9] = 2;
				return array;
			}
		}

		public static int InitStep => 0;

		public static uint BaudRate => 500000u;

		/// <summary>
		/// Mode indexes the table directly. GetModeDataStart(1) returns 2 and GetModeDataStart(3)
		/// returns 0; a Mode outside 0 to 9 throws IndexOutOfRangeException.
		/// </summary>
		public override int GetModeDataStart(int Mode)
		{
			return ModeDataStartTable[Mode];
		}

		public override uint WriteCommand(ProtocolCommandObject CmdObj)
		{
			if (CmdObj.IsServiceRequest)
			{
				// A functional request always goes to FunctionalRequestId (0x7DF), whatever the command's target is.
				return SendCommand(FunctionalRequestId, CmdObj.Command, CmdObj.Data, CmdObj.Flags);
			}
			// Any command that is not a service request is sent to its own integer address.
			return SendCommand(CmdObj.IntegerAddress, CmdObj.Command, CmdObj.Data, CmdObj.Flags);
		}

		public override uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] FlowMsgData, uint Filter)
		{
			PASSTHRU_MSG mask = new PASSTHRU_MSG(SZ_MSGDATA);
			PASSTHRU_MSG pattern = new PASSTHRU_MSG(SZ_MSGDATA);
			PASSTHRU_MSG flow_Control = new PASSTHRU_MSG(SZ_MSGDATA);
			uint[] array2 = new uint[1];
			ulRetval = 99;
			byte[] array3 = new byte[4];
			byte[] array4 = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				array3[i] = 0;
				array4[i] = 0;
			}
			// Inputs shorter than 4 bytes are padded with zeros, so a pattern of {1, 2} becomes 01
			// 02 00 00. An input longer than 4 bytes makes Array.Copy throw.
			Array.Copy(PatternData, array3, PatternData.Length);
			Array.Copy(FlowMsgData, array4, FlowMsgData.Length);
			mask.ProtocolID = ulProtocolID;
			mask.TxFlags = TxFlags;
			mask.DataSize = 4u;
			// All four mask bytes are 0xFF, so a message passes only when its first four bytes
			// equal the pattern exactly.
			mask.Data[0] = byte.MaxValue;
			mask.Data[1] = byte.MaxValue;
			mask.Data[2] = byte.MaxValue;
			mask.Data[3] = byte.MaxValue;
			pattern.ProtocolID = ulProtocolID;
			pattern.TxFlags = TxFlags;
			pattern.DataSize = 4u;
			pattern.Data[0] = array3[0];
			pattern.Data[1] = array3[1];
			pattern.Data[2] = array3[2];
			pattern.Data[3] = array3[3];
			flow_Control.ProtocolID = ulProtocolID;
			flow_Control.TxFlags = TxFlags;
			flow_Control.DataSize = 4u;
			flow_Control.Data[0] = array4[0];
			flow_Control.Data[1] = array4[1];
			flow_Control.Data[2] = array4[2];
			flow_Control.Data[3] = array4[3];
			// The filter ID written into array2[0] is neither returned nor kept.
			ulRetval = OBD2.Protocols.J2534.APIv1.PTSTARTMSGFILTER(ChannelID, Filter, ref mask, ref pattern, ref flow_Control, ref array2[0]);
			// The filter call's result is kept in ulRetval as well as returned.
			return (uint)ulRetval;
		}
	}
}
