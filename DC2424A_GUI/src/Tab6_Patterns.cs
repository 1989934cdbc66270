using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Diagnostics;

namespace DC2424A_GUI
{
    public partial class Tab6_Patterns : UserControl
    {
        LT3964 Device;          // this is the device instance that controls communication to the board.

        MainForm main_form;     // This gives us access to persisting through tabs within the GUI and its respective Visual Elements.

        Stopwatch stopwatch = new Stopwatch(); // Create a stopwatch to time the operation. 

        /// <summary>
        /// Constructor of the class Tab6_Patterns
        /// </summary>    
        public Tab6_Patterns(LT3964 Device_passed, MainForm main)
        {
            InitializeComponent();

            Device = Device_passed;
            main_form = main;
        }

        /// <summary>
        /// Animates the on-screen LED, then ramps the PWM registers of both channels up and back down.
        /// </summary>
        private void LinearFade(Object sender, EventArgs e)
        {
            int R_val = 245;
            int G_val = 250;
            int B_val = 255;

            int LSB_val = 0x00;
            int MSB_val = 0x00;

            // Red falls from 245 to 45 and green from 250 to 50 over 40 steps of 5, while blue
            // stays at 255.
            for (int i = 0; i < 40; ++i )
            {
                this.labelLEDButton1.DefaultColor = Color.FromArgb(R_val, G_val, B_val);
                this.labelLEDButton1.ClearColorValues();
                // The loop holds the UI thread, so Refresh repaints now instead of waiting for the
                // message loop; 40 steps of 80 ms block for about 3.2 s.
                this.labelLEDButton1.Refresh();
                Thread.Sleep(80);

                R_val -= 5;
                G_val -= 5;
            }

            for (int i = 0; i < 0x2000; ++i)
            {
                //Define valid LSB and MSB values
                LSB_val = i & 0x0FF;
                // Bits 8-12 of i fill the low five MSB bits and the top three are always set; i =
                // 0x1234 gives MSB 0xF2 and LSB 0x34.
                MSB_val = ((i >> 8) & 0x01f) | 0xE0;

                // Update registers
                Device.update_pwm_reg(1, MSB_val, LSB_val);
                Device.update_pwm_reg(2, MSB_val, LSB_val);
            }

            // Ramps back from 0x1FFF, the up ramp's last value; the last value written is 1, not
            // 0.
            for (int i = 0x1FFF; i > 0x00; --i)
            {
                //Define valid LSB and MSB values
                LSB_val = i & 0x0FF;
                MSB_val = ((i >> 8) & 0x01f) | 0xE0;

                // Update registers
                Device.update_pwm_reg(1, MSB_val, LSB_val);
                Device.update_pwm_reg(2, MSB_val, LSB_val);
            }

            Console.WriteLine("Done");
        }

        /// <summary>
        /// Writes the PWM registers of both channels repeatedly and reports the elapsed time.
        /// </summary>
        private void LogFade(Object sender, EventArgs e)
        {
            int LSB_val = 0x00;
            int MSB_val = 0x00;

            // Restart clears any time left from an earlier click.
            stopwatch.Restart();
            
            for (int i = 0x00; i < 0x1000; i += 4)
            {
                // Update registers
                Device.update_pwm_reg(1, MSB_val, LSB_val);
                Device.update_pwm_reg(2, MSB_val, LSB_val);
            }

            for (int i = 0x2000; i > 0x03; i -= 4)
            {
                // Update registers
                Device.update_pwm_reg(1, MSB_val, LSB_val);
                Device.update_pwm_reg(2, MSB_val, LSB_val);
            }

            stopwatch.Stop();

            Console.WriteLine("Time elapsed: {0}", stopwatch.Elapsed);
        }
    }
}
