/*
 * Builds the metadata record for one image file when it is constructed. It first asks GetData for
 * a previously written record, and only when that returns false does it extract fresh values. JPEG
 * files are read through ExifLibrary and mapped into an ImageTag by FillTags; other formats get
 * only size, folder name and megapixels through AppState.ImageSizer. Each freshly built tag is
 * passed to AppState.SetData and written as a comma-separated name=value line under the
 * application-data folder. An exception escaping these steps marks the file as unsupported instead
 * of failing construction.
 */
using System;
using System.Collections.Generic;
using ExifLibrary;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace FileOrg
{
    public class ImageFile : BaseFileItem
    {
        /// <summary>
        /// Raw EXIF properties, assigned only when a JPEG is parsed fresh, so it stays null for
        /// cached results and for non-JPEG formats.
        /// </summary>
        public Dictionary<ExifLibrary.ExifTag, ExifProperty> imageTag;
        /// <summary>
        /// Set true at the start and again on success; only the constructor's outer catch turns it
        /// false.
        /// </summary>
        public bool TagFound;
        public ImageTag Tag;
        /// <summary>
        /// Cleared together with TagFound when the constructor's outer catch runs.
        /// </summary>
        public bool Suppoerted=true;
        /// <summary>
        /// Its public fields, not the properties, are what the constructor enumerates by reflection
        /// when writing the record file, so any added public field also lands in that file.
        /// </summary>
        public class ImageTag
        {

            public  int contarst;
            public  string folderName;
            public  string copyright;          
            public  bool flash; 
            public  int imageHeight;
            public  int imageWidth;
            public int megaPixel;
            public  string cameraCompany;
            public  string camera;
            public string format;
            public DateTime takenDate;
            /// <summary>
            /// Format is not set here, so a fresh tag carries null for it until the constructor
            /// assigns the extension; MegaPixel stays 0.
            /// </summary>
            public ImageTag()
            {
                Contarst = 0;
                Copyright = "";
                Flash = false;           
                Height = 0;
                Width = 0;
                CameraCompany = "";
                Camera = "";
                FolderName = "";
                TakenDate = new DateTime();
            }
            public string FolderName
            {
                get
                {
                    return folderName;
                }
                set
                {
                   folderName = value;
                }
            }
            public int Contarst
            {
                get
                {
                    return contarst;
                }
                set
                {
                    contarst = value;
                }
            }
            public int MegaPixel
            {
                get
                {
                    return megaPixel;
                }
                set
                {
                    megaPixel = value;
                }
            }
            public string Copyright
            {
                get
                {
                    return copyright;
                }
                set
                {
                    copyright = value;
                }
            }
            public bool Flash
            {
                get
                {
                    return flash;
                }
                set
                {
                    flash = value;
                }
            }
            /// <summary>
            /// Wraps the imageHeight field (Width wraps imageWidth), which is why the record file
            /// lists those field names rather than the property names.
            /// </summary>
            public int Height
            {
                get
                {
                    return imageHeight;
                }
                set
                {
                    imageHeight = value;
                }
            }
            public int Width
            {
                get
                {
                    return imageWidth;
                }
                set
                {
                    imageWidth = value;
                }
            }
            public string CameraCompany
            {
                get
                {
                    return cameraCompany;
                }
                set
                {
                    cameraCompany = value;
                }
            }
            public string Camera
            {
                get
                {
                    return camera;
                }
                set
                {
                    camera = value;
                }
            }
            public string Format
            {
                get
                {
                    return format;
                }
                set
                {
                    format = value;
                }
            }
            public DateTime TakenDate
            {
                get
                {
                    return takenDate;
                }
                set
                {
                    takenDate = value;
                }
            }
        
        }

        public ImageFile(string path): base(path, FileOperations.MediaKind.Image)
        {          
            Suppoerted = true;
            TagFound = true;
            bool flag=false;
            Tag = new ImageTag();
            // Base path of the record file; the written file name appends the length of FullPath
            // and ".inf".
            string imageInfFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\.732";
            // On a hit, Tag is left as GetData filled it and both extraction branches are skipped;
            // only the extension-based Format step below still runs.
            flag = GetData(imageInfFile, this.realname, this.FullPath, ref Tag);
            try
            {
                if (flag==false)
                {
               
                // Assumes FileExtinction holds the extension without its dot; ToLower lets
                // "Photo.JPEG" take this branch too.
                if (this.FileExtinction.ToLower() == "jpg" || this.FileExtinction.ToLower() == "jpeg")
                {
                    ExifLibrary.ExifFile imageFile = ExifLibrary.ExifFile.Read(path);

                    // If Properties is null, nothing is extracted or written and Tag keeps what
                    // GetData left in it.
                    if (imageFile.Properties != null)
                    {
                        imageTag = imageFile.Properties;
                        // A new tag replaces whatever GetData may have put into Tag before
                        // reporting a miss, so old values do not mix with the EXIF ones.
                        Tag = new ImageTag();
                        FillTags(imageFile);
                        AppState.SetData(Tag);

                        #region temp tag
                        try
                        {
                            string tagfile = "";
                            tagfile+=this.realname + ",";
                            // Produces "realname,name=value,name=value," from every public field;
                            // a null field gives an empty value because string concatenation
                            // treats null as empty.
                            FieldInfo[] fs = typeof(ImageTag).GetFields();
                            for (int i = 0; i < fs.Length; i++)
                            {
                                tagfile += fs[i].Name + "=" + typeof(ImageTag).GetField(fs[i].Name).GetValue(Tag) + ",";
                            }
                            // Write failures are swallowed, so a read-only folder only loses the
                            // record, not the tag.
                            File.WriteAllText(imageInfFile + FullPath.Length.ToString() + ".inf", tagfile);
                        }
                        catch (Exception ex)
                        { }
                        #endregion
                    }
                }
                else
                {
                    Tag = new ImageTag();
                    Tag.Format = FileExtinction;
                    // An exception from the size lookup is not caught here; it reaches the outer
                    // catch and marks the file unsupported.
                    Size s = AppState.ImageSizer.GetImageSize(path);
                    Tag.Height = s.Height;
                    Tag.Width = s.Width;
                    try
                    {
                        Tag.FolderName = new DirectoryInfo(realname).Parent.Name;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        // Example: 4000 by 3000 gives 12.0 and so 12; 1920 by 1080 gives 2.0736,
                        // rounded to 2. Math.Round sends a .5 midpoint to the even neighbour, so
                        // 2.5 becomes 2.
                        double megaPixels = Tag.Width * Tag.Height / 1000000.0;
                        double rounded = Math.Round(megaPixels);
                        Tag.MegaPixel = Convert.ToInt32(rounded);
                    }
                    catch (Exception ex)
                    {
                        try
                        {Tag.MegaPixel = 0;}catch(Exception exd)
                        {}
                    }
                 
                    AppState.SetData(Tag);
                    #region temp tag
                    try
                    {
                        string tagfile = "";
                        tagfile += this.realname + ",";                      
                        FieldInfo[] fs = typeof(ImageTag).GetFields();
                        for (int i = 0; i < fs.Length; i++)
                        {
                            tagfile += fs[i].Name + "=" + typeof(ImageTag).GetField(fs[i].Name).GetValue(Tag) + ",";
                        }
                        File.WriteAllText(imageInfFile + FullPath.Length.ToString() + ".inf", tagfile);
                    }
                    catch (Exception ex)
                    { }
                    #endregion
                }}
                try
                {
                    // Runs for cached and fresh tags alike and overrides Format from the branches.
                    // GetExtension returns ".png" for a PNG and Remove drops the dot; with no
                    // extension it returns an empty string, Remove throws, and Format falls back
                    // to "".
                    Tag.Format = System.IO.Path.GetExtension(path).Remove(0, 1);
                }
                catch (Exception ex)
                {
                    try
                    {
                        Tag.Format = "";
                    }
                    catch (Exception exd)
                    { }
                }
                TagFound = true;
            }
            catch (Exception ex)
            {
                // Tag keeps whatever was assigned before the failure, so callers should check
                // these flags before trusting it.
                TagFound = false;
                Suppoerted = false;
            }
        }
        /// <summary>
        /// Each lookup sits in its own try because the dictionary indexer throws on a missing tag;
        /// this leaves only that value at its default while the rest are still filled.
        /// </summary>
        private void FillTags(ExifFile exifFile)
        {
            try
            {
                Tag.FolderName = new DirectoryInfo(realname).Parent.Name;
            }
            catch (Exception ex)
            {
            }
            try
            {
                Tag.Contarst = Convert.ToInt32(exifFile.Properties[ExifTag.Contrast].Value.ToString());
            }
            catch (Exception ex)
            { }
            try
            {
                // Date drops the time of day, so two shots taken on the same day get equal
                // TakenDate values.
                Tag.TakenDate = Convert.ToDateTime(exifFile.Properties[ExifTag.DateTimeOriginal].Value.ToString()).Date;
            }
            catch (Exception ex)
            { }
            try
            {
                Tag.Copyright = exifFile.Properties[ExifTag.Copyright].Value.ToString();
            }
            catch (Exception ex)
            { }
            try
            {
                Tag.Flash = Convert.ToBoolean(exifFile.Properties[ExifTag.Flash].Value);
            }
            catch (Exception ex)
            { }
            try
            {
                Tag.Height = Convert.ToInt32(exifFile.Properties[ExifTag.PixelYDimension].Value);
            }
            catch (Exception ex)
            {
                try
                {
                    // When the EXIF dimension is absent the image is decoded instead; the using
                    // block disposes it so the file is released afterwards.
                    using (Image im = Image.FromFile(realname))
                    {
                        Tag.Height = im.Height;
                    }
                }
                catch(Exception exd)
                {}
            }
            try
            {
                Tag.Width = Convert.ToInt32(exifFile.Properties[ExifTag.PixelXDimension].Value);
            }
            catch (Exception ex)
            {
                try
                {
                    using (Image im = Image.FromFile(realname))
                    {
                        Tag.Width = im.Width;
                    }
                }
                catch (Exception exd)
                { }
            }
            try
            {
                // Must follow the Height and Width steps since it derives from them; if both
                // sources failed for either, the product is 0 and so is MegaPixel.
                double megaPixels = Tag.Width * Tag.Height / 1000000.0;
                double rounded = Math.Round(megaPixels);
                Tag.MegaPixel = Convert.ToInt32(rounded);
            }
            catch (Exception ex)
            {
                try
                {Tag.MegaPixel = 0;}catch(Exception exd)
                {}
            }
            try
            {
                Tag.CameraCompany = exifFile.Properties[ExifTag.Make].Value.ToString();
            }
            catch (Exception ex)
            { }
            try
            {
                Tag.Camera = exifFile.Properties[ExifTag.Model].Value.ToString();
            }
            catch (Exception ex)
            { }    
        }     
    }
}
