using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LUVQ
{
    public partial class Form1 : Form
    {
        // The open image stays unchanged: each level is quantized again from it.
        private Bitmap original;
        private Bitmap quantized;
        // The level and preview state last used, given back to the quantization window when it reopens.
        private int level = 8;
        private bool preview = true;

        public Form1()
        {
            InitializeComponent();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK && !openImage(openFileDialog1.FileName))
                MessageBox.Show(this, openFileDialog1.FileName + " is not an image.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the image in fileName. Returns false, and leaves the window as it was, when the file
        /// is not an image.
        /// </summary>
        internal bool openImage(string fileName)
        {
            Bitmap image;
            try
            {
                using (Image file = Image.FromFile(fileName)) image = new Bitmap(file);
            }
            catch (Exception) { return false; }
            original = image;
            quantized = null;
            pictureBox1.Image = original;
            return true;
        }

        private void quantizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormQuantization window = new FormQuantization(this))
            {
                window.Level = level;
                window.Preview = preview;
                // Set keeps the quantized image; Reset, or closing the window, shows the original.
                if (window.ShowDialog(this) == DialogResult.OK && quantized != null) pictureBox1.Image = quantized;
                else pictureBox1.Image = original;
            }
        }

        public void quantizationControl(int level)
        {
            this.level = level;
            if (original != null) quantized = quantize(original, level);
            quantizationControl(preview);
        }

        public void quantizationControl(bool preview)
        {
            this.preview = preview;
            if (original != null) pictureBox1.Image = preview && quantized != null ? quantized : original;
        }

        /// <summary>
        /// Median cut in LUV: the image's distinct colours start in one cube, and the cube with the
        /// most colours is cut at the middle of its sorted list until there are level cubes or none
        /// holds two colours. Each pixel then takes the median of the cube that holds its colour.
        /// </summary>
        private static Bitmap quantize(Bitmap image, int level)
        {
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            int[] pixels = new int[image.Width * image.Height];
            BitmapData data = image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            image.UnlockBits(data);

            LUVColorComparer comparer = new LUVColorComparer();
            Dictionary<int, LUVColor> colors = pixels.Distinct().ToDictionary(p => p, p => new LUVColor(Color.FromArgb(p)));
            LUVCube all = new LUVCube();
            foreach (LUVColor color in colors.Values.Distinct(comparer)) all.addColor(color);
            List<LUVCube> cubes = new List<LUVCube> { all };
            while (cubes.Count < level)
            {
                LUVCube largest = cubes.OrderByDescending(c => c.Count).First();
                if (largest.Count < 2) break;
                List<LUVColor> sorted = largest.sort();
                LUVCube lower = new LUVCube(), upper = new LUVCube();
                for (int i = 0; i < sorted.Count; ++i) (i < sorted.Count / 2 ? lower : upper).addColor(sorted[i]);
                cubes.Remove(largest);
                cubes.Add(lower);
                cubes.Add(upper);
            }

            Dictionary<LUVColor, int> medians = new Dictionary<LUVColor, int>(comparer);
            foreach (LUVCube cube in cubes)
                foreach (LUVColor color in cube.Cube) medians[color] = cube.Median.RGB.ToArgb();
            Dictionary<int, int> newColors = colors.ToDictionary(c => c.Key, c => medians[c.Value]);
            for (int i = 0; i < pixels.Length; ++i) pixels[i] = newColors[pixels[i]];

            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            data = result.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            result.UnlockBits(data);
            return result;
        }
    }
}
