/*
 * Declares an interface with two read-only NodeTag properties, and the four-value NodeTag enum
 * they return.
 */
using ElroLio.Driver.J2534.Objects;
using DevComponents.AdvTree;

namespace ElroLio.Toolbox.Debug.Objects
{
    interface INodeTag
    {
        NodeTag TypeOfNode { get; }
        NodeTag Tag { get; }
    }

    enum NodeTag
    {
        Function,
        StatusMessage,
        MessageIdentifier,
        DataIdentifier,
    }
}
