using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace iLearn.Tests
{
    // Plays the IR learner device inside a test: a listener on this machine whose commands and
    // replies the test reads and writes itself.
    public class DeviceListener : IDisposable
    {
        private TcpListener listener;

        public DeviceListener(int iPort)
        {
            listener = new TcpListener(IPAddress.Loopback, iPort);
            listener.Start();
        }

        public string Address => IPAddress.Loopback.ToString();
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public NetworkStream Accept() => listener.AcceptTcpClient().GetStream();

        public static string ReadCommand(NetworkStream stream)
        {
            var sbCommand = new StringBuilder();
            int iByte;
            while ((iByte = stream.ReadByte()) >= 0 && iByte != '\r')
                sbCommand.Append((char)iByte);
            return sbCommand.ToString();
        }

        public static void Write(NetworkStream stream, string strText)
        {
            byte[] data = Encoding.ASCII.GetBytes(strText);
            stream.Write(data, 0, data.Length);
        }

        // Replies come in on their own time, so the check waits a while for them.
        public static void WaitUntil(Func<bool> condition, Action pump = null)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                pump?.Invoke();
                Thread.Sleep(20);
            }
        }

        public void Dispose() => listener.Stop();
    }
}
