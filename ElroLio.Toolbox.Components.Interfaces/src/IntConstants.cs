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
            Error,

            // Other names the hosts and plug-ins use for the same kinds.
            Website = WebSite, WEBSITE = WebSite, OEM_XMLWrapper = WebSite, Process = WebSite, BuiltIn = WebSite,
            IPlugin = Object, ViaPlugIn = Object, INTERNAL_UTILITY = Object, OBD2Toolkit_Panel = Object, Diagnostic = Object,
            Communication = Object, MainMenu = Object, FirstLevelTabPage = Object, HostedPlugIn = Object,
            Video = Videos, VideoList = Videos, Tab = Videos, Assist = Videos, EXTERNAL_UTILITY = Videos,
            InvalidPlugin = Invalid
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
