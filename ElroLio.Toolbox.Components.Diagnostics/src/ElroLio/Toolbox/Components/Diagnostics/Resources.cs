/*
 * Declares types shared by the diagnostics code: a report-kind enum, an interface that exposes an
 * AdvTree control, and delegate signatures taking nodes, cells, progress integers, text, flags and
 * XML status events.
 */
namespace ElroLio.Toolbox.Components.Diagnostics
{
    using System;
    using ElroLio.Toolbox.Components.BuiltIn.Events;
    using DevComponents.AdvTree;

    public enum ReportType
    {
        Mode9_Blue,
        Mode1_Monitors_Blue
    }

    public interface IMode
    {
        DevComponents.AdvTree.AdvTree getAdvTree { get; }
    }
    public delegate void InvokedAddNode(Node Value);
    public delegate void InvokedAddNodes(Node[] NodeArray);
    public delegate void InvokedCellToggle(Cell Value);
    public delegate void InvokedSetProgress(Int32 Value);
    /// <summary>
    /// Because the cell is passed by ref, a target may replace the caller's Cell reference, not
    /// just change it.
    /// </summary>
    public delegate void InvokedUIWrite(ref Cell Valuea, String Valueb);
    public delegate void InvokedUpdateDisplay(Boolean Value);
    public delegate void XMLStatusUpdating(Object Sender, XmlStatusUpdatingEventArgs Evt);
}
