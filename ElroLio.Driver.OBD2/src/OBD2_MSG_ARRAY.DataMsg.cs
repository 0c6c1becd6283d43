using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.Support;

namespace ElroLio.Driver.OBD2
{
    public partial class OBD2_MSG_ARRAY
    {
        /// <summary>Index of the service byte in a reply on the active cable's bus.</summary>
        public int GetDataOffset()
        {
            return ProtocolBase.OffsetToData((ProtocolID)CableHelpers.ActiveCable.ulProtoID);
        }

        /// <summary>The bytes of the last data message; msgSize is their count.</summary>
        public byte[] GetDataFromMsg(out uint msgSize)
        {
            J2534.Objects.PASSTHRU_MSG msg = GetDataMsg();
            msgSize = msg.Data == null ? 0 : msg.DataSize;
            byte[] result = new byte[msgSize];
            if (msgSize > 0) System.Array.Copy(msg.Data, result, msgSize);
            return result;
        }
    }
}
