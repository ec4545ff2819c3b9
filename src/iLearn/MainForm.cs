using System;
using System.Media;
using System.Windows.Forms;
using iLearn.Properties;

namespace iLearn
{
    public partial class MainForm : Form
    {
        // Channel 0 carries the learner commands and the learned codes, channel 1 the codes sent
        // back to try them.
        private GCConnect.GCConnect gcConnect = new GCConnect.GCConnect();
        private GCConverter gcConverter = new GCConverter();
        // Made once, so the sound is read out of the resources only once.
        private SoundPlayer sndDingDong = new SoundPlayer(Resources.DingDong);
        private bool bConnected = false;
        private bool bLearning = false;

        public MainForm()
        {
            InitializeComponent();
            this.Text = Resources.AppName;
            this.Icon = Resources.App;
        }

        private void SetConnected(bool bState)
        {
            bConnected = bState;
            btnConnect.Text = bState ? "Disconnect" : "Connect";
            txtAddress.Enabled = !bState;
            btnLearn.Enabled = bState;
            btnSend.Enabled = bState;
            lblStatus.Text = bState ? "Connected to " + txtAddress.Text : "Disconnected";
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (bConnected)
            {
                // The learner is released first, so the device does not keep it for a closed
                // connection.
                if (bLearning)
                    StopLearning();
                gcConnect.DisconnectTcp(0);
                gcConnect.DisconnectTcp(1);
                SetConnected(false);
            }
            else if (gcConnect.ConnectTcp(txtAddress.Text, GCConnect.GCConnect.PORT_NUM, 0)
                && gcConnect.ConnectTcp(txtAddress.Text, GCConnect.GCConnect.PORT_NUM, 1))
                SetConnected(true);
            else
                MessageBox.Show("Could not connect to " + txtAddress.Text + ".", Resources.AppName);
        }

        private void btnLearn_Click(object sender, EventArgs e)
        {
            if (bLearning)
            {
                StopLearning();
                return;
            }
            if (!gcConnect.SendgetIRL())
            {
                MessageBox.Show("IR Learner Unavailable", Resources.AppName);
                return;
            }
            // The reply to get_IRL is dropped, so the timer sees only learned codes.
            gcConnect.ClearOutputBuffer(0);
            tmrLearn.Start();
            bLearning = true;
            btnLearn.Text = "Stop";
        }

        private void StopLearning()
        {
            gcConnect.SendStopIRL();
            tmrLearn.Stop();
            bLearning = false;
            btnLearn.Text = "Learn";
        }

        private void tmrLearn_Tick(object sender, EventArgs e)
        {
            // A code split across reads is left until its closing carriage return arrives.
            string strData = gcConnect.GetResponseData(0);
            if (!strData.EndsWith("\r"))
                return;
            strData = strData.TrimEnd('\r');
            txtCode.Text = strData.Substring(strData.LastIndexOf('\r') + 1);
            gcConnect.ClearOutputBuffer(0);
            sndDingDong.Play();
        }

        private void btnGC_Click(object sender, EventArgs e)
        {
            txtOutput.Text = gcConverter.GCIRtoGC(txtCode.Text, txtRepeat.Text, txtModule.Text, txtConnector.Text, txtOffset.Text, "");
        }

        private void btnCCF_Click(object sender, EventArgs e)
        {
            txtOutput.Text = gcConverter.GCtoCCF(txtCode.Text);
        }

        private void btnCompress_Click(object sender, EventArgs e)
        {
            txtOutput.Text = gcConverter.CompressGCFormat(txtCode.Text, txtRepeat.Text, txtModule.Text, txtConnector.Text, "");
        }

        private void btnUncompress_Click(object sender, EventArgs e)
        {
            txtOutput.Text = gcConverter.UncompressGCIR(txtCode.Text, "");
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            gcConnect.ClearOutputBuffer(1);
            // The device takes every command ended by a carriage return.
            gcConnect.SendData(gcConverter.GCIRtoGC(txtCode.Text, txtRepeat.Text, txtModule.Text, txtConnector.Text, txtOffset.Text, "\r"), 1);
            tmrReply_Tick(sender, e);
            tmrReply.Start();
        }

        private void tmrReply_Tick(object sender, EventArgs e)
        {
            // The reply arrives on its own time, so the status line is refreshed until it is whole.
            string strReply = gcConnect.GetResponseData(1);
            lblStatus.Text = "Sent: " + gcConnect.GetLastCommandSent(1).TrimEnd('\r') + "    Reply: " + strReply.TrimEnd('\r');
            if (strReply.EndsWith("\r"))
                tmrReply.Stop();
        }
    }
}
