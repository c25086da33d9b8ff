// Stand-in for the running profile, the program that the Data Interface watches; it is not part of
// this code. It serves the two pipes of VariableStreamManager: each "name=value" line typed on
// standard input goes to the Data Interface, and each line the Data Interface sends is printed.
// When the Data Interface disconnects, it waits for the next connection.
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

class RunningProfile
{
    static StreamWriter toDataInterface;

    static void Main()
    {
        Thread typing = new Thread(SendTypedLines);
        typing.IsBackground = true;
        typing.Start();

        while (true)
        {
            using (NamedPipeServerStream outPipe = new NamedPipeServerStream("runningProfileVarStream", PipeDirection.Out))
            using (NamedPipeServerStream inPipe = new NamedPipeServerStream("dataWatcherVarStream", PipeDirection.In))
            {
                Console.WriteLine("Waiting for the Data Interface...");
                outPipe.WaitForConnection();
                inPipe.WaitForConnection();
                StreamWriter writer = new StreamWriter(outPipe);
                writer.AutoFlush = true;
                toDataInterface = writer;
                Console.WriteLine("Connected. Type name=value lines to send them.");

                StreamReader reader = new StreamReader(inPipe);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine("received: " + line);
                }
                toDataInterface = null;
                Console.WriteLine("The Data Interface disconnected.");
            }
        }
    }

    static void SendTypedLines()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                toDataInterface.WriteLine(line);
            }
            catch (Exception)
            {
                Console.WriteLine("not sent: no Data Interface is connected");
            }
        }
    }
}
