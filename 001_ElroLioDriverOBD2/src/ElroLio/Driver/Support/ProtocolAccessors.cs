using System;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;
using ProtocolID = ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID;

namespace ElroLio.Driver.Support
{
	// One-line accessors the per-bus protocol classes call (command fields, channel state of the
	// protocol object, buffers and the API entry points of the J2534 facade).
	internal static class SingletonHolder116 { public static bool bvy(ProtocolCommandObject c) => c.IsServiceRequest; }
	internal static class SingletonHolder061 { public static byte brb(ProtocolCommandObject c) => c.Command; }
	internal static class SingletonHolder001 { public static byte[] bme(ProtocolCommandObject c) => c.Data; }
	internal static class CommandOptions { public static uint blu(ProtocolCommandObject c) => c.Flags; }
	internal static class TargetAddress { public static int bmc(ProtocolCommandObject c) => c.IntegerAddress; }
	internal static class SingletonHolder198 { public static void ccw(ProtocolCommandObject c, byte[] hdr) => c.ayAddress = hdr; }
	internal static class ByteCounter { public static long aoh(byte[] b) => b.LongLength; }
	internal static class ByteArrayAllocator { public static byte[] azx(int n) => new byte[n]; }
	internal static class ArrayFactory { public static int[] bfn(int n) => new int[n]; }
	internal static class UIntArrayFactory { public static uint[] bbp(int n) => new uint[n]; }
	internal static class MessageArrayFactory { public static PASSTHRU_MSG[] azz(int n) => ARL_API.arl_array_create(n); }
	internal static class SingletonHolder023 { public static void boa(ref PASSTHRU_MSG m, int size) => m = new PASSTHRU_MSG(size); }
	internal static class SingletonHolder169 { public static PASSTHRU_MSG[] cai() => P.pm(); }
	internal static class SingletonHolder050 { public static PASSTHRU_MSG[] bqe(PASSTHRU_MSG[] m) => m; }
	internal static class MessageArrayPool { public static PASSTHRU_MSG[] aps(PASSTHRU_MSG[] m) => m; }
	internal static class SingletonHolder180 { public static PassThruEntries cbg() => PassThruEntries.Instance; }
	internal static class SingletonHolder003 { public static uint bmi(ProtocolBase p) => p.ChannelID; }
	internal static class SingletonHolder019 { public static uint bns(ProtocolBase p) => p.TxFlags; }
	internal static class ProtocolIdAccessor { public static uint blk(ProtocolBase p) => p.ulProtocolID; }
	internal static class MessageSender { public static void blc(ProtocolBase p, int v) => p.ulRetval = v; }
	internal static class ErrorCodeReader { public static int asj(ProtocolBase p) => p.ulRetval; }
	internal static class DefaultReadTimeout { public static OBD2_MSG_ARRAY bjz(ProtocolBase p, uint t) => p.ReadUntilEndCommand(t); }
	internal static class SingletonHolder075 { public static OBD2_MSG_ARRAY bsk() => new OBD2_MSG_ARRAY(); }
	internal static class SingletonHolder005 { public static void bmm(OBD2_MSG_ARRAY a, PASSTHRU_MSG[] m) => a.AddMsg(m); }
	internal static class ResponseAppender { public static void bkq(OBD2_MSG_ARRAY a, PASSTHRU_MSG m) => a.AddMsg(m); }
	internal static class SingletonHolder065 { public static int brj(PassThruEntries.ReadMsgs f, uint ch, PASSTHRU_MSG[] m, ref uint n, uint t) => f(ch, m, ref n, t); }
	internal static class SingletonHolder120 { public static int bwg(PassThruEntries.StartFilter f, uint ch, uint type, ref PASSTHRU_MSG mk, ref PASSTHRU_MSG pt, ref PASSTHRU_MSG fc, ref uint id) => f(ch, type, ref mk, ref pt, ref fc, ref id); }
	internal static class SingletonHolder161 { public static int bzs(PassThruEntries.StartFilterNull f, uint ch, uint type, ref PASSTHRU_MSG mk, ref PASSTHRU_MSG pt, IntPtr fc, ref uint id) => f(ch, type, ref mk, ref pt, fc, ref id); }
	internal static class GroupMatcher { public static bool bac(string a, string b) => a == b; }
	internal static class GroupNameProvider { public static string bln(NamedBuffer nb) => nb.Name; }

	/// <summary>The PassThru entry points of the J2534 facade (APIv1), as values.</summary>
	internal sealed class PassThruEntries
	{
		public delegate int ReadMsgs(uint ch, PASSTHRU_MSG[] m, ref uint n, uint t);
		public delegate int StartFilter(uint ch, uint type, ref PASSTHRU_MSG mk, ref PASSTHRU_MSG pt, ref PASSTHRU_MSG fc, ref uint id);
		public delegate int StartFilterNull(uint ch, uint type, ref PASSTHRU_MSG mk, ref PASSTHRU_MSG pt, IntPtr fc, ref uint id);
		public static readonly PassThruEntries Instance = new PassThruEntries();
		public readonly ReadMsgs PTREADMSGS = (uint ch, PASSTHRU_MSG[] m, ref uint n, uint t) => OBD2.Protocols.J2534.APIv1.PTREADMSGS(ch, m, ref n, t);
		public readonly StartFilter PTSTARTMSGFILTER = (uint ch, uint type, ref PASSTHRU_MSG mk, ref PASSTHRU_MSG pt, ref PASSTHRU_MSG fc, ref uint id) => OBD2.Protocols.J2534.APIv1.PTSTARTMSGFILTER(ch, type, ref mk, ref pt, ref fc, ref id);
		public readonly StartFilterNull PTSTARTMSGFILTERNULL = (uint ch, uint type, ref PASSTHRU_MSG mk, ref PASSTHRU_MSG pt, IntPtr fc, ref uint id) => OBD2.Protocols.J2534.APIv1.PTSTARTMSGFILTERNULL(ch, type, ref mk, ref pt, fc, ref id);
	}

	/// <summary>Header length in front of the service byte of a reply, per bus.</summary>
	internal static class OffsetCalculator
	{
		public static int GetAddressSize(ProtocolID p) =>
			(p == ProtocolID.CAN || p == ProtocolID.ISO15765) ? 4 : ProtocolBase.OffsetToData((OBD2.ProtocolID)p);
	}
}
