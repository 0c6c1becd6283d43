/*
 * Defines the signature for a background job that takes a caller state object and the
 * BackgroundWorker DoWork arguments.
 */
using System.ComponentModel;

namespace ElroLio.Toolbox.j2534ToolBox
{
    public delegate void BackgroundWorkerFunction(object State, DoWorkEventArgs Args);
}
