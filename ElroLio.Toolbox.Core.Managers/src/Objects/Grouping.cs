/*
 * Bundles a grouping's style name, title, DotNetBar expandable panel and side bar, and an open
 * flag; the constructor leaves every reference null and DefaultOpen false.
 */
#region DevComponents Style
using DevComponents.DotNetBar;
#endregion

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class Grouping
    {
        public string StyleName { get; set; }
        public string Title { get; set; }
        public ExpandablePanel ExPanel { get; set; }
        public SideBar ExPanelSideBar { get; set; }
        public bool DefaultOpen { get; set; }

        public Grouping()
        {
        }
    }
}
