/*
 * Defines the possible check states, numbered zero to three.
 */
namespace ElroLio.Toolbox.Components.DebugCheck
{
    public enum CurrentCheckedState
    {
        /// <summary>
        /// Being zero, this is the value of an unset CurrentCheckedState.
        /// </summary>
        NotInstalled = 0,
        Failed = 1,
        PartialFunctional = 2,
        Passed = 3
    }
}
