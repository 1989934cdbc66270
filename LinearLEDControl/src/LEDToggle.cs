/*
 * Makes an LED button with two color values: a faded "off" shade at index 0 and the chosen color
 * at index 1. Each click flips the boolean Value, which selects one of the two.
 */
using System;
using System.Drawing;

namespace Linear.LEDControl
{
    public class LEDToggle : LEDButton
    {
        private bool val;

        public LEDToggle()
        {
            calcToggleColors(DefaultColor);
            // Turning this off keeps the base click handler from also stepping the index that
            // Value sets.
            this.IncrementColorValue = false;
        }

        public Color Color
        {
            get { return DefaultColor; }
            set { calcToggleColors(value); }
        }

        private void calcToggleColors(Color color)
        {
            DefaultColor = color;

            // Determine "off" state of LED based on current color
            ClearColorValues();
            ColorHSL colorHSL = ColorHSL.FromRGB(color);
            // A fifth of the saturation keeps hue and lightness but fades the color toward grey;
            // for example, S = 1.0 becomes 0.2.
            colorHSL.S /= 5.0;
            AddColorValue(colorHSL.ToRGB());
            AddColorValue(color);
        }

        protected override Color getGradientColor(bool isEnabled)
        {
            return Color.White;
        }

        public bool Value
        {
            get { return val; }
            set
            {
                val = value;
                this.CurrentColorValue = val ? 1 : 0;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            this.Value = !val;
            base.OnClick(e);
        }
    }
}
