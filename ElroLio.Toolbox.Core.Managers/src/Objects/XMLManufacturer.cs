using System.Collections;

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// One Manufacturer of a catalogue grouping, with its style, images, update package and features.
    /// </summary>
    public class XMLManufacturer
    {
        public XMLManufacturer()
        {
            FeatureList = new ArrayList();
        }

        public string Title { get; set; }
        public string Version { get; set; }
        /// <summary>The grouping this manufacturer sits in; the tabs hang its panel off it.</summary>
        public Grouping GroupingRef { get; set; }
        /// <summary>1-based index of that grouping in the section.</summary>
        public int Grp { get; set; }
        public string LocalImage { get; set; }
        public string RemotePackage { get; set; }
        public string NewsURL { get; set; }
        public bool Hidden { get; set; }
        public XMLItemStyle Style { get; set; }
        /// <summary>The manufacturer's XMLFeature entries in catalogue order.</summary>
        public ArrayList FeatureList { get; private set; }
    }
}
