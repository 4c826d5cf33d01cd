using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Sockets;

namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Each KeyPress handler in this file applies the same rule to its text box. Enter ends the
        /// input the same way leaving the box does.
        /// </summary>
        private void textBoxEditorFPGASlotId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorFPGAFrameName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorFPGALength_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorFPGAData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorMCUSlotId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorMCUFrameName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorMCULength_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorMCUData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }

        private void textBoxEditorMCUBaseCycle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This enables the textboxes to be validated when the enter key is pressed while typing input
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                (sender as TextBox).Parent.Focus();
            }
        }
        

    }
}
