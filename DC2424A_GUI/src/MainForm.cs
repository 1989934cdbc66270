using System.Windows.Forms;
using DC590Class;

namespace DC2424A_GUI
{
    public partial class MainForm : Form
    {
        DC590 dc590;            // the serial port to the DC590
        LT3964 Device;          // the LT3964 on the DC590's I2C bus

        /// <summary>
        /// Opens the DC590 on the given serial port and shows the pattern tab for the LT3964 on it.
        /// </summary>
        public MainForm(string portName)
        {
            InitializeComponent();

            dc590 = new DC590();
            dc590.setPortName(portName);
            dc590.Open590();
            Device = new LT3964(dc590);

            this.patternsTabPage.Controls.Add(new Tab6_Patterns(Device, this));
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            dc590.Close590();
        }
    }
}
