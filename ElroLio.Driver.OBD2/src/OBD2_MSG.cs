/*
 * Wraps one received pass-thru message and, at construction, splits its raw bytes into leading
 * address bytes, an extra-data slice and a data slice. SetupMsg is the single entry point: it
 * resets the address, derives the slices, then keeps the raw message.
 */
using System;
using System.Text;
using ElroLio.Driver.Support;

namespace ElroLio.Driver.OBD2
{
    public class OBD2_MSG
    {
        private J2534.Objects.PASSTHRU_MSG _Msg;
        private byte[] _Address;
        private byte[] _Data;
        private byte[] _ExtraData;
        private int iAddress;
        private const int iOffestToAddressNo11 = 4;
        private const int iAddressAdjust = 4;


        public OBD2_MSG(J2534.Objects.PASSTHRU_MSG Msg)
        {
            this.SetupMsg(Msg);
        }

        public J2534.Objects.PASSTHRU_MSG RawMsg
        {
            set { _Msg = value; }
            get { return _Msg; }
        }

        public byte[] Address
        {
            set { _Address = value; }
            get { return _Address; }
        }

        public byte[] Data
        {
            set { _Data = value; }
            get { return _Data; }
        }

        public byte[] ExtraData
        {
            set { _ExtraData = value; }
            get { return _ExtraData; }
        }

        /// <summary>
        /// Formats the address as space-separated two-digit hex, so {0x0A, 0x1F} becomes "0A 1F",
        /// and an empty address gives an empty string.
        /// </summary>
        public string AddressStr
        {
            //Human readable version
            get
            {
                if (_Address.Length == 0)
                {
                    return string.Empty;
                }
                var builder = new StringBuilder();
                for (int i = 0; i < _Address.Length; i++)
                {
                    builder.Append(_Address[i].ToString("X2") + " ");
                }

                return builder.ToString().Trim();
            }
        }

        public void SetupMsg(J2534.Objects.PASSTHRU_MSG Msg)
        {
            _Address = new byte[0];
            SetupAddress(Msg);
            SetupData(Msg);
            _Msg = Msg;
        }

        private void SetupAddress(J2534.Objects.PASSTHRU_MSG om)
        {
            var J2Proto = (J2534.Defines.J2534API.J2534_1.ProtocolID) ((int) CableHelpers.ActiveCable.ulProtoID);
            // The address width comes from OffsetCalculator for the active cable's protocol, and
            // that many leading bytes of Data are copied.
            var address = new byte[OffsetCalculator.GetAddressSize(J2Proto)];
            Array.Copy(om.Data, address, address.Length);
            this._Address = address;
        }

        private void SetupData(J2534.Objects.PASSTHRU_MSG om)
        {
            // The protocol here is read from Globals.ulProtoID, while SetupAddress reads it from
            // the active cable.
            var protocol = (J2534.Defines.J2534API.J2534_1.ProtocolID) ElroLio.Shared.Globals.ulProtoID;
            if (protocol == J2534.Defines.J2534API.J2534_1.ProtocolID.ISO15765)
            {
                // For ISO15765 the slices start after the first four bytes. For other protocols
                // iAddress keeps its current value, which is 0 unless an earlier ISO15765 message
                // set it.
                iAddress = iAddressAdjust;
                if ((om.TxFlags & 256u) == 256u)
                {
                    iAddress = iAddressAdjust;
                }
            }
            // Without an extra-data index, only ExtraData is set (to empty) and Data is left as it
            // was.
            if (om.ExtraDataIndex == 0)
            {
                this._ExtraData = new byte[0];
                return;
            }
            if ((long) om.DataSize - iAddress < 0)
            {
                this._ExtraData = new byte[0];
                return;
            }
            // The length reduces to ExtraDataIndex minus iAddress. With ISO15765, DataSize 10 and
            // ExtraDataIndex 7, ExtraData takes bytes 4 to 6 and Data takes bytes 7 to 9.
            byte[] extraData = new byte[(int) (om.DataSize - (om.DataSize - om.ExtraDataIndex)) - iAddress];
            Array.Copy(om.Data, iAddress, extraData, 0, extraData.Length);
            this._ExtraData = extraData;
            // This size is the count of bytes from ExtraDataIndex to the end of the message data.
            byte[] data = new byte[om.DataSize - om.ExtraDataIndex];
            Array.Copy(om.Data, om.ExtraDataIndex, data, 0L, data.Length);
            this._Data = data;
        }
    }
}
