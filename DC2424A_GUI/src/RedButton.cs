/*
 * Draws a radio button as a round indicator: a dark red disc with a light outline, and a centre
 * dot that is orange-red when checked and black otherwise. Sizes come from the client height, and
 * each paint fixes the control at 21 by 21 pixels.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DC2424A_GUI
{
    class RedButton : RadioButton
    {
        public RedButton()
        {
            // UserPaint hands all drawing to OnPaint, ResizeRedraw repaints on resize, and the
            // buffering flags avoid flicker.
            SetStyle(ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);

            this.AutoSize = false;
            this.BackColor = Color.Transparent;
            this.Text = "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Smooth circle
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Clear background
            g.Clear(this.BackColor);

            // Circle
            int diameter = this.ClientRectangle.Height - 1;
            // At the 21-pixel height set below, diameter is 20, so this area is 1,1 with width and
            // height 18.
            RectangleF circleArea = new RectangleF(1, 1, diameter - 2, diameter - 2);

            // External circle
            RectangleF externalCircleArea = new RectangleF(0, 0, diameter, diameter);
            g.FillEllipse(Brushes.DarkRed, externalCircleArea);
            externalCircleArea.Inflate(-1, -1);

            // Inner circle
            g.FillEllipse(Brushes.DarkRed, circleArea);
            g.DrawEllipse(SystemPens.Control, circleArea);

            // Si el control está seleccionado
            if (this.Checked)
            {
                // Shrinking 1,1,18,18 by 2 per side gives 3,3,14,14, leaving a dark red ring
                // around the dot.
                circleArea.Inflate(-2, -2);
                g.FillEllipse(Brushes.OrangeRed, circleArea);
            }
            else
            {
                circleArea.Inflate(-2, -2);
                g.FillEllipse(Brushes.Black, circleArea);
            }

            this.AutoSize = false;
            this.Size = new Size(21, 21);
        }
    }
}
