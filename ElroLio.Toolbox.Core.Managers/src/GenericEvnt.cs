/*
 * Pairs a GenericCallbackFunction with an object argument, both settable after construction.
 */
namespace ElroLio.Toolbox.Core.Managers
{
    public class GenericEvnt
    {
        public GenericCallbackFunction Event { get; set; }
        public object Argument { get; set; } 
        public GenericEvnt() { }
    }
}
