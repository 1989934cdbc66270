using System;
using System.Drawing;
using System.Windows.Forms;

namespace Linear.LEDControl
{
    public partial class LabelLEDToggle : UserControl, IDisposable
    {
        // This code added to correctly implement the disposable pattern.
        private bool isDisposed;

        public LabelLEDToggle()
        {
            // Font is set before InitializeComponent so that font-based auto scaling measures the
            // caption with the message box font.
            Font = SystemFonts.MessageBoxFont;
            InitializeComponent();
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~LabelLEDToggle()
        {
            Dispose(false);
        }

        /// <summary>
        /// The inner lamp is released, then the base releases the caption and the window handle.
        /// The guard makes repeated calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
                led.Dispose();
            }

            isDisposed = true;
            base.Dispose(disposing);
        }

        // Expose the events the LEDButton exposes.
        public event EventHandler Click
        {
            add { led.Click += value; }
            remove { led.Click -= value; }
        }

        public string Title
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
        public Color Color
        {
            get { return led.Color; }
            set { led.Color = value; }
        }

        public bool Value
        {
            get { return led.Value; }
            set { led.Value = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The lamp stays a square as tall as the control. The caption starts 3 pixels to its
            // right and is centred vertically. At height 25 the caption sits at x 28.
            led.Size = new Size(this.Height, this.Height);
            label.Location = new Point(this.Height + 3, (this.Height - label.Height) / 2);
        }
    }
}
