using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    // Shows the tasks the MCU reports
    public partial class TaskManager : Form
    {
        private EnteringForm parentForm;
        private Client client;

        public TaskManager(EnteringForm pf, ref Client c)
        {
            InitializeComponent();
            parentForm = pf;
            client = c;
        }

        public void addNode(string s)
        {
            treeViewTasks.Nodes.Add(s);
        }

        public void deleteNodes()
        {
            treeViewTasks.Nodes.Clear();
        }

        /// <summary>
        /// The main form keeps this window and shows it again on the next click, so closing only
        /// hides it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
