/*
 * Declares a callback type that receives a sender object and a StatusUpdate value.
 */
namespace BelteNia.ExtLib.Web
{
    public delegate void UpdateStatus(object Sender, StatusUpdate Evt);
}
