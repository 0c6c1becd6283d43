/*
 * Converts J2534 pass-through messages between managed structs and unmanaged memory for native
 * calls. MakeReadOnly copies only header fields, while MakeMReadOnly also puts each message's Data
 * bytes in a new HGlobal block through GetPointerAddress. M2Passthrough later copies bytes from
 * those blocks back into the managed Data arrays. Get_PTM_Bytes lays a message out as a fixed
 * 4152-byte image, which GetPointerAddress places in unmanaged memory. Every block allocated here
 * belongs to the caller until it is passed to Destroy.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

using ElroLio.Driver.J2534.Objects;

namespace ElroLio.Driver.J2534
{
    public static class ComUtils
    {
        #region READ_ONLY
        /// <summary>
        /// The result has the same length as the input and holds only the six header fields, since
        /// Data is not carried over. An empty input gives an empty result.
        /// </summary>
        public static PASSTHRU_RO_MSG[] MakeReadOnly(PASSTHRU_MSG[] PtMsg)
        {
            //Variables
            PASSTHRU_RO_MSG[] Temp = new PASSTHRU_RO_MSG[PtMsg.Length];

            //Make each read only
            for (int x = 0; x < PtMsg.Length; x++)
            {
                Temp[x].DataSize        = PtMsg[x].DataSize;
                Temp[x].ExtraDataIndex  = PtMsg[x].ExtraDataIndex;
                Temp[x].ProtocolID      = PtMsg[x].ProtocolID;
                Temp[x].RxStatus        = PtMsg[x].RxStatus;
                Temp[x].Timestamp       = PtMsg[x].Timestamp;
                Temp[x].TxFlags         = PtMsg[x].TxFlags;
            }

            return Temp;
        }

        /// <summary>
        /// Single-message form of the array overload above, copying the same six header fields.
        /// </summary>
        public static PASSTHRU_RO_MSG MakeReadOnly(PASSTHRU_MSG PtMsg)
        {
            PASSTHRU_RO_MSG PTMSG = new PASSTHRU_RO_MSG() { };

            PTMSG.DataSize = PtMsg.DataSize;
            PTMSG.ExtraDataIndex = PtMsg.ExtraDataIndex;
            PTMSG.ProtocolID = PtMsg.ProtocolID;
            PTMSG.RxStatus = PtMsg.RxStatus;
            PTMSG.Timestamp = PtMsg.Timestamp;
            PTMSG.TxFlags = PtMsg.TxFlags;

            return PTMSG;
         }

        /// <summary>
        /// Same as MakeReadOnly, but the Data field is also copied into unmanaged memory for each copy
        /// (free each with Destroy). The result has the same length as the input.
        /// </summary>
        public static MPASSTHRU_RO_MSG[] MakeMReadOnly(PASSTHRU_MSG[] PtMsg)
        {
            //Variables
            MPASSTHRU_RO_MSG[] MTemp = new MPASSTHRU_RO_MSG[PtMsg.Length];

            //Make each read only
            for (int x = 0; x < PtMsg.Length; x++)
            {
                // Data is a byte array, so the byte[] overload allocates exactly Data.Length
                // unmanaged bytes. Each element's block must be freed on its own with Destroy.
                MTemp[x].Data = GetPointerAddress(PtMsg[x].Data);
                MTemp[x].DataSize = PtMsg[x].DataSize;
                MTemp[x].ExtraDataIndex = PtMsg[x].ExtraDataIndex;
                MTemp[x].ProtocolID = PtMsg[x].ProtocolID;
                MTemp[x].RxStatus = PtMsg[x].RxStatus;
                MTemp[x].Timestamp = PtMsg[x].Timestamp;
                MTemp[x].TxFlags = PtMsg[x].TxFlags;
            }

            return MTemp;
        }

        public static MPASSTHRU_RO_MSG MakeMReadOnly(PASSTHRU_MSG PtMsg)
        {
            MPASSTHRU_RO_MSG PTMSG = new MPASSTHRU_RO_MSG() { };

            PTMSG.Data = GetPointerAddress(PtMsg.Data);
            PTMSG.DataSize = PtMsg.DataSize;
            PTMSG.ExtraDataIndex = PtMsg.ExtraDataIndex;
            PTMSG.ProtocolID = PtMsg.ProtocolID;
            PTMSG.RxStatus = PtMsg.RxStatus;
            PTMSG.Timestamp = PtMsg.Timestamp;
            PTMSG.TxFlags = PtMsg.TxFlags;

            return PTMSG;
        }

        


        #endregion

        #region MARSHALL
        /// <summary>
        /// Fills the existing Data arrays of Msg in place from the blocks in MPThru, matched by
        /// index. The byte count is Msg[x].Data.Length, not DataSize, so each Data array must
        /// already be sized and each block must hold that many bytes. MPThru needs at least as many
        /// elements as Msg, and the blocks stay allocated.
        /// </summary>
        public static void M2Passthrough(ref PASSTHRU_MSG[] Msg, MPASSTHRU_RO_MSG[] MPThru)
        {
            //Point Marshal to the marshalled structure we get back from the dll
            for (int x = 0; x < Msg.Length; x++)
            {
                Marshal.Copy(MPThru[x].Data, Msg[x].Data, 0, Msg[x].Data.Length);
            }
        }

        public static void M2Passthrough(ref PASSTHRU_MSG Msg, MPASSTHRU_RO_MSG MPThru)
        {
            //Point Marshal to the marshalled structure we get back from the dll
            Marshal.Copy(MPThru.Data, Msg.Data, 0, Msg.Data.Length);
        }

        /// <summary>
        /// Serializes Msg with Get_PTM_Bytes and copies the 4152-byte image into a new HGlobal
        /// block, which the caller frees with Destroy.
        /// </summary>
        public static IntPtr GetPointerAddress(PASSTHRU_MSG Msg)
        {
            //Calculate the size of bytes
            PASSTHRU_MSG[] Temp = new PASSTHRU_MSG[1];
            Temp[0] = Msg;
            byte[] Buffer = new byte[4152];

            //Copy passthru to byte array
            System.Buffer.BlockCopy(Get_PTM_Bytes(Msg), 0, Buffer, 0, 4152);

            //Init unmanaged memory
            IntPtr Location = Marshal.AllocHGlobal(4152);
            Marshal.Copy(Buffer, 0, Location, 4152);

            return Location;
        }

        /// <summary>
        /// Message x starts at offset 4152 * x in the block. For three messages that gives offsets
        /// 0, 4152 and 8304, or 12456 bytes in all.
        /// </summary>
        public static IntPtr GetPointerAddress(PASSTHRU_MSG[] Msg)
        {
            //Calculate the size of bytes
            byte[] Buffer = new byte[(4152 * Msg.Length)];

            //Copy passthru to byte array
            System.Buffer.BlockCopy(Get_PTM_Bytes(Msg), 0, Buffer, 0, Msg.Length * 4152);

            //Init unmanaged memory
            IntPtr Location = Marshal.AllocHGlobal(4152 * Msg.Length);
            Marshal.Copy(Buffer, 0, Location, 4152 * Msg.Length);

            return Location;
        }

        public static IntPtr GetPointerAddress(byte[] Generic)
        {
            //Init unmanaged memory
            IntPtr Location = Marshal.AllocHGlobal(Generic.Length);
            Marshal.Copy(Generic, 0, Location, Generic.Length);

            return Location;
        }

        /// <summary>
        /// Clears the caller's variable after freeing. A repeated call then passes IntPtr.Zero,
        /// which FreeHGlobal ignores.
        /// </summary>
        public static void Destroy(ref IntPtr Location)
        {
            Marshal.FreeHGlobal(Location);
            Location = IntPtr.Zero;
        }

        /// <summary>
        /// BitConverter writes the fields in a fixed order in the machine's byte order, each as
        /// wide as its type, and Data follows ExtraDataIndex directly. Trailing bytes stay zero. If
        /// the header plus Data.Length exceeds 4152, Array.Copy throws.
        /// </summary>
        public static byte[] Get_PTM_Bytes(PASSTHRU_MSG PTM)
        {
            //Variables
            int Loc = 0;
            byte[] Temp;
            byte[] SOut = new byte[4152];

            //Convert bytes
            Temp = BitConverter.GetBytes(PTM.ProtocolID); Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;
            Temp = BitConverter.GetBytes(PTM.RxStatus); Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;
            Temp = BitConverter.GetBytes(PTM.TxFlags); Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;
            Temp = BitConverter.GetBytes(PTM.Timestamp); Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;
            Temp = BitConverter.GetBytes(PTM.DataSize); Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;
            Temp = BitConverter.GetBytes(PTM.ExtraDataIndex); Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;
            Temp = PTM.Data; Array.Copy(Temp, 0, SOut, Loc, Temp.Length); Loc += Temp.Length;

            return SOut;
        }

        /// <summary>
        /// Each per-message image is always 4152 bytes, so slot x starts at 4152 * x, matching the
        /// layout GetPointerAddress allocates.
        /// </summary>
        public static byte[] Get_PTM_Bytes(PASSTHRU_MSG[] PTM)
        {
            byte[] SOut = new byte[4152 * PTM.Length];

            for (int x = 0; x < PTM.Length; x++)
            {
                byte[] Temp = Get_PTM_Bytes(PTM[x]);
                Array.Copy(Temp, 0, SOut, (Temp.Length*x) , Temp.Length);
            }

            return SOut;
        }
        #endregion


    }
}
