using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace branolix.Common.Gui
{
    /// <summary>Converts an image file to another format (BMP, GIF, JPEG, PNG).</summary>
    public class ImageConverter
    {
        public enum ImageMIMETypes
        {
            image_bmp,
            image_gif,
            image_jpeg,
            image_png
        }

        private readonly string sourceFile;
        private readonly string targetFile;
        private readonly ImageMIMETypes targetType;
        private readonly int quality;

        /// <param name="quality">JPEG quality from 0 to 100; the other formats ignore it.</param>
        public ImageConverter(string sourceFile, string targetFile, ImageMIMETypes targetType, int quality)
        {
            this.sourceFile = sourceFile;
            this.targetFile = targetFile;
            this.targetType = targetType;
            this.quality = quality;
        }

        /// <summary>Writes the converted image to the target file, which may be the source file.</summary>
        public bool Convert()
        {
            MemoryStream converted = ConvertToStream();
            File.WriteAllBytes(targetFile, converted.ToArray());
            return true;
        }

        /// <summary>The converted image in memory, positioned at its start.</summary>
        public MemoryStream ConvertToStream()
        {
            MemoryStream stream = new MemoryStream();
            // Read into memory first, so the source file is free again when it is also the target.
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sourceFile))))
            {
                string mimeType = targetType.ToString().Replace('_', '/');
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == mimeType);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                image.Save(stream, codec, parameters);
            }
            stream.Position = 0;
            return stream;
        }
    }
}
