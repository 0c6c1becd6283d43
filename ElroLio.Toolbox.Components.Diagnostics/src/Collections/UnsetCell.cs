using DevComponents.AdvTree;

namespace Collections
{
    /// <summary>
    /// The cell a ring buffer points at until it is given the cell of its row.
    /// </summary>
    internal static class UnsetCell
    {
        public static Cell Instance = new Cell();
    }
}
