// The program's image resources: the logo is a blank placeholder.
internal static class ImageResources
{
    internal static System.Drawing.Image Logo()
    {
        return new System.Drawing.Bitmap(153, 157);
    }
}
