/*
 * Drives the main window's serial terminal against a pseudo-terminal that device.sh creates at a
 * path inside the start folder. Bytes the window sends are read back from the script's standard
 * output. The test opens the port, checks the settings printed, sends text and then hex, checks
 * the odd-digit error and closes the port. The script's process is killed even when an assertion
 * fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelveLio.Versioning;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// Through the device stand-in, stubs/device/device.sh. The test run needs its ptyioctl.so in
    /// LD_PRELOAD, as the README's test command sets it.
    /// </summary>
    public class SerialTerminalTests
    {
        /// <summary>
        /// ReadAsync may return fewer bytes than asked, so the loop reads until count bytes arrive.
        /// For example, with count 5 and a first read of 3, the next read asks for 2 at offset 3.
        /// Each read has 5 s.
        /// </summary>
        static byte[] Receive(Stream device, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0; read < count;)
            {
                Task<int> next = device.ReadAsync(bytes, read, count - read);
                Assert.True(next.Wait(5000), "nothing arrived at the device");
                read += next.Result;
            }
            return bytes;
        }

        [Fact]
        public void OpenSendTextAndHexClose()
        {
            // Walks up from the test binaries until a folder holding "stubs" is found.
            // TrimEnd('/') matters because GetDirectoryName of a path with a trailing slash only
            // drops the slash.
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            using (StartFolder folder = new StartFolder())
            {
                string port = Path.Combine(folder.Path, "device");
                ProcessStartInfo start = new ProcessStartInfo("sh", Path.Combine(stubs, "stubs", "device", "device.sh") + " " + port);
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                using (Process device = Process.Start(start))
                using (WelveLio window = new WelveLio(new VersionManager()))
                {
                    try
                    {
                        // The script is given the port path, and the port is used only once that
                        // file exists.
                        Assert.True(Ui.WaitFor(() => File.Exists(port)), "the device did not start");
                        window.Show();
                        RichTextBox display = Ui.Get<RichTextBox>(window, "rtbDisplay");
                        Ui.Get<ComboBox>(window, "cbPort").Text = port;
                        Ui.Click(window, "bttnOpen_Click");
                        Assert.Contains("Port " + port + " opened at", display.Text);
                        // Opening prints the defaults: 9600 baud, 8 data bits, one stop bit, no
                        // parity or handshake, DTR off and Text type.
                        Assert.Contains("Baud:9600\nDataBits:8\nStopBits:One\nParity:None\nHandshake:None\nDTR:False\nType:Text", display.Text);

                        Ui.Get<TextBox>(window, "tbSend").Text = "Hello";
                        Ui.Click(window, "bttnSend_Click");
                        Assert.Equal("Hello", System.Text.Encoding.ASCII.GetString(Receive(device.StandardOutput.BaseStream, 5)));

                        // Open is clicked again after choosing Hex and before the hex send.
                        Ui.Get<ComboBox>(window, "cbType").SelectedItem = "Hex";
                        Ui.Click(window, "bttnOpen_Click");
                        Ui.Get<TextBox>(window, "tbSend").Text = "48 69";
                        Ui.Click(window, "bttnSend_Click");
                        // "48 69" is sent as the two bytes 0x48 and 0x69. The display echoes each
                        // byte as two digits and a space, then a newline.
                        Assert.Equal(new byte[] { 0x48, 0x69 }, Receive(device.StandardOutput.BaseStream, 2));
                        Assert.EndsWith("48 69 \n", display.Text);

                        // Three digits cannot form whole bytes, so the send is refused with this
                        // message.
                        Ui.Get<TextBox>(window, "tbSend").Text = "486";
                        Ui.Click(window, "bttnSend_Click");
                        Assert.EndsWith("The hexadecimal string must have an even number of digits.", display.Text);

                        Ui.Click(window, "bttnClose_Click");
                        Assert.Contains("Port closed at", display.Text);
                    }
                    finally
                    {
                        // Killing in finally stops the script from outliving a failed assertion.
                        device.Kill();
                    }
                }
            }
        }
    }
}
