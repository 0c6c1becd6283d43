namespace ElroLio.Toolbox.Components.BuiltIn.GM
{
    // UI-thread hops of the GM crank angle relearn panel.
    public delegate void ResultHandler(bool Success, string Message);
    public delegate void MessageHandler(string Message);
    public delegate void KnobValueHandler(int Value);
    public delegate void KnobPairHandler(int Value, int Value2);
}
