using System;
using System.IO.Ports;
using System.Threading;
using System.Text;

namespace DC590Class
{
	/// <summary>
	/// Wraps one SerialPort and speaks the board's ASCII command strings over it. Each instance
	/// owns its port and disposes it in Dispose.
	/// </summary>
	public class DC590 : IDisposable
	{
		private SerialPort port;
		private bool isDisposed = false;
		private const int DefaultReadTimeout = 100;
		private const int DefaultWriteTimeout = 50;
		private const int DefaultBaudRate = 115200;

		/// <summary>
		/// Only the timeouts and baud rate are set here. The port name must be set with setPortName
		/// or setPort before Open590.
		/// </summary>
		public DC590 (int baudRate = DefaultBaudRate, int readTimeout = DefaultReadTimeout, int writeTimeout = DefaultWriteTimeout)
		{
			port = new SerialPort();
			port.ReadTimeout = readTimeout;
			port.WriteTimeout = writeTimeout;
			port.BaudRate = baudRate;
		}

		public void Open590()
		{
			port.Open();
		}

		public void Close590() //closes serial port.
		{
			port.Close();
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="DC590Class.DC590"/> is reclaimed by garbage collection.
		/// </summary>
		~DC590()
		{
			Dispose (false);
		}

		/// <summary>
		/// Releases all resource used by the <see cref="DC590Class.DC590"/> object.
		/// </summary>
		/// <remarks>Call <see cref="Dispose"/> when you are finished using the <see cref="DC590Class.DC590"/>. The
		/// <see cref="Dispose"/> method leaves the <see cref="DC590Class.DC590"/> in an unusable state. After
		/// calling <see cref="Dispose"/>, you must release all references to the
		/// <see cref="DC590Class.DC590"/> so the garbage collector can reclaim the memory that the
		/// <see cref="DC590Class.DC590"/> was occupying.</remarks>
		public void Dispose()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Releases all resource used by the <see cref="DC590Class.DC590"/> object.
		/// </summary>
		/// <param name="disposing">If set to <c>true</c> releases both managed and unmanaged resources; otherwise, releases only unmanaged
		/// resources.</param>
		/// <remarks>Call <see cref="Dispose()"/> when you are finished using the <see cref="DC590Class.DC590"/>.
		/// The <see cref="Dispose()"/> method leaves the <see cref="DC590Class.DC590"/> in an unusable state.
		/// After calling <see cref="Dispose()"/>, you must release all references to the
		/// <see cref="DC590Class.DC590"/> so the garbage collector can reclaim the memory that the
		/// <see cref="DC590Class.DC590"/> was occupying.</remarks>
		protected virtual void Dispose(bool disposing)
		{
			// Repeated Dispose calls, or a finalizer run after Dispose, return here without
			// touching the port again.
			if(isDisposed)
				return;
			// The port is a managed object, so it is disposed only on the explicit Dispose path
			// and never from the finalizer.
			if(disposing){
				port.Dispose();
			}
			isDisposed = true;
		}


		public void setPortName(string name){
			port.PortName = name;
		}

		public string getPortName(){
			return port.PortName;
		}

		public void clearBuffer()
		{
			port.DiscardInBuffer();
			port.DiscardOutBuffer();
		}

		/// <summary>
		/// This function writes a command to the 590. deviceAddress is the address of
		/// the device being communicated with. regAddress is a "register" address "inside"
		/// the 590 that will be communicated with. Values are values to write to the register.
		/// value1 value2 make a 16-bit value that will be written to regAddress, for 16-bit
		/// register writes.
		/// </summary>
		/// <param name="deviceAddress">Device address.</param>
		/// <param name="regAddress">Register address.</param>
		/// <param name="value1">Value1.</param>
		/// <param name="value2">Value2.</param>
		public void write590(int deviceAddress, int regAddress, int value1, int value2){

			// Values are formatted with "X2", so each field is at least two uppercase hex digits.
			// For example, device 0x20, register 0x01 and values 0x12, 0x34 give
			// "MIsS20S01S12S34p". A value above 0xFF prints more than two digits.
			string write = "MIsS" + deviceAddress.ToString("X2") + "S" + regAddress.ToString("X2") + "S" +
				value1.ToString("X2") + "S" + value2.ToString("X2") + "p";
			port.Write (write);
		}


		/// <summary>
		/// takes an int and writes it to address and register, for setting 16-bit registers
		/// in the 590.
		/// </summary>
		/// <param name="deviceAddress">Device address.</param>
		/// <param name="regAddress">Register address.</param>
		/// <param name="value">Value.</param>
		public void write590(int deviceAddress, int regAddress, int value){

			// The value goes out as a single hex field. For example, 0x1234 prints as "1234", so
			// device 0x20 and register 0x01 give "MIsS20S01S1234p".
			string write = "MIsS" + deviceAddress.ToString("X2") + "S" + regAddress.ToString("X2") + "S" +
				value.ToString("X2") + "p";
			port.Write (write);
		}


		/// <summary>
		/// takes a double and writes it to deviceAddress and regAddress
		/// can be used to set 24-bit registers of a 590
		/// </summary>
		/// <param name="deviceAddress">Device address.</param>
		/// <param name="regAddress">Register address.</param>
		/// <param name="value">Value.</param>
		public void write590(int deviceAddress, int regAddress, double value){

			string write = "MIsS" + deviceAddress.ToString("X2") + "S" + regAddress.ToString("X2") + "S" +
				((int)value).ToString("X2") + "p";
			port.Write (write);
		}

		/// <summary>
		/// writes a command to the 590 that does not need a data value.  
		/// for example, a clearstatus command is given by deviceAddress clearstatus(80)
		/// </summary>
		/// <param name="deviceAddress">Device address.</param>
		/// <param name="regAddress">Register address.</param>
		public void write590(int deviceAddress, int regAddress){

			// Sends only the address and register, with no data field. For example, device 0x20
			// and register 0x03 give "MIsS20S03p".
			string write = "MIsS" + deviceAddress.ToString("X2") + "S" + regAddress.ToString("X2") + "p";
			port.Write (write);
		}

		/// <summary>
		/// writes an ownership command to the serial port.  used to turn device
		/// tte arbitrary device.
		/// </summary>
		/// <param name="deviceAddress">Device address.</param>
		public void write590(int deviceAddress){

			string write = "MIsS" + deviceAddress.ToString("X2") + "p";
			port.Write (write);
		}

		/// <summary>
		/// A string containing only alphabetical characters is transmitted to the device
		/// attached to the DC590.
		/// </summary>
		public void writeString(string s){
			port.Write (s);
		}

		/// <summary>
		/// Is the serial port open?
		/// </summary>
		public bool isOpen(){
			return port.IsOpen;
		}

		/// <summary>
		/// broadcastAddress (0) is where all operational 590s are set to
		/// this returns the device address of the responding 590
		/// this command takes the first device to respond and flushes the
		/// basestream to remove any other info from other responding 590s.
		/// </summary>
		/// <param name="broadcast_address">Broadcast address.</param>
		public string alert_response(int broadcast_address)
		{
			// Flushing BaseStream pushes out pending output. It does not discard received bytes.
			port.BaseStream.Flush (); //flush the basestream of serialport

			string read_cmd = "MIsS" + broadcast_address.ToString("X2") + "Rp";
			port.Write (read_cmd);


			// Only the first two reply characters are taken. Replies from other devices stay in
			// the input buffer.
			string data = read_from_serial_port(DC590.DefaultReadTimeout);

			// No reply in time is no response, and "FF" is returned in place of an address.
			if (data == null)
				return "FF";

			// A reply starting with 'N' is treated as no response. One more byte is then consumed,
			// and "FF" is returned in place of an address.
			if (data [0] == 'N')
			{
				Thread.Sleep(20);
				port.ReadByte(); //get second N.
				Console.Write("\nAddress returned: ");
				Console.Write(data);
				return "FF";
			}
			else{
				Console.Write("\nAddress returned: ");
				Console.WriteLine (data);
				return data;
			}
		}

		/// <summary>
		/// this function gets the data from a device with deviceAddress. Does
		/// not work with 590 or 620, but can be used to get data from Low Level
		/// 16 bit registers (like RTAC bank or a register at 0xA0).  returns a 4 byte (16-bit)
		/// value from the addressed register.
		/// </summary>
		public string read_590(int deviceAddress){
			port.BaseStream.Flush (); //read_from_serial_port resets
			
			// Setting bit 0 turns the device address into its read form. For example, 0x20 becomes
			// 0x21, while 0x21 stays 0x21.
			deviceAddress |= 1; //makes the address a read address.
			
			string read_cmd = "sS" + deviceAddress.ToString("X2") + "Rp";
			
			port.Write (read_cmd);
			
			
			string data = read_from_serial_port(DC590.DefaultReadTimeout);
			
			// No reply in time, or an 'N' first character (the device did not acknowledge),
			// returns null.
			if (data == null || data [0] == 'N')
				return null;
			else
				return data;
		}


		/// <summary>
		/// Read_590 this instance for 16-bit data read at deviceAddress from regAddress.
		/// this function is intended for 3000 series registers (derived feedback regs)
		/// likely to work for four-byte registers, too.
		/// </summary>
		public string read_590(int deviceAddress, int regAddress){
			port.BaseStream.Flush (); //read_from_serial_port resets

			deviceAddress |= 1; //makes the address a read address.

			string read_cmd = "sS" + deviceAddress.ToString("X2") + "S" + regAddress.ToString("X2") + "Rp";

			port.Write (read_cmd);
			

			string data = read_from_serial_port(DC590.DefaultReadTimeout);
			
			// Returns null when no reply comes in time or the device's first reply character is 'N'.
			if (data == null || data [0] == 'N')
				return null;
			
			else
				return data;
		}


		/// <summary>
		/// Reads num_bytes (2 or 3) from regAddress.
		/// use this command for 24-bit (GPRs/Low Level Regs) or 16-bit registers.
		/// </summary>
		public string read_590(int deviceAddress, int regAddress, int numBytes){

			port.BaseStream.Flush (); //read_from_serial_port resets

			// The register is selected with the device address unchanged, before bit 0 is set for
			// the read phase. The write of the register has to happen first.
			string read_cmd = "sS" + deviceAddress.ToString("X2") + "S" + regAddress.ToString("X2");

			port.Write (read_cmd);

			// The read bit is set only after the register write has gone out, so the first
			// transfer stays a write.
			deviceAddress |= 1; //makes the address a read address.

			read_cmd = "sS" + deviceAddress.ToString("X2");

			port.Write (read_cmd); //now sacking the address again.

			// numBytes equal to 2 sends "QRp". Every other value, including 3, sends "QQRp".
			if (numBytes == 2){ //for 16-bit registers just issue a Repeated Start

				read_cmd = "QRp"; 

				port.Write (read_cmd); //send NACK and Repeated Start.
			}

			else{ //for 24-bit registers, two bytes with ACK before the last.

				read_cmd = "QQRp";

				port.Write (read_cmd);

			}


			// Each call returns at most two ASCII characters, so the reply is built from two
			// reads, and a third for 3 bytes. For example, "12" plus "34" gives "1234". If a read
			// times out, its null appends nothing.
			string data = read_from_serial_port(DC590.DefaultReadTimeout); //read the first 2 ASCII bytes
			data += read_from_serial_port(DC590.DefaultReadTimeout); //read the next 2 ASCII bytes
			if (numBytes == 3)
				data += read_from_serial_port(DC590.DefaultReadTimeout); //read the last 2 ASCII bytes

			if (data.Length == 0 || data [0] == 'N')
				return null;
			else
				return data;
		}

		/// <summary>
		/// reads PEC at deviceAddress
		/// </summary>
		public string read_590_PEC(int deviceAddress, ref string PEC){
			port.BaseStream.Flush (); //read_from_serial_port resets
			
			deviceAddress |= 1; //makes the address a read address.
			
			// One addressed read is sent. Its data comes back as two characters, and two more
			// characters follow for PEC.
			string read_cmd = "sS" + deviceAddress.ToString("X2") + "QRp";
			
			port.Write (read_cmd);
			
			
			string data = read_from_serial_port(DC590.DefaultReadTimeout);

			// PEC is filled even when the data reply starts with 'N'. It can be null on timeout.
			PEC = read_from_serial_port(DC590.DefaultReadTimeout);
			
			if (data == null || data [0] == 'N')
				return null;
			else
				return data;

		}

		/// <summary>
		/// reads a string from serial port until read token, acts like SerialPort
		/// object's ReadLine();
		/// </summary>
		public string readLine(){
			return port.ReadLine();
		}

		/// <summary>
		/// This functions reads exactly 2 bytes off of the serial port (the first two bytes)
		/// </summary>
		public string read_from_serial_port(int timeout = DC590.DefaultReadTimeout)
		{
			// Returns two ASCII characters, or null if the deadline or the port's ReadTimeout
			// passes first. Partial reads are accumulated at totalCount until both bytes arrive.
			byte[] btIn = new byte[2];
			int totalCount = 0;
			DateTime then = DateTime.Now.AddMilliseconds(timeout);
			string ret;

			while (true)
			{
				try
				{
					// Asking for 2 - totalCount bytes keeps a partial read from overrunning the
					// two-byte buffer.
					totalCount += port.Read(btIn, totalCount, 2 - totalCount);
					if (totalCount == 2)
					{
						ret = System.Text.Encoding.ASCII.GetString (btIn);
						break;

					}
					else if (DateTime.Now > then) //check for timeout
					{
						ret = null;
						break;
					}
				}
				catch (TimeoutException)
				{
					ret = null;
					break;
				}
				// The 10 ms pause between partial reads lets more bytes arrive before the deadline
				// check.
				Thread.Sleep(10);
			}
			return ret;
		}

		/// <summary>
		/// returns the existing bytes in the serial port buffer
		/// </summary>
		public string readExisting()
		{
			return port.ReadExisting();
		}

		/// <summary>
		/// Check each device connected to the 590 to see who is setting its alert line low.
		/// </summary>
		public string check_alert(){
			// The reply is two ASCII bytes: the first is a ring count and the second is the
			// response.
			string read_cmd = "kC";
			port.Write (read_cmd);


			string data = read_from_serial_port (DC590.DefaultReadTimeout);
			Console.Write ("Alert response: ");
			Console.Write (data);
			return data; //this will contain two bytes of ASCII. first is number of rings, second is response.
		}

		public byte[] byteRead(byte[] data, int offset, int count)
		{
			// The byte count actually read is discarded. The caller gets back the same array,
			// which may be only partly filled.
			port.Read(data, offset, count);
			return data;
		}



		/// <summary>
		/// This function is for reading but a single byte from the serial port.  Mostly used with set operation verification.
		/// </summary>
		/// <returns>The 590 byte.</returns>
		public byte read590Byte(int timeout = DC590.DefaultReadTimeout)
		{
			byte[] btIn = new byte[2];
			int totalCount = 0;
			DateTime then = DateTime.Now.AddMilliseconds(timeout);

			while (true)
			{
				try{
					totalCount += port.Read(btIn, totalCount, (2-totalCount));
				}
				catch (TimeoutException){
					// A port timeout is reported as 0.
					return 0;
				}

				// 255 is returned as soon as the first byte received is 'N'.
				if ((totalCount > 0) && ((btIn[0] == 'N')))
					return 255; //return 255 given that the first part of the read is Nak, denoting a read error.

				if (totalCount == 2)
				{
					int index = 0;
					return hexBytesToByte(btIn, ref index);
				}
				else if (DateTime.Now > then) //check for timeout
					return 0;

				Thread.Sleep(10);

			}
		}

		/// <summary>
		/// Converts two hexadecimal ASCII bytes to a single byte.
		/// E.g. you call hexBytesToByte() with an array that contains: 0x41 0x43, which corresponds
		/// to the ASCII values for 'A' and 'C'. These two ASCII values correspond to the actual hex value
		/// 0xAC, so this function will return 0xAC if passed {'A', 'C'}.
		/// </summary>
		public byte hexBytesToByte(byte[] data, ref int index)
		{
			int returnValue = 0;
			// The first character is the high nybble. For example, {'A','C'} gives 0xA << 4 | 0xC
			// = 0xAC, and index advances by 2.
			returnValue |= getNybble(data[index]) << 4;
			returnValue |= getNybble(data[index+1]);
			index = index + 2;
			return ((byte)returnValue);
		}

		/// <summary>
		/// Same as its singular byte counterpart, but this function converts four ASCII bytes to a single 16-bit value.
		/// </summary>
		public UInt16 hexBytesToUInt16(byte[] data, ref int index)
		{
			int returnValue = 0;
			// The characters are read most-significant first. For example, "1A2B" gives 0x1A2B,
			// and index advances by 4.
			returnValue |= getNybble(data[index]) << 12;
			returnValue |= getNybble(data[index+1]) << 8;
			returnValue |= getNybble(data[index+2]) << 4;
			returnValue |= getNybble(data[index+3]);
			index = index + 4;
			return ((UInt16)returnValue);
		}

		/// <summary>
		/// Works in a similar manner as the two singular conversion methods above, but works for a 24-bit value.
		/// </summary>
		public UInt32 hexBytesToUint24(byte[] data, ref int index)
		{
			UInt32 returnValue = 0;
			// Reads six characters as three bytes, high byte first. For example, "12AB34" gives
			// 0x12AB34, and index advances by 6.
			returnValue |= ((UInt32)hexBytesToByte(data, ref index)) << 16;
			returnValue |= ((UInt32)hexBytesToByte(data, ref index)) << 8;
			returnValue |= hexBytesToByte(data, ref index);
			return (returnValue);
		}

		/// <summary>
		/// Works in a similar manner as the two singular conversion methods above, but works for a 32-bit value.
		/// </summary>
		public UInt32 hexBytesToUInt32(byte[] data, ref int index)
		{
			UInt32 returnValue = 0;
			// Reads eight characters as two 16-bit halves, high half first. For example,
			// "0000FFFF" gives 0x0000FFFF.
			returnValue |= ((UInt32)hexBytesToUInt16(data, ref index)) << 16;
			returnValue |= (hexBytesToUInt16(data, ref index));
			return returnValue;
		}

		/// <summary>
		/// converts an ASCII hex character to its 4-bit representation
		/// </summary>
		private int getNybble(byte nyb)
		{

			// Only the digits '0' to '9' and the uppercase letters 'A' to 'F' are mapped.
			// Lowercase letters and any other byte yield -1.
			if (nyb >= '0' && nyb <= '9')
			{
				return nyb - '0';
			}
			else if (nyb >= 'A' && nyb <= 'F')
			{
				return nyb - 'A' + 10;
			}
			return -1;
	
		}

		public void discardInputBuffer(){
			port.DiscardInBuffer ();
		}

		/// <summary>
		/// Does the same as setPortName. The name can only be changed while the port is closed.
		/// </summary>
		public void setPort(string portName){
			port.PortName = portName;
		}


		#region Exceptions
		/// <summary>
		/// Nak exception arrises when we recieve a nak from a write or verify location. we may want to retry.
		/// </summary>
		public class NakException : ApplicationException
		{
			public NakException() : base("Got a Nak"){}
			public NakException(string msg) : base(msg){}
		}

		/// <summary>
		/// Serial read exception.
		/// </summary>
		public class SerialReadException : ApplicationException
		{
			public SerialReadException(string msg) : base(msg){}
		}

		/// <summary>
		/// Null exception.
		/// </summary>
		public class NullException : ApplicationException
		{
			public NullException(string msg) : base(msg){}
		}
		#endregion
	}
}
