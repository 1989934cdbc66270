using System;
using DC590Class;

namespace DC590Example
{
    /// <summary>
    /// Opens the DC590 on the serial port given as the argument, writes the LT3964's PWM1 register
    /// and reads it back.
    /// </summary>
    class Program
    {
        const int LT3964_ADDRESS = 0x66;    // 8-bit write address, as the board's address pins set it
        const int PWM1_REG = 0x02;

        static void Main(string[] args)
        {
            using (DC590 dc590 = new DC590())
            {
                dc590.setPortName(args[0]);
                dc590.Open590();
                dc590.write590(LT3964_ADDRESS, PWM1_REG, 0xE0, 0x80);
                Console.WriteLine("PWM1: " + dc590.read_590(LT3964_ADDRESS, PWM1_REG, 2));
            }
        }
    }
}
