using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Linear.LEDControl
{
    /// <summary>
    /// A round lamp button that paints itself. A click can step through a list of colours. With an
    /// empty list it uses DefaultColor.
    /// </summary>
    public class LEDButton : Button
    {
        private Brush bezelBrush;
        private Rectangle bezelRect;  // Entire bounds of control (including bezel)
        private List<Color> colorValues = new List<Color>();
        private int currentColorValue;
        private Color defaultColor = Color.LimeGreen;
        private Color hoverColor;
        private Color inactiveColor;

        // This code added to correctly implement the disposable pattern.
        private bool isDisposed;
        private Color normalColor;
        private Color pushedColor;
        private bool readOnly;
        private Pen ringPen;
        private RectangleF ringRect;  // Rectangle representing the LED "ring" (i.e. the button face)
        private Brush shineBrush;    // Gradient brush that simulates a "shine" effect
        private RectangleF shineRect; // Rectangle representing the gradient used for the shine

        // Control size info			
        private int width;
        private int height;

        // Tracking mouse for hover state
        private bool hover = false;

        private ButtonState state = ButtonState.Normal;

        // Constructor
        public LEDButton()
        {
            // Colours are derived before the designer settings run, so painting never finds them
            // unset.
            calcColors(defaultColor);
            InitializeComponent();
            this.IncrementColorValue = true;
        }

        // Finalizer
        ~LEDButton()
        {
            Dispose(false);
        }

        public int ColorValueCount
        {
            get
            {
                if (colorValues == null)
                    return 0;
                return colorValues.Count;
            }
        }
        public int CurrentColorValue
        {
            get { return currentColorValue; }
            set
            {
                // With an empty list, setting 0 is silently ignored and the lamp keeps its current
                // colours. A negative value fails at the list indexer.
                if (value < colorValues.Count)
                {
                    currentColorValue = value;
                    calcColors(colorValues[value]);
                    this.Invalidate();
                }
                else if (value != 0)
                {
                    throw new ArgumentOutOfRangeException("Color value (index) greater than number of color values");
                }
            }
        }
        public virtual Color DefaultColor
        {
            get { return defaultColor; }
            set
            {
                defaultColor = value;
                // The default colour shows only while no colour values exist. Otherwise the
                // current list colour stays on screen.
                if (colorValues == null || colorValues.Count == 0)
                {
                    calcColors(defaultColor);
                }
            }
        }
        public bool IncrementColorValue { get; set; }
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // Any pushed look is dropped so that a lamp made read-only mid-press does not stay
                // drawn as pressed.
                state = ButtonState.Normal;
                this.Invalidate();
            }
        }

        public int AddColorValue(Color color)
        {
            // The index is taken before the Add, so it equals the new item's position.
            int result = colorValues.Count;
            colorValues.Add(color);
            return result;
        }

        public void ClearColorValues()
        {
            colorValues.Clear();
            // After clearing, the index is not reset. Setting CurrentColorValue afterwards needs a
            // colour at that index again.
            calcColors(defaultColor);
        }

        // Must explicitly call this from client code in order to deterministically free native resources
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Calc colors based on provided color
        protected void calcColors(Color color)
        {
            normalColor = color;
            // Each channel is blended three quarters toward the colour plus a fixed lift. 255
            // gives 191 + 64 = 255, so no channel can exceed 255. Pushed uses 48, so 255 gives
            // 239.
            hoverColor = Color.FromArgb(255, ((3 * normalColor.R) / 4) + 64, ((3 * normalColor.G) / 4) + 64, ((3 * normalColor.B) / 4) + 64);
            inactiveColor = SystemColors.ControlLight;
            pushedColor = Color.FromArgb(255, ((3 * normalColor.R) / 4) + 48, ((3 * normalColor.G) / 4) + 48, ((3 * normalColor.B) / 4) + 48);
        }

        protected override void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Dispose managed resources
                if (bezelBrush != null)
                    bezelBrush.Dispose();
                if (ringPen != null)
                    ringPen.Dispose();
                if (shineBrush != null)
                    shineBrush.Dispose();
            }

            isDisposed = true;
            base.Dispose(disposing);
        }

        protected virtual Color getGradientColor(bool isEnabled)
        {
            return isEnabled ? Color.White : Color.LightGray;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Cycling needs at least two colours. The modulo wraps the last index back to 0, so
            // with 3 colours the index runs 2 then 0.
            if (IncrementColorValue && colorValues != null && colorValues.Count > 1)
                this.CurrentColorValue = (currentColorValue + 1) % colorValues.Count;

            // The colour advances before the base call, so Click handlers already see the new
            // index.
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // A read-only lamp skips both the visual state change and the base handler.
            if (ReadOnly)
                return;
            state = ButtonState.Pushed;
            this.Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (ReadOnly)
                return;
            hover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (ReadOnly)
                return;
            hover = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (ReadOnly)
                return;
            state = ButtonState.Normal;
            this.Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Color color;
            // Hover and disabled looks apply only in the Normal state. A pushed lamp always uses
            // the pushed colour.
            switch (state)
            {
                case ButtonState.Normal:
                    if (!this.Enabled)
                        color = inactiveColor;
                    else if (hover)
                        color = hoverColor;
                    else
                        color = normalColor;
                    break;
                case ButtonState.Pushed:
                    color = pushedColor;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Invalid button state");
            }

            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (SolidBrush brush = new SolidBrush(color))
            {
                try
                {
                    // Drawing order matters. The bezel goes first, then the face and its two
                    // outlines, and the shine goes last so it lies on top.
                    graphics.FillEllipse(bezelBrush, bezelRect);
                    graphics.FillEllipse(brush, ringRect);
                    graphics.DrawEllipse(ringPen, ringRect);
                    using (Pen mp = new Pen(Color.FromArgb(128, color), 2.0f))
                    {
                        graphics.DrawEllipse(mp, ringRect);
                    }
                    graphics.FillEllipse(shineBrush, shineRect);
                }
                catch (Exception)
                {
                    // Due to several reasons (color, size of the button, etc.) an exception may be thrown
                    // while drawing an ellipse. Since the exception would occur during the paint event, and
                    // given that calling the Invalidate method does not solve the issue, this approach will
                    // eat the exception and draw nothing in case of an exception.
                }
            }

            // Draw the focus indicator, if the control has the focus
            if (this.Focused)
            {
                graphics.SmoothingMode = SmoothingMode.None;
                using (Pen p = new Pen(Color.Black))
                {
                    p.DashStyle = DashStyle.Dot;
                    // The dotted box follows the control's bounds, whatever part is repainted.
                    Rectangle r = this.ClientRectangle;
                    r.Inflate(-1, -1);
                    graphics.DrawRectangle(p, r);
                }
            }
        }

        // Initialize some things once we have been added to the parent control
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Geometry is first built here, once the control has a handle and its final size.
            sizeControl();
        }

        // Re-initialize controls each time the control is resized
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            sizeControl();
        }

        // Init/Reinit controls based on current control width/height
        private void sizeControl()
        {
            // Determine control dimensions
            this.width = Math.Max(4, Width - 2);
            this.height = Math.Max(4, Height - 2);

            // Size outer border wrsp to current control size
            this.bezelRect = new Rectangle(1, 1, this.width, this.height);

            // Size ring wrt to current control size
            this.ringRect = new RectangleF(1 + (width * 0.125f), 1 + (height * 0.125f), width * 0.75f, height * 0.75f);

            // Size inner shine wrt to current control size
            this.shineRect = new RectangleF(1 + (width * 0.35f), 1 + (height * 0.275f), width * 0.375f, height * 0.375f);

            // The brushes and pen of the previous size are released before new ones are made
            bezelBrush?.Dispose();
            ringPen?.Dispose();
            shineBrush?.Dispose();

            // Create brush used for outer border
            this.bezelBrush = new LinearGradientBrush(bezelRect, Color.DimGray, Color.FromArgb(255, 230, 230, 230), -45.0f);

            // Create pen to outline the ring
            using (LinearGradientBrush accentBrush = new LinearGradientBrush(bezelRect, Color.FromArgb(255, 230, 230, 230), Color.DimGray, -45.0f))
            {
                this.ringPen = new Pen(accentBrush, 2.0f);
            }

            // Create brush to simulate the shine effect on glass
            this.shineBrush = new LinearGradientBrush(shineRect, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(160, Color.White), -45.0f);

            this.Invalidate();	// Must call AFTER all settings are made
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LEDButton
            // 
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
