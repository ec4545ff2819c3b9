using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace iLearn.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void LearnedCode_LandsInTheCodeBoxAndConvertsToCCF()
        {
            // Without a sound card Mono's sound player never ends and keeps a thread busy, so ALSA's
            // null device stands in for one.
            string strAlsaConf = Path.Combine(Path.GetTempPath(), "iLearn.Tests.asound.conf");
            File.WriteAllText(strAlsaConf, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", strAlsaConf);

            using (var device = new DeviceListener(GCConnect.GCConnect.PORT_NUM))
            using (var form = new MainForm())
            {
                form.Show();
                Control Find(string strName) => form.Controls.Find(strName, true)[0];

                Find("txtAddress").Text = device.Address;
                ((Button)Find("btnConnect")).PerformClick();
                NetworkStream stream = device.Accept();
                device.Accept();

                // Learn waits for the reply, so the device answers from another thread.
                Task.Run(() =>
                {
                    DeviceListener.ReadCommand(stream);
                    DeviceListener.Write(stream, "IR Learner Enabled\r");
                });
                ((Button)Find("btnLearn")).PerformClick();
                Assert.Equal("Stop", Find("btnLearn").Text);

                DeviceListener.Write(stream, "sendir,1:1,1,38000,1,1,343,171\r");
                DeviceListener.WaitUntil(() => Find("txtCode").Text != "", Application.DoEvents);
                Assert.Equal("sendir,1:1,1,38000,1,1,343,171", Find("txtCode").Text);

                ((Button)Find("btnCCF")).PerformClick();
                Assert.Equal("0000 006D 0000 0001 0157 00AB", Find("txtOutput").Text);
            }
        }
    }
}
