using System;
using System.Drawing;
using System.Windows.Forms;

namespace LEDControlExample
{
    /// <summary>
    /// The lamp controls side by side: a lamp that steps through three colours, a toggle, and the
    /// two captioned lamps.
    /// </summary>
    public partial class ExampleForm : Form
    {
        public ExampleForm()
        {
            InitializeComponent();
            ledButton.AddColorValue(Color.Red);
            ledButton.AddColorValue(Color.Yellow);
            ledButton.AddColorValue(Color.LimeGreen);
            ledButton.CurrentColorValue = 0;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
