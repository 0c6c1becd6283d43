/*
 * Finds UDS-capable ECUs over J2534 and queries them for OBD data: the VIN, readiness and monitor
 * data, supported identifiers, and decoded diagnostic trouble codes. AutoDetectUDSProtocol tries
 * an 11-bit discovery first and a 29-bit one second. Whichever attempt ran last leaves its mark in
 * three static fields: channelID, ecus and using29bit. Every later request depends on that state.
 * On 11-bit the discovery channel stays open and is reused. On 29-bit, each request opens a fresh
 * ISO15765 channel, adds flow-control filters for each discovered ECU, transmits, and disconnects
 * again.
 */
namespace ElroLio.Driver.OBD2
{
    using ElroLio.Driver.J2534;
    using ElroLio.Driver.J2534.Objects;
    using ElroLio.Toolbox.Core.Managers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;


    public partial class OBDonUDS
    {
        public OBDonUDS() { }

        /// <summary>
        /// Returns true when either discovery got at least one positive answer. Pass skipOpen =
        /// true when the caller has already opened the active device.
        /// </summary>
        public static bool AutoDetectUDSProtocol(bool skipOpen = false)
        {
            if (!skipOpen) DeviceManager.Instance.ActiveDevice.Open();

            int num = FunctionalRequest22F810_11bit();
            // The 29-bit attempt runs only when the 11-bit attempt returned a nonzero status. It
            // resets ecus and sets using29bit to true whether or not it succeeds.
            if (num != 0) num = FunctionalRequest22F810_29bit();

            if (num != 0)
            {
                Dispatcher.CheckApiError(DeviceManager.Instance.ActiveDevice);
                return false;
            }
            else return true;
        }

        /// <summary>
        /// J2534 channel handle shared by every method here. Each discovery and StartAllECUFilters
        /// overwrites it with a newly connected channel, so a request sent before any of them uses
        /// whatever value is left.
        /// </summary>
        private static uint channelID;
        /// <summary>
        /// Response IDs of the ECUs found by the last discovery. The 11-bit path stores 2-byte
        /// entries such as 07 E8. The 29-bit path stores 4-byte entries such as 18 DA F1 10.
        /// </summary>
        public static List<byte[]> ecus;
        /// <summary>
        /// Selects the 29-bit paths in TransmitDiscoveryMessage and TransmitMessage. It is set at
        /// the start of each discovery method, not on its success.
        /// </summary>
        private static bool using29bit = false;
        public static int FunctionalRequest22F810_11bit()
        {
            using29bit = false;

            OBDonUDS.ecus = new List<byte[]>();

            uint protocolID = (uint)J2534ProtocolId.ISO15765;
            uint flags = 0;  // 11-bit is default

            channelID = 0;
            int rxStatus;

            // Connects ISO15765 at 500000 baud. On failure the channel is disconnected and the
            // driver status is returned as the method result.
            rxStatus = J2534_APO.Instance.PTConnect(DeviceManager.Instance.ActiveDevice.DeviceID, protocolID, flags, 500000, ref channelID);
            if (rxStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }

            uint TX_flags = 0x40;   //  ISO15765_FRAME_PAD

            #region Start Message Filters
            // An all-ones mask makes every bit of the 4-byte CAN ID significant, so each filter
            // below matches exactly one response ID.
            PASSTHRU_MSG maskMsg = new PASSTHRU_MSG(4128);
            maskMsg.ProtocolID = protocolID;
            maskMsg.TxFlags = TX_flags;
            maskMsg.DataSize = 4;
            maskMsg.Data[0] = 0xff;
            maskMsg.Data[1] = 0xff;
            maskMsg.Data[2] = 0xff;
            maskMsg.Data[3] = 0xff;

            // Pattern on the response ID
            PASSTHRU_MSG requestMsg = new PASSTHRU_MSG(4128);
            requestMsg.ProtocolID = protocolID;
            requestMsg.TxFlags = TX_flags;
            requestMsg.DataSize = 4;
            requestMsg.Data[0] = 0;
            requestMsg.Data[1] = 0;
            requestMsg.Data[2] = 0x07;
            requestMsg.Data[3] = 0xe8;

            // Flow control on the request ID
            PASSTHRU_MSG baseResponseMsg = new PASSTHRU_MSG(4128);
            baseResponseMsg.ProtocolID = protocolID;
            baseResponseMsg.TxFlags = TX_flags;
            baseResponseMsg.DataSize = 4;
            baseResponseMsg.Data[0] = 0;
            baseResponseMsg.Data[1] = 0;
            baseResponseMsg.Data[2] = 0x07;
            baseResponseMsg.Data[3] = 0xe0;

            uint[] msgIdArray = new uint[8];
            // Sets up eight flow-control filters that pair response ID 0x7E8+n with request ID
            // 0x7E0+n. The first pass pairs 0x7E8 with 0x7E0; the last pairs 0x7EF with 0x7E7. The
            // loop stops when the request byte reaches 0xE8.
            while (baseResponseMsg.Data[3] < 0xE8 && rxStatus == 0)
            {
                // The filter handle lands in msgIdArray[low nibble of the request ID], giving
                // indices 0 to 7 for 0x7E0 to 0x7E7. Any filter failure disconnects and returns
                // that status.
                rxStatus = J2534_APO.Instance.PTSTARTMSGFILTER(channelID, (uint)J2534PassThruFilterType.FLOW_CONTROL_FILTER, ref maskMsg, ref requestMsg, ref baseResponseMsg, ref msgIdArray[((int)baseResponseMsg.Data[3]) & 0xF]);
                if (rxStatus != 0)
                {
                    J2534_APO.Instance.PTDisconnect(channelID);
                    return rxStatus;
                }
                baseResponseMsg.Data[3] += 1;
                requestMsg.Data[3] += 1;
            }
            #endregion

            #region SEND 22F810 functional command
            PASSTHRU_MSG[] Msgs = new PASSTHRU_MSG[1];

            // Serach IDs starting from 0x7DF
            Msgs[0] = new PASSTHRU_MSG(4128);
            Msgs[0].ProtocolID = protocolID;
            Msgs[0].TxFlags = flags | TX_flags;
            // Seven bytes: the 4-byte functional ID 0x7DF followed by the three request bytes 22
            // F8 10. Because the protocol is ISO15765, the driver adds the length byte itself.
            Msgs[0].DataSize = 0x7;
            // "0000 07DF"
            Msgs[0].Data[0] = 0;
            Msgs[0].Data[1] = 0;
            Msgs[0].Data[2] = 0x07;
            Msgs[0].Data[3] = 0xdf;
            // "22 F810"
            Msgs[0].Data[4] = 0x22;
            Msgs[0].Data[5] = 0xf8;
            Msgs[0].Data[6] = 0x10;

            // Clear RX buffer
            rxStatus = J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);

            uint numMsgs = 1;
            // The status from clearing the receive buffer is replaced here, so only the write
            // status decides whether to continue. Clearing first keeps stale frames out of the
            // read below.
            rxStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs, ref numMsgs, 0);
            if (rxStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }

            // Room for up to 16 replies. On return, numMsgsToRead holds the count actually read.
            uint numMsgsToRead = 16;
            PASSTHRU_MSG[] MsgsToRead = new PASSTHRU_MSG[16];

            // Check for any returned ECUs
            rxStatus = J2534_APO.Instance.PTREADMSGS(channelID, MsgsToRead, ref numMsgsToRead, 350);
            // ERR_TIMEOUT is accepted because the 350 ms read is expected to time out while still
            // returning whatever replies arrived.
            if (rxStatus == (int)J2534Err.STATUS_NOERROR || rxStatus == (int)J2534Err.ERR_TIMEOUT)
            {
                bool foundECU = false;
                for (int i = 0; i < numMsgsToRead; i++)
                {
                    // Skips transmit confirmations and first-frame indications. It keeps only
                    // complete messages whose payload is the positive response 62 F8 10, that is,
                    // 0x22 + 0x40 followed by the echoed identifier.
                    if (((MsgsToRead[i].RxStatus & (uint)RXStatus.TX_DONE) == 0) &&
                        ((MsgsToRead[i].RxStatus & (uint)RXStatus.ISO15765_FIRST_FRAME) == 0) &&
                        (MsgsToRead[i].Data[4] == 0x62) && (MsgsToRead[i].Data[5] == 0xf8) && (MsgsToRead[i].Data[6] == 0x10))
                    {
                        // Only the low two bytes of the 4-byte ID are stored. For example, a reply
                        // from 0x7E8 is recorded as { 0x07, 0xE8 }.
                        var bytes = new byte[] { MsgsToRead[i].Data[2], MsgsToRead[i].Data[3] };
                        OBDonUDS.ecus.Add(bytes);
                        foundECU = true;
                    }
                }

                // On success the channel is left connected. The 11-bit VIN and request methods
                // send on it afterwards.
                if (foundECU)
                {
                    return 0;
                }
                else
                {
                    J2534_APO.Instance.PTDisconnect(channelID);
                    return (int)J2534Err.ERR_FAILED;
                }
            }
            else
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return (int)rxStatus;
            }
            #endregion
        }

        public static int FunctionalRequest22F810_29bit()
        {
            using29bit = true;

            OBDonUDS.ecus = new List<byte[]>();
            // Raw CAN rather than ISO15765 is used, so no flow-control filter is needed. The
            // transport length byte must be written into the frame by hand.
            uint protocolID = (uint)J2534ProtocolId.CAN;
            uint flags = (uint)ConnectFlag.CAN_29BIT_ID;  // 29-bit
            channelID = 0;
            int rxStatus;

            rxStatus = J2534_APO.Instance.PTConnect(DeviceManager.Instance.ActiveDevice.DeviceID, protocolID, flags, 500000, ref channelID);
            if (rxStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }

            #region Start Message Filters
            // The mask compares only the top two ID bytes. Together with the pattern 18 DA 00 00,
            // any ID of the form 18 DA xx xx passes, for example 18 DA F1 10.
            PASSTHRU_MSG maskMsg = new PASSTHRU_MSG(4128);
            maskMsg.ProtocolID = (uint)J2534ProtocolId.CAN;
            maskMsg.TxFlags = (uint)ConnectFlag.CAN_29BIT_ID;
            maskMsg.DataSize = 4;
            maskMsg.Data[0] = 0xff;
            maskMsg.Data[1] = 0xff;
            maskMsg.Data[2] = 0x00;
            maskMsg.Data[3] = 0x00;

            // Pattern on the physical response IDs
            PASSTHRU_MSG requestMsg = new PASSTHRU_MSG(4128);
            requestMsg.ProtocolID = (uint)J2534ProtocolId.CAN;
            requestMsg.TxFlags = (uint)ConnectFlag.CAN_29BIT_ID;
            requestMsg.DataSize = 4;
            requestMsg.Data[0] = 0x18;
            requestMsg.Data[1] = 0xda;
            requestMsg.Data[2] = 0x00;
            requestMsg.Data[3] = 0x00;

            IntPtr NULLMsg = IntPtr.Zero;
            uint msgId = 0;

            // A pass filter has no flow-control message, so a null pointer goes in that position.
            rxStatus = J2534_APO.Instance.PTSTARTMSGFILTERNULL(channelID, (uint)J2534PassThruFilterType.PASS_FILTER, ref maskMsg, ref requestMsg, NULLMsg, ref msgId);
            #endregion

            #region SEND 22F810 functional command
            // Create a array of one message for OBD transmit message
            PASSTHRU_MSG[] Msgs = new PASSTHRU_MSG[1];

            // transmit message data build
            Msgs[0] = new PASSTHRU_MSG(4128);
            Msgs[0].ProtocolID = protocolID;
            Msgs[0].TxFlags = flags | 0x40;
            // Eight bytes: the 4-byte functional ID 18 DB 33 F1, then the single-frame length byte
            // 03, then 22 F8 10. The length byte is present because raw CAN does no ISO-TP
            // framing.
            Msgs[0].DataSize = 0x8;
            // "18DB33F1"
            Msgs[0].Data[0] = 0x18;
            Msgs[0].Data[1] = 0xdb;
            Msgs[0].Data[2] = 0x33;
            Msgs[0].Data[3] = 0xf1;
            // "03 22 F810"
            Msgs[0].Data[4] = 0x03;
            Msgs[0].Data[5] = 0x22;
            Msgs[0].Data[6] = 0xf8;
            Msgs[0].Data[7] = 0x10;

            // Clear RX buffer
            rxStatus = J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);

            uint numMsgs = 1;
            rxStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs, ref numMsgs, 0);

            uint numMsgsToRead = 10;
            PASSTHRU_MSG[] MsgsToRead = new PASSTHRU_MSG[10];

            rxStatus = J2534_APO.Instance.PTREADMSGS(channelID, MsgsToRead, ref numMsgsToRead, 350);
            // A timeout counts as a normal end of the read. Any other error disconnects and
            // returns.
            if ((rxStatus != 0) && (rxStatus != (int)J2534Err.ERR_TIMEOUT))
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }

            bool foundECU = false;
            for (int i = 0; i < numMsgsToRead; i++)
            {
                // The response is checked at bytes 5 to 7 because byte 4 of a raw CAN reply holds
                // the length byte.
                if ((MsgsToRead[i].Data[5] == 0x62) && (MsgsToRead[i].Data[6] == 0xf8) && (MsgsToRead[i].Data[7] == 0x10))
                {
                    // The full 4-byte response ID is kept. StartAllECUFilters later reads its last
                    // byte as the ECU address.
                    var bytes = new byte[] { MsgsToRead[i].Data[0], MsgsToRead[i].Data[1], MsgsToRead[i].Data[2], MsgsToRead[i].Data[3] };
                    OBDonUDS.ecus.Add(bytes);
                    foundECU = true;
                }
            }

            // The channel is closed on both outcomes. Later 29-bit requests reconnect through
            // StartAllECUFilters.
            if (foundECU)
            {
                rxStatus = J2534_APO.Instance.PTDisconnect(channelID);
                return 0;
            }
            else
            {
                rxStatus = J2534_APO.Instance.PTDisconnect(channelID);
                return (int)J2534Err.ERR_FAILED;
            }
            #endregion
        }

        public static void Close()
        {
            // Closes the active device itself, not just a channel.
            int tstatus = J2534_APO.Instance.PTClose(DeviceManager.Instance.ActiveDevice.DeviceID);
        }

        #region VIN retrieval: UDS
        /// <summary>
        /// Needs the channel that a successful 11-bit discovery left open. tmpChannel holds the
        /// ISO15765 protocol ID, not a channel handle. On success the channel stays connected.
        /// </summary>
        public static int GetVIN_11bit(out byte[] vinBytes)
        {
            uint tmpChannel = (uint)J2534ProtocolId.ISO15765;
            vinBytes = new byte[17];

            PASSTHRU_MSG[] Msgs_92 = new PASSTHRU_MSG[1];
            // Serach IDs starting from 0x7DF
            Msgs_92[0] = new PASSTHRU_MSG(4128);
            Msgs_92[0].ProtocolID = tmpChannel;
            Msgs_92[0].TxFlags = (uint)ConnectFlag.ISO15765_FRAME_PAD;
            Msgs_92[0].DataSize = 7;
            // "0000 07DF"
            Msgs_92[0].Data[0] = 0;
            Msgs_92[0].Data[1] = 0;
            Msgs_92[0].Data[2] = 0x07;
            Msgs_92[0].Data[3] = 0xdf;
            // "22F802" Get VIN
            Msgs_92[0].Data[4] = 0x22;
            Msgs_92[0].Data[5] = 0xf8;
            Msgs_92[0].Data[6] = 0x02;

            // Clearing the receive buffer before writing keeps older messages from taking one of
            // the three read slots.
            J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);

            uint tNumMsgs_92 = 1;
            int retStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs_92, ref tNumMsgs_92, 0);
            if (retStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return retStatus;
            }

            // Exactly three messages must arrive. The complete response is taken from the third;
            // any other count disconnects and returns ERR_FAILED.
            uint tNumMsgsToRead_22 = 3;
            PASSTHRU_MSG[] tMsgsToRead_22 = new PASSTHRU_MSG[3];

            retStatus = J2534_APO.Instance.PTREADMSGS(channelID, tMsgsToRead_22, ref tNumMsgsToRead_22, 350);
            if ((retStatus != 0) || (tNumMsgsToRead_22 != 3))
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return retStatus != 0 ? retStatus : (int)J2534Err.ERR_FAILED;
            }

            // Offset 7 skips the 4-byte CAN ID and the 62 F8 02 echo. The next 17 bytes are copied
            // as the VIN.
            Buffer.BlockCopy(tMsgsToRead_22[2].Data, 7, vinBytes, 0, 17);
            return 0;
        }

        public static int GetVIN_29bit(out byte[] vinBytes)
        {
            vinBytes = new byte[17];
            uint tmpChannel29 = (uint)J2534ProtocolId.ISO15765;
            uint flags = (uint)ConnectFlag.CAN_29BIT_ID;
            // Opens a new 29-bit ISO15765 channel with flow-control filters for each ECU in ecus.
            // That call overwrites channelID, which the rest of this method uses.
            int filterStatus = StartAllECUFilters();

            PASSTHRU_MSG[] Msgs_92 = new PASSTHRU_MSG[1];

            // Physical request from the tester to all ECUs
            Msgs_92[0] = new PASSTHRU_MSG(4128);
            Msgs_92[0].ProtocolID = tmpChannel29;
            // Combines the 29-bit ID flag with frame padding. The ISO15765 protocol adds the
            // length byte, so DataSize is 7, not 8.
            Msgs_92[0].TxFlags = flags | (uint)ConnectFlag.ISO15765_FRAME_PAD;
            Msgs_92[0].DataSize = 7;
            // "18 DB33F1"
            Msgs_92[0].Data[0] = 0x18;
            Msgs_92[0].Data[1] = 0xDB;
            Msgs_92[0].Data[2] = 0x33;
            Msgs_92[0].Data[3] = 0xF1;
            // "22F802" Get VIN
            Msgs_92[0].Data[4] = 0x22;
            Msgs_92[0].Data[5] = 0xf8;
            Msgs_92[0].Data[6] = 0x02;

            J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);

            uint tNumMsgs_92 = 1;
            int retStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs_92, ref tNumMsgs_92, 0);
            if (retStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return retStatus;
            }

            uint tNumMsgsToRead_22 = 3;
            PASSTHRU_MSG[] tMsgsToRead_22 = new PASSTHRU_MSG[3];

            retStatus = J2534_APO.Instance.PTREADMSGS(channelID, tMsgsToRead_22, ref tNumMsgsToRead_22, 350);
            // Uses the same three-message rule as the 11-bit path. On failure the channel is
            // disconnected before returning.
            if ((retStatus != 0) || (tNumMsgsToRead_22 != 3))
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return retStatus != 0 ? retStatus : (int)J2534Err.ERR_FAILED;
            }   
            Buffer.BlockCopy(tMsgsToRead_22[2].Data, 7, vinBytes, 0, 17);
            // This method owns the channel it opened, so it disconnects on success as well.
            J2534_APO.Instance.PTDisconnect(channelID);
            return 0;
        }
        #endregion
       
        #region OBD functionality over UDS
        #region Readiness Monitors
        /// <summary>
        /// Call after connect to vehicle and FunctionalRequest22F810
        /// </summary>
        public static int GetIMReadinessData(out int numDTCs, out bool milStatus)
        {
            // Relies on ecus and using29bit from a prior discovery. Only the first response
            // message is decoded.
            List<PASSTHRU_MSG> rxMsgs;

            int retStatus = ReadDataByIdentifier(0xF401, out rxMsgs);

            numDTCs = 0;
            milStatus = false;

            if (rxMsgs.Count >= 1)
            {
                if (rxMsgs[0].DataSize >= 6)
                {
                    // Bits 0-6 hold the number of DTCs, bit 7 is the MIL status
                    numDTCs = rxMsgs[0].Data[7] & 0x7f;

                    // Data[7] is the first byte after the 4-byte ID and the 62 F4 01 echo. For
                    // example, 0x83 gives numDTCs = 3 and milStatus = true.
                    milStatus = ((rxMsgs[0].Data[7] & (0x80)) > 0);
                }
            }

            // Returns 0 on every path. An empty or short response shows up only as zero DTCs with
            // the MIL off.
            return 0;
        }
        #endregion

        #region 22F4XX PID readiness and operation
        /// <summary>
        /// Sends a service 0x22 request for the given data identifier
        /// </summary>
        /// <param name="did">The UDS ID to transmit in the request</param>
        public static int RequestService22(ushort did, out List<PASSTHRU_MSG> resps)
        {
            int retStatus;
            byte[] requestBytes = new byte[3];

            requestBytes[0] = 0x22;
            // The identifier is split big-endian. For example, 0xF401 becomes the request 22 F4
            // 01.
            requestBytes[1] = (byte)(did >> 8);
            requestBytes[2] = (byte)(did & 0xFF);

            // Reads up to three messages within 1000 ms. The transmit status is discarded and 0 is
            // returned, so callers must inspect resps instead.
            retStatus = TransmitDiscoveryMessage(requestBytes, out resps, 3, 1000);

            return 0;
        }

        /// <summary>
        /// Rebuilds the supported-ID table by sending each range-query identifier in
        /// OBDonUDS_SupportedPids.supportedRequestLITID and recording the 4-byte support bitmap
        /// returned for it.
        /// </summary>
        public static void GetSupportedITIDs()
        {
            OBDonUDS_SupportedPids.ResetSupportedPids();

            var queryIDs = OBDonUDS_SupportedPids.supportedRequestLITID;
            for (int i = 0; i < queryIDs.Length; i++)
            {
                ushort thePID = queryIDs[i];

                byte[] requestBytes = new byte[3];
                requestBytes[0] = 0x22;
                requestBytes[1] = (byte)(thePID >> 8);
                requestBytes[2] = (byte)(thePID & 0xFF);

                List<PASSTHRU_MSG> handlerResult;
                int retStatus = TransmitDiscoveryMessage(requestBytes, out handlerResult, 3, 500);
                if (handlerResult.Count > 0 && retStatus == 0)
                {
                    // Eleven bytes is the 4-byte ID, the 3-byte echo, and the 4-byte bitmap. Only
                    // the first response is used when several ECUs answer.
                    if (handlerResult[0].DataSize >= 11)
                    {
                        byte[] support = new byte[4];
                        Buffer.BlockCopy(handlerResult[0].Data, 7, support, 0, 4);

                        // Offset 7 skips the ID and echo, so support holds bitmap bytes 0 to 3 for
                        // this range identifier.
                        OBDonUDS_SupportedPids.UpdateSupportedPids(thePID, support);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for the F400 range bitmap. It reports true only when the most significant bit of
        /// the first bitmap byte is set, which is the first identifier after F400.
        /// </summary>
        public static bool IsF401Supported()
        {
            ushort did = 0xF400;
            byte[] requestBytes = new byte[3];
            requestBytes[0] = 0x22;                 // Query PID service
            requestBytes[1] = (byte)(did >> 8);
            requestBytes[2] = (byte)(did & 0xFF);

            List<PASSTHRU_MSG> resp;
            int retStatus = TransmitDiscoveryMessage(requestBytes, out resp, 3, 500);
            if (resp.Count > 0 && retStatus == 0)
            {
                if (resp[0].DataSize >= 11)
                {
                    byte[] support = new byte[4];
                    Buffer.BlockCopy(resp[0].Data, 7, support, 0, 4);
                    if ((support[0] & 0x80) != 0)
                    {
                        return true;
                    }   
                }
            }

            return false;
        }

        /// <summary>
        /// Same check against the F500 range, testing the bit for the first identifier after F500.
        /// </summary>
        public static bool IsF501Supported()
        {
            ushort did = 0xF500;
            byte[] requestBytes = new byte[3];
            requestBytes[0] = 0x22;                 // Query PID service
            requestBytes[1] = (byte)(did >> 8);
            requestBytes[2] = (byte)(did & 0xFF);

            List<PASSTHRU_MSG> resp;
            int retStatus = TransmitDiscoveryMessage(requestBytes, out resp, 3, 500);
            if (resp.Count > 0 && retStatus == 0)
            {
                if (resp[0].DataSize >= 11)
                {
                    byte[] support = new byte[4];
                    Buffer.BlockCopy(resp[0].Data, 7, support, 0, 4);
                    if ((support[0] & 0x80) != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Decodes each requested identifier in turn. One decoder object is returned per queried
        /// ID, except for range-query IDs, which are skipped entirely. Failures are recorded in
        /// errCode rather than thrown.
        /// </summary>
        public static List<OBDonUDS_DecodeITIDBase> ReadITIDData(ushort[] itidsToQuery)
        {
            var results = new List<OBDonUDS_DecodeITIDBase>();

            foreach (var itid in itidsToQuery)
            {
                // Range-query identifiers only describe support bitmaps, so they are not returned
                // as data items.
                if (!OBDonUDS_SupportedPids.supportedRequestLITID.Contains(itid))
                {
                    var temp = OBDonUDS_DecodeITIDBase.GetChild(itid);
                    // The support check depends on GetSupportedITIDs having filled the table
                    // beforehand.
                    if (OBDonUDS_SupportedPids.IsSupported(itid))
                    {
                        byte[] requestBytes = new byte[3];
                        requestBytes[0] = 0x22;                 // Query PID service
                        requestBytes[1] = (byte)(itid >> 8);
                        requestBytes[2] = (byte)(itid & 0xFF);

                        List<PASSTHRU_MSG> responses;
                        int retStatus = TransmitDiscoveryMessage(requestBytes, out responses, 3, 1000);
                        if (responses.Count > 0)
                        {
                            if (responses[0].DataSize > 7)
                            {
                                // The payload is everything after the 4-byte ID and 3-byte echo.
                                // For example, DataSize 12 gives a 5-byte value.
                                byte[] value = new byte[responses[0].DataSize - 7];
                                Buffer.BlockCopy(responses[0].Data, 7, value, 0, (int)(responses[0].DataSize - 7));
                                try
                                {
                                    temp.Decode(value);
                                    // Prefixes the decoded text with the responder's ID. For
                                    // example, a reply from 18 DA F1 10 reads "(18 DA F1 10): "
                                    // followed by the value.
                                    temp.valueString = string.Format("({0} {1} {2} {3}): {4}", responses[0].Data[0].ToString("X2"), responses[0].Data[1].ToString("X2"),
                                                            responses[0].Data[2].ToString("X2"), responses[0].Data[3].ToString("X2"), temp.valueString);

                                }
                                catch
                                {
                                    // A decoder exception is caught here and turned into an error
                                    // code, so one bad item does not stop the remaining IDs.
                                    temp.errCode = PidDecoderErrorCode.UnableToDecode;
                                }
                            }
                            else
                            {
                                // A response with no payload after the echo counts as a failed
                                // query. pid is set on these paths so the caller can tell which ID
                                // failed.
                                temp.pid = itid;
                                temp.errCode = PidDecoderErrorCode.UnableToQuery;
                            }
                        }
                        else
                        {
                            temp.pid = itid;
                            temp.errCode = PidDecoderErrorCode.UnableToQuery;
                        }
                    }
                    else
                    {
                        // Unsupported IDs are returned without being sent on the bus.
                        temp.errCode = PidDecoderErrorCode.NotSupported;
                    }
                    results.Add(temp);
                }
            }
            return results;
        }

        /// <summary>
        /// Read PIDs and decode the responses for a provided array by invoking the appropriate decoders
        /// </summary>
        /// <param name="pidsToQuery">array of pid's to get and decode</param>
        /// <returns>list of base decoder objects</returns>
        public static List<OBDonUDS_DecodePIDBase> ReadPIDData(ushort[] pidsToQuery)
        {
            var results = new List<OBDonUDS_DecodePIDBase>();

            foreach (var pid in pidsToQuery)
            {
                var temp = OBDonUDS_DecodePIDBase.GetChild(pid);

                byte[] requestBytes = new byte[3];
                requestBytes[0] = 0x22;                 // Query PID service
                requestBytes[1] = (byte)(pid >> 8);
                requestBytes[2] = (byte)(pid & 0xFF);

                List<PASSTHRU_MSG> responses;
                int retStatus = TransmitDiscoveryMessage(requestBytes, out responses, 3, 1000);
                if (responses.Count > 0)
                {
                    if (responses[0].DataSize > 7)
                    {
                        byte[] value = new byte[responses[0].DataSize - 7];
                        Buffer.BlockCopy(responses[0].Data, 7, value, 0, (int)(responses[0].DataSize - 7));

                        // Decodes only the first response. The payload starts at offset 7, after
                        // the ID and the 62 xx xx echo.
                        temp.Decode(value);
           
                    }
                    else
                    {
                        temp.errCode = PidDecoderErrorCode.UnableToQuery;
                    }
                }
                else
                {
                    temp.errCode = PidDecoderErrorCode.UnableToQuery;
                }
            results.Add(temp);
            }
            return results;
        }
        #endregion

        #region DTC Readers
        /// <summary>
        /// Members are numbered 0 to 7, one for each bit position of the UDS DTC status byte.
        /// </summary>
        public enum DTCStatus : byte
        {
            TestFailed = 0,
            TestFailedThisOperationCycle = 1,
            pendingDTC = 2,
            confirmedDTC = 3,
            testNotCompletedSinceLastClear = 4,
            testFailedSinceLastClear = 5,
            testNotCompletedThisOperationCycle = 6,
            warningIndicatorRequested = 7,
        }


        /// <summary>
        /// Splits a byte stream into consecutive 5-byte records. For example, 12 bytes give two
        /// records and the last two bytes are ignored. An empty array gives an empty list.
        /// </summary>
        private static List<DTCAndSeverityRecord> GetDTCData(byte[] DTCAndSeverityHexData)
        {
            List<DTCAndSeverityRecord> retVal = new List<DTCAndSeverityRecord>();
            var numRecords = DTCAndSeverityHexData.Length / 5;
            for (int i = 0; i < numRecords; i++)
            {
                byte[] dtcAndSevHexData = new byte[5];
                Buffer.BlockCopy(DTCAndSeverityHexData, 5 * i, dtcAndSevHexData, 0, 5);
                DTCAndSeverityRecord temp = new DTCAndSeverityRecord(dtcAndSevHexData);
                retVal.Add(temp);
            }
            return retVal;
        }
        /// <summary>
        /// Holds one severity-style DTC record: severity byte, two DTC bytes, failure type byte and
        /// status byte, plus text resolved from the lookup tables.
        /// </summary>
        public class DTCAndSeverityRecord
        {
            private byte[] raw;
            public byte DTCSeverity;
            public char letter;
            public ushort pcode;
            public byte failureTypeByte;
            public DTCStatus dtcStatus;
            public string pcodeDescription;
            public string ftbDescription;
            public string dtcString;

            public DTCAndSeverityRecord(byte[] b)
            {
                // Any length other than 5 leaves every field at its default value, including a
                // letter of '\0' and null strings.
                if (b.Length != 5) return;

                raw = b;
                DTCSeverity = b[0];
                // The top two bits of the first DTC byte pick the system letter: 0 = P, 1 = C, 2 =
                // B, 3 = U.
                byte lodc = (byte)(b[1] >> 6);
                if (lodc == 0) letter = 'P';
                else if (lodc == 1) letter = 'C';
                else if (lodc == 2) letter = 'B';
                else if (lodc == 3) letter = 'U';

                // The low six bits and the next byte form the code number. For example, bytes 0x43
                // 0x00 give letter C and pcode 0x0300, so dtcString is "C0300".
                pcode = (ushort)((b[1] & 0x3f) * 256 + b[2]);
                failureTypeByte = b[3];
                dtcStatus = (DTCStatus)b[4];

                // Descriptions are looked up only for P codes. Failure-type text is looked up only
                // when the failure type byte is nonzero.
                if (letter == 'P') pcodeDescription = OBDonUDS_DTCDATA.GetDTCDescription(pcode);
                if (failureTypeByte != 0) ftbDescription = OBDonUDS_DTCFTBDATA.GetFTBDescription(pcode, failureTypeByte);

                // pcode is at most 0x3FFF, so four hex digits always fit.
                dtcString = letter + pcode.ToString("X4");
            }
        }

        /// <summary>
        /// Same splitting as GetDTCData but with 4-byte records. For example, 10 bytes give two
        /// records with two bytes left over.
        /// </summary>
        private static List<DTCNoSeverityRecord> GetDTCData_NoSeverity(byte[] DTCNoSeverityHexData)
        {
            List<DTCNoSeverityRecord> retVal = new List<DTCNoSeverityRecord>();
            var numRecords = DTCNoSeverityHexData.Length / 4;
            for (int i = 0; i < numRecords; i++)
            {
                byte[] dtcNoSevHexData = new byte[4];
                Buffer.BlockCopy(DTCNoSeverityHexData, 4 * i, dtcNoSevHexData, 0, 4);
                DTCNoSeverityRecord temp = new DTCNoSeverityRecord(dtcNoSevHexData);
                retVal.Add(temp);
            }
            return retVal;
        }
        /// <summary>
        /// Same decoding as DTCAndSeverityRecord without the leading severity byte, so every field
        /// sits one byte earlier.
        /// </summary>
        public class DTCNoSeverityRecord
        {
            private byte[] raw;
            public char letter;
            public ushort pcode;
            public byte failureTypeByte;
            public DTCStatus dtcStatus;
            public string pcodeDescription;
            public string ftbDescription;
            public string dtcString;

            public DTCNoSeverityRecord(byte[] b)
            {
                // Any length other than 4 leaves all fields at their defaults.
                if (b.Length != 4) return;

                raw = b;

                byte lodc = (byte)(b[0] >> 6);

                if (lodc == 0) letter = 'P';
                else if (lodc == 1) letter = 'C';
                else if (lodc == 2) letter = 'B';
                else if (lodc == 3) letter = 'U';

                pcode = (ushort)((b[0] & 0x3f) * 256 + b[1]);
                failureTypeByte = b[2];
                dtcStatus = (DTCStatus)b[3];

                if (letter == 'P') pcodeDescription = OBDonUDS_DTCDATA.GetDTCDescription(pcode);
                if (failureTypeByte != 0) ftbDescription = OBDonUDS_DTCFTBDATA.GetFTBDescription(pcode, failureTypeByte);

                dtcString = letter + pcode.ToString("X4");
            }
        }
        #endregion
        #endregion

        #region Private
        /// <summary>
        /// Connects a new 29-bit ISO15765 channel into channelID and adds one flow-control filter
        /// per ECU in ecus. Each entry needs at least four bytes, which only the 29-bit discovery
        /// stores. The caller must disconnect the channel afterwards.
        /// </summary>
        static private int StartAllECUFilters()
        {
            uint protocol = (uint)J2534ProtocolId.ISO15765;
            uint flags = (uint)ConnectFlag.CAN_29BIT_ID;

            channelID = 0;
            int tmpErrCode;
            // Only a failed connect returns an error. Filter results inside the loop do not change
            // the returned 0.
            tmpErrCode = J2534_APO.Instance.PTConnect(DeviceManager.Instance.ActiveDevice.DeviceID, protocol, flags, 500000, ref channelID);
            if (tmpErrCode != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return tmpErrCode;
            }

            #region Start Message Filters to ECUs

            PASSTHRU_MSG maskMsg = new PASSTHRU_MSG(4128);
            PASSTHRU_MSG pattMsg = new PASSTHRU_MSG(4128);
            PASSTHRU_MSG flowControlMsg = new PASSTHRU_MSG(4128);

            maskMsg.ProtocolID = protocol;
            maskMsg.TxFlags = flags;
            maskMsg.DataSize = 4;
            maskMsg.Data[0] = 0xff;
            maskMsg.Data[1] = 0xff;
            maskMsg.Data[2] = 0xff;
            maskMsg.Data[3] = 0xff;

            pattMsg.ProtocolID = protocol;
            pattMsg.TxFlags = flags;
            pattMsg.DataSize = 4;
            // The pattern matches responses of the form 18 DA F1 xx. The flow-control ID 18 DA xx
            // F1 is what the driver sends back to that ECU.
            pattMsg.Data[0] = 0x18;
            pattMsg.Data[1] = 0xDA;
            pattMsg.Data[2] = 0xF1;
            pattMsg.Data[3] = 0x00;

            flowControlMsg.ProtocolID = protocol;
            flowControlMsg.TxFlags = flags;
            flowControlMsg.DataSize = 4;
            flowControlMsg.Data[0] = 0x18;
            flowControlMsg.Data[1] = 0xDA;
            flowControlMsg.Data[2] = 0x00;
            flowControlMsg.Data[3] = 0xF1;

            // For example, a stored ID of 18 DA F1 10 gives the pattern 18 DA F1 10 and the
            // flow-control ID 18 DA 10 F1. The same message objects are reused with only the
            // address byte changed.
            foreach (byte[] hex in ecus)
            {
                uint msgId = 0;
                pattMsg.Data[3] = hex[3];
                flowControlMsg.Data[2] = hex[3];
                tmpErrCode = J2534_APO.Instance.PTSTARTMSGFILTER(channelID, (uint)J2534PassThruFilterType.FLOW_CONTROL_FILTER, ref maskMsg, ref pattMsg, ref flowControlMsg, ref msgId);
            }
            #endregion

            return 0;
        }

        /// <summary>
        /// Sends a request and collects the responses.
        /// On 29-bit CAN the filters to all found ECUs are started on a new channel first
        /// and the channel is closed afterwards.
        /// </summary>
        private static int TransmitDiscoveryMessage(byte[] requestbytes, out List<PASSTHRU_MSG> rxmessages, uint numMsgsToRead, uint timeout)
        {
            // On 29-bit, each call opens its own channel with fresh filters and tears it down
            // afterwards, so nothing stays connected between requests.
            if (using29bit) {
                int x = StartAllECUFilters();
                int retVal = TransmitDiscoveryMessage29bit(requestbytes, out rxmessages, numMsgsToRead, timeout);
                J2534_APO.Instance.PTDisconnect(channelID);

                return retVal;
            }

            // On 11-bit, the request goes out on the channel left open by discovery.
            return TransmitDiscoveryMessage11bit(requestbytes, out rxmessages, numMsgsToRead, timeout);
        }

        private static int TransmitDiscoveryMessage11bit(byte[] requestbytes, out List<PASSTHRU_MSG> rxmessages, uint numMsgsToRead, uint timeout)
        {
            uint protocolID = (uint)J2534ProtocolId.ISO15765;

            rxmessages = new List<PASSTHRU_MSG>();

            // Transmit message
            PASSTHRU_MSG[] Msgs = new PASSTHRU_MSG[1];
            Msgs[0] = new PASSTHRU_MSG(4128);
            Msgs[0].ProtocolID = protocolID;
            Msgs[0].TxFlags = (uint)ConnectFlag.ISO15765_FRAME_PAD;
            // DataSize is the request length plus the 4-byte ID. For example, three request bytes
            // give 7.
            Msgs[0].DataSize = (uint)(requestbytes.Length + 4);

            // Data for transmit message, 11-BIT CAN for 7DF
            Msgs[0].Data[0] = 0x00;
            Msgs[0].Data[1] = 0x00;
            Msgs[0].Data[2] = 0x07;
            Msgs[0].Data[3] = 0xDF;

            for (int i = 0; i < requestbytes.Length; i++)
            {
                Msgs[0].Data[i + 4] = requestbytes[i];
            }

            // Clear RX buffer
            int rxStatus = J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);
            uint numMsgs = 1;
            rxStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs, ref numMsgs, 0);
            if (rxStatus != 0)
            {
                // On a write failure the shared channel is disconnected. Later 11-bit calls would
                // then need a new discovery.
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }

            PASSTHRU_MSG[] PTResp = new PASSTHRU_MSG[21];
            // numMsgsToRead is passed in as the maximum number of messages to read and comes back as
            // the number actually read. It must not exceed the 21 slots in PTResp.
            rxStatus = J2534_APO.Instance.PTREADMSGS(channelID, PTResp, ref numMsgsToRead, timeout);
            // Only complete received messages are kept; transmit confirmations and first-frame
            // indications are dropped. The method returns 0 even when the read fails, which leaves
            // the list empty or partial.
            for (int i = 0; i < numMsgsToRead; i++)
            {
                if (((PTResp[i].RxStatus & (uint)RXStatus.TX_DONE) == 0) &&
                    ((PTResp[i].RxStatus & (uint)RXStatus.ISO15765_FIRST_FRAME) == 0))
                {
                    rxmessages.Add(PTResp[i]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Physical-style 29-bit counterpart of the 11-bit sender. It uses the 18 DB 33 F1
        /// functional ID on ISO15765, so the driver adds the length byte, unlike the raw CAN
        /// discovery frame.
        /// </summary>
        private static int TransmitDiscoveryMessage29bit(byte[] requestbytes, out List<PASSTHRU_MSG> rxmessages, uint numMsgsToRead, uint timeout)
        {
            uint protocolID = (uint)J2534ProtocolId.ISO15765;
            rxmessages = new List<PASSTHRU_MSG>();

            #region SEND request to all ECUs

            PASSTHRU_MSG[] Msgs = new PASSTHRU_MSG[1];

            Msgs[0] = new PASSTHRU_MSG(4128);
            Msgs[0].ProtocolID = protocolID;
            // The 29-bit ID flag must be set on each message here, not only when connecting.
            Msgs[0].TxFlags = (uint)ConnectFlag.CAN_29BIT_ID | (uint)ConnectFlag.ISO15765_FRAME_PAD;
            Msgs[0].DataSize = (uint)(requestbytes.Length + 4);

            // Data for transmit message
            Msgs[0].Data[0] = 0x18;
            Msgs[0].Data[1] = 0xDB;
            Msgs[0].Data[2] = 0x33;
            Msgs[0].Data[3] = 0xF1;

            for (int i = 0; i < requestbytes.Length; i++)
                Msgs[0].Data[i + 4] = requestbytes[i];

            // Clear RX buffer
            int rxStatus = J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);

            uint numMsgs = 1;
            rxStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs, ref numMsgs, 0);
            if (rxStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }

            PASSTHRU_MSG[] PTResp = new PASSTHRU_MSG[21];
            // numMsgsToRead is passed in as the maximum number of messages to read and comes back as
            // the number actually read. It must not exceed the 21 slots in PTResp.
            rxStatus = J2534_APO.Instance.PTREADMSGS(channelID, PTResp, ref numMsgsToRead, timeout);

            // Applies the same filtering as the 11-bit path. The caller handles disconnecting, and
            // the read status is not returned.
            for (int i = 0; i < numMsgsToRead; i++)
            {
                if (((PTResp[i].RxStatus & (uint)RXStatus.TX_DONE) == 0) &&
                    ((PTResp[i].RxStatus & (uint)RXStatus.ISO15765_FIRST_FRAME) == 0))
                {
                    rxmessages.Add(PTResp[i]);
                }
            }
            return 0;
            #endregion
        }

        /// <summary>
        /// Sends a request without reading a reply. On 29-bit the channel is disconnected right
        /// after the write, so any answers are not kept.
        /// </summary>
        private static int TransmitMessage(byte[] requestbytes)
        {
            if (using29bit)
            {
                int x = StartAllECUFilters();
                int retVal = TransmitMessage29bit(requestbytes);
                J2534_APO.Instance.PTDisconnect(channelID);

                return retVal;
            }

            return TransmitMessage11bit(requestbytes);
        }

        /// <summary>
        /// Writes one padded ISO15765 frame to 0x7DF on the existing channel. It returns the write
        /// status and disconnects only on failure.
        /// </summary>
        private static int TransmitMessage11bit(byte[] requestbytes)
        {
            uint protocolID = (uint)J2534ProtocolId.ISO15765;

            PASSTHRU_MSG[] Msgs = new PASSTHRU_MSG[1];
            Msgs[0] = new PASSTHRU_MSG(4128);
            Msgs[0].ProtocolID = protocolID;
            Msgs[0].TxFlags = (uint)ConnectFlag.ISO15765_FRAME_PAD;
            Msgs[0].DataSize = (uint)(requestbytes.Length + 4);

            // Data for transmit message, 11-BIT CAN for 7DF
            Msgs[0].Data[0] = 0x00;
            Msgs[0].Data[1] = 0x00;
            Msgs[0].Data[2] = 0x07;
            Msgs[0].Data[3] = 0xDF;

            for (int i = 0; i < requestbytes.Length; i++)
            {
                Msgs[0].Data[i + 4] = requestbytes[i];
            }

            // Clear RX buffer
            int rxStatus = J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);
            uint numMsgs = 1;
            rxStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs, ref numMsgs, 0);
            if (rxStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }
            return 0;
        }

        /// <summary>
        /// Writes one padded 29-bit frame to 18 DB 33 F1. It uses the channel opened just before by
        /// StartAllECUFilters through TransmitMessage.
        /// </summary>
        private static int TransmitMessage29bit(byte[] requestbytes)
        {
            uint protocolID = (uint)J2534ProtocolId.ISO15765;

            PASSTHRU_MSG[] Msgs = new PASSTHRU_MSG[1];
            Msgs[0] = new PASSTHRU_MSG(4128);
            Msgs[0].ProtocolID = protocolID;
            Msgs[0].TxFlags = (uint)ConnectFlag.CAN_29BIT_ID | (uint)ConnectFlag.ISO15765_FRAME_PAD;
            Msgs[0].DataSize = (uint)(requestbytes.Length + 4);

            // Data for transmit message
            Msgs[0].Data[0] = 0x18;
            Msgs[0].Data[1] = 0xDB;
            Msgs[0].Data[2] = 0x33;
            Msgs[0].Data[3] = 0xF1;

            for (int i = 0; i < requestbytes.Length; i++)
                Msgs[0].Data[i + 4] = requestbytes[i];

            // Clear RX buffer
            J2534_APO.Instance.PTIOCTL(channelID, (uint)J2534Ioctl.ClearRxBuffer, IntPtr.Zero, IntPtr.Zero);

            uint numMsgs = 1;
            int rxStatus = J2534_APO.Instance.PTWRITEMSGS(channelID, Msgs, ref numMsgs, 0);
            if (rxStatus != 0)
            {
                J2534_APO.Instance.PTDisconnect(channelID);
                return rxStatus;
            }
            return 0;
        }
        #endregion
    }
}
