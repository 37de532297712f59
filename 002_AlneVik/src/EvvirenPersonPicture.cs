using System.Drawing;

namespace AlneVik
{
    /// <summary>
    /// Class that represents a Person picture.
    /// </summary>
    public class EvvirenPersonPicture
    {
        private byte[] m_Photo;
        private int m_Width;
        private int m_Height;
        /// <summary>
        /// JPG, Bitmap, Width and Height are stored separately, so setting one never updates the
        /// others.
        /// </summary>
        private Image m_Photo_Image;

        /// <summary>
        /// Retrieves or sets the picture in JPG format
        /// </summary>
        public byte[] JPG
        {
            // Returns the stored array itself, not a copy, so a caller's changes to it show here.
            get { return m_Photo; }
            set { m_Photo = value; }
        }
        
        /// <summary>
        /// Retrieves or sets the picture width
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }
        
        /// <summary>
        /// Retrieves or sets the picture height
        /// </summary>
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// Retrieves or sets the System.Drawing.Image of the person picture.
        /// </summary>
        public Image Bitmap
        {
            get { return m_Photo_Image; }
            set { m_Photo_Image = value; }
        }
    }
}
