/*
 * Exercises a remoter built the way the program builds one, sending commands and reading back its
 * status XML, configuration XML and properties. NewRemoter gives each test its own remoter with a
 * unique name, and the Status helper parses the PumpStatusXml property into its root element.
 * Number values are parsed with the invariant culture, and enumeration fields are compared with
 * the resource text that Text looks up. The other test classes in this namespace reuse NewRemoter
 * and Status.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Xml;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// RemoterQSM over ServerLibClass and the device stand-in, joined as the program joins them.
    /// </summary>
    public class RemoterQSMTests
    {
        /// <summary>
        /// Shared by every test and raised atomically, so remoters created in parallel still get
        /// distinct names; the first call gives "QSM#T101".
        /// </summary>
        private static int serial = 100;

        internal static RemoterQSM NewRemoter()
        {
            return new RemoterQSM(null, "QSM#T" + Interlocked.Increment(ref serial));
        }

        internal static XmlElement Status(RemoterQSM remoter)
        {
            XmlDocument doc = new XmlDocument();
            // The status is read again on each call, so every call reflects the remoter's state at
            // that moment.
            doc.LoadXml(remoter.PumpStatusXml);
            return doc.DocumentElement;
        }

        private static float Number(XmlElement root, string name)
        {
            // The invariant culture keeps "0.5" parsing as one half even when the thread culture
            // uses a decimal comma.
            return float.Parse(root[name].InnerText, NumberFormatInfo.InvariantInfo);
        }

        private static string Text(string type, string id)
        {
            // Returns the text the status XML uses for an enumeration value, so the tests compare
            // with text rather than with numbers.
            return AcquityResources.GetICSEnumeration(Identity.Info().FilenameRoot, type, id);
        }

        [Fact]
        public void CommandedFlowAndCompositionComeBackInStatus()
        {
            RemoterQSM remoter = NewRemoter();
            remoter.SetFlow(0.5f, 40, 30, 20, 10);

            Assert.Equal(0.5f, Number(Status(remoter), "Flow"));
            Assert.Equal(new float[] { 40, 30, 20, 10 }, remoter.Composition);
            Assert.Equal(0.5f, remoter.Rate);
            Assert.True(remoter.IsFlowing);

            // The vent valve state is passed as an int cast of the enum, and the status then
            // reports it as the tVentValveState text checked below.
            remoter.SetFlowAndValve(0.8f, 50, 25, 15, 10, (int)ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_SYSTEM_POSITION_2);
            Assert.True(remoter.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, 2));
            XmlElement status = Status(remoter);
            Assert.Equal(0.8f, Number(status, "Flow"));
            Assert.Equal("2", status["SolventSelectionValveDPosition"].InnerText);
            Assert.Equal(Text("tVentValveState", "VentValveStateSystemPosition_6"), status["VentValveState"].InnerText);

            // After StopPump returns true, Rate reads 0 straight away.
            Assert.True(remoter.StopPump());
            Assert.Equal(0f, remoter.Rate);
        }

        [Fact]
        public void FlowXmlSetsFlowCompositionAndValves()
        {
            RemoterQSM remoter = NewRemoter();
            remoter.SetFlow(1.0f, 70, 10, 10, 10);
            remoter.SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_D, 3);
            // The flow XML taken from one remoter is applied to a second one to show that flow,
            // composition and the D valve position all travel in it.
            string flowXml = remoter.FlowXml;

            RemoterQSM other = NewRemoter();
            other.FlowXml = flowXml;
            Assert.Equal(1.0f, other.Rate);
            Assert.Equal(new float[] { 70, 10, 10, 10 }, other.Composition);
            Assert.Equal("3", Status(other)["SolventSelectionValveDPosition"].InnerText);
        }

        [Fact]
        public void PrimeRunsAsTheFunctionAndSealWashPrimes()
        {
            RemoterQSM remoter = NewRemoter();
            Assert.False(remoter.IsPumpPriming);
            // A six-entry D line array is what PrimePumpEx2 accepts; the two-entry array in
            // InvalidArgumentsAreRefused is refused.
            bool[] noD = new bool[6];
            Assert.True(remoter.PrimePumpEx2(true, true, false, true, noD, 1f, false, 0, 0, 0, 0,
                ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_NO_CHANGE, 0, 0.5f, 100, 0, 0, 0,
                ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_NO_CHANGE, 1));
            Assert.True(remoter.IsPumpPriming);
            Assert.True(remoter.IsInterruptableFunction);
            // While the prime runs, the Function field shows the prime enumeration text.
            Assert.Equal(Text("tFunction", "FunctionPrime_1002"), Status(remoter)["Function"].InnerText);

            // AbortPump ends the prime, and IsPumpPriming reads false straight away.
            remoter.AbortPump();
            Assert.False(remoter.IsPumpPriming);

            remoter.SetSealWash(true);
            Assert.True(remoter.IsSealWashPumpPriming);
            remoter.SetSealWash(false);
            Assert.False(remoter.IsSealWashPumpPriming);
        }

        [Fact]
        public void StartupCommandPrimesTheChosenLines()
        {
            RemoterQSM remoter = NewRemoter();
            // A startup command with a PrimeA1 element set to true starts a prime, and a StopPump
            // command ends it.
            Assert.True(remoter.DoCommand("<Startup><PrimeA1>true</PrimeA1><PrimeTime>1</PrimeTime></Startup>"));
            Assert.True(remoter.IsPumpPriming);
            Assert.True(remoter.DoCommand("<StopPump/>"));
            Assert.False(remoter.IsPumpPriming);
        }

        [Fact]
        public void VentValveAndGPVComeBackInStatus()
        {
            RemoterQSM remoter = NewRemoter();
            remoter.SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_CLOSED_POSITION);
            Assert.Equal(Text("tVentValveState", "VentValveStateClosedPosition_2"), Status(remoter)["VentValveState"].InnerText);
            remoter.SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES.QSM_VENT_VALVE_STATE_VENT_POSITION);
            Assert.Equal(Text("tVentValveState", "VentValveStateVentPosition_0"), Status(remoter)["VentValveState"].InnerText);

            Assert.True(remoter.SetGPV(ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C));
            // OpenGPV is reported as the integer value of the enum, not as its name.
            Assert.Equal(((int)ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_C).ToString(), Status(remoter)["OpenGPV"].InnerText);
        }

        [Fact]
        public void ConfigurationIsReadAndFollowsSettings()
        {
            RemoterQSM remoter = NewRemoter();
            XmlDocument config = new XmlDocument();
            config.LoadXml(remoter.PumpConfig);
            // The serial number is the part of the name after '#', so "QSM#T101" gives "T101".
            Assert.Equal(remoter.Name.Substring(remoter.Name.IndexOf('#') + 1), remoter.SerialNumber);
            Assert.Equal(config.DocumentElement["FirmwareVersion"].InnerText, remoter.SoftwareVersion);

            // Changing the mixer volumes changes what the configuration XML reports, so the XML is
            // parsed again.
            remoter.SetMixerVolume(700, 350);
            config.LoadXml(remoter.PumpConfig);
            Assert.Equal(700f, float.Parse(config.DocumentElement["VolumeMix1"].InnerText, NumberFormatInfo.InvariantInfo));
            Assert.Equal(350f, float.Parse(config.DocumentElement["VolumeMix2"].InnerText, NumberFormatInfo.InvariantInfo));

            Assert.True(remoter.SetSerialNumber("Z999"));
            Assert.Equal("Z999", remoter.SerialNumber);

            Assert.True(remoter.SetNoFlowShutdownConfiguration(120));
            int minutes;
            Assert.True(remoter.GetNoFlowShutdownConfiguration(out minutes));
            Assert.Equal(120, minutes);

            Assert.True(remoter.SetAutomaticPrimeConfiguration(1.5f, 3f));
            float flow, time;
            Assert.True(remoter.GetAutomaticPrimeConfiguration(out flow, out time));
            Assert.Equal(1.5f, flow);
            Assert.Equal(3f, time);
        }

        [Fact]
        public void LeakTestRunsAndGivesResults()
        {
            RemoterQSM remoter = NewRemoter();
            Assert.True(remoter.PerformLeakTest(6000f, ServerLibEnum.QSM_SOLVENTS.QSM_SOLVENT_A,
                ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_FIRST, 0f,
                ServerLibEnum.QSM_LEAK_TEST_END_POINTS.QSM_LEAK_TEST_END_POINT_VENT_VALVE, 2));
            Assert.Equal(Text("tFunction", "FunctionLeakTest_1011"), Status(remoter)["Function"].InnerText);

            // Polls every 200 ms for at most 20 seconds; a timeout does not fail here, but the
            // result checks below would then fail.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Status(remoter)["Function"].InnerText == Text("tFunction", "FunctionLeakTest_1011") && DateTime.Now < end)
                Thread.Sleep(200);

            string resultsXml;
            Assert.True(remoter.GetLeakTestResults(out resultsXml));
            XmlDocument results = new XmlDocument();
            results.LoadXml(resultsXml);
            // The accumulated pressure in the results equals the 6000 passed to PerformLeakTest.
            Assert.Equal(6000f, float.Parse(results.DocumentElement["AccPresure"].InnerText, NumberFormatInfo.InvariantInfo));
            Assert.Equal(Text("tResult", "Result_12"), results.DocumentElement["AccCompressResult"].InnerText);
        }

        [Fact]
        public void DiagnosticDataAndLeakDetector()
        {
            RemoterQSM remoter = NewRemoter();
            string data;
            Assert.True(remoter.GetDiagnosticData(out data));
            Assert.False(string.IsNullOrEmpty(data));

            // Leak detector 0 is switched off and back on, and its configuration follows each
            // change.
            remoter.EnableConfig(false, 0);
            Assert.Equal(LeakDetectorConfig.Disabled, remoter.Config(0));
            remoter.EnableConfig(true, 0);
            Assert.Equal(LeakDetectorConfig.Enabled, remoter.Config(0));
            Assert.Equal(LeakDetectorState.NoLeak, remoter.State(0));
        }

        [Fact]
        public void InvalidArgumentsAreRefused()
        {
            RemoterQSM remoter = NewRemoter();
            // The D line array must name all six positions.
            Assert.False(remoter.PrimePumpEx2(true, true, false, false, new bool[2], 1f, false, 0, 0, 0, 0,
                ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_NO_CHANGE, 0, 0.5f, 100, 0, 0, 0,
                ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS.QSM_SOLVENT_SELECTION_VALVE_POSITION_NO_CHANGE, 1));
            Assert.False(remoter.IsPumpPriming);
            // An unknown command and text that is not XML both return false instead of throwing.
            Assert.False(remoter.DoCommand("<Unknown/>"));
            Assert.False(remoter.DoCommand("not xml"));
        }
    }
}
