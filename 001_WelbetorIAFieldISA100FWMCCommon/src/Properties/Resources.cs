using System.Drawing;

namespace Welbetor.Properties
{
    /// <summary>
    /// The library's images. The art is not part of the sources: each is a blank placeholder of
    /// the size its callers use.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Comment { get { return new Bitmap(16, 16); } }
        internal static Bitmap GW { get { return new Bitmap(16, 16); } }
        internal static Bitmap Other_Device { get { return new Bitmap(16, 16); } }
        internal static Bitmap EditInformationHS { get { return new Bitmap(16, 16); } }
        internal static Bitmap WarningFlickerIcon { get { return new Bitmap(16, 15); } }
    }
}
