using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// The CPU time that a closed connection costs is read off the whole process, so no other test runs
// beside it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iLearn.Tests
{
    public class GCConnectTests
    {
        private GCConnect.GCConnect gcConnect = new GCConnect.GCConnect();

        [Fact]
        public void ConnectTcp_IsFalseWhereNothingListens()
        {
            var device = new DeviceListener(0);
            // The port is taken while the listener is bound; once stopped it reports port 0.
            int iPort = device.Port;
            Assert.True(gcConnect.ConnectTcp(device.Address, iPort, 0));
            device.Dispose();
            Assert.False(gcConnect.ConnectTcp(device.Address, iPort, 1));
        }

        [Fact]
        public async Task SendgetIRL_TellsEnabledFromUnavailable_AndSendStopIRLStops()
        {
            using (var device = new DeviceListener(0))
            {
                Assert.True(gcConnect.ConnectTcp(device.Address, device.Port, 0));
                NetworkStream stream = device.Accept();
                foreach (var strReply in new[] { "IR Learner Enabled\r", "IR Learner Unavailable\r" })
                {
                    var taskDevice = Task.Run(() =>
                    {
                        Assert.Equal("get_IRL", DeviceListener.ReadCommand(stream));
                        DeviceListener.Write(stream, strReply);
                    });
                    Assert.Equal(strReply == "IR Learner Enabled\r", gcConnect.SendgetIRL());
                    await taskDevice;
                }
                gcConnect.SendStopIRL();
                Assert.Equal("stop_IRL", DeviceListener.ReadCommand(stream));
            }
        }

        [Fact]
        public void ConnectTcp_ReadsNoMoreOnceTheDeviceCloses()
        {
            using (var device = new DeviceListener(0))
            {
                Assert.True(gcConnect.ConnectTcp(device.Address, device.Port, 0));
                device.Accept().Close();
                Assert.True(gcConnect.ConnectTcp(device.Address, device.Port, 1));
                device.Accept().Close();
                Thread.Sleep(200);

                // A read restarted on a closed connection returns at once, again and again.
                Process process = Process.GetCurrentProcess();
                TimeSpan tsBefore = process.TotalProcessorTime;
                Thread.Sleep(1000);
                process.Refresh();
                Assert.InRange((process.TotalProcessorTime - tsBefore).TotalMilliseconds, 0, 300);
            }
        }

        [Fact]
        public void SendData_OnChannelOneKeepsItsCommandAndReplyApart()
        {
            using (var device = new DeviceListener(0))
            {
                Assert.True(gcConnect.ConnectTcp(device.Address, device.Port, 0));
                device.Accept();
                Assert.True(gcConnect.ConnectTcp(device.Address, device.Port, 1));
                NetworkStream stream = device.Accept();

                gcConnect.SendData("sendir,1:1,1,38000,1,1,343,171\r", 1);
                Assert.Equal("sendir,1:1,1,38000,1,1,343,171", DeviceListener.ReadCommand(stream));
                Assert.Equal("sendir,1:1,1,38000,1,1,343,171\r", gcConnect.GetLastCommandSent(1));
                Assert.Equal("", gcConnect.GetLastCommandSent(0));

                DeviceListener.Write(stream, "completeir,1:1,1\r");
                DeviceListener.WaitUntil(() => gcConnect.GetResponseData(1) != "");
                Assert.Equal("completeir,1:1,1\r", gcConnect.GetResponseData(1));
                Assert.Equal("", gcConnect.GetResponseData(0));
                gcConnect.ClearOutputBuffer(1);
                Assert.Equal("", gcConnect.GetResponseData(1));
            }
        }
    }
}
