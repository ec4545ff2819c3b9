using System;
using System.Net.Sockets;

namespace GCConnect
{
    /// <summary>
    /// Holds two independent TCP channels selected by ix. 0 picks the first set of fields and any
    /// other value picks the second, each with its own receive buffer, reply text and last command.
    /// </summary>
    public class GCConnect
    {
        private const int READ_BUFFER_SIZE = 255;
        public const int PORT_NUM = 4998;
        private const int UI_CONNECTED = 1;
        private const int UI_DISCONNECTED = 0;

        private TcpClient tcpConn;
        private TcpClient tcpConn1;

        public NetworkStream MyStream;
        public NetworkStream MyStream1;

        private byte[] readBuffer = new byte[READ_BUFFER_SIZE];
        private byte[] readBuffer1 = new byte[READ_BUFFER_SIZE];

        private string strOutputBuffer;
        private string strOutputBuffer1;
        private string strLastCommandSent;
        private string strLastCommandSent1;

        public GCConnect()
        {
            this.strOutputBuffer = "";
            this.strLastCommandSent = "";
            this.strOutputBuffer1 = "";
            this.strLastCommandSent1 = "";
        }

        // Reset the string to empty. The lock is shared with the appends in DoRead and DoRead1, so
        // text arriving meanwhile cannot bring back what was cleared.
        public void ClearOutputBuffer(int ix)
        {
            lock (this)
            {
                if (ix == 0)
                    this.strOutputBuffer = "";
                else
                    this.strOutputBuffer1 = "";
            }
        }

        /// <summary>
        /// Returns everything received on the channel since the last ClearOutputBuffer, not only
        /// the latest reply.
        /// </summary>
        public string GetResponseData(int ix)
        {
            if (ix == 0)
            {
                if (this.strOutputBuffer.Length > 0)
                    return this.strOutputBuffer;
                return "";
            }
            else
                return this.strOutputBuffer1;
        }

        public string GetLastCommandSent(int ix)
        {
            if (ix == 0)
                return this.strLastCommandSent;
            else
                return this.strLastCommandSent1;
        }

        public void DisconnectTcp(int ix)
        {
            if (ix == 0)
            {
                this.tcpConn.Close();
            }
            else
            {
                this.tcpConn1.Close();
            }
        }

        public bool ConnectTcp(string strIPAddr, int cPort, int ix)
        {
            // Emptied before connecting, so text from an earlier session on this channel is not
            // returned after reconnecting.
            ClearOutputBuffer(ix);
            // Only a null host or a socket failure is reported as false; other exceptions
            // propagate to the caller.
            try
            {
                if (ix == 0)
                {
                    this.tcpConn = new TcpClient(strIPAddr, cPort);
                    this.MyStream = this.tcpConn.GetStream();
                    // Starts the receive loop. DoRead keeps appending incoming text to this
                    // channel's reply string until the server closes or an exception ends the loop.
                    this.MyStream.BeginRead(this.readBuffer, 0, this.readBuffer.Length, new AsyncCallback(this.DoRead), null);
                    return true;
                }
                else
                {
                    this.tcpConn1 = new TcpClient(strIPAddr, cPort);
                    this.MyStream1 = this.tcpConn1.GetStream();
                    this.MyStream1.BeginRead(this.readBuffer1, 0, this.readBuffer1.Length, new AsyncCallback(this.DoRead1), null);
                    return true;
                }
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void DoRead(IAsyncResult ar)
        {
            try
            {
                var BytesRead = this.MyStream.EndRead(ar);
                if (BytesRead < 1)
                {
                    // No bytes read means the server closed the connection, so no further read is
                    // started; each would end at once with no bytes again.
                    return;
                }
                else
                {
                    // ASCII decoding turns each received byte into one character. A reply split
                    // across reads is rejoined by the appending below.
                    string tempStr = System.Text.Encoding.ASCII.GetString(readBuffer, 0, BytesRead);
                    lock (this)
                        this.strOutputBuffer += tempStr;

                    // Start a new asynchronous read into readBuffer.
                    this.MyStream.BeginRead(this.readBuffer, 0, this.readBuffer.Length, new AsyncCallback(this.DoRead), null);
                }
            }
            catch (Exception)
            {
            }
        }

        private void DoRead1(IAsyncResult ar)
        {
            try
            {
                var BytesRead = this.MyStream1.EndRead(ar);
                if (BytesRead < 1)
                {
                    // No bytes read means the server closed the connection, so no further read is
                    // started; each would end at once with no bytes again.
                    return;
                }
                else
                {
                    string tempStr = System.Text.Encoding.ASCII.GetString(readBuffer1, 0, BytesRead);
                    lock (this)
                        this.strOutputBuffer1 += tempStr;

                    // Start a new asynchronous read into readBuffer1.
                    this.MyStream1.BeginRead(this.readBuffer1, 0, this.readBuffer1.Length, new AsyncCallback(this.DoRead1), null);
                }
            }
            catch (Exception)
            {
            }
        }

        public void SendData(string message, int ix)
        {
            if (ix == 0)
            {
                Byte[] data = System.Text.Encoding.ASCII.GetBytes(message);

                // Get a client stream for reading and writing.
                NetworkStream stream = tcpConn.GetStream();

                // Send the message to the connected TcpServer.
                stream.Write(data, 0, data.Length);
                // Recorded only after Write returns, so a failed write keeps the previous command.
                this.strLastCommandSent = message;
            }
            else
            {
                Byte[] data = System.Text.Encoding.ASCII.GetBytes(message);

                // Get a client stream for reading and writing.
                NetworkStream stream = tcpConn1.GetStream();

                // Send the message to the connected TcpServer.
                stream.Write(data, 0, data.Length);
                this.strLastCommandSent1 = message;
            }
        }

        //
        // Methods to support GC.
        //
        public bool SendgetIRL()
        {
            // Clearing first ensures the check below sees only the reply to this command, not
            // earlier traffic.
            this.ClearOutputBuffer(0);
            this.SendData("get_IRL\r", 0);
            string strResponse = "";

            // The loop polls the accumulated reply text until it contains "IR". Any reply
            // mentioning "IR" ends the wait, and only "IR Learner Unavailable" then counts as
            // failure.
            while (!strResponse.Contains("IR"))
            {
                strResponse = this.GetResponseData(0);
            }
            if (strResponse.Contains("IR Learner Unavailable"))
                return false;
            return true;
        }

        public void SendStopIRL()
        {
            // Sent on channel 0 only, and every command ends with a carriage return.
            SendData("stop_IRL\r", 0);
        }
    }
}
