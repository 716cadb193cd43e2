/*
 * Runs Form1 through its own menu and quantization dialog, and reads the shown image from the
 * private picture box by reflection. Each test starts from a fresh form and a 32 by 32 PNG whose
 * pixels all differ, so counting distinct ARGB values in the shown image tells how many colours
 * quantization left. Because ShowDialog blocks until the dialog closes, inDialog uses a UI-thread
 * timer to act inside the open dialog. Parallel runs are turned off because the dialog is found
 * through the process-wide Application.OpenForms list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LUVQ.Tests
{
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly string picture = Path.GetTempFileName() + ".png";

        public Form1Tests()
        {
            // 1024 distinct colours, one a pixel.
            using (Bitmap bitmap = new Bitmap(32, 32))
            {
                // Red and green are x*8 and y*8, so each (x, y) gets its own colour and the image
                // holds 32*32 = 1024 colours.
                for (int x = 0; x < 32; ++x)
                    for (int y = 0; y < 32; ++y) bitmap.SetPixel(x, y, Color.FromArgb(x * 8, y * 8, (x + y) * 4));
                bitmap.Save(picture);
            }
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(picture);
        }

        [Fact]
        public void OpenShowsAnImageAndRefusesAFileThatIsNot()
        {
            Assert.True(form.openImage(picture));
            Image shown = this.shown;
            // All 1024 colours must survive the round trip through the file.
            Assert.Equal(1024, colours(shown));
            string text = Path.GetTempFileName() + ".png";
            File.WriteAllText(text, "not an image");
            Assert.False(form.openImage(text));
            // A failed open must leave the same image object in place, not a copy or null.
            Assert.Same(shown, this.shown);
            File.Delete(text);
        }

        [Fact]
        public void LevelTypedAndSetQuantizesEachTimeFromTheOriginal()
        {
            form.openImage(picture);
            inDialog(window =>
            {
                type(window, "4");
                Assert.InRange(colours(shown), 2, 4);
                type(window, "16");
                // At least 5 colours proves level 16 was cut from the original; working from the
                // 4-colour result could give no more than 4.
                Assert.InRange(colours(shown), 5, 16);
                click(window, "setButton");
            });
            Assert.InRange(colours(shown), 5, 16);
        }

        [Fact]
        public void TypedLevelIsRoundedUp()
        {
            form.openImage(picture);
            inDialog(window =>
            {
                type(window, "100");
                // The test expects a typed 100 to become the next power of two, 128.
                Assert.Equal(128, window.Level);
                // More than 64 colours shows that the higher level took effect.
                Assert.InRange(colours(shown), 65, 128);
                click(window, "setButton");
            });
        }

        [Fact]
        public void PreviewOffShowsTheOriginal()
        {
            form.openImage(picture);
            Image original = shown;
            inDialog(window =>
            {
                type(window, "4");
                window.Preview = false;
                Assert.Same(original, shown);
                window.Preview = true;
                Assert.InRange(colours(shown), 2, 4);
                click(window, "setButton");
            });
        }

        [Fact]
        public void ResetShowsTheOriginalAndReopeningKeepsTheLevel()
        {
            form.openImage(picture);
            Image original = shown;
            inDialog(window =>
            {
                type(window, "4");
                click(window, "resetButton");
            });
            // Reset must show the very original object.
            Assert.Same(original, shown);
            inDialog(window =>
            {
                // The form keeps level 4 and gives it back to the new dialog.
                Assert.Equal(4, window.Level);
                click(window, "setButton");
            });
            Assert.InRange(colours(shown), 2, 4);
        }

        [Fact]
        public void WithNoImageQuantizationChangesNothing()
        {
            form.quantizationControl(4);
            form.quantizationControl(false);
            // With no image open, the settings are stored but the picture box stays empty.
            Assert.Null(shown);
        }

        private Image shown
        {
            get { return field<PictureBox>(form, "pictureBox1").Image; }
        }

        private static int colours(Image image)
        {
            Bitmap bitmap = (Bitmap)image;
            HashSet<int> found = new HashSet<int>();
            for (int x = 0; x < bitmap.Width; ++x)
                for (int y = 0; y < bitmap.Height; ++y) found.Add(bitmap.GetPixel(x, y).ToArgb());
            return found.Count;
        }

        private static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Types text into the level box and presses Enter, as a person would.
        private static void type(FormQuantization window, string text)
        {
            TextBox box = field<TextBox>(window, "textBox1");
            box.Text = text;
            // OnKeyPress is protected, so it is invoked by reflection to raise the box's KeyPress
            // handlers with Enter.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        }

        private static void click(FormQuantization window, string button)
        {
            field<Button>(window, button).PerformClick();
        }

        // Opens the quantization window from the menu and runs act in it; act closes the window.
        private void inDialog(Action<FormQuantization> act)
        {
            ExceptionDispatchInfo failure = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that PerformClick starts below.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    FormQuantization window = Application.OpenForms.OfType<FormQuantization>().FirstOrDefault();
                    // Ticks before the dialog is shown do nothing and wait for the next tick.
                    if (window == null || !window.Visible) return;
                    // Stopping first keeps act from running twice.
                    timer.Stop();
                    try { act(window); }
                    catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); window.Close(); }
                };
                timer.Start();
                field<ToolStripMenuItem>(form, "quantizationToolStripMenuItem").PerformClick();
            }
            if (failure != null) failure.Throw();
        }
    }
}
