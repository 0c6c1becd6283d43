/*
 * Holds the fields of one UDS 0x23 read-memory-by-address message. A parsed request fills the two
 * length values and the address and size arrays, a parsed response fills only Data, and PacketType
 * tells which set applies. The properties store and return arrays exactly as given, without
 * copying or checking, so a caller that later changes an array also changes the packet.
 */
namespace ElroLio.Driver.OBD2.Uds
{
    #region Parse request/response for SID 0x23
    public class ReadMemoryPacket
    {
        /// <summary>
        /// Number of bytes in MemorySize, taken from the high nibble of the request's format byte,
        /// so it ranges from 0 to 15.
        /// </summary>
        private byte m_LengthMemorySize;
        /// <summary>
        /// Number of bytes in MemoryAddress, taken from the low nibble of that format byte, so it
        /// ranges from 0 to 15.
        /// </summary>
        private byte m_LengthMemoryAddress;
        private byte[] m_MemoryAddress;
        private byte[] m_MemorySize;
        /// <summary>
        /// The response payload after the service byte. It stays null for a packet built by the
        /// request parser.
        /// </summary>
        private byte[] m_Data;
        private PkTyp m_PkType;

        public ReadMemoryPacket()
        {
        }

        public byte LengthMemorySize
        {
            get
            {
                return m_LengthMemorySize;
            }
            set
            {
                m_LengthMemorySize = value;
            }
        }

        public byte LengthMemoryAddress
        {
            get
            {
                return m_LengthMemoryAddress;
            }
            set
            {
                m_LengthMemoryAddress = value;
            }
        }

        public byte[] MemoryAddress
        {
            get
            {
                return m_MemoryAddress;
            }
            set
            {
                m_MemoryAddress = value;
            }
        }

        public byte[] MemorySize
        {
            get
            {
                return m_MemorySize;
            }
            set
            {
                m_MemorySize = value;
            }
        }

        public byte[] Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value;
            }
        }

        public PkTyp PacketType
        {
            get
            {
                return m_PkType;
            }
            set
            {
                m_PkType = value;
            }
        }
    }
    #endregion
}
