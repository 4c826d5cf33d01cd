using System;
using System.Net;
using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    // Dialog for the target board's IP address and port
    public partial class IPAddressForm : Form
    {
        public IPAddressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog with the given address and port; on OK the entered values are written
        /// back, otherwise both stay as they were.
        /// </summary>
        public DialogResult ShowDialog(ref IPAddress ip, ref int port)
        {
            textBoxIP.Text = ip.ToString();
            textBoxPort.Text = port.ToString();
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                ip = IPAddress.Parse(textBoxIP.Text);
                port = int.Parse(textBoxPort.Text);
            }
            return result;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            int port;
            if (!IPAddress.TryParse(textBoxIP.Text, out ip) || !int.TryParse(textBoxPort.Text, out port) || port < 1 || port > 65535)
            {
                MessageBox.Show("Please enter a valid IP address and port!", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
