namespace ElroLio.Toolbox.Components.BuiltIn.Nissan
{
    // UI-thread hops of the Nissan panel.
    public delegate void InvokedBusySymbol(bool Enable);
    public delegate void InvokedFormConstants(byte[] Vin, string PartNumber, string DeviceID);
}
