/*
 * Two tree-node tags implementing INodeTag, each reporting one fixed NodeTag kind; DataID also
 * carries decimal and hex display strings and a CtxMNeeded list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ElroLio.Toolbox.Debug.Objects
{
    /// <summary>
    /// Data Identifier Node Tag. Inherits INodeTag.
    /// </summary>
    sealed class DataID : INodeTag
    {
        public DataID() { }
        public NodeTag TypeOfNode
        {
            get { return NodeTag.DataIdentifier; }
        }
        /// <summary>
        /// Tag mirrors TypeOfNode, so both return NodeTag.DataIdentifier.
        /// </summary>
        public NodeTag Tag { get { return TypeOfNode; } }
        public Boolean IsEmpty { get; set; }
        public string DecViewStr { get; set; }
        public string HexViewStr { get; set; }
        public Boolean RequiresDataCtxM { get; set; }
        /// <summary>
        /// Created empty for each instance, so it is not null after construction.
        /// </summary>
        public ArrayList CtxMNeeded = new ArrayList();
    }

    /// <summary>
    /// Message Identifier Node Tag. Inherits INode Tag.
    /// </summary>
    sealed class MessageID : INodeTag
    {
        public MessageID() { }
        public NodeTag TypeOfNode
        {
            get { return NodeTag.MessageIdentifier; }
        }
        public NodeTag Tag { get { return TypeOfNode; } }
        public Boolean IsEmpty { get; set; }
        /// <summary>
        /// Only assigns the given value to IsEmpty.
        /// </summary>
        public void append(bool Empty) { IsEmpty = Empty; }
    }
}
