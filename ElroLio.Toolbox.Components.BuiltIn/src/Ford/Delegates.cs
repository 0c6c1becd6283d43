namespace ElroLio.Toolbox.Components.BuiltIn.Ford
{
    // UI-thread hops of the Ford panel.
    public delegate void InvokedBusySymbol(bool Enable);
    public delegate void InvokedPopulateValues(string[] Values);
}
