using DC590Class;

namespace DC2424A_GUI
{
    /// <summary>
    /// The LT3964 LED driver on the DC590's I2C bus.
    /// </summary>
    public class LT3964
    {
        public const int I2C_ADDRESS = 0x66;   // 8-bit write address, as the board's address pins set it
        public const int PWM1_REG = 0x02;      // channel 1 PWM dimming register, MSB then LSB
        public const int PWM2_REG = 0x04;      // channel 2 PWM dimming register, MSB then LSB

        DC590 dc590;            // the open DC590 that carries every transaction

        public LT3964(DC590 dc590_passed)
        {
            dc590 = dc590_passed;
        }

        /// <summary>
        /// Writes a channel's PWM register (channel 1: PWM1, channel 2: PWM2) in one two-byte write.
        /// </summary>
        public void update_pwm_reg(int channel, int MSB, int LSB)
        {
            int register = (channel == 1) ? PWM1_REG : PWM2_REG;
            dc590.write590(I2C_ADDRESS, register, MSB, LSB);
        }
    }
}
