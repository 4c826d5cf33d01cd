/*
 * Checks the main window as it starts, and checks that the Help menu opens the tutorial and the
 * general information form. Both tests only read controls and forms, and the second one closes the
 * two forms it opened.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlexrRayAnalyzer.Tests
{
    public class StartAndHelpTests
    {
        [Fact]
        public void MainWindowStartsOfflineWithOnlyTheGeneralSettingsPanel()
        {
            using (var app = new App())
            {
                var panels = new[] { "PanelGeneralSettings", "PanelCycleSegments", "PanelStartup", "PanelFifo", "panelLocalSettings", "panelFPGAControllerSettings", "panelECUs", "panelFrame", "panelSignal" };
                // Of the nine settings panels, only PanelGeneralSettings is visible. The tree
                // starts with six top-level nodes, and configuring the MCU stays disabled until
                // pairing.
                Assert.Equal(new[] { "PanelGeneralSettings" }, panels.Where(p => Ui.Run(() => app.Get<Panel>(p).Visible)).ToArray());
                Assert.Equal("Offline", Ui.Run(() => app.Get<ToolStripStatusLabel>("toolStripStatusLabelMCUStatus").Text));
                Assert.Equal(new[] { "Cluster", "MCU", "FPGAControllers", "Frames", "Signals", "ECUs" }, Ui.Run(() => app.Get<TreeView>("treeView1").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray()));
                Assert.False(Ui.Run(() => app.Get<ToolStripMenuItem>("mcuConfigureFlexrayControllerToolStripMenuItem").Enabled));
                Assert.True(Ui.Run(() => app.Get<ToolStripMenuItem>("connectToolStripMenuItem").Enabled));
            }
        }

        [Fact]
        public void HelpMenuOpensTutorialAndGeneralInformation()
        {
            using (var app = new App())
            {
                app.Menu("tutorialToolStripMenuItem");
                app.Menu("generalInformationToolStripMenuItem");
                Assert.True(Ui.Run(() => Tutorial.GetForm.Visible));
                // The form requested with 1 and 0 shows "1.0" in its text.
                Assert.Contains("1.0", Ui.TextOf(Ui.Run(() => GeneralInformation.GetForm(1, 0))));
                Ui.Run(() => { Tutorial.GetForm.Close(); GeneralInformation.GetForm(1, 0).Close(); });
            }
        }
    }
}
