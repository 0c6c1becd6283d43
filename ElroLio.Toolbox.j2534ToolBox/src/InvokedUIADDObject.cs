/*
 * Callback signature handing one ReportData object from the auth client to a receiver.
 */
using J2534TBAuth_CLIENT;

namespace ElroLio.Toolbox.j2534ToolBox {
    public delegate void InvokedUIADDObject(J2534TBAuth_CLIENT.J2534Auth.ReportData RD);
}
