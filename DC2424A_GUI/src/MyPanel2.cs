/*
 * Paints the panel itself: it fills the client area with the background color and outlines it with
 * a one-pixel black border, double-buffered and repainted on resize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DC2424A_GUI
{
    public class MyPanel2 : Panel
    {
        public MyPanel2()
        {
            // ResizeRedraw repaints the whole panel on every resize, so the border follows the new
            // edges.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            BackColor = System.Drawing.Color.LightPink;
            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }

            // Subtracting one keeps the right and bottom border lines inside the client area.
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, ClientSize.Width-1, ClientSize.Height-1);
        }

    }
}
