// The program's image resources: the logo is a blank placeholder.
internal static class bk
{
    internal static object ajr()
    {
        return new System.Drawing.Bitmap(153, 157);
    }
}
