using System.Drawing;

namespace Messaging
{
    /// <summary>
    /// The message images of the panels (busy, OK, error). The images are blank placeholders.
    /// </summary>
    public static class ImageResources
    {
        private static Image Blank(int Size)
        {
            return new Bitmap(Size, Size);
        }

        public static Image BusyImage { get { return Blank(32); } }
        public static Image OkImage { get { return Blank(50); } }
        public static Image Error50 { get { return Blank(50); } }
    }
}
