/*
 * Converts between System.Drawing colors and a hue, saturation and lightness form in which every
 * component, alpha included, is scaled to 0..1. FromRGB fills the fields from the color's own hue,
 * saturation and brightness. ToRGB rebuilds the channels from the sextant of the hue wheel that H
 * falls in, so a caller can change a field between the two calls.
 */
using System.Drawing;

namespace Linear.LEDControl
{
    // http://www.w3.org/TR/css3-color/#hsl-color
    public class ColorHSL
    {
        public double A;
        public double H;
        public double S;
        public double L;

        public static ColorHSL FromRGB(Color rgbColor)
        {
            ColorHSL result = new ColorHSL();

            result.A = rgbColor.A / 255.0;
            // GetHue returns degrees, so dividing by 360 keeps H in the 0..1 range that ToRGB
            // multiplies by 6.
            result.H = rgbColor.GetHue() / 360.0;
            result.S = rgbColor.GetSaturation();
            result.L = rgbColor.GetBrightness();

            return result;
        }

        public Color ToRGB()
        {
            double r = this.L;
            double g = this.L;
            double b = this.L;
            // v is the brightest channel; L = 0.5 and S = 1 give v = 1.
            double v = (this.L <= 0.5) ? (this.L * (1.0 + this.S)) : (this.L + this.S - this.L * this.S);
            if (v > 0.0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                // m is the dimmest channel, as far below L as v is above it; L = 0.25 and S = 0.5
                // give v = 0.375 and m = 0.125.
                m = this.L + this.L - v;
                sv = (v - m) / v;
                double h = this.H * 6.0;
                // The sextant picks which channels take v and m, and fract slides the third
                // between them; H = 0 gives sextant 0, so red = v and blue = m.
                sextant = (int)h;
                fract = h - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;
                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }

            // The byte casts truncate, so 0.5 becomes 127, not 128.
            return Color.FromArgb((byte)(this.A * 255.0), (byte)(r * 255.0), (byte)(g * 255.0), (byte)(b * 255.0));
        }
    }
}
