using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SimpleImageViewer
{
    /// <summary>
    /// The main form.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        // Create a reference to the loopImages files.

        private string[] loopImages;

        // Create a reference to the loop timer;

        private System.Windows.Forms.Timer loopTimer;

        // Keep track of the current file in loopImages.

        private int loopIndex;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MainForm()
        {
            // Required call to allow the designer to work.

            InitializeComponent();

            // Initialize needed member variables.

            loopImages = null;
            imagePanel.PreserveAspectRatio = m_PreserveAspect.Checked;

            // Create the loop timer.

            loopTimer = new System.Windows.Forms.Timer();
            loopTimer.Interval = 500;
            loopTimer.Tick += new EventHandler(OnTick);

            AdjustMenus();
        }

        /// <summary>
        /// yields true if a list of images is loaded.
        /// </summary>
        ///
        /// A method to query current state. Returns true if loopImages is not null, otherwise
        /// false.
        ///
        /// <value>
        /// true if a list of images is loaded.
        /// </value>
        public bool IsFileOpen {
            get { return loopImages != null; }
        }

        // Yields true if the loop timer exists and images are loaded.

        public bool Looping {
            get { return loopTimer != null && loopImages.Length > 0; }
        }

        /// <summary>
        /// Sets an image.
        /// </summary>
        ///
        /// Sets an image to view.
        ///
        /// <param name="file"> The file. </param>
        public void SetImage(string file)
        {
            if (file == null) {
                imagePanel.Image = null;
                return;
            }

            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
                Image prev = imagePanel.Image;
                imagePanel.Image = new System.Drawing.Bitmap (file);
                if (prev != null) {
                    prev.Dispose();
                }
            } catch (Exception) {
                // A file that cannot be loaded as an image leaves the panel empty.
                if (imagePanel.Image != null) {
                    imagePanel.Image.Dispose();
                }
                imagePanel.Image = null;
            } finally {
                Cursor.Current = current;
            }
        }

        /// <summary>
        /// force an update of the current image.
        /// </summary>
        ///
        /// Shows the image at the current loop index and updates the status.
        ///
        public void UpdateImage()
        {
            if (loopImages == null) {
                SetImage(null);
            }

            if (loopIndex >= loopImages.Length) {
                SetImage(null);
            } else {
                SetImage(loopImages[loopIndex]);
            }
            SetStatus();
        }

        /// <summary>
        /// make appropriate controls enabled or disabled according to state
        /// </summary>
        ///
        /// Adjust the availability of the controls depending on the
        /// current state of the images/loop.
        ///
        public void AdjustMenus()
        {
            // states

            bool canLoop = IsFileOpen && !loopTimer.Enabled;
            bool canStop = IsFileOpen && loopTimer.Enabled;

            // transition / buttons

            m_Loop.Enabled = canLoop;
            b_Loop.Enabled = canLoop;
            m_Stop.Enabled = canStop;
            b_Stop.Enabled = canStop;
        }

        /// <summary>
        /// starts the loop
        /// </summary>
        ///
        /// Starts the loop timer if more than one image is loaded.
        private void StartLoop()
        {
            if (loopImages.Length <= 1) {
                return;
            }

            loopTimer.Start();
            AdjustMenus();

        }

        /// <summary>
        /// set the status line.
        /// </summary>
        ///
        /// Sets the status line and the progress bar according to the current image.
        ///
        public void SetStatus()
        {
            if (loopImages != null && loopImages.Length > 0) {
                if (loopIndex >= 0) {
                    statusLabel.Text = string.Format("Showing image {0} of {1}.", loopIndex + 1, loopImages.Length);
                    progressBar.Value = (100 * loopIndex) / (loopImages.Length);
                } else {
                    statusLabel.Text = string.Format("{0} images selected.", loopImages.Length);
                    progressBar.Value = 0;
                }
            } else {
                statusLabel.Text = "No images loaded";
                progressBar.Value = 0;
            }
        }


        /// <summary>
        /// Click Event handler of the About menu.
        /// </summary>
        ///
        /// Shows the About Box.
        ///
        private void ShowAbout(object sender, System.EventArgs e)
        {
            using (AboutBox dlg = new AboutBox())
                dlg.ShowDialog();
        }

        /// <summary>
        /// Open files event handler.
        /// </summary>
        ///
        /// Lets the user select image files and shows the first one.
        ///
        /// <param name="sender"> . </param>
        /// <param name="e">      . </param>
        private void FileMenuOpenFiles(object sender, System.EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog()) {
                dlg.Multiselect = true;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = false;

                if (dlg.ShowDialog() != DialogResult.OK) {
                    return;
                }

                if (dlg.FileNames.Length == 0) {
                    return;
                }

                loopTimer.Stop();
                loopImages = dlg.FileNames;
                loopIndex = 0;
                SetImage(loopImages[loopIndex]);
                SetStatus();
            }
            AdjustMenus();
        }

        /// <summary>
        /// Menu File Close Event handler.
        /// </summary>
        ///
        /// Closes the loaded images, or exits if none are loaded.
        ///
        private void FileMenuClose(object sender, System.EventArgs e)
        {
            if (IsFileOpen) {
                loopTimer.Stop();
                loopImages = null;
                SetImage(null);
                SetStatus();
            } else {
                FileMenuExit(sender, e);
            }
            AdjustMenus();
        }

        /// <summary>
        /// Menu File Exit Event handler
        /// </summary>
        ///
        /// Closes(->exits) this dialog.
        private void FileMenuExit(object sender, System.EventArgs e)
        {
                this.Close();
        }

        /// <summary>
        /// View menu loop event handler.
        /// </summary>
        ///
        /// Plays the slide show.
        ///
        private void ViewMenuLoop(object sender, System.EventArgs e)
        {
            StartLoop();
        }

        /// <summary>
        /// Opens the loop interval dialog menu event handler.
        /// </summary>
        ///
        /// Lets the user set the loop interval.
        ///
        private void OptionsMenuSetLoopInterval(object sender, System.EventArgs e)
        {
            using (LoopIntervalDialog dlg = new LoopIntervalDialog()) {
                dlg.Interval = loopTimer.Interval;

                if (dlg.ShowDialog() != DialogResult.OK) {
                    return;
                }

                if (dlg.Interval >= 50) {
                    loopTimer.Interval = dlg.Interval;
                }
            }
        }

        /// <summary>
        /// Toggles preserve aspect ratio menu event handler.
        /// </summary>
        ///
        /// Toggles preserve aspect ratio.
        ///
        private void OptionsMenuPreserveAspect(object sender, System.EventArgs e)
        {
            m_PreserveAspect.Checked = !m_PreserveAspect.Checked;
            imagePanel.PreserveAspectRatio = m_PreserveAspect.Checked;
        }

        /// <summary>
        /// Raises the closing event.
        /// </summary>
        ///
        /// Stops the loop ticks.
        ///
        /// <param name="e"> cancel . </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (loopTimer != null) {
                loopTimer.Stop();
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// loop timer tick event handler.
        /// </summary>
        ///
        /// Advances to the next image file that can be loaded and shows it.
        ///
        /// <param name="sender"> src Source of the event. </param>
        /// <param name="e">      . </param>
        private void OnTick(object sender, System.EventArgs e)
        {
            loopTimer.Enabled = false;
            if (++loopIndex >= loopImages.Length) {
                loopIndex = 0;
            }

            System.Drawing.Bitmap image = null;
            bool searching = true;
            int attempts = 0;
            do { 
                try {
                    image = new System.Drawing.Bitmap(loopImages[loopIndex]);
                    searching = false;
                    // The probe is shown, so each file is decoded once and the previous image released.
                    Image prev = imagePanel.Image;
                    imagePanel.Image = image;
                    if (prev != null) {
                        prev.Dispose();
                    }

                } catch (Exception) {
                    searching = true;
                    if (image != null) {
                        image.Dispose();
                    }
                    if (++attempts >= loopImages.Length) {
                        searching = false;
                    } else if (++loopIndex >= loopImages.Length) {
                        loopIndex = 0;
                    }
                }
            } while (searching);
            SetStatus();

            loopTimer.Enabled = true;
        }

        /// <summary>
        /// Key down handler.
        /// </summary>
        /// 
        /// Handles Escape, Space, arrow keys without modifiers while images are loaded:
        /// stopping or toggling the loop, stepping through the images and changing
        /// the loop interval.
        ///
        /// <param name="sender"> src Source of the event. </param>
        /// <param name="e">      . </param>
        private void KeyDownHandler(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Must have a file in memory to process these commands.

            if (!IsFileOpen || e.Modifiers != 0) {
                return;
            }

            switch (e.KeyCode) 
            
            {
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                    break;

                // Loop timer stops when Escape key is pressed.

                case Keys.Escape:
                    e.SuppressKeyPress = true;
                    loopTimer.Stop();
                    break;
                
                case Keys.Space:
                    e.SuppressKeyPress = true;
                    loopTimer.Enabled = !loopTimer.Enabled;
                    break;

                // Left and Right arrow keys stop the loop, or step through the images while stopped.
                // go backward ...

                case Keys.Left:
                    e.SuppressKeyPress = true;
                    if (loopTimer.Enabled) {
                        loopTimer.Stop();
                    } else {
                        loopIndex--;
                        if (loopIndex < 0) {
                            loopIndex = loopImages.Length - 1;
                        }
                        UpdateImage();
                    }
                    break;

                // go forward ...
                case Keys.Right:
                    e.SuppressKeyPress = true;
                    if (loopTimer.Enabled) {
                        loopTimer.Stop();
                    } else {
                        loopIndex++;
                        if (loopIndex >= loopImages.Length) {
                            loopIndex = 0;
                        }
                        UpdateImage();
                    }
                    break;

                // Up arrow speeds up the images by a 10ms interval.
                case Keys.Up:
                    e.SuppressKeyPress = true;
                    if (loopTimer.Interval > 50) {
                        loopTimer.Interval = loopTimer.Interval - 10;
                        if (loopTimer.Interval < 50) {
                            loopTimer.Interval = 50;
                        }
                    }
                    break;

                // Down arrow slows down the images by a 10ms interval.
                case Keys.Down:
                    e.SuppressKeyPress = true;
                    if (loopTimer.Interval < 1000) {
                        loopTimer.Interval = loopTimer.Interval + 10;
                        if (loopTimer.Interval > 1000) {
                            loopTimer.Interval = 1000;
                        }
                    }
                    break;
            }
            AdjustMenus();
        }

        /// <summary>
        /// Event handler opening files, clones behaviour of gui menu.
        /// </summary>
        ///
        /// Opens another set of files in the viewer, gui event handler.
        ///
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information. </param>
        private void b_Open_Click(object sender, System.EventArgs e)
        {
            FileMenuOpenFiles(sender, e);
        }


        /// <summary>
        /// Event backend handler starting the loop,
        /// clones behaviour of gui menu.
        /// </summary>
        ///
        /// Event backend handler that gives the "start" loop command to the viewer.
        ///
        private void b_LoopFiles_Click(object sender, System.EventArgs e)
        {
            ViewMenuLoop(sender, e);
        }

        /// <summary>
        /// Event backend handler stopping the loop,
        /// clones behaviour of gui menu.
        /// </summary>
        ///
        /// Execution of the stop command via the view.
        ///
        private void b_Stop_Click(object sender, System.EventArgs e)
        {
            loopTimer.Stop();
            AdjustMenus();
        }
    }
}
