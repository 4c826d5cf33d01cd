/*
 * Keeps a single information window in a static field and builds a new one only when none exists
 * or the old one is disposed. Every GetForm call rewrites the text with the given version, and the
 * caller decides how to show the window.
 */
using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    // About the program and the firmware version it works with; one window is kept and shown again
    public partial class GeneralInformation : Form
    {
        private static GeneralInformation form;

        public static GeneralInformation GetForm(int majorVersion, int minorVersion)
        {
            // A window closed after Show is disposed, so reusing it would throw.
            if (form == null || form.IsDisposed)
            {
                form = new GeneralInformation();
            }
            form.textBoxInformation.Text =
                "FlexRay Analyzer\r\n\r\n" +
                "Loads a FIBEX network description, lets you edit the cluster, ECU, FPGA, frame and signal settings, " +
                "and drives a FlexRay test board (one MCU and several FPGA FlexRay controllers) over TCP: " +
                "configuration, start-up, frame sending and monitoring.\r\n\r\n" +
                "Supported firmware version: " + majorVersion + "." + minorVersion;
            return form;
        }

        /// <summary>
        /// Being private, the constructor forces callers through GetForm.
        /// </summary>
        private GeneralInformation()
        {
            InitializeComponent();
        }
    }
}
