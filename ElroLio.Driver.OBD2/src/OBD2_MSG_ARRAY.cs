/*
 * Accumulates received pass-thru messages in arrival order and remembers the index of the last one
 * that carries data: a non-zero ExtraDataIndex and a receive status that is neither 8 nor 2.
 * GetDataMsg and the two-argument GetDataFromMsg read that remembered message. When no data
 * message has arrived they fall back to a default, zero-filled or newest-message result.
 * GetAllValidResponses instead scans every stored message for a matching reply code.
 */
using System;
using System.Collections;

namespace ElroLio.Driver.OBD2
{
    public partial class OBD2_MSG_ARRAY
    {
        bool HasData = false;
        int iLastDataMsgIndex = -1; // set to -1 if no Data msgs
        private const int iAddressAdjust = 4;
        private const int iHeaderAdjust = 64;

        ArrayList _Messages = new ArrayList();

        public OBD2_MSG_ARRAY()
        {
        }

        public int Count
        {
            get { return _Messages.Count; }
        }

        public void AddMsg(J2534.Objects.PASSTHRU_MSG PTM)
        {
            HasData = true;
            // TX_DONE (8) and first-frame (2) indications never count as data messages.
            if ((PTM.RxStatus != 8u) && (PTM.RxStatus != 2u))
            {
                if (PTM.ExtraDataIndex != 0)
                {
                    // Recorded before the Add, so the value equals the new message's position in
                    // _Messages, and each later data message overwrites it.
                    iLastDataMsgIndex = _Messages.Count;
                }
            }
            _Messages.Add(PTM);
        }

        public void AddMsg(J2534.Objects.PASSTHRU_MSG[] ayPTM)
        {
            foreach (J2534.Objects.PASSTHRU_MSG PTM in ayPTM)
            {
                HasData = true;
                if ((PTM.RxStatus != 8u) && (PTM.RxStatus != 2u))
                {
                    if (PTM.ExtraDataIndex != 0)
                    {
                        iLastDataMsgIndex = _Messages.Count;
                    }
                }
                _Messages.Add(PTM);
            }
        }

        public J2534.Objects.PASSTHRU_MSG GetDataMsg()
        {
            // An empty list yields a default-constructed message, and with no data message the
            // newest message is returned instead.
            if (_Messages.Count == 0)
            {
                return new J2534.Objects.PASSTHRU_MSG();
            }
            if (iLastDataMsgIndex == -1)
            {
                return (J2534.Objects.PASSTHRU_MSG) _Messages[_Messages.Count - 1];
            }
            return (J2534.Objects.PASSTHRU_MSG) _Messages[iLastDataMsgIndex];
        }

        public J2534.Objects.PASSTHRU_MSG[] GetAllMsgs()
        {
            if (_Messages.Count == 0)
            {
                return new J2534.Objects.PASSTHRU_MSG[0];
            }
            return (J2534.Objects.PASSTHRU_MSG[]) _Messages.ToArray(typeof (J2534.Objects.PASSTHRU_MSG));
        }

        public byte[] GetDataFromMsg()
        {
            var msgSize = Convert.ToUInt32(0);
            // Delegates to the out-parameter overload and discards the size it reports.
            return this.GetDataFromMsg(out msgSize);
        }

        public byte[] GetDataFromMsg(int StartDataByte, int Length)
        {
            // With no data message, a zero-filled array of the requested length is returned, or an
            // empty one when Length is negative.
            if (iLastDataMsgIndex == -1)
            {
                return new byte[Length < 0 ? 0 : Length];
            }
            var msg = (J2534.Objects.PASSTHRU_MSG) _Messages[iLastDataMsgIndex];
            // offset is the number of bytes from StartDataByte up to DataSize. It is clipped to
            // Length, and the rest of the result stays zero. DataSize 8, StartDataByte 3 and
            // Length 10 copy 5 bytes into a 10-byte array, provided Data holds at least 10 bytes.
            int offset = (int) (msg.DataSize - StartDataByte);
            if (offset < 0)
            {
                return null;
            }
            if (Length < offset)
            {
                offset = Length;
            }
            // Returns null when the message buffer is shorter than Length, and also returns null
            // above when StartDataByte lies past DataSize.
            if (msg.Data.Length < Length)
            {
                return null;
            }
            byte[] result = new byte[Length];
            Array.Copy(msg.Data, StartDataByte, result, 0, offset);
            return result;
        }

        public byte[] GetDataFromMsg(int StartDataByte, int Length, int SpecificMsg)
        {
            // The fallback still depends on some data message having arrived, even though
            // SpecificMsg chooses the message read below by its index in arrival order.
            if (iLastDataMsgIndex == -1)
            {
                return new byte[Length < 0 ? 0 : Length];
            }
            var msg = (J2534.Objects.PASSTHRU_MSG) _Messages[SpecificMsg];
            int offset = (int) (msg.DataSize - StartDataByte);
            if (offset < 0)
            {
                return null;
            }
            if (Length < offset)
            {
                offset = Length;
            }
            if (msg.Data.Length < Length)
            {
                return null;
            }
            byte[] result = new byte[Length];
            Array.Copy(msg.Data, StartDataByte, result, 0, offset);
            return result;
        }

        public byte[] GetDataFromMsg(int iDataOffset)
        {
            int startIndex = iDataOffset;
            if (iLastDataMsgIndex == -1)
            {
                return new byte[0];
            }
            // Concatenates bytes from every stored message, not only data messages, skipping the
            // first iDataOffset bytes of each, so messages no longer than the offset add nothing.
            // DataSize 6 and 5 with offset 4 give 2 + 1 = 3 bytes.
            var bytes = new ArrayList();
            foreach (J2534.Objects.PASSTHRU_MSG msg in _Messages)
            {
                if (msg.DataSize > 0)
                {
                    if (msg.DataSize > startIndex)
                    {
                        for (int i = startIndex; i < msg.DataSize; i++)
                        {
                            bytes.Add(msg.Data[i]);
                        }
                    }
                }
            }

            return (byte[]) bytes.ToArray(typeof (byte));
        }

        public J2534.Objects.PASSTHRU_MSG[] GetMessages()
        {
            return (J2534.Objects.PASSTHRU_MSG[]) _Messages.ToArray(typeof (J2534.Objects.PASSTHRU_MSG));
        }

        public OBD2_MSG[] GetAllValidResponses(int OriginalCode)
        {
            var responses = new ArrayList();
            // A message counts as a valid response when it has an extra-data index and its byte at
            // the GetDataOffset position equals OriginalCode + 64, so OriginalCode 1 matches 65.
            int dataIndex = this.GetDataOffset();
            foreach (J2534.Objects.PASSTHRU_MSG msg in _Messages)
            {
                if (msg.DataSize > 0)
                {
                    if ((msg.ExtraDataIndex != 0) && (msg.Data[dataIndex] == (OriginalCode + 64)))
                    {
                        responses.Add(new OBD2_MSG(msg));
                    }
                }
            }

            // Returns null, not an empty array, when nothing matched.
            if (responses.Count == 0)
            {
                return null;
            }
            return (OBD2_MSG[]) responses.ToArray(typeof (OBD2_MSG));
        }
    }
}
