// Stands in for ExifLibrary.ExifTag: only the tags Ultra File Manager reads.
// Each value is the tag's number in the EXIF standard, which is also its MetadataExtractor tag id.
namespace ExifLibrary
{
    public enum ExifTag
    {
        Make = 0x010F,
        Model = 0x0110,
        Copyright = 0x8298,
        DateTimeOriginal = 0x9003,
        Flash = 0x9209,
        PixelXDimension = 0xA002,
        PixelYDimension = 0xA003,
        Contrast = 0xA408
    }
}
