// Stands in for ExifLibrary.ExifFile: reads the EXIF block of a JPEG file.
// The reading is handed on to MetadataExtractor (ExifReader on the JPEG's APP1 segment);
// each ExifTag is taken from the directory that holds it (IFD0 or the Exif SubIFD).
using System.Collections.Generic;
using System.Linq;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.Jpeg;
using MetadataDirectory = MetadataExtractor.Directory;

namespace ExifLibrary
{
    public class ExifFile
    {
        private ExifFile(Dictionary<ExifTag, ExifProperty> properties)
        {
            Properties = properties;
        }

        public Dictionary<ExifTag, ExifProperty> Properties { get; private set; }

        // Throws as the file reading does (missing file, not a JPEG); a JPEG without EXIF gives no properties.
        public static ExifFile Read(string filename)
        {
            IJpegSegmentMetadataReader[] readers = new IJpegSegmentMetadataReader[] { new ExifReader() };
            IEnumerable<MetadataDirectory> directories = JpegMetadataReader.ReadMetadata(filename, readers);
            Dictionary<ExifTag, ExifProperty> properties = new Dictionary<ExifTag, ExifProperty>();

            ExifIfd0Directory ifd0 = directories.OfType<ExifIfd0Directory>().FirstOrDefault();
            if (ifd0 != null)
            {
                AddText(properties, ifd0, ExifTag.Make);
                AddText(properties, ifd0, ExifTag.Model);
                AddText(properties, ifd0, ExifTag.Copyright);
            }

            ExifSubIfdDirectory subIfd = directories.OfType<ExifSubIfdDirectory>().FirstOrDefault();
            if (subIfd != null)
            {
                System.DateTime taken;
                if (subIfd.TryGetDateTime((int)ExifTag.DateTimeOriginal, out taken))
                {
                    properties[ExifTag.DateTimeOriginal] = new ExifDateTime(taken);
                }

                ushort flash;
                if (subIfd.TryGetUInt16((int)ExifTag.Flash, out flash))
                {
                    // Bit 0 of the Flash tag: the flash fired.
                    properties[ExifTag.Flash] = new ExifProperty((flash & 1) != 0);
                }

                ushort contrast;
                if (subIfd.TryGetUInt16((int)ExifTag.Contrast, out contrast))
                {
                    properties[ExifTag.Contrast] = new ExifProperty(contrast);
                }

                AddNumber(properties, subIfd, ExifTag.PixelXDimension);
                AddNumber(properties, subIfd, ExifTag.PixelYDimension);
            }

            return new ExifFile(properties);
        }

        private static void AddText(Dictionary<ExifTag, ExifProperty> properties, MetadataDirectory directory, ExifTag tag)
        {
            string text = directory.GetString((int)tag);
            if (text != null)
            {
                int end = text.IndexOf('\0');
                if (end >= 0)
                {
                    text = text.Substring(0, end);
                }
                properties[tag] = new ExifProperty(text);
            }
        }

        private static void AddNumber(Dictionary<ExifTag, ExifProperty> properties, MetadataDirectory directory, ExifTag tag)
        {
            uint number;
            if (directory.TryGetUInt32((int)tag, out number))
            {
                properties[tag] = new ExifProperty(number);
            }
        }
    }
}
