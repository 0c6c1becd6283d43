using System.Collections.Generic;

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// One Feature of a catalogue manufacturer: a website (Url), a video list (Video elements) or a
    /// plug-in (ObjectType in the assembly file ObjectContainer, named ObjectName).
    /// </summary>
    public class XMLFeature
    {
        public XMLFeature()
        {
            VideoList = new List<XMLVideo>();
        }

        public string Title { get; set; }
        public int IconIndex { get; set; }
        public string URL { get; set; }
        public string Icon { get; set; }
        /// <summary>Set by the tabs to hide a feature; the catalogue does not set it.</summary>
        public bool Hidden { get; set; }
        public bool OpenExternally { get; set; }
        public XMLConstants.FT_Types FeatureType { get; set; }
        public string ObjectType { get; set; }
        public string ObjectContainer { get; set; }
        public string ObjectName { get; set; }
        public string AffixProduct { get; set; }
        public List<XMLVideo> VideoList { get; private set; }
    }
}
