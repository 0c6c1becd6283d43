/*
 * Holds only an expand button's visibility flag, which starts false because the constructor sets
 * nothing.
 */
#region DevComponents Style
using DevComponents.DotNetBar;
#endregion

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class ExpandButton
    {
        
        public bool Visible { get; set; }
        
        public ExpandButton()
        {
        }
    }
}
