using System.Windows.Forms;
using Talrelor.ACQUITY;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The start: navigator node, forms, live status.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsNavigatorFormsAndLiveStatus()
        {
            QSMConsole.MainForm main = ConsoleHost.Main;
            IFormManager fm = main.FormManager;

            TreeNode top = main.Navigator.Nodes[0];
            Assert.Equal(fm.TopFormNodeName, top.Text);
            Assert.Equal(2, top.Nodes.Count);

            // Each navigator node opens its form.
            foreach (TreeNode node in new TreeNode[] { top.Nodes[0], top.Nodes[1], top })
            {
                main.Navigator.SelectedNode = node;
                ConsoleHost.Pump(300);
                Assert.NotNull(main.ActiveMdiChild);
            }
            Assert.IsType<AcquityQSMTopForm>(main.ActiveMdiChild);

            // Live status: the instrument is online and its status reaches the console.
            Assert.True(ConsoleHost.PumpUntil(() => fm.Instrument.IsOnLine, 5000));
            Assert.Contains("<Flow>", ((Talrelor.ACQUITY.Remote.IRemoteQSM)fm.Instrument).PumpStatusXml);
        }
    }
}
