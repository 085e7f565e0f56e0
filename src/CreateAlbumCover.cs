using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DjJoox
{
    /// <summary>
    /// Makes an album cover from a picture file: scaled to fit Width x Height, keeping its aspect
    /// ratio, as JPEG bytes. Relative names are read from the working directory. A missing or
    /// unreadable file gives a blank Width x Height JPEG, so PictureByteArray is never null.
    /// </summary>
    class CreateAlbumCover
    {
        public byte[] PictureByteArray;

        public CreateAlbumCover(string PictureFilename, int Width, int Height)
        {
            Width = Math.Max(Width, 1);
            Height = Math.Max(Height, 1);

            Image Picture;
            try
            {
                // The file is read into memory first, so it is not left locked.
                Image img = new Bitmap(new MemoryStream(File.ReadAllBytes(PictureFilename)));

                //Calculate height/width of image: fit the width, or the height if too tall
                int CalcWidth = Width;
                int CalcHeight = (img.Height * Width) / img.Width;
                if (CalcHeight > Height)
                {
                    CalcWidth = (img.Width * Height) / img.Height;
                    CalcHeight = Height;
                }

                Picture = new Bitmap(img, Math.Max(CalcWidth, 1), Math.Max(CalcHeight, 1));
                img.Dispose();
            }
            catch (Exception)
            {
                Picture = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(Picture))
                {
                    g.Clear(Color.White);
                }
            }

            using (MemoryStream m = new MemoryStream())
            {
                Picture.Save(m, ImageFormat.Jpeg);
                PictureByteArray = m.ToArray();
            }
            Picture.Dispose();
        }
    }
}
