/*
 * Carries one download update: the percentage, whether the download has finished, the local target
 * path and the file name the server supplied in its headers.
 */
using System;

namespace ElroLio.Shared
{
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int Percentage, string File, bool Completed, string OriginalFileName)
        {
            this.Percent = Percentage;
            this.Completed = Completed;
            this.FileName = File;
            this.OriginalFileName = OriginalFileName;
        }

        public int Percent { get; set; }
        public bool Completed { get; set; }
        public string FileName { get; set; }
        public string OriginalFileName { get; set; }
    }
}
