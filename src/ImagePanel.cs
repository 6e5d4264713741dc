using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleImageViewer {
    /// <summary>
    /// Displays an Image, centering images smaller than the visible area and
    /// scaling down images which don't fit within it.
    /// </summary>
    /// <remarks>
    /// This class replaces PictureBox for displaying images in the SimpleImageViewer
    /// program. All keys, including the arrow keys, are treated as input keys so
    /// that they can be handled by the parent form.
    /// </remarks>
    public class ImagePanel: UserControl, IDisposable {

        /// <summary>
        /// Image loaded and displayed in the panel.
        /// </summary>
        private System.Drawing.Image CurrentImage;

        /// <summary>
        /// A private off-screen buffer the image is rendered into before painting.
        /// </summary>
        private System.Drawing.Bitmap imageArea;

        /// <summary>
        /// A Brush of the color used for the background.
        /// </summary>
        private Brush background;

        /// <summary>
        /// Stores the current origin of the image -- the point at the top left
        /// that falls at (0,0) on the panel.
        /// </summary>
        private Point Origin;

        /// <summary>
        /// Preserve the aspect ratio when scaling down an oversized image.
        /// </summary>
        private bool preserveRatio;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default constructor -- all members are set to a safe default state.
        /// </summary>
        /// <remarks>
        /// CurrentImage is set to null, the background is the AppWorkspace
        /// color, the preserveRatio flag is set to false, and the origin is set
        /// to (0,0).
        /// </remarks>
        public ImagePanel() {
            // Standard initialization
            InitializeComponent();

            // Initialize members
            CurrentImage = null;
            // The brush belongs to this instance and is released in Dispose().
            background = new SolidBrush(System.Drawing.SystemColors.AppWorkspace);
            Origin = new Point(0, 0);
            preserveRatio = false;
        }

        /// <summary>
        /// This releases the off-screen buffer and the brush before the base disposal runs.
        /// </summary>
        public void Dispose() {
            if(imageArea != null) {
                imageArea.Dispose();
            }
            if(background != null) {
                background.Dispose();
            }
            base.Dispose();
        }

        /// <summary>
        /// Gets/Sets the Image to be displayed in the panel.
        /// </summary>
        /// <remarks>
        /// When setting a new Image, the system will be notified that the
        /// control needs to be repainted.
        /// </remarks>
        public System.Drawing.Image Image {
            get {
                return CurrentImage;
            }

            set {
                CurrentImage = value;
                // A hidden panel is not invalidated. It paints when it becomes visible.
                if(this.Visible) {
                    this.Invalidate();
                   }
            }
        }

        /// <summary>
        /// Gets/Sets whether the aspect ratio is preserved, when resizing a
        /// loaded image. This only applies to images which are too large to
        /// fit within the display area.
        /// </summary>
        /// <remarks>
        /// Has no effect on images which aren't oversized.
        /// </remarks>
        /// <value>
        /// True if scaled images should maintain their aspect ratio; false to
        /// stretch/deform the image to fill the display area.
        /// </value>
        /// <remarks>
        /// When setting a new value, the system will notify the control that
        /// it needs to be repainted. If no image is loaded, this is ignored.
        /// </remarks>
        public bool PreserveAspectRatio {
            get {
                return preserveRatio;
            }
            set {
                preserveRatio = value;

                // Only Repaint if an image is currently loaded.
                if(CurrentImage != null) {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// OnPaint is overridden to update the image and display it -- replaces
        /// the default behavior of the class.
        /// </summary>
        /// <param name="e">
        /// A PaintEventArgs object to use while repainting the class.
        /// </param>
        protected override void OnPaint(PaintEventArgs e) {
            // The buffer is rebuilt only when the client size differs from it, so it is reused
            // across paints as long as the control is not resized. The old buffer is released.
            if(imageArea == null || imageArea.Size != this.ClientRectangle.Size) {
                if(imageArea != null) {
                    imageArea.Dispose();
                }
                imageArea = new Bitmap(
                    this.ClientRectangle.Width,
                    this.ClientRectangle.Height);
            }

            // Because of the potential for massive amounts of overwriting,
            // we render the image off-screen, updating it, and paint the visible
            // part of the rendered image all at once. This reduces the flickering
            // that occurs otherwise.
            Graphics screenRenderer = Graphics.FromImage(imageArea);
            // The buffer is reused, so it is filled completely on every paint; otherwise the
            // previous frame's pixels would show around a smaller image.
            screenRenderer.FillRectangle(
                background, this.ClientRectangle);

            if(CurrentImage != null) {
                // Centering is applied to a local copy so the Origin field keeps its value. Each
                // paint recomputes the offsets from the current sizes.
                Point newOrigin = Origin;
                Image displayImage = CurrentImage;
                bool requireDispose = false;
                // An image counts as oversized if either side exceeds the client area. One that
                // matches it exactly is drawn unscaled.
                if((CurrentImage.Width > this.ClientRectangle.Width) ||
                   (CurrentImage.Height > this.ClientRectangle.Height)) {

                    // We stretch the image in the proportionally largest dimension
                    // to force it to fit within the visible area. If we preserve
                    // the ratio, we have to give up the minimum amount of space to
                    // do so. Otherwise, we can use all the visible space.
                    if(preserveRatio) {
                        // Compute how many times larger than the visible area each side is.
                        float scaleW = (float)CurrentImage.Width / this.ClientRectangle.Width;
                        float scaleH = (float)CurrentImage.Height / this.ClientRectangle.Height;

                        // Width over height, used to derive the other side after fitting one side.
                        // For example, a 1600x1200 image gives 1.333.
                        float ratio = (float)CurrentImage.Width / CurrentImage.Height;

                        // If width is the proportionally bigger overshoot, we fit the image to
                        // the client's width; otherwise we fit to the height, next.
                        Size imgSize;
                        // On a tie the height branch is taken too. For example, a 1600x1200 image
                        // in an 800x400 area gives scaleW = 2 and scaleH = 3, so it fits to height:
                        // 400 * 1.333 gives 533 after the int cast, a 533x400 copy.
                        if(scaleW > scaleH) {
                            imgSize = new Size(
                                this.ClientRectangle.Width,
                                (int)(this.ClientRectangle.Width / ratio));
                        } else {
                            imgSize = new Size(
                                (int)(this.ClientRectangle.Height * ratio),
                                this.ClientRectangle.Height);
                        }
                        // This creates a scaled copy and leaves CurrentImage untouched, which is
                        // why the copy is disposed after drawing.
                        displayImage = new Bitmap(CurrentImage, imgSize);
                   } else {
                        // This stretches to exactly the client size, so neither centering step
                        // below applies to this copy.
                        displayImage = new Bitmap(CurrentImage,
                            this.ClientRectangle.Size);
                   }

                    // Tag this to be disposed of afterward. An Image cannot dispose
                    // itself, so we have to keep track, ourselves.
                    requireDispose = true;
                }

                // Centering uses the displayed size, after any scaling. For example, the 533x400
                // copy in an 800x400 area gets X = (800 - 533) / 2 = 133 with integer division,
                // and keeps Y from Origin.
                if(displayImage.Width < this.ClientRectangle.Width) {
                    // Image is narrower than the visible area; center it.
                    newOrigin.X = (this.ClientRectangle.Width - displayImage.Width) / 2;
                   }
                if(displayImage.Height < this.ClientRectangle.Height) {
                    // Image is shorter than the visible area; center it.
                    newOrigin.Y = (this.ClientRectangle.Height - displayImage.Height) / 2;
                   }

                screenRenderer.DrawImage(displayImage, newOrigin);

                // Only the scaled copies made above are disposed here. CurrentImage is still in
                // use and is never disposed here.
                if(requireDispose) {
                    displayImage.Dispose();
                }
            }
            screenRenderer.Dispose();

            // Draw the update to the visible area of the buffer.
            e.Graphics.DrawImage(imageArea, Origin);

            // The base call comes after drawing, so Paint event handlers draw on top of the image.
            base.OnPaint(e);
        }

        /// <summary>
        /// Ensures that setting a new size results in proper repainting
        /// of the control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e) {
            // A resize changes the scaling and centering, so the whole control has to be
            // repainted, not just the newly exposed part.
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Override OnPaintBackground to have no behavior, thus preventing the
        /// flickering of background repaint before the image is repainted.
        /// </summary>
        /// <remarks>
        /// Background updates are a waste when we're stomping it over in the
        /// very next command. This also reduces flicker in general.
        /// </remarks>
        protected override void OnPaintBackground(PaintEventArgs e) {
        }

        /// <summary>
        /// IsInputKey is overridden to ensure that all keys called TO the
        /// user's code, instead of being handled within this class.
        /// </summary>
        /// <remarks>
        /// Used to override the default behavior of some windows controls,
        /// for instance Arrow keys normally don't trigger an event in the
        /// base C# controls, but this behavior class overrides that.
        /// </remarks>
        /// <param name="keyData"></param>
        /// <returns>True, ensuring that they're always handled in outside code.</returns>
        protected override bool IsInputKey(Keys keyData) {
            // Returning true for every key means none are used for dialog navigation such as Tab
            // or arrow focus movement. They all reach this control's key events for the parent
            // form to handle.
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            // The form disposes its controls through Component.Dispose(), which bypasses the
            // Dispose() above, so the buffer and the brush are released here too.
            if(disposing) {
                if(imageArea != null) {
                    imageArea.Dispose();
                }
                background.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ImagePanel
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Name = "ImagePanel";
            this.Size = new System.Drawing.Size(40, 40);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
