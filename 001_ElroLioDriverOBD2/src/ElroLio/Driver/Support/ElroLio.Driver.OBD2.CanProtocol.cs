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

		public static int[] ModeDataStartTable
		{
			get
			{
				int[] array = ArrayFactory.bfn(10);
				array[1] = 2;
				array[9] = 2;
				return array;
			}
		}

		public static int InitStep => 0;

		public static uint BaudRate => 500000u;

		public override int GetModeDataStart(int Mode)
		{
			return ModeDataStartTable[Mode];
		}

		public override uint WriteCommand(ProtocolCommandObject CmdObj)
		{
			if (SingletonHolder116.bvy(CmdObj))
			{
				// A functional request always goes to ID 2015 no matter what the command's target
				// is.
				return aee(2015, SingletonHolder061.brb(CmdObj), SingletonHolder001.bme(CmdObj), CommandOptions.blu(CmdObj));
			}
			return aee(TargetAddress.bmc(CmdObj), SingletonHolder061.brb(CmdObj), SingletonHolder001.bme(CmdObj), CommandOptions.blu(CmdObj));
		}

		public override uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] FlowMsgData, uint Filter)
		{
			PASSTHRU_MSG mask = default(PASSTHRU_MSG);
			SingletonHolder023.boa(ref mask, SZ_MSGDATA);
			PASSTHRU_MSG pattern = default(PASSTHRU_MSG);
			SingletonHolder023.boa(ref pattern, SZ_MSGDATA);
			PASSTHRU_MSG flow_Control = default(PASSTHRU_MSG);
			SingletonHolder023.boa(ref flow_Control, SZ_MSGDATA);
			PASSTHRU_MSG[] array = MessageArrayFactory.azz(1);
			uint[] array2 = UIntArrayFactory.bbp(1);
			MessageSender.blc(this, 99);
			// Both 4-byte buffers are zero-filled first, so input shorter than 4 bytes is padded
			// with zeros. Input longer than 4 bytes makes Array.Copy throw.
			byte[] array3 = ByteArrayAllocator.azx(4);
			byte[] array4 = ByteArrayAllocator.azx(4);
			for (int i = 0; i < 4; i++)
			{
				array3[i] = 0;
				array4[i] = 0;
			}
			Array.Copy(PatternData, array3, (int)ByteCounter.aoh(PatternData));
			Array.Copy(FlowMsgData, array4, (int)ByteCounter.aoh(FlowMsgData));
			mask.ProtocolID = ProtocolIdAccessor.blk(this);
			mask.TxFlags = TxFlags;
			mask.DataSize = 4u;
			// An all-0xFF mask means all 4 ID bytes must match the pattern exactly.
			mask.Data[0] = byte.MaxValue;
			mask.Data[1] = byte.MaxValue;
			mask.Data[2] = byte.MaxValue;
			mask.Data[3] = byte.MaxValue;
			pattern.ProtocolID = ProtocolIdAccessor.blk(this);
			pattern.TxFlags = TxFlags;
			pattern.DataSize = 4u;
			pattern.Data[0] = array3[0];
			pattern.Data[1] = array3[1];
			pattern.Data[2] = array3[2];
			pattern.Data[3] = array3[3];
			// The flow-control message carries the caller's FlowMsgData, padded to 4 bytes; the
			// mask and pattern are built the same way.
			flow_Control.ProtocolID = ProtocolIdAccessor.blk(this);
			flow_Control.TxFlags = TxFlags;
			flow_Control.DataSize = 4u;
			flow_Control.Data[0] = array4[0];
			flow_Control.Data[1] = array4[1];
			flow_Control.Data[2] = array4[2];
			flow_Control.Data[3] = array4[3];
			MessageSender.blc(this, SingletonHolder120.bwg(SingletonHolder180.cbg().PTSTARTMSGFILTER, SingletonHolder003.bmi(this), Filter, ref mask, ref pattern, ref flow_Control, ref array2[0]));
			// This returns the error code recorded by blc, not the raw result of the filter call.
			return (uint)ErrorCodeReader.asj(this);
		}
	}
}
