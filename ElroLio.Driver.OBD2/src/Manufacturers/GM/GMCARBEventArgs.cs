using System;

namespace ElroLio.Driver.OBD2.Manufacturers.GM
{
    /// <summary>Engine speed (rpm) and coolant temperature (deg C) read while waiting for operating temperature.</summary>
    public class GMCARBEventArgs : EventArgs
    {
        public int RPM;
        public int Coolant;

        public GMCARBEventArgs(int rpm, int coolant)
        {
            RPM = rpm;
            Coolant = coolant;
        }
    }
}
