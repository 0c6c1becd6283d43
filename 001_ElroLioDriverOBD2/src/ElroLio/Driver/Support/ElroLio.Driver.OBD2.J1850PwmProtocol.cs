using System;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;

namespace ElroLio.Driver.Support
{
	internal sealed partial class J1850PwmProtocol : ProtocolBase
	{
		private const int FunctionalHeader = 26730;

		private const int HeaderLength = 3;

		public static int[] ModeDataStartTable
		{
			get
			{
				int[] array = ArrayFactory.bfn(10);
				array[1] = 5;
				array[9] = 6;
				return array;
			}
		}

		public static int InitStep => 1;

		/// <summary>
		/// 41666 is the bit rate for this bus; the other K-line classes use 10400.
		/// </summary>
		public static uint BaudRate => 41666u;

		public override int GetModeDataStart(int Mode)
		{
			return ModeDataStartTable[Mode];
		}

		public override OBD2_MSG_ARRAY ReadUntilEndCommand()
		{
			return DefaultReadTimeout.bjz(this, 0u);
		}

		/// <summary>
		/// The loop stops at the first nonzero error code. That final message is never appended,
		/// and a failure on the very first read gives an empty array.
		/// </summary>
		public override OBD2_MSG_ARRAY ReadUntilEndCommand(uint Timeout)
		{
			OBD2_MSG_ARRAY cd = SingletonHolder075.bsk();
			int num = 0;
			uint NumMsgs = 1u;
			PASSTHRU_MSG[] array = MessageArrayFactory.azz(1);
			MessageSender.blc(this, SingletonHolder065.brj(SingletonHolder180.cbg().PTREADMSGS, SingletonHolder003.bmi(this), array, ref NumMsgs, (Timeout != 0) ? Timeout : 100u));
			while (ErrorCodeReader.asj(this) == num)
			{
				ResponseAppender.bkq(cd, array[0]);
				MessageSender.blc(this, SingletonHolder065.brj(SingletonHolder180.cbg().PTREADMSGS, SingletonHolder003.bmi(this), array, ref NumMsgs, (Timeout != 0) ? Timeout : 512u));
			}
			return cd;
		}

		public override uint WriteCommand(ProtocolCommandObject CmdObj)
		{
			if (SingletonHolder116.bvy(CmdObj))
			{
				ProtocolCommandObject protocolCommandObject = CmdObj;
				byte[] array = ByteArrayAllocator.azx(2);
				// The functional header bytes are 97 and 106; the ISO classes use 104.
				array[0] = 97;
				array[1] = 106;
				SingletonHolder198.ccw(protocolCommandObject, array);
			}
			return aes(TargetAddress.bmc(CmdObj), SingletonHolder061.brb(CmdObj), SingletonHolder001.bme(CmdObj), CommandOptions.blu(CmdObj));
		}

		protected override void FormatModeMessage(short NumDataBytes, int Addr, byte Mode, byte[] Data)
		{
			PASSTHRU_MSG[] array = MessageArrayPool.aps(SingletonHolder050.bqe(SingletonHolder169.cai()));
			uint num = 4u;
			array[0].ProtocolID = ProtocolIdAccessor.blk(this);
			array[0].TxFlags = SingletonHolder019.bns(this);
			// The header is 4 bytes, then the data; the copy length comes from Data's count, not
			// NumDataBytes.
			array[0].DataSize = num + (uint)NumDataBytes;
			array[0].Data[0] = (byte)(Addr >> 24);
			array[0].Data[1] = (byte)(Addr >> 16);
			array[0].Data[2] = 241;
			array[0].Data[3] = Mode;
			int num2 = 0;
			while (num2 < (int)ByteCounter.aoh(Data))
			{
				array[0].Data[num + num2] = Data[num2];
				num2++;
			}
			// Flags set from bns earlier in this method are reset to 0 here.
			array[0].TxFlags = 0u;
		}

		public override uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] MaskMsgData, uint Filter)
		{
			// Filter flags are always 0 whatever the caller passes. MaskMsgData and PatternData
			// each need at least 3 bytes.
			TxFlags = 0u;
			PASSTHRU_MSG mask = default(PASSTHRU_MSG);
			SingletonHolder023.boa(ref mask, SZ_MSGDATA);
			PASSTHRU_MSG pattern = default(PASSTHRU_MSG);
			SingletonHolder023.boa(ref pattern, SZ_MSGDATA);
			new PASSTHRU_MSG(SZ_MSGDATA);
			PASSTHRU_MSG[] array = MessageArrayFactory.azz(1);
			uint[] array2 = UIntArrayFactory.bbp(1);
			MessageSender.blc(this, 99);
			TxFlags = 0u;
			mask.ProtocolID = ProtocolIdAccessor.blk(this);
			mask.TxFlags = TxFlags;
			mask.DataSize = 3u;
			mask.Data[0] = MaskMsgData[0];
			mask.Data[1] = MaskMsgData[1];
			mask.Data[2] = MaskMsgData[2];
			pattern.ProtocolID = ProtocolIdAccessor.blk(this);
			pattern.TxFlags = TxFlags;
			pattern.DataSize = 3u;
			pattern.Data[0] = PatternData[0];
			pattern.Data[1] = PatternData[1];
			pattern.Data[2] = PatternData[2];
			return (uint)SingletonHolder161.bzs(SingletonHolder180.cbg().PTSTARTMSGFILTERNULL, SingletonHolder003.bmi(this), Filter, ref mask, ref pattern, IntPtr.Zero, ref array2[0]);
		}
	}
}
