using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.Components.Flashing.Features {
    /// <summary>
    /// Internal, so only types in this assembly can implement or use it.
    /// </summary>
    internal interface IWebsite {
        void ExecuteWebsite();
        void SetWebsite(string Url);
        OEMConstants.WebSiteTypeConstants GetTypeOfWebsiteControl { get; }
    }
}
