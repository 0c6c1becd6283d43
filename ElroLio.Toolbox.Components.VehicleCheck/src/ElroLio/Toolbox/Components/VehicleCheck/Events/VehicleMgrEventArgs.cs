using System;

namespace ElroLio.Toolbox.Components.VehicleCheck.Events {
    /// <summary>
    /// Progress report from the vehicle check. RtnValType says how to read the RtnVal table.
    /// </summary>
    public class VehicleMgrEventArgs : EventArgs {
        
        /// <summary>
        /// Constructor simply uses the passed in string as the message
        /// </summary>
        public VehicleMgrEventArgs(String Str) {
            // Message only, so RtnVal stays null and RtnValType stays Invalid.
            Message = Str;
            VCS = VCheck.VehicleCheckStages.Unknown;
        }

        /// <summary>
        /// Constructor that passes back both the data, and the dll stage
        /// </summary>
        /// <param name="Str">Message</param>
        /// <param name="VCS">VCheck.VehicleCheckStages</param>
        public VehicleMgrEventArgs(String Str, VCheck.VehicleCheckStages VCS) {
            // RtnVal stays null and RtnValType stays Invalid here too.
            Message = Str;
            this.VCS = VCS;
        }

        /// <summary>
        /// Constructor that passes back the message, the stage, the return value type and the return values
        /// </summary>
        public VehicleMgrEventArgs(String Str, VCheck.VehicleCheckStages VCS, RtnValTypes RetType, String[,] RtnVal) {
            Message = Str;
            this.VCS = VCS;
            this.RtnVal = RtnVal;
            this.RtnValType = RetType;
        }

        public String Message;
        public String[,] RtnVal;
        public VCheck.VehicleCheckStages VCS = VCheck.VehicleCheckStages.Invalid;
        public RtnValTypes RtnValType = RtnValTypes.Invalid;

        /// <summary>
        /// Invalid marks args that carry no return table.
        /// </summary>
        public enum RtnValTypes {
            Header,
            HeaderDI,
            Voltage,
            Protocol,
            Invalid
        }
    }
}
