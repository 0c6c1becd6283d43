/*
 * Carries one status update as event data: a text, a min/max range with a current value, a
 * completion flag, and whether the update is for the main or the sub target.
 */
using System;

namespace ElroLio.Toolbox.Components.BuiltIn.Events
{
    public class XmlStatusUpdatingEventArgs : EventArgs
    {
        #region Logic

        public String Status { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public int Value { get; set; }
        public bool Completed { get; set; }
        public UpdateFocus Focus { get; set; }


        #endregion


        public XmlStatusUpdatingEventArgs(
            string StatusText,
            int? MinV,
            int? MaxV,
            int? ValueV,
            bool? CompletedV,
            UpdateFocus UdFocus)
        {
            Status = StatusText;
            // A null range bound or value becomes -1, and a null completion flag becomes false.
            // For example, MinV null and MaxV 100 give Min -1 and Max 100.
            Min = MinV != null ? (int)MinV : -1;
            Max = MaxV != null ? (int)MaxV : -1;
            Value = ValueV != null ? (int)ValueV : -1;
            Completed = CompletedV != null ? (bool)CompletedV : false;
            Focus = UdFocus;
        }

    }

    public enum UpdateFocus
    {
        Main = 0,
        Sub = 1,

        // Other names the senders use: the status line, or the progress of a download.
        BuildingXML = Main, All = Main, Primary = Main, PrimaryFocus = Main, Importance = Main, Status = Main,
        /// <summary>
        /// Each alias has the same number as its base member, so Focus == UpdateFocus.Progress is
        /// true whenever Focus is Sub.
        /// </summary>
        Secondary = Sub, SecondaryFocus = Sub, Current = Sub, Neutral = Sub, Progress = Sub
    }
}
