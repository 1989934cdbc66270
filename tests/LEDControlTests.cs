/*
 * Checks the lamp controls: stepping through colours on click, read-only blocking, the labelled
 * wrappers passing clicks and colours to their inner lamp, disposal together with a form, and
 * round trips of the HSL colour type. The click helper sends raw mouse messages straight into the
 * control's message handler, so no visible window or real mouse is needed. The helper is internal
 * so that GuiControlTests can reuse it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Linear.LEDControl;
using Xunit;

namespace Tests
{
    public class LEDControlTests
    {
        // A left-button click as the window system delivers it: button down, then up.
        internal static void mouseClick(Control control)
        {
            // WndProc is protected, so reflection is the only way to call it from outside the
            // control.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int msg in new[] { 0x0201, 0x0202 })
            {
                // Reading Handle creates the window handle if none exists yet. The button-down
                // message carries 1 to flag the left button as held and the button-up message
                // carries 0. The lParam packs the point (5, 5), with y in the high word and x in
                // the low word.
                object[] message = { Message.Create(control.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), (IntPtr)((5 << 16) | 5)) };
                wndProc.Invoke(control, message);
            }
        }

        private static T inner<T>(Control control) where T : Control
        {
            // Only direct children are searched, so the lamp must be an immediate child named
            // "led".
            return (T)control.Controls.Find("led", false)[0];
        }

        [Fact]
        public void LEDButton_ClickStepsAndWrapsUnlessReadOnly()
        {
            using (LEDButton led = new LEDButton())
            {
                led.AddColorValue(Color.Red);
                led.AddColorValue(Color.Green);
                led.AddColorValue(Color.Blue);

                // With three colours, the index goes 0 to 1, then 2, and the third click wraps it
                // back to 0.
                mouseClick(led);
                Assert.Equal(1, led.CurrentColorValue);
                mouseClick(led);
                mouseClick(led);
                Assert.Equal(0, led.CurrentColorValue);

                led.ReadOnly = true;
                mouseClick(led);
                Assert.Equal(0, led.CurrentColorValue);
                // Only indices 0 to 2 exist, so 3 must be rejected with
                // ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => led.CurrentColorValue = 3);
            }
        }

        [Fact]
        public void LEDToggle_ClickFlipsValueAndColour()
        {
            using (LEDToggle led = new LEDToggle())
            {

                // Each click inverts Value, and the colour index follows it: 1 when true and 0
                // when false.
                mouseClick(led);
                Assert.True(led.Value);
                Assert.Equal(1, led.CurrentColorValue);
                mouseClick(led);
                Assert.False(led.Value);
                Assert.Equal(0, led.CurrentColorValue);
            }
        }

        [Fact]
        public void LabelLEDToggle_ClickOnLampFlipsValueAndColour()
        {
            using (LabelLEDToggle toggle = new LabelLEDToggle())
            {

                // The click goes to the inner lamp, yet Value is read on the wrapper, so the
                // wrapper must reflect its lamp's state.
                mouseClick(inner<LEDToggle>(toggle));
                Assert.True(toggle.Value);
                Assert.Equal(1, inner<LEDToggle>(toggle).CurrentColorValue);
            }
        }

        [Fact]
        public void LabelLEDButton_PassesColoursAndClickToItsLamp()
        {
            using (LabelLEDButton button = new LabelLEDButton())
            {
                int clicks = 0;
                // This counts Click events raised by the wrapper when the click lands on its lamp.
                button.Click += (sender, e) => clicks++;
                button.Title = "Lamp";
                button.AddColorValue(Color.Red);
                button.AddColorValue(Color.Blue);
                button.Size = new Size(120, 40);

                mouseClick(inner<LEDButton>(button));
                Assert.Equal(1, clicks);
                Assert.Equal(1, inner<LEDButton>(button).CurrentColorValue);
                // With the wrapper at 120 by 40, the lamp is expected to be 40 by 40.
                Assert.Equal(new Size(40, 40), inner<LEDButton>(button).Size);
            }
        }

        [Fact]
        public void Lamps_AreReleasedWithTheirForm()
        {
            LEDButton led = new LEDButton();
            LabelLEDButton button = new LabelLEDButton();
            LabelLEDToggle toggle = new LabelLEDToggle();
            Form form = new Form();
            form.Controls.AddRange(new Control[] { led, button, toggle });
            form.Show();

            // Closing a form that was shown without being modal disposes it along with its child
            // controls.
            form.Close();
            Assert.True(led.IsDisposed);
            Assert.True(button.IsDisposed);
            Assert.True(toggle.IsDisposed);
        }

        [Fact]
        public void ColorHSL_RoundTripsOnEveryCall()
        {
            // For pure green the largest channel is 1 and the smallest is 0, so lightness is (1 +
            // 0) / 2 = 0.5.
            Color color = Color.FromArgb(255, 0, 255, 0);
            ColorHSL hsl = ColorHSL.FromRGB(color);
            Assert.Equal(0.5, hsl.L, 3);
            Assert.Equal(color.ToArgb(), hsl.ToRGB().ToArgb());
            // The second call must return the same colour, so converting back must not change the
            // HSL value.
            Assert.Equal(color.ToArgb(), hsl.ToRGB().ToArgb());
        }
    }
}
