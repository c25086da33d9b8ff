using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;

namespace WelveLio
{
    /// <summary>
    /// Streams variable values between the Data Interface and the running profile over two named
    /// pipes, one line "name=value" per value.
    /// </summary>
    public class VariableStreamManager
    {
        // While false, values sent by the running profile are left alone (the user is editing)
        public bool watching = true;

        private Dictionary<string, Variable> variables;
        private string inStream, outStream;
        private NamedPipeClientStream inPipe, outPipe;
        private StreamWriter writer;
        private Thread reader;
        private int connectTimeout = 500;   // ms to wait for each pipe of the running profile

        /// <param name="variables">The variables to keep up to date</param>
        /// <param name="inStream">Pipe the running profile writes</param>
        /// <param name="outStream">Pipe the running profile reads</param>
        public VariableStreamManager(Dictionary<string, Variable> variables, string inStream, string outStream)
        {
            this.variables = variables;
            this.inStream = inStream;
            this.outStream = outStream;
        }

        /// <summary>
        /// Connect to the running profile. When no profile is running, it stays disconnected.
        /// </summary>
        public void connect()
        {
            try
            {
                inPipe = new NamedPipeClientStream(".", inStream, PipeDirection.In);
                outPipe = new NamedPipeClientStream(".", outStream, PipeDirection.Out);
                inPipe.Connect(connectTimeout);
                outPipe.Connect(connectTimeout);
                writer = new StreamWriter(outPipe);
                writer.AutoFlush = true;

                reader = new Thread(readValues);
                reader.IsBackground = true;
                reader.Start(new StreamReader(inPipe));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                disconnect();
            }
        }

        public void disconnect()
        {
            if (inPipe != null) inPipe.Dispose();
            if (outPipe != null) outPipe.Dispose();
            inPipe = null;
            outPipe = null;
            writer = null;
        }

        /// <summary>
        /// Both pipes are connected, and the running profile has not ended its stream
        /// </summary>
        public bool isConnected()
        {
            return inPipe != null && outPipe != null && inPipe.IsConnected && outPipe.IsConnected && reader.IsAlive;
        }

        /// <summary>
        /// Send the value of every variable whose input was changed
        /// </summary>
        public void updateVariables()
        {
            foreach (KeyValuePair<string, Variable> pair in variables)
            {
                DataInput input = pair.Value.dataInput;
                if (input != null && input.valueChanged())
                {
                    input.updateVariable();
                    try
                    {
                        writer.WriteLine(pair.Key + "=" + pair.Value.Value);
                    }
                    catch (Exception ex)
                    {
                        // not connected: the status shows it
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reader thread: applies each "name=value" line of the running profile until it ends
        /// </summary>
        private void readValues(object stream)
        {
            try
            {
                StreamReader lines = (StreamReader)stream;
                string line;
                while ((line = lines.ReadLine()) != null)
                {
                    int split = line.IndexOf('=');
                    Variable v;
                    if (split < 0 || !variables.TryGetValue(line.Substring(0, split), out v))
                        continue;
                    string value = line.Substring(split + 1);
                    if (v.dataInput == null)
                    {
                        if (watching) v.Value = value;
                        continue;
                    }

                    // Values can arrive before the window is shown
                    Form form = v.dataInput.form;
                    while (!form.IsHandleCreated && !form.IsDisposed)
                        Thread.Sleep(50);
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        if (watching)
                        {
                            v.Value = value;
                            v.dataInput.updateInput(value);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // the pipe was closed, or the form is gone
                System.Console.WriteLine(ex.Message);
            }
        }
    }
}
