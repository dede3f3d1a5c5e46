/*
 * A mutable ARGB color with one byte per channel that converts implicitly to System.Drawing.Color
 * and explicitly back from it. FromHSLA builds a color from hue, saturation and lightness in the
 * 0..1 range. The H, S and L properties read these values back through Color, with the hue divided
 * down from degrees. A round trip can differ slightly, because each channel is rounded to a byte.
 */
using System.Drawing;

namespace SelroNo.Utilities.ColorUtilities
{
    /// <summary>
    /// Represents an ARGB (alpha, red, green, blue) color.
    /// </summary>
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Opaque white is the default: all four channels are 255.
        /// </summary>
        public ColorRGB()
        {
            this.R = 255;
            this.G = 255;
            this.B = 255;
            this.A = 255;
        }

        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// Color.FromArgb takes alpha first, so the fields are passed in A, R, G, B order.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        /// <summary>
        /// Creates an <see cref="ColorRGB"/> with the specified hue, saturation, and luminosity.
        /// </summary>
        /// <param name="H">Hue (0..1)</param>
        /// <param name="S">Saturation (0..1)</param>
        /// <param name="L">Luminosity (0..1)</param>
        /// <returns>An RGB built from the values provided.</returns>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }

        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only values above 1 are clamped. H, S, L and A are otherwise used as given, and a
            // channel that scales well outside 0..255 makes Convert.ToByte throw
            // OverflowException.
            if (A > 1.0)
                A = 1.0;

            double M2;
            // All three channels start at L. If M2 is 0 or less, as with L = 0, they stay there
            // and the color is grey.
            double R = L, G = L, B = L;
            // M2 is the largest channel value and M1 = 2L − M2 the smallest. With S = 0, M2 = M1 =
            // L, so every branch gives grey L.
            M2 = (L <= 0.5) ? L * (1.0 + S) : L + S - L * S;

            if (M2 > 0)
            {
                double M1 = L + L - M2;
                double moddif = (M2 - M1) / M2;
                H *= 6.0;
                // Hue is scaled to six sextants, for example H = 0.25 gives sextant 1 and fract
                // 0.5. A hue of exactly 1.0 gives sextant 6, which is sextant 0 again (red).
                int sextant = (int)H;
                double fract = H - sextant;
                double vsf = M2 * moddif * fract;
                double mid1 = M1 + vsf;
                double mid2 = M2 - vsf;

                // A negative hue gives a negative remainder that no case matches, so the channels
                // keep the grey value L.
                switch (sextant % 6)
                {
                    case 0:
                        R = M2;
                        G = mid1;
                        B = M1;
                        break;
                    case 1:
                        R = mid2;
                        G = M2;
                        B = M1;
                        break;
                    case 2:
                        R = M1;
                        G = M2;
                        B = mid1;
                        break;
                    case 3:
                        R = M1;
                        G = mid2;
                        B = M2;
                        break;
                    case 4:
                        R = mid1;
                        G = M1;
                        B = M2;
                        break;
                    case 5:
                        R = M2;
                        G = M1;
                        B = mid2;
                        break;
                }
            }

            // Convert.ToByte rounds to the nearest even value on a tie. For example, H = 0.25, S =
            // 1, L = 0.5 gives M2 = 1, M1 = 0 and sextant 1 with fract 0.5. That makes R = 0.5, G
            // = 1, B = 0, which become 128, 255 and 0.
            var a = new ColorRGB
            {
                R = Convert.ToByte(R * 255.0),
                G = Convert.ToByte(G * 255.0),
                B = Convert.ToByte(B * 255.0),
                A = Convert.ToByte(A * 255.0)
            };
            return a;
        }

        /// <summary>
        /// Color.GetHue returns degrees from 0 to 360, and dividing by 360 brings it back to the
        /// 0..1 range that FromHSLA takes.
        /// </summary>
        public float H => ((Color)this).GetHue() / 360.0f;

        public float S => ((Color)this).GetSaturation();

        /// <summary>
        /// Color.GetBrightness returns the HSL lightness, the same L that FromHSLA takes.
        /// </summary>
        public float L => ((Color)this).GetBrightness();
    }
}
