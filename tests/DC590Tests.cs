using System.Text;
using System.Threading;
using DC2424A_GUI;
using DC590Class;
using Xunit;

namespace Tests
{
    [Collection("Board")]
    public class DC590Tests
    {
        private const int Address = LT3964.I2C_ADDRESS;
        private const int Absent = 0x20;       // no device answers this address
        private Board board;

        public DC590Tests(Board board)
        {
            this.board = board;
        }

        // Drops what is left of a reply that the code read only in part.
        private static void drain(DC590 dc590)
        {
            // The pause lets the rest of the reply arrive, so the discard leaves nothing behind to
            // confuse the next read.
            Thread.Sleep(100);
            dc590.discardInputBuffer();
        }

        [Fact]
        public void Port_OpensClosesAndDisposes()
        {
            DC590 dc590 = new DC590();
            dc590.setPort("COM7");
            Assert.Equal("COM7", dc590.getPortName());
            dc590.setPortName(board.PortName);
            Assert.False(dc590.isOpen());
            dc590.Open590();
            Assert.True(dc590.isOpen());
            dc590.Close590();
            Assert.False(dc590.isOpen());
            dc590.Dispose();
            dc590.Dispose();
        }

        [Fact]
        public void WriteForms_StoreInTheRegisterFile()
        {
            using (DC590 dc590 = board.Open())
            {
                dc590.write590(Address, 0x20, 0x12, 0x34);
                dc590.write590(Address, 0x22, 0x56);
                // The double form stores 90 as the byte 0x5A, which the two-byte read of 0x22
                // below confirms.
                dc590.write590(Address, 0x23, 90.0);
                dc590.writeString("sS" + Address.ToString("X2") + "S24S7Fp");
                // An address-only write carries no data bytes, so it neither moves the pointer nor
                // changes a register.
                dc590.write590(Address);
                Assert.Equal("1234", dc590.read_590(Address, 0x20, 2));
                Assert.Equal("565A", dc590.read_590(Address, 0x22, 2));

                // Writing only the register byte sets the pointer, so the next address-only read
                // starts at 0x24.
                dc590.write590(Address, 0x24);
                Assert.Equal("7F", dc590.read_590(Address));
            }
        }

        [Fact]
        public void ReadForms_ReturnDataOrNullWhenNoDeviceAnswers()
        {
            using (DC590 dc590 = board.Open())
            {
                dc590.write590(Address, 0x30, 0xAB, 0xCD);
                Assert.Equal("AB", dc590.read_590(Address, 0x30));
                Assert.Equal("CD", dc590.read_590(Address));
                Assert.Equal("ABCD", dc590.read_590(Address, 0x30, 2));
                dc590.write590(Address, 0x32, 0xEF);
                Assert.Equal("ABCDEF", dc590.read_590(Address, 0x30, 3));
                dc590.write590(Address, 0x30);
                string pec = null;
                // The pointer was set back to 0x30, so the first byte comes back as data and the
                // second as the PEC.
                Assert.Equal("AB", dc590.read_590_PEC(Address, ref pec));
                Assert.Equal("CD", pec);

                // An absent device gets "N" and then "FF" for each read command, so drain clears
                // the leftover after each call.
                Assert.Null(dc590.read_590(Absent));
                drain(dc590);
                Assert.Null(dc590.read_590(Absent, 0x30));
                drain(dc590);
                Assert.Null(dc590.read_590(Absent, 0x30, 2));
                drain(dc590);
                Assert.Null(dc590.read_590_PEC(Absent, ref pec));
                drain(dc590);
            }
            using (DC590 dc590 = board.Open(silent: true))
            {
                string pec = null;
                Assert.Null(dc590.read_590(Address));
                Assert.Null(dc590.read_590(Address, 0x30));
                Assert.Null(dc590.read_590(Address, 0x30, 2));
                Assert.Null(dc590.read_590_PEC(Address, ref pec));
            }
        }

        [Fact]
        public void Alert_ResponseNamesTheAlertingDeviceThenFF()
        {
            using (DC590 dc590 = board.Open())
            {
                Assert.Equal("1Y", dc590.check_alert());
                // Reading the alert response address returns the LT3964's address and clears its
                // alert. From then on 0x19 is unanswered and reads FF. This test can therefore
                // pass only once per fixture.
                Assert.Equal(Address.ToString("X2"), dc590.alert_response(0x19));
                Assert.Equal("0N", dc590.check_alert());
                Assert.Equal("FF", dc590.alert_response(0x19));
            }
            using (DC590 dc590 = board.Open(silent: true))
            {
                Assert.Equal("FF", dc590.alert_response(0x19));
            }
        }

        [Fact]
        public void RawIo_ReadsLinesBytesAndTimesOut()
        {
            using (DC590 dc590 = board.Open())
            {
                dc590.writeString("i");
                Assert.Contains("stand-in", dc590.readLine());

                dc590.write590(Address, 0x40, 0xC3);
                dc590.write590(Address, 0x40);
                // A raw read transaction uses the read address (Address | 1) and reads from the
                // pointer set by the previous line.
                dc590.writeString("sS" + (Address | 1).ToString("X2") + "Rp");
                Assert.Equal(0xC3, dc590.read590Byte());
                dc590.write590(Address, 0x40);
                dc590.writeString("sS" + (Address | 1).ToString("X2") + "Rp");
                Thread.Sleep(100);
                // The reply arrives as two ASCII hex characters, here "C3".
                Assert.Equal("C3", Encoding.ASCII.GetString(dc590.byteRead(new byte[2], 0, 2)));

                dc590.writeString("sS" + (Absent | 1).ToString("X2") + "Rp");
                Assert.Equal(255, dc590.read590Byte());
                drain(dc590);
                // With the input drained, nothing is pending, so the byte read gives 0 and the
                // serial read gives null.
                Assert.Equal(0, dc590.read590Byte());
                Assert.Null(dc590.read_from_serial_port());

                dc590.writeString("i");
                Thread.Sleep(100);
                Assert.Contains("stand-in", dc590.readExisting());
                dc590.writeString("i");
                Thread.Sleep(100);
                // clearBuffer drops the pending identification reply, so the read that follows
                // finds nothing.
                dc590.clearBuffer();
                Assert.Null(dc590.read_from_serial_port());
            }
        }

        [Fact]
        public void HexConversions_ReadMostSignificantFirst()
        {
            DC590 dc590 = new DC590();
            // Splits as AC | 1A2B | 12AB34 | 0000FFFF: each call advances index by 2, 4, 6 and 8
            // characters, 20 in all.
            byte[] text = Encoding.ASCII.GetBytes("AC1A2B12AB340000FFFF");
            int index = 0;
            Assert.Equal(0xAC, dc590.hexBytesToByte(text, ref index));
            Assert.Equal(0x1A2B, dc590.hexBytesToUInt16(text, ref index));
            Assert.Equal(0x12AB34u, dc590.hexBytesToUint24(text, ref index));
            Assert.Equal(0x0000FFFFu, dc590.hexBytesToUInt32(text, ref index));
            Assert.Equal(20, index);
        }
    }
}
