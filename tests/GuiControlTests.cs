/*
 * Checks register and drawing controls by driving them as a user would and inspecting pixels
 * rendered off screen. The bit-box test reaches each bit's label by name through a helper, clicks
 * it with the left-click helper from LEDControlTests, and then reads back both the register value
 * and the labels. The three paint tests set a fixed size, render the control into a bitmap with
 * the drawing helper, and compare single pixels as ARGB integers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DC2424A_GUI;
using Linear.Utils;
using Xunit;

namespace Tests
{
    public class GuiControlTests
    {
        private static Bitmap draw(Control control)
        {
            // The bitmap matches the control's full size, so any pixel inside the control's bounds
            // can be read back.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        private static Label cell(BitBox box, int bit)
        {
            // The search includes nested children; if no label has that name, indexing the empty
            // result throws and the test fails.
            return (Label)box.Controls.Find("bitLabel" + bit, true)[0];
        }

        [Fact]
        public void BitBox_ClickTogglesRwBitsOnly()
        {
            using (BitBox box = new BitBox())
            {
                box.Value = 0x84;
                box.SetBitMode(7, RegisterControl.BitMode.RO);

                // Bits are read from 7 down to 0; 0x84 is binary 1000 0100, so only bits 7 and 2
                // show "1".
                Assert.Equal(new[] { "1", "0", "0", "0", "0", "1", "0", "0" }, Array.ConvertAll(new[] { 7, 6, 5, 4, 3, 2, 1, 0 }, bit => cell(box, bit).Text));
                // The most significant bit sits furthest left.
                Assert.True(cell(box, 7).Left < cell(box, 0).Left);
                Assert.Equal(Cursors.Hand, cell(box, 2).Cursor);
                Assert.Equal(Cursors.Default, cell(box, 7).Cursor);

                // Clearing bit 2 of 0x84 leaves 0x80, then setting bit 0 gives 0x81.
                LEDControlTests.mouseClick(cell(box, 2));
                Assert.Equal(0x80, box.Value);
                Assert.Equal("0", cell(box, 2).Text);
                LEDControlTests.mouseClick(cell(box, 0));
                Assert.Equal(0x81, box.Value);
                Assert.Equal("1", cell(box, 0).Text);
                // Bit 7 was made read-only, so the click leaves both the value and the label
                // unchanged.
                LEDControlTests.mouseClick(cell(box, 7));
                Assert.Equal(0x81, box.Value);
                Assert.Equal("1", cell(box, 7).Text);
            }
        }

        [Fact]
        public void MyPanel2_DrawsPinkFillAndBlackOutline()
        {
            using (MyPanel2 panel = new MyPanel2())
            {
                panel.Size = new Size(40, 30);
                Bitmap bitmap = draw(panel);

                // The centre of the 40 by 30 panel is at (20, 15).
                Assert.Equal(Color.LightPink.ToArgb(), bitmap.GetPixel(20, 15).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                // The client size is used for the far corner, so the outline is checked at the
                // last pixel that is actually painted.
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(panel.ClientSize.Width - 1, panel.ClientSize.Height - 1).ToArgb());
            }
        }

        [Fact]
        public void MyRadioButton_ShowsBlackCentreOnlyWhenChecked()
        {
            using (MyRadioButton button = new MyRadioButton())
            {
                button.Size = new Size(80, 21);
                // The same point turns black when the button is checked, while (3, 10) nearer the
                // edge stays dark red.
                Assert.Equal(Color.DarkRed.ToArgb(), draw(button).GetPixel(10, 10).ToArgb());
                button.Checked = true;
                Assert.Equal(Color.Black.ToArgb(), draw(button).GetPixel(10, 10).ToArgb());
                Assert.Equal(Color.DarkRed.ToArgb(), draw(button).GetPixel(3, 10).ToArgb());
            }
        }

        [Fact]
        public void RedButton_ShowsOrangeRedCentreWhenCheckedAndInnerRing()
        {
            using (RedButton button = new RedButton())
            {
                button.Size = new Size(21, 21);
                Bitmap bitmap = draw(button);
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
                Assert.Equal(Color.DarkRed.ToArgb(), bitmap.GetPixel(17, 10).ToArgb());
                // Only a mismatch is required at the outer edge, so any colour there other than
                // dark red passes.
                Assert.NotEqual(Color.DarkRed.ToArgb(), bitmap.GetPixel(1, 10).ToArgb());

                button.Checked = true;
                Assert.Equal(Color.OrangeRed.ToArgb(), draw(button).GetPixel(10, 10).ToArgb());
            }
        }
    }
}
