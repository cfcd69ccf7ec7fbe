using System.Drawing;
using System.Drawing.Imaging;

namespace MelneVex
{
    public class MyImageChnages
    {
        /// <summary>
        /// Returns a copy of the image drawn at the given opacity (0 to 1); the original is left
        /// as it is. The flag is kept for the callers' signature; the one caller passes false.
        /// </summary>
        public Image SetImgOpacity(Image imgPic, float imgOpac, bool reserved)
        {
            Bitmap bmpPic = new Bitmap(imgPic.Width, imgPic.Height);
            using (Graphics gfxPic = Graphics.FromImage(bmpPic))
            {
                ColorMatrix cmxPic = new ColorMatrix();
                cmxPic.Matrix33 = imgOpac;
                ImageAttributes iaPic = new ImageAttributes();
                iaPic.SetColorMatrix(cmxPic, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                gfxPic.DrawImage(imgPic, new Rectangle(0, 0, bmpPic.Width, bmpPic.Height), 0, 0, imgPic.Width, imgPic.Height, GraphicsUnit.Pixel, iaPic);
            }
            return bmpPic;
        }
    }
}
