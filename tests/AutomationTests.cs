/*
 * Three xUnit facts run against the shared ConsoleHost. The first checks that automation is
 * neither supported nor licensed, so the main form runs the rQSM form manager. The second builds a
 * QSMFormManagerAMT by hand and drives the pump through IRemoteQSM. It copies the remoter's status
 * XML into the manager and then checks which flow path the module marks. The third passes method
 * flow parameters through the instrument adapter and reads the resulting mobile phase.
 */
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.AMTUtilities;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The licence-gated AMT flow module, and a method's initial flow through the adapter.
    /// </summary>
    public class AutomationTests
    {
        [Fact]
        public void AutomationLicenceIsRefusedAndTheStartUsesTheRModel()
        {
            QSMConsole.MainForm main = ConsoleHost.Main;
            Assert.False(Globals.IsAMTSupportedAndLicensed);
            Assert.False(((IRemoteAutomation)Globals.Remote).AutomationServer.Licensed);
            Assert.IsType<rQSMFormManager>(main.FormManager);
        }

        [Fact]
        public void FlowModuleMarksTheFlowPathOfTheStatus()
        {
            QSMConsole.MainForm main = ConsoleHost.Main;
            QSMFormManagerAMT amt = new QSMFormManagerAMT();
            // The two callbacks are empty delegates, so the manager is only set up and no callback
            // reports anything back to the test.
            amt.Initialize(ConsoleHost.InstrumentId, main, delegate { }, delegate { });
            AMTFlowModule module = amt.FlowModule;
            Assert.Equal(10, module.Nodes.Count);   // the pump and nine bottles

            IRemoteQSM pump = ConsoleHost.Instrument;
            pump.ResetPump();   // ends what earlier tests left running
            pump.SetFlow(0.5f, 0, 0, 0, 100);
            pump.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, 3);
            pump.SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION);
            // The adapter moves the vent valve from a background task.
            string system = "<VentValveState>" + AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, "tVentValveState", "VentValveStateSystemPosition_1") + "<";
            // The search text ends in "<", so it matches only when the element's whole value is
            // the system-position text and not a longer one; PumpUntil polls for up to 3000 ms.
            Assert.True(ConsoleHost.PumpUntil(() => ConsoleHost.Remoter.StatusXml.Contains(system), 3000));
            // The module's paths are checked only after this assignment hands it the status XML.
            amt.AutomationStatusXml = ConsoleHost.Remoter.StatusXml;
            // QSMFlowPath counts from 1 and FlowPaths from 0, hence the "- 1"; solvent D on valve
            // position 3 with flow running gives path D3.
            Assert.True(module.FlowPaths[(int)QSMFormManagerAMT.QSMFlowPath.D3 - 1][0].Flowing);
            Assert.False(module.FlowPaths[(int)QSMFormManagerAMT.QSMFlowPath.A - 1][0].Flowing);
            Assert.True(amt.HasFlow);

            pump.StopPump();
            pump.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, 1);
            // With the pump stopped and the valve back on position 1, the fresh status must clear
            // D3.
            amt.AutomationStatusXml = ConsoleHost.Remoter.StatusXml;
            Assert.False(module.FlowPaths[(int)QSMFormManagerAMT.QSMFlowPath.D3 - 1][0].Flowing);
        }

        [Fact]
        public void InitialFlowFromMethodThroughTheAdapter()
        {
            IPumpBase3 adapter = (IPumpBase3)ConsoleHost.Main.FormManager.Instrument;
            IMobilePhase method = adapter.InitialFlowFromMethod("<SetFlowParameters><FlowRate>0.3</FlowRate><CompositionA>70</CompositionA>" +
                "<CompositionB>30</CompositionB><CompositionC>0</CompositionC><CompositionD>0</CompositionD><SolventA>0</SolventA><SolventB>0</SolventB>" +
                "<SolventC>0</SolventC><SolventD>1</SolventD></SetFlowParameters>");
            Assert.Equal(0.3f, method.InitialFlowRate);
            Assert.Equal(70f, method.Solvent[0].Percent);
            Assert.Equal(30f, method.Solvent[1].Percent);
            // Only A and B carry a nonzero composition (70 and 30), so those two are needed;
            // SolventD of 1 alone does not make D needed.
            Assert.Equal(new bool[] { true, true, false, false }, new bool[] { method.NeedsSolvent(0), method.NeedsSolvent(1), method.NeedsSolvent(2), method.NeedsSolvent(3) });
        }
    }
}
