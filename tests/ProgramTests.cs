/*
 * Runs the main window against real hardware and checks what the pattern buttons print to the
 * console and write to the two PWM registers. All tests in the "Board" collection share one Board
 * object, which xUnit supplies through the constructor and which provides the port name and new
 * connections. Each test clicks a pattern button through a helper that captures the console
 * output, then opens its own connection to read the registers back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DC2424A_GUI;
using DC590Class;
using Linear.LEDControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so only one test uses the board at
    /// a time.
    /// </summary>
    [Collection("Board")]
    public class ProgramTests
    {
        private Board board;

        public ProgramTests(Board board)
        {
            this.board = board;
        }

        // Starts the main window on the board, clicks a button of the Patterns tab, closes the
        // window and returns what the program printed.
        private string clickOnBoard(string buttonName, out Color lamp1)
        {
            // Console output is redirected to a buffer, and the finally block puts the original
            // writer back even if an assertion inside throws.
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                using (MainForm form = new MainForm(board.PortName))
                {
                    form.Show();
                    Assert.Equal("Patterns", form.Controls.Find("patternsTabPage", true)[0].Text);
                    ((RadioButton)form.Controls.Find(buttonName, true)[0]).PerformClick();
                    // The lamp colour is read before the form is closed and disposed.
                    lamp1 = ((LabelLEDButton)form.Controls.Find("labelLEDButton1", true)[0]).DefaultColor;
                    form.Close();
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        /// <summary>
        /// Each read asks for two bytes and returns them as a hexadecimal string, such as "E001".
        /// </summary>
        private string[] readPwm(DC590 dc590)
        {
            return new string[] {
                dc590.read_590(LT3964.I2C_ADDRESS, LT3964.PWM1_REG, 2),
                dc590.read_590(LT3964.I2C_ADDRESS, LT3964.PWM2_REG, 2) };
        }

        [Fact]
        public void LinearFade_FadesLamp1AndRampsBothPwmRegisters()
        {
            Color lamp1;
            string printed = clickOnBoard("LinearFadeButton", out lamp1);

            Assert.Contains("Done", printed);
            // After the linear fade, lamp 1 is expected to end at RGB (50, 55, 255).
            Assert.Equal(Color.FromArgb(50, 55, 255).ToArgb(), lamp1.ToArgb());
            using (DC590 dc590 = board.Open())
            {
                Assert.Equal(new[] { "E001", "E001" }, readPwm(dc590));
            }
        }

        [Fact]
        public void LogFade_WritesZeroToBothPwmRegisters()
        {
            using (DC590 dc590 = board.Open())
            {
                // Both registers are first set to 0x12 0x34, so reading zeros afterwards shows
                // that the log fade did the writing.
                dc590.write590(LT3964.I2C_ADDRESS, LT3964.PWM1_REG, 0x12, 0x34);
                dc590.write590(LT3964.I2C_ADDRESS, LT3964.PWM2_REG, 0x12, 0x34);
                Assert.Equal(new[] { "1234", "1234" }, readPwm(dc590));
            }
            Color lamp1;
            string printed = clickOnBoard("LogFadeButton", out lamp1);

            Assert.Contains("Time elapsed: ", printed);
            using (DC590 dc590 = board.Open())
            {
                Assert.Equal(new[] { "0000", "0000" }, readPwm(dc590));
            }
        }
    }
}
