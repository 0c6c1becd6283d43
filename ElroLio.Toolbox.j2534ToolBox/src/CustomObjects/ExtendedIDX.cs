/*
 * Holds an index plus an optional second index. The one-argument constructor leaves the second
 * index null, the same as passing null.
 */
namespace ElroLio.Toolbox.j2534ToolBox.CustomObjects
{

    internal sealed class ExtendedIDX
    {
        public ExtendedIDX(int IDX, int? EIDX)
        {
            this.IDX = IDX;
            this.IDX_OTHER = EIDX;
        }

        public ExtendedIDX(int IDX)
        {
            this.IDX = IDX;
            this.IDX_OTHER = null;
        }

        internal int IDX { get; set; }

        internal int? IDX_OTHER { get; set; }
    }
}
