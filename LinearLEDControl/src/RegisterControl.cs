using System;
using System.Windows.Forms;

namespace Linear.Utils
{
    /// <summary>
    /// Shows one register byte in eight bit cells (bit 7 left) and in decimal and hex. The up and
    /// down buttons step the value. A click on a writable (RW) cell toggles its bit; a read-only
    /// (RO) cell stays.
    /// </summary>
    public partial class RegisterControl : UserControl
    {
        public enum BitMode
        {
            RW,
            RO
        }

        // The cells, index = bit number.
        protected Label[] bitLabels;
        private BitMode[] bitModes = new BitMode[8];
        private int value;

        public RegisterControl()
        {
            InitializeComponent();
            bitLabels = new Label[] { bitLabel0, bitLabel1, bitLabel2, bitLabel3, bitLabel4, bitLabel5, bitLabel6, bitLabel7 };
            for (int i = 0; i < bitLabels.Length; i++)
            {
                SetBitMode(i, BitMode.RW);
            }
            Value = 0;
        }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value & 0xFF;
                for (int i = 0; i < bitLabels.Length; i++)
                {
                    bitLabels[i].Text = ((this.value >> i) & 1).ToString();
                }
                decText.Text = this.value.ToString();
                hexText.Text = this.value.ToString("X2");
            }
        }

        public void SetBitMode(int bit, BitMode mode)
        {
            bitModes[bit] = mode;
            setMode(bitLabels[bit], mode);
        }

        /// <summary>
        /// Lets a derived control show a cell's mode. The base control keeps no look of its own.
        /// </summary>
        protected virtual void setMode(Label bitLabel, BitMode mode)
        {
        }

        private void bitLabel_Click(object sender, EventArgs e)
        {
            int bit = Array.IndexOf(bitLabels, sender);
            if (bitModes[bit] == BitMode.RW)
            {
                Value = value ^ (1 << bit);
            }
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            Value = value + 1;
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            Value = value - 1;
        }
    }
}
