/*
 * Reads a toolbox XML document into three lists: item styles, groupings, and manufacturers with
 * their features and videos. The constructor stores the document and runs Parse at once. Parse
 * first takes the Version attribute from the first element named by the section name, then builds
 * every ItemStyle, then walks each Grouping and its Manufacturer children. Styles must be built
 * before groupings, because each manufacturer looks up its style by name through FindStyle against
 * the style list already filled. Any exception during parsing is caught and leaves all three lists
 * empty, and the subclasses differ only in the section name they pass.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using DevComponents.DotNetBar;

using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers
{
    #region class XMLFunctionAdd
    // Class:			XMLFunctionAdd.cs
    //
    // Description:     This class reads the functions of one section from the XML partition

    public class XMLFunctionAdd
    {
        /// <summary>
        /// Set from the Version attribute during Parse; stays null if the section element or its
        /// Version attribute is missing, and can be replaced later through SetVersion.
        /// </summary>
        protected DVersion m_Version;
        private XDocument m_RootNode = null;
        private ArrayList m_ayItemStyles;
        private ArrayList m_ayGroupings;
        private ArrayList m_ayManufacturers;
        /// <summary>
        /// Name of the element whose first occurrence supplies the Version attribute; it does not
        /// limit where styles and groupings are read from.
        /// </summary>
        private string InitialNode;

        #region Constructors
        /// <summary>
        /// Parsing happens inside the constructor, so the lists are already filled, or empty after
        /// a failure, when the object is returned, and parse exceptions do not reach the caller.
        /// </summary>
        public XMLFunctionAdd(XDocument Partition, string InitNode)
        {
            // Set root Node
            m_RootNode = Partition;

            // The lists must exist before Parse runs, because its catch block calls Clear on them;
            // if they were created afterwards, a failure would throw NullReferenceException out of
            // the constructor.
            m_ayItemStyles = new ArrayList();
            m_ayGroupings = new ArrayList();
            m_ayManufacturers = new ArrayList();

            InitialNode = InitNode;

            Parse();
        }
        #endregion

        #region [#] Properties
        /// <summary>
        /// Null until Parse has read a version.
        /// </summary>
        public DVersion Ver
        {
            get { return m_Version; }
        }
        /// <summary>
        /// Write-only; builds a new DVersion from the given text and replaces the parsed one
        /// without reparsing any list.
        /// </summary>
        public string SetVersion
        {
            set { m_Version = new DVersion(value); }
        }
        /// <summary>
        /// Returns the list instance this object holds, so callers that add or remove items change
        /// its state; items are Grouping objects in document order.
        /// </summary>
        public ArrayList Groups
        {
            get { return m_ayGroupings; }
        }
        /// <summary>
        /// XMLManufacturer objects, ordered by grouping and then by Manufacturer element within
        /// each grouping.
        /// </summary>
        public ArrayList Manufacturers
        {
            get { return m_ayManufacturers; }
        }
        /// <summary>
        /// XMLItemStyle objects in document order.
        /// </summary>
        public ArrayList Styles
        {
            get { return m_ayItemStyles; }
        }
        #endregion
        /// <summary>
        /// The LINQ queries are deferred, so the XML is read, and errors are raised, only when each
        /// foreach enumerates them. Styles and groupings are found with Descendants over the whole
        /// document rather than under InitialNode, so every subclass reading the same document gets
        /// the same styles and groupings.
        /// </summary>
        protected void Parse()
        {
            // First() throws when no element named InitialNode exists, and reading Value of a
            // missing Version attribute also throws; both land in the catch below with the lists
            // still empty and m_Version null.
            try
            {
                // Instatiate the version data from Linq
                var Version = from LanteNoToolBox in m_RootNode.Descendants(InitialNode)
                              select new { Ver = LanteNoToolBox.Attribute("Version").Value };

                // Parse Version data
                m_Version = new DVersion(Version.First().Ver);

                // Query the item styles and breakout individual Style and attributes
                var ItemsStyles = from LanteNoToolBox in m_RootNode.Descendants("ItemStyle")
                                  select new
                                  {
                                      // Title
                                      TitleContent = LanteNoToolBox.Attribute("Title").Value ?? string.Empty,

                                      // Title size attribute
                                      TitleFontSize = LanteNoToolBox.Attribute("TitleSize") == null
                                        ? string.Empty : LanteNoToolBox.Attribute("TitleSize").Value ?? string.Empty,

                                      // Offset
                                      TileOffset = LanteNoToolBox.Attribute("Offset") == null
                                        ? string.Empty : LanteNoToolBox.Attribute("Offset").Value ?? string.Empty,

                                      // Title Font
                                      TitleFontFamily = LanteNoToolBox.Element("Title") == null
                                        ? string.Empty : LanteNoToolBox.Element("Title").Element("Font").Value ?? string.Empty,

                                      // Title size
                                      TitleFS = LanteNoToolBox.Element("Title") == null
                                        ? string.Empty : LanteNoToolBox.Element("Title").Element("Size").Value ?? string.Empty,

                                      // Title color
                                      ForeColor = LanteNoToolBox.Element("Title") == null
                                        ? string.Empty : LanteNoToolBox.Element("Title").Element("Color").Value ?? string.Empty,

                                      // Expand visible
                                      ExpandVis = LanteNoToolBox.Element("ExpandButton") == null
                                        ? string.Empty : LanteNoToolBox.Element("ExpandButton").Element("Visible").Value ?? string.Empty,

                                      // Primary background color
                                      PriBackColor = LanteNoToolBox.Element("BackGround").Element("BackColor1").Element("Color").Value ?? string.Empty,

                                      // Primary background opacity
                                      PriBackOp = LanteNoToolBox.Element("BackGround").Element("BackColor1").Element("Opacity").Value ?? string.Empty,

                                      // Primary background color scheme part
                                      PriBackCSP = string.IsNullOrEmpty((string)LanteNoToolBox.Element("BackGround").Element("BackColor1").Element("ColorSchemePart"))
                                        ? XMLConstants.DFLT_CUSTOM : LanteNoToolBox.Element("BackGround").Element("BackColor1").Element("ColorSchemePart").Value,

                                      // Secondary background color
                                      SecBackColor = LanteNoToolBox.Element("BackGround").Element("BackColor2").Element("Color").Value ?? string.Empty,

                                      // Secondary background opacity
                                      SecBackOp = LanteNoToolBox.Element("BackGround").Element("BackColor2").Element("Opacity").Value ?? string.Empty,

                                      // Secondary background color scheme part
                                      SecBackCSP = string.IsNullOrEmpty((string)LanteNoToolBox.Element("BackGround").Element("BackColor2").Element("ColorSchemePart"))
                                        ? XMLConstants.DFLT_CUSTOM : LanteNoToolBox.Element("BackGround").Element("BackColor2").Element("ColorSchemePart").Value,

                                      // Border color
                                      BordColor = LanteNoToolBox.Element("BackGround").Element("BorderColor").Element("Color").Value ?? string.Empty,

                                      // Border color opacity
                                      BordOp = LanteNoToolBox.Element("BackGround").Element("BorderColor").Element("Opacity").Value ?? string.Empty,

                                      // Border color scheme part
                                      BordCSP = string.IsNullOrEmpty((string)LanteNoToolBox.Element("BackGround").Element("BorderColor").Element("ColorSchemePart"))
                                        ? XMLConstants.DFLT_CUSTOM : LanteNoToolBox.Element("BackGround").Element("BorderColor").Element("ColorSchemePart").Value,

                                      // Border type
                                      BorderType = LanteNoToolBox.Element("BackGround").Element("Border").Value ?? string.Empty,

                                      // drop down angle
                                      DropDownAngle = LanteNoToolBox.Element("BackGround").Element("GradientAngle").Value ?? string.Empty,
               
                                  };

                // Interrorgate attributes and add to item styles
                foreach (var DTStyle in ItemsStyles)
                {
                    // One XMLItemStyle per ItemStyle element. The query dereferences BackGround
                    // with BackColor1, BackColor2 and BorderColor (each holding Color and
                    // Opacity), plus Border and GradientAngle, without null checks, so these must
                    // exist. Title and ExpandButton are optional, and a missing ColorSchemePart
                    // falls back to XMLConstants.DFLT_CUSTOM.
                    XMLItemStyle oItemStyle = new XMLItemStyle();

                    // Background and Style
                    oItemStyle.Background1.bgColor = (ColorTranslator.FromHtml(DTStyle.PriBackColor));
                    // Empty opacity means 255; otherwise byte.Parse accepts only 0 to 255, so
                    // "128" gives 128 and "300" throws OverflowException, which empties every
                    // list.
                    oItemStyle.Background1.Opacity = DTStyle.PriBackOp == string.Empty ? (byte)255 : byte.Parse(DTStyle.PriBackOp);
                    // The scheme part, including the default constant, is looked up by
                    // eColorSchemePart member name with a case-sensitive match; an unknown name
                    // throws and empties every list.
                    oItemStyle.Background1.ColorSchemePart = (eColorSchemePart)Enum.Parse(typeof(eColorSchemePart), DTStyle.PriBackCSP);

                    // Background2 and BorderColor below follow the same rules as Background1:
                    // empty opacity gives 255, and the scheme part is parsed by name.
                    oItemStyle.Background2.bgColor = (ColorTranslator.FromHtml(DTStyle.SecBackColor));
                    oItemStyle.Background2.Opacity = DTStyle.SecBackOp == string.Empty ? (byte)255 : byte.Parse(DTStyle.SecBackOp);
                    oItemStyle.Background2.ColorSchemePart = (eColorSchemePart)Enum.Parse(typeof(eColorSchemePart), DTStyle.SecBackCSP);

                    oItemStyle.BorderColor.bgColor = (ColorTranslator.FromHtml(DTStyle.BordColor));
                    oItemStyle.BorderColor.Opacity = DTStyle.BordOp == string.Empty ? (byte)255 : byte.Parse(DTStyle.BordOp);
                    oItemStyle.BorderColor.ColorSchemePart = (eColorSchemePart)Enum.Parse(typeof(eColorSchemePart), DTStyle.BordCSP);

                    // The TitleSize attribute feeds the title height and defaults to 20, Offset
                    // defaults to 0, and the Size element under Title feeds the font size and
                    // defaults to 0.
                    oItemStyle.SetTitleHeight = DTStyle.TitleFontSize == string.Empty ? 20 : int.Parse(DTStyle.TitleFontSize);
                    oItemStyle.SetTitleOffset = DTStyle.TileOffset == string.Empty ? 0 : int.Parse(DTStyle.TileOffset);
                    // With no Title element the color text is empty, and ColorTranslator.FromHtml
                    // returns Color.Empty for an empty string.
                    oItemStyle.SetTitleColor = System.Drawing.ColorTranslator.FromHtml(DTStyle.ForeColor);
                    oItemStyle.SetTitleFontSize = DTStyle.TitleFS == string.Empty ? 0 : Convert.ToInt32(DTStyle.TitleFS);

                    // The font family is empty text when there is no Title element; on the next
                    // statement, a missing ExpandButton element leaves the button visible.
                    oItemStyle.SetTitleFont = DTStyle.TitleFontFamily;

                    // Expand button visibility
                    oItemStyle.ExpandButton.Visible = DTStyle.ExpandVis == string.Empty || Convert.ToBoolean(DTStyle.ExpandVis);

                    // A missing Border value means RaisedInner; any other text must be a
                    // BorderTypes member name.
                    oItemStyle.SetBorder = DTStyle.BorderType == string.Empty ? XMLConstants.BorderTypes.RaisedInner : (XMLConstants.BorderTypes)Enum.Parse(typeof(XMLConstants.BorderTypes), DTStyle.BorderType);
                    // Empty GradientAngle text gives 90; other text goes through short.Parse.
                    oItemStyle.SetGradientAngle = DTStyle.DropDownAngle == string.Empty ? (short)90 : short.Parse(DTStyle.DropDownAngle); ;

                    // This check runs after every other field has been parsed and is caught by
                    // Parse itself, so Title="" empties all three lists, including styles added
                    // before this one. A Title attribute that is missing altogether already throws
                    // inside the query.
                    if (DTStyle.TitleContent == string.Empty)
                        throw new ApplicationException("Styles must have a defined Title.");

                    oItemStyle.SetTitle = DTStyle.TitleContent;

                    // Add Style to collection
                    int i = m_ayItemStyles.Add(oItemStyle);
                }

                // Query the Grouping and breakout individual Title and Style and Section
                var Groupings = from LanteNoToolBox in m_RootNode.Descendants("Grouping")
                                select new { Title = LanteNoToolBox.Attribute("Title").Value, Style = LanteNoToolBox.Attribute("Style").Value, Section = Convert.ToBoolean(LanteNoToolBox.Attribute("Open") == null ? "false" : LanteNoToolBox.Attribute("Open").Value), LanteNoToolBox };
                                
                // Interogate and add to grouping
                foreach (var grp in Groupings)
                {
                    // One Grouping per Grouping element anywhere in the document. A missing Title
                    // or Style attribute throws and empties every list, while a missing Open
                    // attribute is read as "false".
                    Grouping GrpSection = new Grouping();

                    GrpSection.Title = grp.Title;
                    // The style is kept as a name only; unlike manufacturers, a grouping is not
                    // resolved to an XMLItemStyle here.
                    GrpSection.StyleName = grp.Style;
                    GrpSection.DefaultOpen = grp.Section;

                    // The grouping is added before its manufacturers are read, so Count further
                    // down already includes it.
                    m_ayGroupings.Add(GrpSection);

                    // Only direct Manufacturer children of this Grouping are read; each result
                    // carries GrpSection so that the manufacturer can refer back to its grouping.
                    var Manufacturers = from DTMan in grp.LanteNoToolBox.Elements("Manufacturer")
                                        select 
                                        new 
                                        {
                                            GrpSection,
                                            ManTitle = (string)DTMan.Attribute("Title") ?? string.Empty,
                                            ManVersion = (string)DTMan.Attribute("Version") ?? string.Empty,
                                            ManHidden = (string)DTMan.Attribute("Hidden") ?? "False",
                                            ManStyle = (string)DTMan.Attribute("Style") ?? string.Empty,
                                            ManImage = (string)DTMan.Element("LocalImage") ?? string.Empty,
                                            ManUpdateURL = (string)DTMan.Element("RemotePackage") ?? string.Empty,
                                            ManNewsURL = (string)DTMan.Element("NewsURL") ?? string.Empty,
                                            ManFeatures = DTMan.Elements("Features").Elements("Feature")
                                            .Select(DTSubFeature =>
                                                new
                                                {
                                                    Type = (string)DTSubFeature.Attribute("Type") ?? string.Empty,
                                                    IconIndex = (string)DTSubFeature.Attribute("IconIndex") ?? "0",
                                                    Title = (string)DTSubFeature.Element("Title") ?? string.Empty,
                                                    URL = (string)DTSubFeature.Element("Url") ?? string.Empty,
                                                    Icon = (string)DTSubFeature.Element("Icon") ?? string.Empty,
                                                    External = bool.Parse((string)DTSubFeature.Element("External") ?? "False"),
                                                    Video = DTSubFeature.Elements("Video")
                                                        .Select(DTSubVid =>
                                                            new
                                                            {
                                                                Name = (string)DTSubVid.Attribute("Name") ?? string.Empty,
                                                                Version = (string)DTSubVid.Attribute("Version") ?? string.Empty,
                                                                OnDisk = (string)DTSubVid.Attribute("OnDisk") ?? "False",
                                                                Key = (string)DTSubVid.Attribute("Key") ?? string.Empty,
                                                                Value = DTSubVid.Value ?? string.Empty
                                                            }),
                                                    Object = (string)DTSubFeature.Element("Object") ?? string.Empty,
                                                    Container = (string)DTSubFeature.Element("Container") ?? string.Empty,
                                                    ControlName = (string)DTSubFeature.Element("ControlName") ?? string.Empty,
                                                    AffixProduct = (string)DTSubFeature.Element("AffixProduct") ?? string.Empty
                                                }
                                            )
                                        };

                    // Every manufacturer attribute and child element is optional: Hidden defaults
                    // to "False", and the others default to empty text.
                    foreach (var man in Manufacturers)
                    {
                        XMLManufacturer m = new XMLManufacturer();

                        m.Title = man.ManTitle;
                        m.Version = man.ManVersion;
                        // GroupingRef refers to the Grouping object itself, not to its title.
                        m.GroupingRef = man.GrpSection;
                        m.LocalImage = man.ManImage;
                        m.RemotePackage = man.ManUpdateURL;
                        // bool.Parse accepts "true" or "false" in any letter case; any other text
                        // throws and empties every list.
                        m.Hidden = bool.Parse(man.ManHidden);
                        // The lookup searches only the styles parsed above in this same call; what
                        // an empty or unknown name returns is decided by XMLItemStyle.Find.
                        XMLItemStyle xManStyle = m.Style = FindStyle(man.ManStyle);

                        // One-based position of the owning grouping, because the grouping was
                        // added before this loop: manufacturers under the first Grouping get 1,
                        // those under the second get 2.
                        m.Grp = m_ayGroupings.Count;
                        m.NewsURL = man.ManNewsURL;

                        // Features come from Feature elements inside Features children; this
                        // nested query is also deferred and is read only here.
                        foreach (var fe in man.ManFeatures)
                        {
                            XMLFeature f = new XMLFeature();

                            f.Title = fe.Title;
                            // IconIndex defaults to "0" in the query; non-numeric text throws and
                            // empties every list.
                            f.IconIndex = int.Parse(fe.IconIndex);
                            f.URL = fe.URL;
                            f.Icon = fe.Icon;
                            f.OpenExternally = fe.External;
                            // A missing Type attribute becomes empty text, which Enum.Parse
                            // rejects, so a Feature without a valid FT_Types name fails the whole
                            // parse.
                            f.FeatureType = (XMLConstants.FT_Types)Enum.Parse(typeof(XMLConstants.FT_Types), fe.Type);
                            f.ObjectType = fe.Object;
                            f.ObjectContainer = fe.Container;
                            f.ObjectName = fe.ControlName;
                            f.AffixProduct = fe.AffixProduct;

                            // One XMLVideo per Video child of the feature; the element's text
                            // becomes Value.
                            foreach (var vid in fe.Video)
                            {
                                XMLVideo v = new XMLVideo();

                                v.Name = vid.Name;

                                // A missing OnDisk attribute already defaults to "False" in the
                                // query, so this branch only handles an attribute that is present
                                // but empty, as in OnDisk="".
                                if (vid.OnDisk == string.Empty)
                                {
                                    v.OnDisk = false;
                                }
                                else
                                {
                                    v.OnDisk = bool.Parse(vid.OnDisk);
                                }
                                v.Version = vid.Version;
                                v.Key = vid.Key;
                                v.Value = vid.Value;
                                f.VideoList.Add(v);
                            }
                            m.FeatureList.Add(f);
                        }
                        // The manufacturer is added only after all its features and videos are
                        // built.
                        m_ayManufacturers.Add(m);
                    }
                }
            }
            catch (Exception)
            {
                // Only the lists are cleared; m_Version keeps whatever was read, so Ver can be
                // non-null while all lists are empty, for example when a style fails after the
                // version was parsed.
                m_ayItemStyles.Clear();
                m_ayGroupings.Clear();
                m_ayManufacturers.Clear();
            }
        }
        /// <summary>
        /// Looks up a style by name among the styles this object parsed, passing them to
        /// XMLItemStyle.Find.
        /// </summary>
        public XMLItemStyle FindStyle(string p)
        {
            return XMLItemStyle.Find(p, m_ayItemStyles);
        }
    }
    #endregion
    #region XMLFlashing class
    // Description:     Reads the Flashing section functions

    public class XMLFlashing : XMLFunctionAdd
    {
        /// <summary>
        /// Takes the version from the first Flashing element; styles, groupings and manufacturers
        /// still come from the whole document.
        /// </summary>
        public XMLFlashing(XDocument Partition)
            : base(Partition, "Flashing")
        {
        }
    }
    #endregion
    #region XMLDiagnostics class
    // Description:     Reads the Diagnostics section functions

    public class XMLDiagnostics : XMLFunctionAdd
    {
        /// <summary>
        /// Takes the version from the first Diagnostics element; the lists are read from the whole
        /// document.
        /// </summary>
        public XMLDiagnostics(XDocument Partition)
            : base(Partition, "Diagnostics")
        {
        }
    }
    #endregion
    #region XMLSupport class
    // Description:     Reads the Support section functions

    public class XMLSupport : XMLFunctionAdd
    {
        /// <summary>
        /// Takes the version from the first Support element; the lists are read from the whole
        /// document.
        /// </summary>
        public XMLSupport(XDocument Partition)
            : base(Partition, "Support")
        {
        }
    }
    #endregion
    #region XMLTraining class
    // Description:     Reads the Training section functions

    public class XMLTraining : XMLFunctionAdd
    {
        /// <summary>
        /// Takes the version from the first Training element; the lists are read from the whole
        /// document.
        /// </summary>
        public XMLTraining(XDocument Partition)
            : base(Partition, "Training")
        {
        }
    }
    #endregion
}
