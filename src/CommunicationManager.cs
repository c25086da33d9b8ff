/*
 * Wraps one SerialPort for a form. The port settings are held as strings and are parsed and
 * applied only by OpenPort. Every outgoing message, received chunk and status line is echoed into
 * a RichTextBox in a colour chosen by MessageType. WriteData and the DataReceived handler both
 * branch on CurrentTransmissionType: Hex mode converts between space-separated hex text and raw
 * bytes, and Text mode passes strings through unchanged. DisplayData dereferences the display
 * window, so DisplayWindow must be set before opening, writing or receiving.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace WelveLio
{
    class CommunicationManager
    {
        #region Intializations
        public enum TransmissionType { Text, Hex }
        /// <summary>
        /// The order matters because DisplayData uses each member's integer value as an index into
        /// MessageColor.
        /// </summary>
        public enum MessageType { Incoming, Outgoing, Normal, Warning, Error}

        private string _baudRate = string.Empty;
        private string _parity = string.Empty;
        private string _stopBits = string.Empty;
        private string _dataBits = string.Empty;
        private string _portName = string.Empty;
        private string _handshake = string.Empty;
        private string _dtrEnable = string.Empty;

        private TransmissionType _transType;

        /// <summary>
        /// Indexed by (int)MessageType, so Incoming is blue, Outgoing green, Normal white, Warning
        /// orange and Error red; adding an enum member without a matching colour makes DisplayData
        /// throw IndexOutOfRangeException.
        /// </summary>
        private Color[] MessageColor = { Color.Blue, Color.Green, Color.White, Color.Orange, Color.Red };
        /// <summary>
        /// One SerialPort is created per manager and reused across every OpenPort and ClosePort
        /// call.
        /// </summary>
        private SerialPort comPort = new SerialPort();
        private RichTextBox _displayWindow;
        /// <summary>
        /// OpenPort parses this with Enum.Parse, so it must name a TransmissionType member such as
        /// "Text" or "Hex"; the empty default makes OpenPort fail and report an error.
        /// </summary>
        private string _type=String.Empty;

        public string BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        public string Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        public string StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }

        public string DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        /// <summary>
        /// Until something sets it or OpenPort parses Type, this holds the first member, Text.
        /// </summary>
        public TransmissionType CurrentTransmissionType
        {
            get { return _transType; }
            set { _transType = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Handshake
        {
            get { return _handshake; }
            set { _handshake = value; }
        }

        public string DtrEnable
        {
            get { return _dtrEnable; }
            set { _dtrEnable = value; }
        }

        public RichTextBox DisplayWindow
        {
            get { return _displayWindow; }
            set { _displayWindow = value; }
        }

        #endregion Intializations

        //Constructor
        public CommunicationManager(string name, string baud, string par, string sBits, string dBits, string handshake, string dtrEnable, RichTextBox rtb)
        {
            // Nothing is validated here; a bad string only shows up when OpenPort parses it.
            _baudRate = baud;
            _parity = par;
            _stopBits = sBits;
            _dataBits = dBits;
            _portName = name;
            _displayWindow = rtb;
            _handshake = handshake;
            _dtrEnable = dtrEnable;

            //Add event handler
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
        }

        //Constructor
        public CommunicationManager()
        {
            _baudRate = string.Empty;
            _parity = string.Empty;
            _stopBits = string.Empty;
            _dataBits = string.Empty;
            _dtrEnable = string.Empty;
            _handshake = string.Empty;
            // With the display window left null, DisplayWindow must be assigned before any port
            // activity, because DisplayData calls Invoke on it.
            _portName = "COM1";
            _displayWindow = null;
            //Add event handler
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
        }

        #region WriteData
        public void WriteData(string msg)
        {
            // The Text and default branches are identical; only Hex converts the message before
            // sending.
            switch (CurrentTransmissionType)
            {
                case TransmissionType.Text:
                    // If OpenPort was never called, the port opens with whatever settings the
                    // SerialPort already holds, not with this object's strings.
                    if (!(comPort.IsOpen))
                    {
                        comPort.Open();
                    }
                    // No line ending is written to the port, though the echo adds "\n". In this
                    // branch, exceptions from Open or Write reach the caller.
                    comPort.Write(msg);

                    DisplayData(MessageType.Outgoing, msg + "\n");

                    break;

                case TransmissionType.Hex:
                    // Only the FormatException from HexToByte is caught; failures from Open or
                    // Write still propagate after the finally block runs.
                    try
                    {
                        if (!(comPort.IsOpen))
                        {
                            comPort.Open();
                        }
                        //Convert the user's string of hex digits (file or window) to byte array
                        byte[] newMsg = HexToByte(msg);

                        //Send data to port
                        comPort.Write(newMsg, 0, newMsg.Length);

                        //Show the user the converted byte array that is also sent out of the port
                        DisplayData(MessageType.Outgoing, ByteToHex(newMsg) + "\n");


                    }
                    catch (FormatException ex)
                    {
                        //Inform user in case the hexadecimal string is invalid
                        //e.g. odd number of chars, or has non-hex values
                        DisplayData(MessageType.Error, ex.Message);
                    }
                    finally
                    {
                        // This runs whether or not the conversion succeeded. Because the whole
                        // text is left selected, the next DisplayData call deletes it when it
                        // clears the selection.
                        _displayWindow.SelectAll();    //Select the text
                    }
                    break;
                default:
                    if (!(comPort.IsOpen))
                    {
                        comPort.Open();
                    }
                    comPort.Write(msg);

                    DisplayData(MessageType.Outgoing, msg + "\n");
                    break;

            }
        }
        #endregion WriteData

        #region HexToByte
        /// <summary>
        /// Spaces are stripped, then each pair of digits becomes one byte. For example, "0A ff"
        /// becomes "0Aff", length 4, giving {0x0A, 0xFF}. Case does not matter, and a pair that is
        /// not hex makes Convert.ToByte throw FormatException, which WriteData reports.
        /// </summary>
        private byte[] HexToByte(string msg)
        {
            //Remove any spaces from text
            msg = msg.Replace(" ", "");
            // This is checked after the spaces are removed, so "0A 1" becomes "0A1" with length 3
            // and is rejected.
            if (msg.Length % 2 != 0)
            {
                throw new FormatException("The hexadecimal string must have an even number of digits.");
            }
            //Create a byte array the length of the ASCII string,
            // divided by 2 (2 ASCII values (chars) equals 1 byte in new array)
            byte[] comBuffer = new byte[msg.Length / 2];

            //Loop through the length of the provided string
            for (int i = 0; i < msg.Length; i += 2)
            {
                //Convert each set of 2 chars to a byte and
                //add to the array
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);


            }
            //Return the array
            return comBuffer;
        }
        #endregion HexToByte

        #region ByteToHex
        /// <summary>
        /// Each byte is written as two digits padded with one trailing space, so the capacity of
        /// three characters per byte is exact. {0x0A, 0xFF} gives "0A FF ", and an empty array
        /// gives "". Convert.ToString gives lowercase, hence the ToUpper.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            //Create a new StringBuilder object
            StringBuilder builder = new StringBuilder(comByte.Length * 3);

            //Loop through the inputted byte array
            foreach (byte data in comByte)
            {
                //Convert the value to a hex string and store it in the stringbuilder
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            }

            //Return the converted string
            return builder.ToString().ToUpper();
        }
        #endregion ByteToHex

        #region DisplayData
        [STAThread]
        private void DisplayData(MessageType type, string msg)
        {
            // Invoke runs the block synchronously on the window's own thread. This is needed
            // because the DataReceived handler calls here from a SerialPort worker thread.
            _displayWindow.Invoke(new EventHandler(delegate
            {
                // Collapses any selection so the new font and colour apply only to the text
                // appended next.
                _displayWindow.SelectedText = string.Empty;
                // Builds a bold copy of the current selection font.
                _displayWindow.SelectionFont = new Font(_displayWindow.SelectionFont, FontStyle.Bold);
                _displayWindow.SelectionColor = MessageColor[(int)type];
                _displayWindow.AppendText(msg);
                _displayWindow.ScrollToCaret();
            }));
        }
        #endregion DisplayData

        #region ClosePort
        public void ClosePort()
        {
            if (comPort.IsOpen)
            {
                // The message is logged before closing, and only when the port is open, so calling
                // this on a closed port does nothing.
                DisplayData(MessageType.Normal, "Port closed at " + DateTime.Now + "\n");
                comPort.Close();
            }
        }
        #endregion ClosePort

        public bool isConnected()
        {
            return comPort.IsOpen;
        }

        #region OpenPort
        /// <summary>
        /// Returns true only if every setting parses and the port opens. Any exception is shown in
        /// red and gives false. Enum.Parse also accepts numeric strings, so "1" for stop bits
        /// yields StopBits.One.
        /// </summary>
        public bool OpenPort()
        {
            bool rt = false;
            try
            {
                // The port is closed first because SerialPort refuses a new PortName while open;
                // this also lets changed settings take effect on reopen.
                if (comPort.IsOpen)
                {
                    comPort.Close();
                }

                comPort.BaudRate = (int.Parse(_baudRate));
                comPort.DataBits = (int.Parse(_dataBits));
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);
                comPort.PortName = _portName;
                comPort.Handshake = (Handshake)Enum.Parse(typeof(Handshake), _handshake);
                // bool.Parse accepts only "True" or "False" in any case; "1" or an empty string
                // throws.
                comPort.DtrEnable = bool.Parse(_dtrEnable);
                // The mode is updated before Open, so it stays changed even if Open then throws.
                CurrentTransmissionType = (TransmissionType)Enum.Parse(typeof(TransmissionType), _type);

                comPort.Open();
                DisplayData(MessageType.Normal, "Port " + comPort.PortName + " opened at " + DateTime.Now + "\n");

                DisplayData(MessageType.Normal, "Device Settings:\n");
                DisplayData(MessageType.Normal, "Baud:" + comPort.BaudRate.ToString() + "\n");
                DisplayData(MessageType.Normal, "DataBits:" + comPort.DataBits.ToString() + "\n");
                DisplayData(MessageType.Normal, "StopBits:" + comPort.StopBits.ToString() + "\n");
                DisplayData(MessageType.Normal, "Parity:" + comPort.Parity.ToString() + "\n");
                DisplayData(MessageType.Normal, "Handshake:" + comPort.Handshake.ToString() + "\n");
                DisplayData(MessageType.Normal, "DTR:" + comPort.DtrEnable.ToString() + "\n");
                DisplayData(MessageType.Normal, "Type:" + CurrentTransmissionType.ToString() + "\n");
                rt = true;

            }
            catch (Exception ex)
            {
                // No newline is added, so the next message continues on the same line.
                DisplayData(MessageType.Error, ex.Message);
                rt = false;
            }
            return rt;
        }
        #endregion OpenPort

        #region SetParityValues
        /// <summary>
        /// Fills the combo box with Parity names in exactly the form OpenPort's Enum.Parse expects.
        /// The object must be a ComboBox, or the cast throws. Items are appended, so calling this
        /// twice lists each name twice.
        /// </summary>
        public void SetParityValues(Object obj)
        {
            foreach (string str in Enum.GetNames(typeof(Parity)))
            {
                ((ComboBox)obj).Items.Add(str);
            }
        }
        #endregion SetParityValues

        #region SetStopBitValues
        public void SetStopBitValues(Object obj)
        {
            foreach (string str in Enum.GetNames(typeof(StopBits)))
            {
                ((ComboBox)obj).Items.Add(str);
            }
        }
        #endregion SetStopBitValues

        #region SetPortNamevalues
        /// <summary>
        /// Appends the port names present at the time of the call; names are not deduplicated.
        /// </summary>
        public void SetPortNameValues(Object obj)
        {
            foreach (string str in SerialPort.GetPortNames())
            {
                ((ComboBox)obj).Items.Add(str);
            }
        }
        #endregion SetPortNamevalues

        #region
        /// <summary>
        /// Fires on a SerialPort worker thread. Each chunk is shown without a newline, so in Hex
        /// mode the bytes 0x48 0x69 appear as "48 69 " and run on into the next chunk.
        /// </summary>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            switch (CurrentTransmissionType)
            {
                case TransmissionType.Text:

                    // ReadExisting decodes the buffered bytes with the port's Encoding.
                    string msg = comPort.ReadExisting();
                    DisplayData(MessageType.Incoming, msg);
                    break;

                case TransmissionType.Hex:

                    // Takes the count once, so bytes that arrive afterwards are left for the next
                    // event.
                    int numBytes = comPort.BytesToRead;
                    byte[] comBuffer = new byte[numBytes];
                    comPort.Read(comBuffer, 0, numBytes);
                    DisplayData(MessageType.Incoming, ByteToHex(comBuffer));

                    break;

                default:

                    string def_msg = comPort.ReadExisting();
                    DisplayData(MessageType.Incoming, def_msg);


                    break;
            }
        }
        #endregion


    }
}
