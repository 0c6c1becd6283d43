namespace ElroLio.Toolbox.Components.Interfaces
{

    /// <summary>
    /// Holds constants shared by the host and its plug-ins; only the plug-in kind enum is defined
    /// here.
    /// </summary>
    public class IntConstants
    {
        public enum PlugInType
        {
            WebSite,
            Object,
            Videos,
            Invalid,
            Error
        }
    }

    /// <summary>
    /// All plugins should have a dim function that can be accessed 
    /// </summary>
    public interface IDimableForm
    {
        void Dim();
        void UnDim();

        void LoadXML();
        /// <summary>
        /// Overload taking the item to load, for forms that load from a given object instead of
        /// their default source.
        /// </summary>
        void LoadXML(object item);

        void Reload();
        void ClearObjectHomeScreen();
    }
}
