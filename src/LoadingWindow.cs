using System.Windows.Forms;

namespace FlexrRayAnalyzer
{
    // Small window that shows a message while a long operation runs
    public partial class LoadingWindow : Form
    {
        public LoadingWindow(string message)
        {
            InitializeComponent();
            labelMessage.Text = message;
        }
    }
}
