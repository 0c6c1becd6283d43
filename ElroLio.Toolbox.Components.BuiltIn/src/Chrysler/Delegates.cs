/*
 * Declares the callback signatures the Chrysler panels pass data through. Only ValidateVinCallback
 * returns a value, a bool, to whoever invokes it.
 */
namespace ElroLio.Toolbox.Components.BuiltIn.Chrysler
{
    // UI-thread hops of the Chrysler panels.
    public delegate void InvokedBusySymbol(bool Enable);
    public delegate void InvokedFormConstants(byte[] Vin, byte[] PartNumber, string PartType, int EcmVal, int ReadProtocol);
    public delegate void InvokedWriteOdometer(uint Value);
    public delegate void ShowResultCallback(bool Success, string Message);
    public delegate bool ValidateVinCallback();
    public delegate void SetVinTextCallback(string Text);
}
