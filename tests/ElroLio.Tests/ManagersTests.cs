/*
 * Checks the managers that the toolbox shares as singletons. XMLMgr reads the shipped settings
 * catalogue and damaged copies of it, DVersion compares versions, UserInformationMgr turns a
 * permission mask into bits, and MsgMgr holds status lines until a window is attached. Handlers
 * and windows attached to a singleton are removed in finally, so they do not reach into later
 * tests.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;
using Xunit;

namespace ElroLio.Tests
{
    // Folder 017: the settings catalogue, versions, permissions and the message queue.
    public class ManagersTests
    {
        // The shipped Settings.dll loads, and each tab finds its groupings, styles, manufacturers and
        // features the way SupportWindow / TrainingWindow read them.
        [Fact]
        public void ShippedCatalogueLoadsEverySection()
        {
            // Load reports success as a bool; the shipped catalogue is read as the local settings
            // file.
            Assert.True(XMLMgr.Instance.Load("Settings.dll", XMLSource.Toolbox_Settings_File));
            XMLSettings s = XMLMgr.Instance.LocalSettingsFile;
            Assert.True(s.Header.Ver >= new DVersion("1.0"));
            // Every configured location shares the one prefix, which is checked again below for
            // website and video features.
            Assert.StartsWith("http://127.0.0.1/", s.SettingsFile);
            Assert.StartsWith("http://127.0.0.1/", s.FirmwareUpdating.RootLocation);
            Assert.NotEmpty(s.CoreComponents.Components);

            // The four tab sections share one shape, so the same checks run over each of them.
            foreach (XMLFunctionAdd section in new XMLFunctionAdd[] { s.Flashing, s.Diagnostics, s.Support, s.Training })
            {
                Assert.NotEmpty(section.Groups);
                // Each group must name a style that the section defines.
                foreach (Grouping g in section.Groups)
                    Assert.NotNull(section.FindStyle(g.StyleName));
                Assert.NotEmpty(section.Manufacturers);
                foreach (XMLManufacturer m in section.Manufacturers)
                {
                    // A manufacturer must point at a group of its own section and carry a resolved
                    // style and at least one feature.
                    Assert.True(section.Groups.Contains(m.GroupingRef));
                    Assert.NotNull(m.Style);
                    Assert.NotEmpty(m.FeatureList);
                    foreach (XMLFeature f in m.FeatureList)
                    {
                        // Features are websites, videos or plugins; any other type fails the last
                        // branch.
                        if (f.FeatureType == XMLConstants.FT_Types.Website)
                            Assert.StartsWith("http://127.0.0.1/", f.URL);
                        else if (f.FeatureType == XMLConstants.FT_Types.Video)
                            Assert.All(f.VideoList, v => Assert.StartsWith("http://127.0.0.1/", v.Value));
                        else
                            Assert.Equal(XMLConstants.FT_Types.Plugin, f.FeatureType);
                    }
                }
            }
        }

        // A broken section empties only that section; a section given twice is read from its first copy, and a colour
        // scheme part left empty is Custom; a missing Program section stops the load.
        [Fact]
        public void BrokenOrMissingSection()
        {
            // A fixed folder under the temp path; the broken copy is overwritten on each save.
            string dir = Path.Combine(Path.GetTempPath(), "managers-tests");
            Directory.CreateDirectory(dir);
            XDocument doc = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.dll"));
            // Removing the background block from Support's item style breaks that section alone:
            // its styles, groups and manufacturers come back empty while Training still loads.
            doc.Root.Element("Support").Element("ItemStyle").Element("BackGround").Remove();
            string broken = Path.Combine(dir, "broken.xml");
            doc.Save(broken);

            XMLMgr.Instance.Load(broken, XMLSource.Remote_Settings_File);
            XMLSettings r = XMLMgr.Instance.RemoteSettingsFile;
            Assert.Empty(r.Support.Styles);
            Assert.Empty(r.Support.Groups);
            Assert.Empty(r.Support.Manufacturers);
            Assert.NotEmpty(r.Training.Manufacturers);

            doc = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.dll"));
            // Second copy: the colour scheme part is emptied and Training is appended a second
            // time; both are tolerated, and Support loads in full.
            doc.Root.Element("Support").Element("ItemStyle").Element("BackGround").Element("BackColor1").Element("ColorSchemePart").Value = string.Empty;
            doc.Root.Add(new XElement(doc.Root.Element("Training")));
            doc.Save(broken);
            XMLMgr.Instance.Load(broken, XMLSource.Remote_Settings_File);
            r = XMLMgr.Instance.RemoteSettingsFile;
            Assert.NotEmpty(r.Support.Styles);
            Assert.NotEmpty(r.Support.Groups);
            Assert.NotEmpty(r.Training.Manufacturers);

            // Without the Program section the load throws instead of returning false.
            doc.Root.Element("Program").Remove();
            doc.Save(broken);
            Assert.Throws<InvalidOperationException>(() => XMLMgr.Instance.Load(broken, XMLSource.Remote_Settings_File));
        }

        [Fact]
        public void VersionsCompare()
        {
            Assert.True(new DVersion("1.2.10.0") > new DVersion("1.2.9.9"));
            Assert.True(new DVersion("1.2") == new DVersion("1.2.0.0"));
            Assert.True(new DVersion("0.0.0.0") <= new DVersion("0"));
            // The operators accept null: a null version equals null and is less than any real one.
            DVersion none = null;
            Assert.True(none == null);
            Assert.True(none < new DVersion("0.0.0.1"));
            Assert.Equal("4.1.0.7", new DVersion("4.1.0.7").ToString());
        }

        [Fact]
        public void PermissionsChangeRaisesEventWithBits()
        {
            BitArray seen = null;
            PermissionsCommand handler = (sender, e) => seen = e.Permissions;
            UserInformationMgr.Instance.OnPermissionsChangedEvent += handler;
            try
            {
                // Each key is a bit position in the 64-bit mask; here the FlashingTab and
                // DebugCheck bits are set and all others are clear.
                UserInformationMgr.Instance.SetPermissions((1UL << (int)PermissionsKey.FlashingTab) | (1UL << (int)PermissionsKey.DebugCheck));
                Assert.NotNull(seen);
                Assert.True(seen[(int)PermissionsKey.FlashingTab]);
                Assert.True(seen[(int)PermissionsKey.DebugCheck]);
                Assert.False(seen[(int)PermissionsKey.SupportTab]);
                // The event hands out the same BitArray instance that the Permissions property
                // returns.
                Assert.Same(seen, UserInformationMgr.Instance.Permissions);
            }
            finally
            {
                // The singleton outlives the test, so the handler is removed even if an assert
                // fails.
                UserInformationMgr.Instance.OnPermissionsChangedEvent -= handler;
            }
        }

        // Status lines written before the main window exists wait in the queue until ExpungeMessageQ.
        [Fact]
        public void MessageQueueKeepsMessagesUntilExpunged()
        {
            // Unload first so no window is attached and the message has to be queued.
            SystemInformationMgr.Instance.Unload();
            MsgMgr.Instance.WriteSystemMsg("queued before the window", MsgMgr.WarningIcon.Warning);
            using (FakeMainWindow main = new FakeMainWindow())
            {
                // Attaching the window alone does not deliver queued lines; only ExpungeMessageQ
                // writes them into its warning box.
                SystemInformationMgr.Instance.setSystemInformation(main);
                try
                {
                    Assert.NotEqual("queued before the window", main.UIWarningBox.Text);
                    MsgMgr.Instance.ExpungeMessageQ();
                    Assert.Equal("queued before the window", main.UIWarningBox.Text);
                }
                finally
                {
                    // Detaches the fake window before it is disposed, so later tests start without
                    // one.
                    SystemInformationMgr.Instance.Unload();
                }
            }
        }

    }
}
