/*
 * Drives a MainForm through its menus, toolbar, status strip and image panel as a user would,
 * judging the viewer by what those controls show. Each test gets a freshly shown form and a
 * temporary folder of generated PNG files, and Dispose removes both. Modal dialogs are answered by
 * a timer started before the dialog opens: while the opening call blocks, the dialog's message
 * loop runs the timer's ticks. Test parallelisation is turned off for the assembly, because all
 * tests use Application.OpenForms and one message loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleImageViewer.Tests
{
    /// <summary>
    /// The jobs of the viewer, driven through the form as Main builds it.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm form = new MainForm();
        /// <summary>
        /// A random name under the temp path keeps each test's files apart; Dispose deletes the
        /// folder and everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(folder);
            // Showing the form and pumping pending messages has it laid out on screen before any
            // menu is clicked or key is sent.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private ToolStripMenuItem Menu(string top, string item)
        {
            // Texts are compared with ampersands removed, so mnemonic markers don't matter; Single
            // throws when no item or more than one matches.
            ToolStripMenuItem menu = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text.Replace("&", "") == top);
            return menu.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text.Replace("&", "") == item);
        }

        private ToolStripItem Button(string text)
        {
            // The toolbar is taken to be the only ToolStrip that is neither the menu strip nor the
            // status strip; buttons match by the start of their text, so Single fails if two texts
            // start alike.
            ToolStrip bar = form.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip) && !(t is StatusStrip));
            return bar.Items.Cast<ToolStripItem>().Single(b => b.Text.StartsWith(text));
        }

        private string Status {
            get { return form.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripStatusLabel>().Single().Text; }
        }

        private ImagePanel Panel {
            get { return form.Controls.OfType<ImagePanel>().Single(); }
        }

        private void Key(Keys key)
        {
            // OnKeyDown is protected, so reflection calls it on the panel directly, as if the
            // panel had received the key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Panel, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Writes a blank PNG of the given size; tests tell images apart only by their width or
        /// height.
        /// </summary>
        private string Image(string name, int width, int height)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(width, height)) {
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// Depth-first: each control is tested before its children, the first match in that order
        /// wins, and null means none matched.
        /// </summary>
        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls) {
                T found = c as T;
                if (found != null && match(found)) {
                    return found;
                }
                found = Find(c, match);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs open, which shows a modal dialog, and answers the dialog from a timer.
        /// </summary>
        private static void Answer(Action open, Action<Form> answer)
        {
            // A Windows Forms timer ticks on this thread, so its ticks run inside the modal loop
            // that keeps open() from returning; stopping it first makes the answer run only once.
            using (Timer timer = new Timer()) {
                timer.Interval = 100;
                timer.Tick += (s, e) => {
                    // Until a visible form other than the main one exists, ticks do nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm) && f.Visible);
                    if (dialog != null) {
                        timer.Stop();
                        answer(dialog);
                    }
                };
                timer.Start();
                open();
            }
        }

        private static void Click(Form dialog, string button)
        {
            // For a button with a DialogResult, PerformClick closes the modal dialog and so lets
            // the blocked open() call return.
            Find<Button>(dialog, b => b.Text.Replace("&", "") == button).PerformClick();
        }

        private void OpenFiles(params string[] files)
        {
            Answer(() => Menu("File", "Open File(s)...").PerformClick(), dialog => {
                // The name box is the first DropDown-style ComboBox; each path is wrapped in
                // double quotes and the results joined by spaces.
                Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
                Click(dialog, "Open");
            });
        }

        private int ShownInterval()
        {
            int interval = 0;
            // Reads the value the dialog opens with, then cancels so that reading leaves the
            // interval unchanged.
            Answer(() => Menu("Options", "Set Loop Interval...").PerformClick(), dialog => {
                interval = ((LoopIntervalDialog)dialog).Interval;
                Click(dialog, "Cancel");
            });
            return interval;
        }

        private void WaitFor(string status)
        {
            // Pumps messages so the slideshow timer can tick, for at most ten seconds; the final
            // Assert then shows the last status if time ran out.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (Status != status && DateTime.Now < end) {
                Application.DoEvents();
            }
            Assert.Equal(status, Status);
        }

        [Fact]
        public void StartShowsMenusToolbarAndStatusWithLoopAndStopDisabled()
        {
            Assert.Equal(new[] { "File", "View", "Options", "Help" },
                form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(m => m.Text.Replace("&", "")));
            Assert.True(Button("Open").Enabled);
            Assert.False(Button("Start Loop").Enabled);
            Assert.False(Button("Stop").Enabled);
            Assert.False(Menu("View", "Loop").Enabled);
            Assert.False(Menu("View", "Stop").Enabled);
            Assert.Single(form.Controls.OfType<StatusStrip>());
        }

        [Fact]
        public void OpenShowsTheFirstImageAndEnablesLoop()
        {
            OpenFiles(Image("a.png", 30, 20), Image("b.png", 40, 20));

            Assert.Equal(new Size(30, 20), Panel.Image.Size);
            Assert.Equal("Showing image 1 of 2.", Status);
            Assert.True(Menu("View", "Loop").Enabled);
            Assert.True(Button("Start Loop").Enabled);

            // A file that holds no image still counts toward the total, but the panel shows
            // nothing for it.
            string bad = Path.Combine(folder, "bad.png");
            File.WriteAllText(bad, "not an image");
            OpenFiles(bad, Image("c.png", 50, 20));
            Assert.Null(Panel.Image);
            Assert.Equal("Showing image 1 of 2.", Status);
        }

        [Fact]
        public void LeftAndRightStepThroughTheImagesWrappingAtBothEnds()
        {
            OpenFiles(Image("a.png", 30, 20), Image("b.png", 40, 20));

            // With two images, Right from image 2 wraps to image 1 and Left from image 1 wraps to
            // image 2.
            Key(Keys.Right);
            Assert.Equal("Showing image 2 of 2.", Status);
            Assert.Equal(40, Panel.Image.Width);
            Key(Keys.Right);
            Assert.Equal("Showing image 1 of 2.", Status);
            Key(Keys.Left);
            Assert.Equal("Showing image 2 of 2.", Status);
            Assert.Equal(40, Panel.Image.Width);
        }

        [Fact]
        public void SlideshowSkipsFilesThatAreNoImagesAndStops()
        {
            OpenFiles(Image("a.png", 30, 20));
            Menu("View", "Loop").PerformClick();
            // With a single image, starting the loop leaves Stop disabled, so no slideshow is
            // running.
            Assert.False(Menu("View", "Stop").Enabled);

            string bad = Path.Combine(folder, "bad.png");
            File.WriteAllText(bad, "not an image");
            OpenFiles(Image("a.png", 30, 20), bad, Image("c.png", 50, 20));
            Menu("View", "Loop").PerformClick();
            Assert.False(Menu("View", "Loop").Enabled);
            Assert.True(Menu("View", "Stop").Enabled);
            // The slideshow must reach the last image and then wrap back to the first within ten
            // seconds each, the unreadable second file between them.
            WaitFor("Showing image 3 of 3.");
            Assert.Equal(50, Panel.Image.Width);
            WaitFor("Showing image 1 of 3.");

            Menu("View", "Stop").PerformClick();
            Assert.True(Menu("View", "Loop").Enabled);
            Assert.False(Menu("View", "Stop").Enabled);
        }

        [Fact]
        public void EscapeSpaceAndArrowsStopOrToggleTheSlideshowAndTheMenusFollow()
        {
            OpenFiles(Image("a.png", 30, 20), Image("b.png", 40, 20));
            Menu("View", "Loop").PerformClick();

            // Nothing in this test pumps messages, so the slideshow timer cannot tick between
            // steps and every state checked here comes from the keys alone.
            Key(Keys.Escape);
            Assert.True(Menu("View", "Loop").Enabled);
            Assert.False(Button("Stop").Enabled);

            Key(Keys.Space);
            Assert.False(Button("Start Loop").Enabled);
            Assert.True(Menu("View", "Stop").Enabled);

            Key(Keys.Right);
            Assert.True(Menu("View", "Loop").Enabled);
            Assert.Equal("Showing image 1 of 2.", Status);
        }

        [Fact]
        public void UpAndDownChangeTheIntervalBy10WithinItsBounds()
        {
            OpenFiles(Image("a.png", 30, 20));

            // Down raises and Up lowers the interval. From the default 500, one Down gives 510;
            // sixty more would reach 1110 but stop at 1000; a hundred Ups from 1000 would reach 0
            // but stop at 50.
            Key(Keys.Down);
            Assert.Equal(510, ShownInterval());
            for (int i = 0; i < 60; i++) {
                Key(Keys.Down);
            }
            Assert.Equal(1000, ShownInterval());
            for (int i = 0; i < 100; i++) {
                Key(Keys.Up);
            }
            Assert.Equal(50, ShownInterval());
        }

        [Fact]
        public void LoopIntervalDialogAppliesOnlyConfirmedValuesOf50OrMore()
        {
            // The default interval before any change is 500 ms.
            Assert.Equal(500, ShownInterval());

            Answer(() => Menu("Options", "Set Loop Interval...").PerformClick(), dialog => {
                Find<NumericUpDown>(dialog, n => true).Value = 700;
                Click(dialog, "OK");
            });
            Assert.Equal(700, ShownInterval());

            Answer(() => Menu("Options", "Set Loop Interval...").PerformClick(), dialog => {
                Find<NumericUpDown>(dialog, n => true).Value = 40;
                Click(dialog, "OK");
            });
            // A value below 50 confirmed with OK is dropped, and the earlier 700 stays.
            Assert.Equal(700, ShownInterval());

            Answer(() => Menu("Options", "Set Loop Interval...").PerformClick(), dialog => {
                Find<NumericUpDown>(dialog, n => true).Value = 300;
                Click(dialog, "Cancel");
            });
            // Cancel discards the edited value even though it is 50 or more.
            Assert.Equal(700, ShownInterval());
        }

        [Fact]
        public void CloseUnloadsTheImagesThenClosesTheWindow()
        {
            OpenFiles(Image("a.png", 30, 20), Image("b.png", 40, 20));

            // The first Close only unloads the images and keeps the window; a second Close with
            // nothing loaded disposes the form.
            Menu("File", "Close").PerformClick();
            Assert.Equal("No images loaded", Status);
            Assert.Null(Panel.Image);
            Assert.False(Menu("View", "Loop").Enabled);
            Assert.False(form.IsDisposed);

            Menu("File", "Close").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Menu("File", "Exit").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AboutShowsTheProgramNameAndOkClosesIt()
        {
            Form shown = null;
            Answer(() => Menu("Help", "About").PerformClick(), dialog => {
                // The dialog is kept so its type and visibility can be checked after the modal
                // call has returned.
                shown = dialog;
                Assert.NotNull(Find<Label>(dialog, l => l.Text == "Simple Image Viewer"));
                Click(dialog, "OK");
            });
            Assert.IsType<AboutBox>(shown);
            Assert.False(shown.Visible);
        }

        /// <summary>
        /// Each row gives the image size, whether Preserve Aspect Ratio stays on, and the red
        /// rectangle expected in an 800x400 panel. For 1600x1200 kept in ratio, the scale is
        /// min(800/1600, 400/1200) = 1/3, giving about 533x400 starting at (800 - 533) / 2 = 133.
        /// With the ratio off it is stretched to 800x400, and a 200x100 image is not enlarged but
        /// centred at (300, 150).
        /// </summary>
        [Theory]
        [InlineData(1600, 1200, true, 133, 0, 533, 400)]
        [InlineData(2000, 1200, true, 67, 0, 666, 400)]
        [InlineData(1600, 1200, false, 0, 0, 800, 400)]
        [InlineData(200, 100, true, 300, 150, 200, 100)]
        public void PanelFitsOversizedImagesAndCentresSmallOnes(int width, int height, bool preserve,
            int x, int y, int drawnWidth, int drawnHeight)
        {
            // Resizes the form by the difference between the panel's client size and 800x400,
            // which gives the panel that size only if it grows and shrinks with the form.
            form.ClientSize += new Size(800 - Panel.ClientSize.Width, 400 - Panel.ClientSize.Height);
            if (!preserve) {
                // Preserve Aspect Ratio starts checked, so one click turns it off.
                Menu("Options", "Preserve Aspect Ratio").PerformClick();
            }
            Assert.Equal(preserve, Menu("Options", "Preserve Aspect Ratio").Checked);
            using (Bitmap image = new Bitmap(width, height))
            using (Bitmap screen = new Bitmap(800, 400)) {
                using (Graphics g = Graphics.FromImage(image)) {
                    g.Clear(Color.Red);
                }
                Panel.Image = image;
                using (Graphics g = Graphics.FromImage(screen)) {
                    // OnPaint is protected, so reflection calls it to draw the panel into an
                    // offscreen bitmap of the same size.
                    typeof(ImagePanel).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Panel, new object[] { new PaintEventArgs(g, Panel.ClientRectangle) });
                }
                // The drawn area is the bounding box of strongly red pixels; the loose thresholds
                // also admit edge pixels blended with the background.
                var red = (from px in Enumerable.Range(0, 800)
                          from py in Enumerable.Range(0, 400)
                          let c = screen.GetPixel(px, py)
                          where c.R > 200 && c.G < 60 && c.B < 60
                          select new Point(px, py)).ToList();
                Assert.Equal(new Rectangle(x, y, drawnWidth, drawnHeight), new Rectangle(
                    red.Min(p => p.X), red.Min(p => p.Y),
                    red.Max(p => p.X) - red.Min(p => p.X) + 1, red.Max(p => p.Y) - red.Min(p => p.Y) + 1));
                // Cleared before the using block disposes the bitmap, so the panel keeps no
                // disposed image.
                Panel.Image = null;
            }
        }
    }
}
