namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Plain holder of public fields with no checks, so callers may set any uint value.
    /// </summary>
    public class ConnectParameters
    {
        public uint ChannelID;
        public uint ProtocolID;
        public uint ConnectFlags;
        public uint TxFlags;

        public ConnectParameters()
        {
            // A chained assignment sets both IDs to uint.MaxValue, while both flag fields start at
            // zero.
            ChannelID = ProtocolID = uint.MaxValue;
            ConnectFlags = TxFlags = (uint)0;
        }
    }
}
