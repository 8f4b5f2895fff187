// Stands in for ExifLibrary.ExifProperty and ExifLibrary.ExifDateTime: one EXIF value as read from a file.
using System;

namespace ExifLibrary
{
    public class ExifProperty
    {
        internal ExifProperty(object value)
        {
            Value = value;
        }

        // string for Make, Model and Copyright; ushort for Contrast; bool (the flash fired) for Flash;
        // uint for PixelXDimension and PixelYDimension; DateTime for DateTimeOriginal.
        public object Value { get; private set; }
    }

    public class ExifDateTime : ExifProperty
    {
        internal ExifDateTime(DateTime value)
            : base(value)
        {
        }

        public new DateTime Value
        {
            get { return (DateTime)base.Value; }
        }
    }
}
