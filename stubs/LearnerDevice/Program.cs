// A plain stand-in for the IR learner device, not the device itself. It listens on 127.0.0.1,
// port 4998 or the port given as its one argument, and serves several connections at once.
// Commands end with a carriage return:
//   get_IRL      the connection takes the learner when no other one holds it
//   stop_IRL     the connection lets the learner go; closing the connection does too
//   sendir,...   the code is printed as sent IR and acknowledged with completeir,M:C,ID
// Each line typed on standard input plays a code learned from a remote: it goes to the
// connection holding the learner, or is reported as dropped.
using System.Net;
using System.Net.Sockets;
using System.Text;

int iPort = args.Length > 0 ? int.Parse(args[0]) : 4998;
object lockLearner = new object();
NetworkStream? streamLearner = null;

var listener = new TcpListener(IPAddress.Loopback, iPort);
listener.Start();
Console.WriteLine($"IR learner device stand-in on 127.0.0.1:{iPort}. Type a code to learn it.");

// Standard input is read beside the listener, and its end leaves the listener running.
_ = Task.Run(() =>
{
    string? strCode;
    while ((strCode = Console.ReadLine()) != null)
    {
        lock (lockLearner)
        {
            if (streamLearner == null)
            {
                Console.WriteLine("No connection holds the learner; code dropped.");
                continue;
            }
            Send(streamLearner, strCode);
        }
        Console.WriteLine("Learned code sent: " + strCode);
    }
});

while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
    NetworkStream stream = client.GetStream();
    Console.WriteLine("Connected: " + client.Client.RemoteEndPoint);
    string strPending = "";
    byte[] buffer = new byte[1024];
    try
    {
        int iRead;
        while ((iRead = stream.Read(buffer, 0, buffer.Length)) > 0)
        {
            // A command may arrive in pieces, or several in one read.
            strPending += Encoding.ASCII.GetString(buffer, 0, iRead);
            int iEnd;
            while ((iEnd = strPending.IndexOf('\r')) >= 0)
            {
                Answer(stream, strPending.Substring(0, iEnd).Trim());
                strPending = strPending.Substring(iEnd + 1);
            }
        }
    }
    catch (IOException)
    {
    }
    lock (lockLearner)
    {
        if (streamLearner == stream)
            streamLearner = null;
    }
    Console.WriteLine("Closed: " + client.Client.RemoteEndPoint);
    client.Close();
}

void Answer(NetworkStream stream, string strCommand)
{
    lock (lockLearner)
    {
        if (strCommand == "get_IRL")
        {
            if (streamLearner != null && streamLearner != stream)
            {
                Send(stream, "IR Learner Unavailable");
                return;
            }
            streamLearner = stream;
            Send(stream, "IR Learner Enabled");
        }
        else if (strCommand == "stop_IRL")
        {
            if (streamLearner == stream)
                streamLearner = null;
            Send(stream, "IR Learner Disabled");
        }
        else if (strCommand.StartsWith("sendir,"))
        {
            string[] strFields = strCommand.Split(',');
            Console.WriteLine("IR sent: " + strCommand);
            Send(stream, "completeir," + strFields[1] + "," + (strFields.Length > 2 ? strFields[2] : ""));
        }
        else
            Console.WriteLine("Unknown command ignored: " + strCommand);
    }
}

// Writes are made under lockLearner, so a learned code and a reply never interleave.
void Send(NetworkStream stream, string strLine)
{
    byte[] data = Encoding.ASCII.GetBytes(strLine + "\r");
    try
    {
        stream.Write(data, 0, data.Length);
    }
    catch (IOException)
    {
    }
}
