// Stand-in for the DC590 serial-to-I2C interface with one LT3964 on its I2C bus, for machines that
// have neither. socat joins its standard input and output to a pseudo-terminal, which the program
// opens as its serial port. It answers the DC590's ASCII commands and prints each write
// transaction on standard error. Started with --alert, the LT3964 holds ALERT low.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BoardStandIn
{
    class Program
    {
        // The board ties the LT3964's address pins so that it answers at 0x66 (read address 0x67).
        const int LT3964Address = 0x66;
        const int AlertResponseAddress = 0x19;

        static Stream input;
        static Stream output;
        static byte[] inputBuffer = new byte[4096];
        static int inputCount;
        static int inputIndex;

        static byte[] registers = new byte[256];
        static int pointer;
        static bool alert;

        // The transaction in progress: the address byte comes next, the device that answered it
        // (null for none), and the data bytes written in it.
        static bool expectAddress;
        static int address;
        static string device;
        static List<int> data = new List<int>();

        static void Main(string[] args)
        {
            alert = args.Contains("--alert");
            input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();

            int c;
            while ((c = next()) >= 0)
            {
                switch ((char)c)
                {
                    case 'M':
                        next();
                        break;
                    case 's':
                        endTransaction();
                        expectAddress = true;
                        break;
                    case 'p':
                        endTransaction();
                        device = null;
                        break;
                    case 'S':
                        busByte(Convert.ToInt32(new string(new char[] { (char)next(), (char)next() }), 16));
                        break;
                    case 'R':
                    case 'Q':
                        reply(readByte().ToString("X2"));
                        break;
                    case 'i':
                        reply("DC590 stand-in, LT3964 at " + LT3964Address.ToString("X2") + "\n");
                        break;
                    case 'k':
                        if (next() == 'C')
                            reply((alert ? "1" : "0") + (alert ? "Y" : "N"));
                        break;
                }
            }
        }

        static int next()
        {
            if (inputIndex == inputCount)
            {
                inputCount = input.Read(inputBuffer, 0, inputBuffer.Length);
                inputIndex = 0;
                if (inputCount <= 0)
                    return -1;
            }
            return inputBuffer[inputIndex++];
        }

        static void reply(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        static void busByte(int value)
        {
            if (expectAddress)
            {
                expectAddress = false;
                address = value;
                data.Clear();
                if ((value | 1) == (LT3964Address | 1))
                    device = "LT3964";
                else if (value == AlertResponseAddress && alert)
                    device = "alert response";
                else
                {
                    device = null;
                    reply("N");
                }
            }
            else if (device == "LT3964")
            {
                // The first data byte sets the register pointer; the next are stored from there.
                if (data.Count == 0)
                    pointer = value;
                else
                {
                    registers[pointer] = (byte)value;
                    pointer = (pointer + 1) & 0xFF;
                }
                data.Add(value);
            }
        }

        static int readByte()
        {
            if (device == "alert response")
            {
                alert = false;
                return LT3964Address;
            }
            if (device != "LT3964")
                return 0xFF;
            int value = registers[pointer];
            pointer = (pointer + 1) & 0xFF;
            return value;
        }

        static void endTransaction()
        {
            if (device == "LT3964" && (address & 1) == 0 && data.Count > 0)
                Console.Error.WriteLine("write {0:X2} register {1:X2}: {2}", address, data[0],
                    string.Join(" ", data.Skip(1).Select(b => b.ToString("X2"))));
            data.Clear();
        }
    }
}
