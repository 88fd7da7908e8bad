using System.Drawing;

/// <summary>
/// The forms' toolbar and logo images. The product's own pictures are not part of this source,
/// so each is a blank placeholder image.
/// </summary>
internal static class ImageResources
{
    internal static Bitmap BitmapResource02 { get { return Blank(); } }
    internal static Bitmap BitmapResource07 { get { return Blank(); } }
    internal static Bitmap BitmapResource10 { get { return Blank(); } }
    internal static Bitmap BitmapResource11 { get { return Blank(); } }
    internal static Bitmap BitmapResource16 { get { return Blank(); } }
    internal static Bitmap BitmapResource20 { get { return Blank(); } }
    internal static Bitmap BitmapResource22 { get { return Blank(); } }
    internal static Bitmap BitmapResource23 { get { return Blank(); } }
    internal static Bitmap BitmapResource25 { get { return Blank(); } }
    internal static Bitmap BitmapResource29 { get { return Blank(); } }

    private static Bitmap Blank()
    {
        return new Bitmap(16, 16);
    }
}
