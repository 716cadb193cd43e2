/*
 * Dialog that picks a quantization level from a fixed power-of-two list and reports it to the
 * owning Form1. The track bar holds an index into quantLevels and the text box mirrors the level
 * at that index. The level goes to form.quantizationControl when the mouse is released, when Left
 * or Right is released, and when Enter is pressed in the text box, while the check box sends its
 * state through a separate overload.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LUVQ
{
    partial class FormQuantization : Form
    {
        private Form1 form;
        // Custom quantization level array
        private int[] quantLevels = { 2, 4, 8, 16, 32, 64, 128, 256 };
        public FormQuantization(Form1 form)
        {
            this.form = form;
            InitializeComponent();
            CenterToParent();
            // The designer leaves Value at 2, so the box first shows 8; Maximum is then cut from
            // 16 to 7 so every track bar position indexes quantLevels.
            textBox1.Text = quantLevels[trackBar1.Value].ToString();
            trackBar1.Maximum = quantLevels.Length - 1;
        }

        public int Level
        {
            get { return quantLevels[trackBar1.Value]; }
            set {
                // searchValue picks the first level not below value, so setting 50 lands on 64;
                // values above 256 fall back to index 0.
                trackBar1.Value = searchValue(value);
                textBox1.Text = quantLevels[trackBar1.Value].ToString(); }
        }
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            form.quantizationControl(quantLevels[trackBar1.Value]);
        }

        private void trackBar1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left) form.quantizationControl(quantLevels[trackBar1.Value]);
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Dragging only updates the text; the level is applied on MouseUp or KeyUp.
            textBox1.Text = quantLevels[trackBar1.Value].ToString();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Text Validation - only numerics, and return key
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && !(e.KeyChar == '-'))
                e.Handled = true;
            if (e.KeyChar == '-' && textBox1.Text.IndexOf('-') > -1)
                e.Handled = true;
            if (e.KeyChar == '-' && textBox1.SelectionStart != 0)
                e.Handled = true;
            if (e.KeyChar.Equals('\r'))  // new line was entered
            {
                if (textBox1.Text == string.Empty) textBox1.Text = "0";
                int entered;
                if (!int.TryParse(textBox1.Text, out entered)) entered = 0;
                // Clamping to 2..256 keeps searchValue off its fallback; an unparsable entry such
                // as "-" becomes 0 and then 2, and 100 becomes 128.
                trackBar1.Value = searchValue(Math.Max(quantLevels[0],Math.Min(entered,quantLevels[quantLevels.Length-1])));
                textBox1.Text = quantLevels[trackBar1.Value].ToString();
                form.quantizationControl(quantLevels[trackBar1.Value]);
                e.Handled = true;
            }
        }
        private int searchValue(int value)
        {
            for(int i = 0; i < quantLevels.Length; ++i)
            {
                if(value <= quantLevels[i])
                {
                    return i;
                }
            }
            return 0;
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            form.quantizationControl(checkBox1.Checked);
        }
        public bool Preview
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }


    }
}
