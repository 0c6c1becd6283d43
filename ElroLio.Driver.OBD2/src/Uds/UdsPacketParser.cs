/*
 * Turns raw UDS service 0x23 byte arrays into ReadMemoryPacket objects. The request parser splits
 * the address-and-length format byte and cuts out the address and size fields that follow it. The
 * response parser keeps everything after the 0x63 service byte. Instance creates one shared parser
 * on first use, and the public constructor also allows separate ones. The parsers keep no state
 * between calls.
 */
using System;

namespace ElroLio.Driver.OBD2.Uds
{
    #region Singleton
    public class UdsPacketParser
    {
        static UdsPacketParser Me;
        const int iDIAGNOSTIC_CMD_X23 = 0x23;
        /// <summary>
        /// 0x63 is the request ID 0x23 plus 0x40, the UDS positive-response offset.
        /// </summary>
        const int iDIAGNOSTIC_RESPONSE_X23 = 0x63;

        public UdsPacketParser()
        {
        }
        public static UdsPacketParser Instance
        {
            get
            {
                if (Me == null)
                {
                    Me = new UdsPacketParser();
                }
                return Me;
            }
        }
        #region Parse packet

        #region Build 0x23 Request instance
        public ReadMemoryPacket ParseRequest_x23(byte[] ayData)
        {
            // An empty array throws IndexOutOfRangeException here before the ID check runs.
            if (ayData[0] != iDIAGNOSTIC_CMD_X23)
            {
                throw new Exception("Incorrect Value at hand.");
            }

            ReadMemoryPacket Result = new ReadMemoryPacket();

            // For a format byte of 0x24, the size length is 2 and the address length is 4, so
            // bytes 2 to 5 are the address and bytes 6 and 7 are the size.
            Result.LengthMemorySize = (byte)(ayData[1] >> 4);
            Result.LengthMemoryAddress = (byte)(ayData[1] & 0x0F);

            byte[] MemAddress = new byte[Result.LengthMemoryAddress];
            byte[] MemSize = new byte[Result.LengthMemorySize];

            // Array.Copy throws ArgumentException when ayData is shorter than 2 plus both lengths.
            // Any bytes beyond that point are ignored.
            Array.Copy(ayData, 2, MemAddress, 0, MemAddress.Length);
            Array.Copy(ayData, 2 + MemAddress.Length, MemSize, 0, MemSize.Length);

            Result.MemoryAddress = MemAddress;
            Result.MemorySize = MemSize;
            Result.PacketType = PkTyp.Request;

            return Result;
        }
        #endregion

        #region Build 0x23 response instance
        public ReadMemoryPacket ParseResponse_x23(byte[] ayData)
        {
            if (ayData[0] != iDIAGNOSTIC_RESPONSE_X23)
            {
                throw new Exception("Incorrect Reponse Value at hand.");
            }

            ReadMemoryPacket Result = new ReadMemoryPacket();

            // A single-byte response containing only 0x63 yields an empty Data array.
            Result.Data = new byte[ayData.Length - 1];
            Array.Copy(ayData, 1, Result.Data, 0, Result.Data.Length);
            Result.PacketType = PkTyp.Response;

            return Result;
        }
        #endregion
        #endregion
    }
    #endregion
}
