namespace ElroLio.Toolbox.Components.DebugCheck
{
    /// <summary>
    /// The event method to be invoked if the child control has completed executing it perform job.
    /// </summary>
    public delegate void InvokedPerform();
     
}
