using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.Components.BuiltIn.Objects {
    /// <summary>
    /// Implemented by the website features; the hosts cast to it.
    /// </summary>
    public interface IWebsite {
        void ExecuteWebsite();
        void SetWebsite(string Url);
        OEMConstants.WebSiteTypeConstants GetTypeOfWebsiteControl { get; }
    }
}
