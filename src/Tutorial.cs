/*
 * Keeps a single tutorial window for the whole program: GetForm creates it on first use, or again
 * once the previous one has been disposed, and otherwise returns the same instance. The private
 * constructor fills the read-only text box with the numbered workflow steps.
 */
using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    // Short guide to the program's workflow; one window is kept and shown again
    public partial class Tutorial : Form
    {
        /// <summary>
        /// Shared by all callers; it stays set after the window is disposed, so GetForm also checks
        /// IsDisposed.
        /// </summary>
        private static Tutorial form;

        public static Tutorial GetForm
        {
            get
            {
                // A disposed form cannot be shown again, so it is replaced by a new one rather
                // than reused.
                if (form == null || form.IsDisposed)
                {
                    form = new Tutorial();
                }
                return form;
            }
        }

        /// <summary>
        /// Private, so GetForm is the only way to get the window and only one instance exists at a
        /// time.
        /// </summary>
        private Tutorial()
        {
            InitializeComponent();
            // Lines end in \r\n because a multiline TextBox only breaks lines on that pair.
            textBoxInformation.Text =
                "1. File > Load FIBEX... reads the network description into the database and the settings tree.\r\n" +
                "2. Select a node in the tree to view or edit the cluster, MCU, FPGA controller, ECU, frame and signal settings.\r\n" +
                "3. Map an ECU to the MCU or to an FPGA controller with the ECU mapping boxes.\r\n" +
                "4. Target > Config Target IP sets the board's address, Target > Connect pairs with the board.\r\n" +
                "5. On the Transmit Frames tab copy the mapped frames or add MCU and FPGA frames.\r\n" +
                "6. MCU > Configure FlexRay Controller, then Coldstart or Join, starts the MCU; the Monitoring tab shows the received frames.\r\n" +
                "7. FPGA > FPGA Manager configures and starts the FPGA controllers.";
        }
    }
}
