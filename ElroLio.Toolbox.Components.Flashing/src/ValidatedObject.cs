/*
 * Holds the result of a load: a validity flag and slots for a loaded image, object or assembly.
 */
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.Components.BuiltIn.Objects
{
    public class ValidatedObject
    {
        public bool IsValid { get; set; }
        public System.Drawing.Image LoadedImage { get; set; }
        public object LoadedObject { get; set; }
        public System.Reflection.Assembly AssemblyRef { get; set; }
    }
}
