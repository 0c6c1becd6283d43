using System;
namespace ElroLio.Toolbox.Core.Managers.Events
{
    public class DeviceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This is a public field, so any handler can overwrite it before later handlers read it.
        /// </summary>
        public string Message;
        /// <summary>
        /// DeviceChangedEventArgs Custom Event Args Initializer
        /// </summary>
        /// <param name="Str">String Value of the property that has changed.</param>
        public DeviceChangedEventArgs(string Str)
        {
            // Str is stored as given, including null.
            Message = Str;
        } 
    }
}
