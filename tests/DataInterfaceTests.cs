/*
 * Tests that load a profile into a DataWatcher and check its rows, edit mode, start-up failure,
 * pipe traffic and saving. Each test opens a StartFolder before any watcher and disposes it last.
 * The profile comes from the folder's profiles directory, "sample" unless a test writes its own.
 * The pipe test plays the running profile with two named pipe servers: one feeds "name=value"
 * lines to the watcher and one receives the watcher's edits.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// The sample profile in the Data Interface. The test plays the running profile with its own
    /// pipe servers.
    /// </summary>
    public class DataInterfaceTests
    {
        /// <summary>
        /// With no pipe server listening, the watcher opens unconnected. Its five sample variables
        /// are still built as rows, each with a label, an input and a description.
        /// </summary>
        [Fact]
        public void ProfileLoadsIntoRowsWithoutRunningProfile()
        {
            using (new StartFolder())
            using (DataWatcher watcher = new DataWatcher("sample"))
            {
                Assert.False(watcher.varStream.isConnected());
                Assert.Equal(5, watcher.Variables.Count);

                DataInput speed = watcher.Variables["speed"].dataInput;
                Assert.Equal("100", ((TextBox)speed.input).Text);
                Assert.Equal("speed", speed.label.Text);
                Assert.Equal("Motor speed (rpm)", speed.description.Text);
                // Equal Top values mean label and input sit on one row.
                Assert.Equal(speed.label.Top, speed.input.Top);

                DataInput led = watcher.Variables["ledOn"].dataInput;
                Assert.IsType<CheckBox>(led.input);
                Assert.False(((CheckBox)led.input).Checked);
                // ledOn is shown as a checkbox, and its row lies below the speed row.
                Assert.True(led.input.Top > speed.input.Top);

                // Edit unlocks the inputs, but never a final var
                Ui.Click(watcher, "bttnPause_Click");
                Assert.False(((TextBox)speed.input).ReadOnly);
                Assert.True(led.input.Enabled);
                Assert.True(((TextBox)watcher.Variables["firmware"].dataInput.input).ReadOnly);
            }
        }

        /// <summary>
        /// The config written here gives angle a visible attribute of 'yes'. Construction must
        /// raise exactly one message box, and the watcher must still come up usable.
        /// </summary>
        [Fact]
        public void ProfileThatFailsToSetUpIsReportedAndOpensDisconnected()
        {
            using (StartFolder folder = new StartFolder())
            {
                Directory.CreateDirectory(Path.Combine(folder.Path, "profiles", "broken"));
                File.WriteAllText(Path.Combine(folder.Path, "profiles", "broken", "config.xml"),
                    "<variables><var name='speed' value='1' /><var name='angle' value='2' visible='yes' /><var name='arm' value='3' /></variables>");
                // The watcher is assigned inside the lambda so message boxes raised by its
                // constructor can be closed. The using block that follows still disposes it.
                DataWatcher watcher = null;
                Assert.Single(Ui.CloseMessageBoxes(() => watcher = new DataWatcher("broken")));
                using (watcher)
                {
                    watcher.Show();
                    // The status label is waited on because it changes only after Show.
                    Assert.True(Ui.WaitFor(() => Ui.Get<Label>(watcher, "lblStatus").Text == "Not Connected"));
                    Ui.Click(watcher, "bttnPause_Click");
                    // Edit mode unlocks the inputs even in a watcher whose setup failed.
                    Assert.False(((TextBox)watcher.Variables["speed"].dataInput.input).ReadOnly);
                    watcher.Close();
                }
            }
        }

        [Fact]
        public void RunningProfileValuesShowAndEditsAreSent()
        {
            using (new StartFolder())
            using (NamedPipeServerStream profileOut = new NamedPipeServerStream("runningProfileVarStream", PipeDirection.Out))
            using (NamedPipeServerStream profileIn = new NamedPipeServerStream("dataWatcherVarStream", PipeDirection.In))
            {
                // WaitForConnection blocks, so both waits run on a task started before the watcher
                // is built, which connects to them.
                Task connected = Task.Run(() => { profileOut.WaitForConnection(); profileIn.WaitForConnection(); });
                using (DataWatcher watcher = new DataWatcher("sample"))
                {
                    // The watcher must connect to both pipes within 5 s.
                    Assert.True(connected.Wait(5000));
                    StreamWriter send = new StreamWriter(profileOut);
                    // AutoFlush sends each WriteLine through the pipe at once rather than holding
                    // it in the writer's buffer.
                    send.AutoFlush = true;
                    Assert.True(watcher.varStream.isConnected());
                    Control.CheckForIllegalCrossThreadCalls = true;   // as under a debugger: a control changed from another thread throws
                    watcher.Show();   // incoming values and the status are applied on the window's thread
                    Label status = Ui.Get<Label>(watcher, "lblStatus");
                    Assert.True(Ui.WaitFor(() => status.Text == "Connected"));
                    Assert.False(Ui.Get<Button>(watcher, "bttnConnect").Visible);
                    TextBox speed = (TextBox)watcher.Variables["speed"].dataInput.input;
                    CheckBox led = (CheckBox)watcher.Variables["ledOn"].dataInput.input;

                    send.WriteLine("speed=42");
                    send.WriteLine("ledOn=true");
                    // The test waits for ledOn, the later line, then checks speed at once, relying
                    // on lines being applied in the order they were sent.
                    Assert.True(Ui.WaitFor(() => led.Checked));
                    Assert.Equal("42", speed.Text);
                    Assert.Equal("42", watcher.Variables["speed"].Value);

                    // while editing, values of the running profile are left alone
                    Ui.Click(watcher, "bttnPause_Click");
                    send.WriteLine("speed=7");
                    // A value sent while editing changes neither the shown text nor the Value,
                    // which stays at 42.
                    Assert.False(Ui.WaitFor(() => speed.Text == "7", 1));
                    Assert.Equal("42", watcher.Variables["speed"].Value);

                    ((TextBox)watcher.Variables["angle"].dataInput.input).Text = "45";
                    // Update commits the edited text to Value, locks the input again and sends the
                    // change.
                    Ui.Click(watcher, "bttnUpdate_Click");
                    Assert.Equal("45", watcher.Variables["angle"].Value);
                    Assert.True(((TextBox)watcher.Variables["angle"].dataInput.input).ReadOnly);

                    watcher.varStream.disconnect();
                    // ReadToEnd returns only once disconnect closes the watcher's end. The text
                    // shows that only the changed variable was sent, as one "\n"-terminated line.
                    Assert.Equal("angle=45\n", new StreamReader(profileIn).ReadToEnd());
                    Assert.False(watcher.varStream.isConnected());
                    Assert.True(Ui.WaitFor(() => status.Text == "Not Connected"));
                    // The connect button, hidden while connected, comes back once the link drops.
                    Assert.True(Ui.Get<Button>(watcher, "bttnConnect").Visible);
                    watcher.Close();
                }
            }
        }

        /// <summary>
        /// Saving writes the edited values to config.xml and first copies the previous file to
        /// config.default.xml. A fresh watcher reads the saved values back: a checked box is stored
        /// as "true", the unedited firmware stays "1.0", and there are still five variables.
        /// </summary>
        [Fact]
        public void SaveWritesConfigAndKeepsThePreviousOne()
        {
            using (StartFolder folder = new StartFolder())
            using (DataWatcher watcher = new DataWatcher("sample"))
            {
                string profile = Path.Combine(folder.Path, "profiles", "sample");
                string before = File.ReadAllText(Path.Combine(profile, "config.xml"));
                Ui.Click(watcher, "bttnPause_Click");
                ((TextBox)watcher.Variables["robotName"].dataInput.input).Text = "crawler";
                ((CheckBox)watcher.Variables["ledOn"].dataInput.input).Checked = true;
                Ui.Click(watcher, "bttnSaveConfig_Click");

                Assert.Equal(before, File.ReadAllText(Path.Combine(profile, "config.default.xml")));
                using (DataWatcher reloaded = new DataWatcher("sample"))
                {
                    Assert.Equal("crawler", reloaded.Variables["robotName"].Value);
                    Assert.Equal("true", reloaded.Variables["ledOn"].Value);
                    Assert.Equal("1.0", reloaded.Variables["firmware"].Value);
                    Assert.Equal(5, reloaded.Variables.Count);
                }
            }
        }
    }
}
