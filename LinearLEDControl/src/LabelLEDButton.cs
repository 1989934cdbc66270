using System;
using System.Drawing;
using System.Windows.Forms;

namespace Linear.LEDControl
{
    public partial class LabelLEDButton : UserControl, IDisposable
    {
        // This code added to correctly implement the disposable pattern.
        private bool isDisposed;

        public LabelLEDButton()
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

        ~LabelLEDButton()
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
        /// <summary>
        /// These members pass straight through to the inner lamp, so its index rules and exceptions
        /// apply here unchanged.
        /// </summary>
        public int ColorValueCount { get { return led.ColorValueCount; } }
        public int CurrentColorValue
        {
            get { return led.CurrentColorValue; }
            set { led.CurrentColorValue = value; }
        }
        public Color DefaultColor
        {
            get { return led.DefaultColor; }
            set { led.DefaultColor = value; }
        }
        public bool IncrementColorValue
        {
            get { return led.IncrementColorValue; }
            set { led.IncrementColorValue = value; }
        }
        public bool ReadOnly
        {
            get 
            {
                return led.ReadOnly; 
            }
            set 
            { 
                led.ReadOnly = value; 
            }
        }
        /// <summary>
        /// Returns the index the colour was stored at, counting from 0 in the order colours were
        /// added.
        /// </summary>
        public int AddColorValue(Color color) { return led.AddColorValue(color); }
        public void ClearColorValues() { led.ClearColorValues(); }
        /// <summary>
        /// Repaints the inner lamp at once too; Mono's Refresh repaints only the control itself.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            led.Refresh();
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The lamp stays a square as tall as the control. The caption starts 3 pixels to its
            // right and is centred vertically.
            led.Size = new Size(this.Height, this.Height);
            label.Location = new Point(this.Height + 3, (this.Height - label.Height) / 2);
        }
    }
}
