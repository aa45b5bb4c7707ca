using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace N_Vision
{
    class ImageLayers
    {
        //image rectagles
        public Rectangle headerRectangle;
        public Rectangle subRectangle;
        public Rectangle bodyRectangle;

        Encryption eC = new Encryption();

        #region Private Perform

        /// <summary>
        /// Paint the base image to canvas
        /// </summary>
        /// <param name="uImage">user image name if necessary</param>
        /// <param name="g">graphics canvas</param>
        /// <param name="panelWidth">width of image canvas</param>
        /// <param name="panelHeight">height of image canvas</param>
        /// <param name="modulePath">module path of image being painted</param>
        /// <param name="userImage">if image is user image</param>
        /// <param name="userImagePath">path of user image being painted</param>
        /// <param name="blendOp">blending operation type</param>
        /// <param name="brightness">brightness value</param>
        /// <param name="duplicate">if duplication is enabled</param>
        /// <param name="tint">tint layer</param>
        /// <exception cref="BasImage:Exception">Exception</exception>
        public void paintBaseImage(System.Drawing.Image uImage, Graphics g, int panelWidth, int panelHeight, string modulePath, 
            bool userImage, string userImagePath, int blendOp, int brightness, bool duplicate, int tint, int recSelection, int userImageBrightness)
        {
            try
            {
                int xImage = 0;
                int yImage = 0;
                Image decImg;
                MixImage mixer;
                Bitmap paintImage;
                System.Drawing.Size mainSize;
                
                if (userImage)
                {
                    mixer = new MixImage();
                    decImg = eC.DecryptImage(modulePath);
                    paintImage = new Bitmap(decImg, panelWidth, panelHeight);
                    decImg.Dispose();
                    mainSize = new Size(panelWidth, panelHeight);
                    if (recSelection != 0)
                    {
                        Bitmap zoomedImage = zoomImage(paintImage, recSelection);
                        paintImage.Dispose();
                        paintImage = zoomedImage;
                    }

                    //Load User image
                    Image userImg = uImage;
                    if (duplicate)
                    {
                        userImg = duplicateImageFill((Bitmap)uImage, panelWidth, panelHeight, 4);
                    }
                    else
                    {
                        userImg = uImage;
                    }
                    
                    Image sizedImg = resizeImage(userImg, mainSize);
                    //the tiled copy is this method's own; uImage stays with the caller
                    if (duplicate) userImg.Dispose();
                    userImg = sizedImg;

                    mixer.AdjustBrightness(userImg, (userImageBrightness - 100) / 100.0f);
                    mixer.AdjustBrightness(paintImage, (brightness - 100) / 100.0f);
                    mixer.BlendImages(paintImage, 0, 0, paintImage.Width, paintImage.Height, userImg, 0, 0, (MixImage.BlendOperation)blendOp);
                    if (tint != 0)
                    {
                        switch (tint)
                        {
                            case 1:
                                mixer.setColors(paintImage, 0, -255, -255);
                                break;
                            case 2:
                                mixer.setColors(paintImage, -255, 0, -255);
                                break;
                            case 3:
                                mixer.setColors(paintImage, -255, -255, 0);
                                break;
                            case 4:
                                mixer.setColors(paintImage, 0, 0, -255);
                                break;
                            case 5:
                                mixer.setColors(paintImage, -255, 0, 0);
                                break;
                            case 6:
                                mixer.setColors(paintImage, 0, -255, 0);
                                break;
                        }
                    }

                    g.DrawImage(paintImage, xImage, yImage, panelWidth, panelHeight);
                    paintImage.Dispose();
                    userImg.Dispose();
                    mixer = null;
                    paintImage = null;
                    userImg = null;
                }
                else
                {
                    decImg = eC.DecryptImage(modulePath);
                    g.DrawImage(decImg, xImage, yImage, panelWidth, panelHeight);
                    decImg.Dispose();
                    decImg = null;
                }

            }
            catch (Exception exErr)
            {
                throw exErr;
            }
        }

        /// <summary>
        /// paints logo/decor layer image
        /// </summary>
        /// <param name="g">graphics canvas</param>
        /// <param name="modulePath">module path of decor layer</param>
        /// <param name="posW">position width relative to parent</param>
        /// <param name="posH">position height relative to parent</param>
        /// <param name="imageW">original image width</param>
        /// <param name="imageH">original image height</param>
        /// <param name="brightness">image brightness</param>
        /// <param name="panelW">panel width</param>
        /// <param name="panelH">panel height</param>
        /// <exception cref="Paint Decor Image:Exception">Exception</exception>
        public void paintDecorImage(Graphics g, string modulePath, int posW, int posH, int? imageW, int? imageH, int brightness, int panelW, int panelH)
        {
            try
            {
                Image decorImage = eC.DecryptImage(modulePath);
                int destWidth, destHeight;
                //User is autosizing logo.
                if (imageW == null | imageH == null)
                {
                    destWidth = decorImage.Width;
                    destHeight = decorImage.Height;
                }
                else
                {
                    destWidth = Convert.ToInt32(imageW);
                    destHeight = Convert.ToInt32(imageH);
                }
                if (posW != 0 | posH != 0)
                {
                    //width is greater than height so the left position is reset
                    if (destWidth > destHeight)
                    {
                        posW = 0;
                    }
                    else
                    {
                        posH = 0;
                    }
                    //Check to see if its high resolution image
                    if (destHeight > 600 &  destWidth > 600)
                    {
                        posW = 0;
                        posH = 0;
                        destWidth = panelW;
                        destHeight = panelH;
                    }
                }
                
                g.DrawImage(decorImage, posW, posH, destWidth, destHeight);
                decorImage.Dispose();
                decorImage = null;
            }
            catch (Exception exErr)
            {
                throw exErr;
            }
        }

        /// <summary>
        /// paints the header text onto the canvas
        /// </summary>
        /// <param name="g">graphics canvas</param>
        /// <param name="headerText">text to be painted</param>
        /// <param name="modulePath">module path of font being painted</param>
        /// <param name="posW">position width</param>
        /// <param name="posH">position height</param>
        /// <param name="textColor">color to paint text</param>
        /// <param name="textSize">size of text</param>
        /// <param name="headerRotateText">rotation bool</param>
        /// <param name="drawRect">draw rect if enabled bool</param>
        /// <param name="recPosW">rectangle position width if enabled</param>
        /// <param name="recPosH">rectangle positions height if enabled</param>
        /// <param name="recW">rectangle width if enabled</param>
        /// <param name="recH">rectangle height if enabled</param>
        /// <param name="recColor">rectangle color if enabled</param>
        /// <exception cref="BasImage:Exception">Exception</exception>
        public void paintHeaderText(Graphics g, string headerText, string modulePath, float posW, float posH, Color textColor, float textSize, 
            bool headerRotateText, bool drawRect, int recPosW, int recPosH, int recW, int recH, Color recColor)
        {
            try
            {
                //load font 
                PrivateFontCollection pF = eC.DecryptFontCollection(modulePath);
                Font headerFont = new Font(pF.Families[0], textSize);

                //make brush
                SolidBrush sB = new SolidBrush(recColor);
                if (drawRect)
                {
                    g.FillRectangle(sB, recPosW, recPosH, recW, recH);
                }
                sB.Color = textColor;
                SizeF s;
                if (headerRotateText)
                {
                    StringFormat strFormat = new StringFormat();
                    strFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                    g.DrawString(headerText, headerFont, sB, posW, posH, strFormat);
                    s = g.MeasureString(headerText, headerFont, int.MaxValue, strFormat);
                    headerRectangle = new Rectangle((int)posW, (int)posH, (int)s.Width, (int)s.Height);
                    strFormat.Dispose();
                    strFormat = null;
                }
                else
                {
                    g.DrawString(headerText, headerFont, sB, posW, posH);
                    s = g.MeasureString(headerText, headerFont, int.MaxValue);
                    headerRectangle = new Rectangle((int)posW, (int)posH, (int)s.Width, (int)s.Height);
                }
                //dispose resources
                pF.Dispose();
                headerFont.Dispose();
                sB.Dispose();
                pF = null;
                headerFont = null;
                sB = null;
            }
            catch (Exception exErr)
            {
                throw exErr;
            }

        }

        /// <summary>
        /// paint sub text (subtitle) onto canvas
        /// </summary>
        /// <param name="g">graphics canvas</param>
        /// <param name="subText">sub text</param>
        /// <param name="modulePath">font module path</param>
        /// <param name="posW">position width</param>
        /// <param name="posH">position height</param>
        /// <param name="textColor">color of sub text</param>
        /// <param name="textSize">size of sub text</param>
        /// <param name="rotate">rotation bool</param>
        /// <exception cref="BasImage:Exception">Exception</exception>
        public void paintSubText(Graphics g, string subText, string modulePath, float posW, float posH, Color textColor, float textSize, bool rotate)
        {
            try
            {
                //load font
                PrivateFontCollection pF = eC.DecryptFontCollection(modulePath);
                Font subFont = new Font(pF.Families[0], textSize);
                SizeF s;

                //make brush
                SolidBrush sB = new SolidBrush(textColor);
                if (rotate)
                {
                    StringFormat strFormat = new StringFormat();
                    strFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                    g.DrawString(subText, subFont, sB, posW, posH, strFormat);
                    s = g.MeasureString(subText, subFont, int.MaxValue, strFormat);
                    subRectangle = new Rectangle((int)posW, (int)posH, (int)s.Width, (int)s.Height);
                    strFormat.Dispose();
                }
                else
                {
                    g.DrawString(subText, subFont, sB, posW, posH);
                    s = g.MeasureString(subText, subFont, int.MaxValue);
                    subRectangle = new Rectangle((int)posW, (int)posH, (int)s.Width, (int)s.Height);
                }
                //dispose resources
                pF.Dispose();
                subFont.Dispose();
                sB.Dispose();
                pF = null;
                subFont = null;
                sB = null;
            }
            catch (Exception exErr)
            {
                throw exErr;
            }
        }

        /// <summary>
        /// paints body text
        /// </summary>
        /// <param name="g">graphics canvas</param>
        /// <param name="bodyText">body text</param>
        /// <param name="modulePath">module path</param>
        /// <param name="posW">position width</param>
        /// <param name="posH">position height</param>
        /// <param name="textColor">color of text</param>
        /// <param name="textSize">size of text</param>
        /// <param name="rotate">rotation bool</param>
        /// <exception cref="BasImage:Exception">Exception</exception>
        public void paintBodyText(Graphics g, string bodyText, string modulePath, float posW, float posH, Color textColor, float textSize, bool rotate)
        {
            try
            {
                PrivateFontCollection pF = eC.DecryptFontCollection(modulePath);
                Font bodyFont = new Font(pF.Families[0], textSize);
                SizeF s;

                //make brush
                SolidBrush sB = new SolidBrush(textColor);
                if (rotate)
                {
                    StringFormat strFormat = new StringFormat();
                    strFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                    g.DrawString(bodyText, bodyFont, sB, posW, posH, strFormat);
                    s = g.MeasureString(bodyText, bodyFont, int.MaxValue, strFormat);
                    bodyRectangle = new Rectangle((int)posW, (int)posH, (int)s.Width, (int)s.Height);
                    strFormat.Dispose();
                }
                else
                {
                    g.DrawString(bodyText, bodyFont, sB, posW, posH);
                    s = g.MeasureString(bodyText, bodyFont, int.MaxValue);
                    bodyRectangle = new Rectangle((int)posW, (int)posH, (int)s.Width, (int)s.Height);
                }
                //dispose resources
                pF.Dispose();
                bodyFont.Dispose();
                sB.Dispose();
                
                pF = null;
                bodyFont = null;
                sB = null;
            }
            catch (Exception exErr)
            {
                throw exErr;
            }
        }

        /// <summary>
        /// Paints the watermark onto trial users who don't have a license key
        /// </summary>
        /// <exception cref="Paint Watermark:Exception">Exception</exception>
        public void paintWatermark(Graphics g, int panelWidth, int panelHeight)
        {
            try
            {
                GraphicsPath watermarkPath = new GraphicsPath();
                Point watermarkPoint = new Point(0, 0);               
                Pen outlineMark = new Pen(Color.Black, 1.0f);
                SolidBrush watermarkBrush = new SolidBrush(Color.FromArgb(55,255,255,255));
                Font watermarkFont = new Font("Arial", 30.0f);
                watermarkPath.AddString("TRIAL VERSION TRIAL VERSION TRIAL VERSION TRIAL VERSION TRIAL VERSION TRIAL VERSION TRIAL VERSION", 
                    watermarkFont.FontFamily, (int)FontStyle.Regular, 30.0f, watermarkPoint, StringFormat.GenericDefault);
                g.RotateTransform(36);                
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.FillPath(watermarkBrush, watermarkPath);                
                g.DrawPath(outlineMark, watermarkPath);
                g.SmoothingMode = SmoothingMode.Default;
                g.ResetTransform();
                outlineMark.Dispose();
                watermarkFont.Dispose();
                watermarkBrush.Dispose();
                watermarkPath.Dispose();
                outlineMark = null;
                watermarkFont = null;
                watermarkBrush = null;
                watermarkPath = null;

            }
            catch (Exception exErr)
            {
                throw exErr;
            }
        }

        /// <summary>
        /// resizes an incoming image
        /// </summary>
        /// <param name="imgToResize">incoming image</param>
        /// <param name="size">size</param>
        /// <returns>image resized</returns>
        public Image resizeImage(Image imgToResize, Size size)
        {
            int width = size.Width;
            int height = size.Height;
            Bitmap b = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, width, height);
            g.Dispose();
            g = null;
            return b;
        }

        /// <summary>
        /// rotate image method if needed
        /// </summary>
        /// <param name="b">bitmap of image</param>
        /// <param name="angle">angle of rotation</param>
        /// <returns>bitmap rotated</returns>
        private Bitmap rotateImage(Bitmap b, float angle)
        {
            //create a new empty bitmap to hold rotated image
            Bitmap returnBitmap = new Bitmap(b.Width, b.Height);
            //make a graphics object from the empty bitmap
            Graphics g = Graphics.FromImage(returnBitmap);
            //move rotation point to center of image
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);
            //rotate
            g.RotateTransform(angle);
            //move image back
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);
            //draw passed in image onto graphics object
            g.DrawImage(b, new Point(0, 0));
            g.Dispose();
            g = null;
            return returnBitmap;

        }

        /// <summary>
        /// fill image with duplicates of image
        /// </summary>
        /// <param name="b">bitmap of initial image</param>
        /// <param name="maxW">maximum width of image</param>
        /// <param name="maxH">maximum height of image</param>
        /// <param name="numberDups">how many iterations of image to be created</param>
        /// <returns>image filled with dups</returns>
        private Bitmap duplicateImageFill(Bitmap b, int maxW, int maxH, int numberDups)
        {
            int w, h;
            float clcW = 0;
            float clcH = 0;
            w = maxW / numberDups;
            h = maxH / numberDups;
            Size newSize = new Size(w, h);
            Bitmap returnBitmap = new Bitmap(maxW, maxH);
            Graphics g = Graphics.FromImage(returnBitmap);
            Image resizedImage = this.resizeImage(b, newSize);
            for (int i = 1; i <= numberDups; i++)
            {
                for (int j = 1; j <= numberDups; j++)
                {                   
                    g.DrawImage(resizedImage, clcW, clcH);
                    clcW += w;
                }
                clcH += h;
                clcW = 0;
            }
            g.Dispose();
            resizedImage.Dispose();
            g = null;
            resizedImage = null;
            return returnBitmap;
    }

        private Bitmap zoomImage(Bitmap bmp, int recSelection)
        {
            try
            {
                System.Drawing.Rectangle rcZoom = new Rectangle();

                switch (recSelection)
                {
                    case 1:
                        rcZoom.X = 200;
                        rcZoom.Y = 200;
                        rcZoom.Width = 400;
                        rcZoom.Height = 300;
                        break;
                    case 2:
                        rcZoom.X = 0;
                        rcZoom.Y = 0;
                        rcZoom.Width = 600;
                        rcZoom.Height = 400;
                        break;
                    case 3:
                        rcZoom.X = 400;
                        rcZoom.Y = 300;
                        rcZoom.Width = 400;
                        rcZoom.Height = 300;
                        break;
                }
              
                Bitmap bmZoom = bmp.Clone(rcZoom, bmp.PixelFormat);
                Image zoomedImage = resizeImage(bmZoom, bmp.Size);
                bmZoom.Dispose();
                return (Bitmap)zoomedImage;
            }
            catch (Exception exErr)
            {
                throw exErr;
            }
        }
        #endregion
    }
}
