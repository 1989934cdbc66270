/*
 * Draws a radio button entirely by hand: a dark red circle sized from the control height, a
 * control-colored arc along its lower right, a black center dot when checked, and the text to the
 * right.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DC2424A_GUI
{
    public class MyRadioButton : RadioButton
    {
        public MyRadioButton()
        {
            AutoSize = false;
            BackColor = System.Drawing.Color.LightGray;
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(this.BackColor);

            // For a height of 20, smallSide is 19, the circle is 17 wide at (1,1), and the text
            // starts at x 24.
            int smallSide = ClientRectangle.Height - 1;
            RectangleF r1 = new RectangleF(1, 1, smallSide - 2, smallSide - 2);
            g.FillEllipse(Brushes.DarkRed, r1);
            g.DrawEllipse(SystemPens.Control, r1);


            Rectangle baseRect = new Rectangle(0, 0, smallSide , smallSide);
            baseRect.Inflate(-1, -1);
            using (Pen arcPen = new Pen(SystemColors.Control, 2))
            {
                g.DrawArc(arcPen, baseRect, -45f, 180f);
            }

            if (this.Checked)
            {
                // Shrinking by 3 on each side leaves an 11-wide dot inside a 17-wide circle.
                r1.Inflate(-3, -3);
                g.FillEllipse(Brushes.Black, r1);

            }

            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                g.DrawString(Text, Font, textBrush, smallSide + 5, 1);
            }

            this.BackColor = System.Drawing.Color.LightGray;
        }
    }
}
