/*
 * Converts between sRGB and CIE L*u*v*, holding L, U and V clamped to fixed ranges, their 0–1
 * forms LN, UN and VN, and the u′/v′ chromaticity. Built from RGB, the conversion runs at once and
 * the given color is kept. Built from channel values, RGB is derived on first read and then cached
 * through the converted flag.
 */
using System;
using System.Linq;
using System.Drawing;
namespace LUVQ
{
    public class LUVColor
    {
        private double l, u, v, ul, vl, ln, un, vn;
        private Color rgb;
        /// <summary>
        /// Initialize with rgb Color
        /// </summary>
        public LUVColor(int red, int green, int blue) : this(Color.FromArgb(red, green, blue)) { }

        private bool converted = false;
        public LUVColor(Color rgbColor)
        {
            // Black is handled apart because x + 15y + 3z is zero for it, which would make u′ and
            // v′ divide by zero.
            if (rgbColor.R == 0 && rgbColor.G == 0 && rgbColor.B == 0)
            {
                L = 0; U = 0; V = 0; UL = 0; VL = 0; this.rgb = rgbColor;
                converted = true;
            }
            else
            {
                // Channels are scaled to 0–1 and then linearized with the sRGB transfer curve.
                double r = rgbColor.R / 255.0;
                double g = rgbColor.G / 255.0;
                double b = rgbColor.B / 255.0;

                //linear R, G, B
                r = (r > 0.04045 ? Math.Pow((r + 0.055) / 1.055, 2.4) : (r / 12.92));
                g = (g > 0.04045 ? Math.Pow((g + 0.055) / 1.055, 2.4) : (g / 12.92));
                b = (b > 0.04045 ? Math.Pow((b + 0.055) / 1.055, 2.4) : (b / 12.92));

                //X, Y, Z
                double x = r * 41.24 + g * 35.76 + b * 18.05;
                // With the line above, this is the sRGB-to-XYZ matrix scaled by 100, so white
                // gives x = 95.05, y = 100, z = 108.9.
                double y = r * 21.26 + g * 71.52 + b * 7.22;
                double z = r * 1.93 + g * 11.92 + b * 95.05;

                //u', v'
                double denominator = x + 15 * y + 3 * z;
                // For white the denominator is 95.05 + 1500 + 326.7 = 1921.75, so u′ ≈ 0.1978 and
                // v′ ≈ 0.4683, the offsets used below for U and V.
                double uPrime = 4 * x / denominator;
                double vPrime = 9 * y / denominator;

                //L
                y = y / 100.0;
                // 0.13793… is 16/116; below the threshold a linear segment replaces the cube root.
                y = y > 0.008856 ? Math.Pow(y, 0.333333) : 7.787 * y + 0.13793103448275862;
                // For white, y is 1 here and L becomes 116 − 16 = 100, while U and V come out 0
                // because u′ and v′ equal the offsets.
                y = 116 * y - 16;
                // The (l, u, v) constructor inverts this with the same two offsets, so they must
                // stay equal.
                // The setters clamp L, U and V, but UL and VL keep the unclamped values.
                L = y;
                U = 13 * y * (uPrime - 0.19783982482140774);
                V = 13 * y * (vPrime - 0.4683363029324097);
                UL = uPrime;
                VL = vPrime;
                this.rgb = rgbColor;
                converted = true;
            }
        }

        /// <summary>
        /// Initialize with LUV Channel values
        /// </summary>
        /// <param name="l">Luminance [0 to 100]</param>
        /// <param name="u">u component [-134 to 220]</param>
        /// <param name="v">v component [-140 to 122]</param>
        public LUVColor(double l, double u, double v)
        {
            this.L = l; this.U = u; this.V = v;
            // UL and VL are rebuilt from the unclamped arguments; with l = 0 the division by 13·l
            // gives a non-finite result.
            UL = u / (13 * l) + 0.19783982482140774;
            VL = v / (13 * l) + 0.4683363029324097;
            // Leaving converted false defers the RGB computation to the RGB getter.
            converted = false;
        }
        /// <summary>
        /// Takes u′ and v′ directly instead of deriving them from U and V.
        /// </summary>
        public LUVColor(double l, double u, double v, double ul, double vl)
        {
            L = l; U = u; V = v; UL = ul; VL = vl;
            converted = false;
        }

        /// <summary>
        /// Value of the color
        /// in the L-channel [0 to 100]
        /// </summary>
        public double L
        {
            get { return l; }
            set
            {
                if (value < 0) value = 0;
                if (value > 100) value = 100;
                l = value;
                // LN is L mapped to 0–1, so L = 50 gives 0.5.
                LN = range01(l, 0, 100);
            }
        }
        /// <summary>
        /// Value of the color
        /// in the U-channel [-134 to 220]
        /// </summary>
        public double U
        {
            get { return u; }
            private set
            {
                if (value < -134) value = -134;
                if (value > 220) value = 220;
                u = value;
                // Normalized over the clamp range width of 354, so U = 43 gives (43 + 134) / 354 =
                // 0.5.
                UN = range01(u, -134, 220);
            }
        }
        /// <summary>
        /// Value of the color
        /// in the V-channel [-140 to 122]
        /// </summary>
        public double V
        {
            get { return v; }
            private set
            {
                if (value < -140) value = -140;
                if (value > 122) value = 122;
                v = value;
                VN = range01(v, -140, 122);
            }
        }
        /// <summary>
        /// u' chromaticity coordinate
        /// </summary>
        public double UL
        {
            get { return ul; }
            private set
            {
                ul = value;
            }
        }
        /// <summary>
        /// v' chromaticity coordinate
        /// </summary>
        public double VL
        {
            get { return vl; }
            private set
            {
                vl = value;
            }
        }
        public double LN
        {
            get { return ln; }
            private set { ln = value; }
        }
        public double UN
        {
            get { return un; }
            private set { un = value; }
        }
        public double VN
        {
            get { return vn; }
            private set { vn = value; }
        }
        public override string ToString()
        {
            return "L:" + L + " U:" + U + " V:" + V + " u':" + UL + " v':" + VL + " RGB:" + RGB;
        }
        /// <summary>
        /// rgb Color
        /// </summary>
        public Color RGB
        {
            get
            {
                if (converted) return rgb;
                else
                {
                    double X, Y, Z;
                    // Y is on a 0–1 scale here; 0.0011070… equals (3/29)³, the slope of the linear
                    // part used up to L = 8.
                    Y = L > 8 ? Math.Pow((L + 16) / 116.0, 3) : L * 0.0011070564598794539;
                    // X and Z are rebuilt from Y with u′ and v′, not from U and V.
                    X = Y * (9 * UL / (4 * VL));
                    Z = Y * ((12 - 3 * UL - 20 * VL) / (4 * VL));
                    // These rows are the XYZ-to-linear-sRGB matrix; the lines below reapply the
                    // sRGB gamma curve.
                    double r = X * 3.2404542 - Y * 1.5371385 - Z * 0.4985314;
                    double g = X * -0.9692660 + Y * 1.8760108 + Z * 0.0415560;
                    double b = X * 0.0556434 - Y * 0.2040259 + Z * 1.0572252;

                    r = (r > 0.0031308 ? 1.055 * Math.Pow(r, 1 / 2.4) - 0.055 : 12.92 * r);
                    g = (g > 0.0031308 ? 1.055 * Math.Pow(g, 1 / 2.4) - 0.055 : 12.92 * g);
                    b = (b > 0.0031308 ? 1.055 * Math.Pow(b, 1 / 2.4) - 0.055 : 12.92 * b);

                    // Clamping catches out-of-gamut and infinite values, but a NaN passes Math.Min
                    // and Math.Max unchanged.
                    r = Math.Min(1, Math.Max(0, r));
                    g = Math.Min(1, Math.Max(0, g));
                    b = Math.Min(1, Math.Max(0, b));
                    try
                    {
                        // Convert.ToInt32 rounds to the nearest integer, ties to even; a NaN
                        // channel makes it throw, and the catch turns the color into black.
                        rgb = Color.FromArgb(
                            Convert.ToInt32(r * 255),
                            Convert.ToInt32(g * 255),
                            Convert.ToInt32(b * 255)
                            );
                    }
                    catch { rgb = Color.Black; }
                    // The result is cached, so later reads skip the conversion even when it
                    // produced black.
                    converted = true;
                    return rgb;
                }
            }
        }
        private double range01(double value, double minValue, double maxValue)
        {
            // Maps minValue to 0 and maxValue to 1.
            return (value - minValue) / (maxValue - minValue);
        }
    }
}
