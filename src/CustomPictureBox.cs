using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace WorkBench
{
    /// <summary>
    /// This class implements a custom picturebox that can store multiple images and draw them on top of each other.
    /// Note that floating point naumericals are used for drawing, causing horrible issues with garbage collection.
    /// So, while this would otherwise be a better implementation, this has been abandoned for a .NET Picturebox instead.
    /// Note this was not used (despite the fact that CustomPictureBox is always specified in the designer). This is because
    /// Visual Studio actually inherits all the properties of a Picturebox that can be changed at the design level. That
    /// being said, the component and form still refer to it as a CustomPictureBox but in reality uses the System.Windows.Forms
    /// PictureBox.
    /// </summary>
    public class CustomPictureBox : UserControl
    {
        /// <summary>
        /// One entry per drawn image, holding its position and size in control coordinates.
        /// </summary>
        private class ImageObj
        {
            public Bitmap bmp;
            public float x;
            public float y;
            public float width;
            public float height;
            public int layer;

            public ImageObj()
            {
                bmp = null;
                x = 0;
                y = 0;
                width = 0;
                height = 0;
                layer = 0;
            }
        }
        /// <summary>
        /// Images are drawn in list order, so a later entry is drawn over an earlier one.
        /// </summary>
        List<ImageObj> imageList = new List<ImageObj>();
        public bool AutomaticRedraw= true;
        private System.Drawing.BufferedGraphicsContext backBufferContext;
        private System.Drawing.BufferedGraphics bufferGraphics;

        public CustomPictureBox()
        {
            InitializeComponent();
            this.DoubleBuffered = false;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // The context must exist before RecreateBuffers, which returns early without it.
            backBufferContext = new BufferedGraphicsContext();
            RecreateBuffers();
            DrawAllGraphics();
        }

        private void RecreateBuffers()
        {
            // The old buffer is released before a new one is allocated for the current size.
            if (bufferGraphics != null) bufferGraphics.Dispose();
            if (backBufferContext == null) return;
            // The buffer is one pixel larger in each direction: a 152 x 156 control gets a 153 x
            // 157 buffer.
            bufferGraphics = backBufferContext.Allocate(this.CreateGraphics(),
                                                         new Rectangle(0, 0, this.Size.Width + 1, this.Size.Height + 1));
            this.Invalidate();
        }
        protected override void OnResize(EventArgs e)
        {
 	        base.OnResize(e);
            // Reallocate first, then redraw, because the new buffer starts blank.
            RecreateBuffers();
            DrawAllGraphics();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (bufferGraphics != null)
            {
                // Painting only copies the back buffer. The content itself is drawn by
                // DrawAllGraphics.
                bufferGraphics.Render(e.Graphics);
            }
        }

        /// <summary>
        /// Designer stuff.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomPictureBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomPictureBox";
            this.Size = new System.Drawing.Size(152, 156);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This function is called when AutomaticRedraw property is set to "True" or when Redraw() function is called.
        /// It simply redraws all the graphics.
        /// </summary>
        private void DrawAllGraphics()
        {
            if (bufferGraphics == null) return;
            if (bufferGraphics.Graphics == null) return;

            bufferGraphics.Graphics.Clear(BackColor);
            bufferGraphics.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            bufferGraphics.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            foreach (ImageObj myImg in imageList)
            {
                //This is sometimes null despite additional null checks. Obviously there is a synchronization mismatch 
                //between the visible items and AddImages (called asynchronously)
                try
                {
                    // An exception from one image is swallowed so the remaining images are still
                    // drawn.
                    bufferGraphics.Graphics.DrawImage(myImg.bmp, myImg.x, myImg.y, myImg.width, myImg.height);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears all images from the control. Note if AutomaticRedraw is set to "False", you must call Redraw().
        /// </summary>
        public void ClearImages()
        {
            imageList.Clear();
            if (AutomaticRedraw)
            {
                DrawAllGraphics();
                Invalidate();
            }
        }

        /// <summary>
        /// Adds an image to the control. Note if AutomaticRedraw is set to "False", you must call Redraw().
        /// Image is drawn from the x and y coordinates.
        /// </summary>
        public void AddImage(Bitmap img, float x, float y, float width, float height, int layer)
        {
            ImageObj imgObj = new ImageObj();
            imgObj.bmp = img;
            imgObj.x = x;
            imgObj.y = y;
            imgObj.width = width;
            imgObj.height = height;
            imgObj.layer = layer;
            imageList.Add(imgObj);

            if (AutomaticRedraw)
            {
                DrawAllGraphics();
                Invalidate();
            }
        }

        /// <summary>
        /// This function must be called if AutmomaticRedraw is set to "false" after calling AddImage.
        /// </summary>
        public void Redraw()
        {
            DrawAllGraphics();
            Invalidate();
        }

        /// <summary>
        /// This function should be called in mouse + click down event. The index to the image clicked on is returned.
        /// </summary>
        public int GetImageFromClick(int x, int y)
        {
            // Searches from the last-added image backwards, so the image drawn on top wins. Both
            // the x and y ranges are tested, with strict bounds. When nothing matches, -1 is returned.
            for (int ctr = imageList.Count - 1; ctr > -1; ctr--)
            {
                if (x > imageList[ctr].x && x < imageList[ctr].x + imageList[ctr].width &&
                    y > imageList[ctr].y && y < imageList[ctr].y + imageList[ctr].height)
                {
                    return ctr;
                }
            }
            return -1;
        }
    }
}
