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

            // The form manager, the remote system asked by id or by type, and the adapter reach one instrument.
            Assert.Same(Globals.Remote.GetRemoteInterface(ConsoleHost.InstrumentId), Globals.Remote.GetRemoteInterface(Identity.Info().InstrumentType));
            Assert.Same(fm.Instrument, Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(ConsoleHost.InstrumentId));
            Assert.Same(fm.Instrument, Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(Identity.Info().InstrumentType));

            // Live status: a flow commanded on the instrument shows on the top form.
            Assert.True(ConsoleHost.PumpUntil(() => fm.Instrument.IsOnLine, 5000));
            ((Talrelor.ACQUITY.Remote.IRemoteQSM)fm.Instrument).SetFlow(0.7f, 60, 20, 10, 10);
            Control flowBox = ConsoleHost.Control<Control>(main.ActiveMdiChild, "flowBox");
            Assert.True(ConsoleHost.PumpUntil(() => flowBox.Text == "0.700", 5000));
            Assert.Equal("60.0", ConsoleHost.Control<Control>(main.ActiveMdiChild, "pct1Box").Text);
            ((Talrelor.ACQUITY.Remote.IRemoteQSM)fm.Instrument).StopPump();
        }
    }
}
