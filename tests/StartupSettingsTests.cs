/*
 * Checks that startup and shutdown settings objects, each keyed by a configuration id, return
 * their parameters through Store and Restore on a new object with the same id. Separate ids keep
 * the cases apart: one id left unstored falls back to Defaults, and a shutdown object built from
 * another's ToString string gets the same text.
 */
using Talrelor.ACQUITY;
using Xunit;

namespace Talrelor.QSM.Tests
{
    /// <summary>
    /// The startup and shutdown settings of QSMStartupInfo.cs, kept in the settings file.
    /// </summary>
    public class StartupSettingsTests
    {
        [Fact]
        public void StartupSettingsStoreAndRestore()
        {
            QSMRemoteStartupSettings settings = new QSMRemoteStartupSettings("QSM#S1", false);
            settings.Parameters.primeB3 = false;
            settings.Parameters.primeTime = 2.5f;
            settings.Parameters.finalFlowRate = 0.7f;
            settings.Parameters.finalPercentC = 35f;
            settings.Parameters.solventSelectionValveDPosition = 4;
            settings.Parameters.maxPressure = 11000;
            // Store returns the stored text, which Restore on a fresh object with the same id is
            // expected to return again, so the check compares the whole text as well as single
            // fields.
            string stored = settings.Store();

            QSMRemoteStartupSettings restored = new QSMRemoteStartupSettings("QSM#S1", false);
            Assert.Equal(stored, restored.Restore());
            Assert.False(restored.Parameters.primeB3);
            Assert.Equal(0.7f, restored.Parameters.finalFlowRate);
            Assert.Equal(4, restored.Parameters.solventSelectionValveDPosition);

            // Another configuration keeps its own values.
            QSMRemoteStartupSettings other = new QSMRemoteStartupSettings("QSM#S2", false);
            // Nothing in this test stores under QSM#S2, so after Restore its parameters are
            // expected to equal Defaults and not the QSM#S1 values.
            other.Restore();
            Assert.Equal(other.Defaults.finalFlowRate, other.Parameters.finalFlowRate);
        }

        [Fact]
        public void ShutdownSettingsStoreAndRestoreAndXmlRoundTrip()
        {
            QSMRemoteShutdownSettings settings = new QSMRemoteShutdownSettings("QSM#S3", false);
            // Negating the default makes the stored value differ from it, so the restore check
            // cannot pass just by falling back to defaults.
            settings.Parameters.shutdownStopFlow = !settings.Defaults.shutdownStopFlow;
            settings.Store();
            QSMRemoteShutdownSettings restored = new QSMRemoteShutdownSettings("QSM#S3", false);
            restored.Restore();
            Assert.Equal(settings.Parameters.shutdownStopFlow, restored.Parameters.shutdownStopFlow);

            // The third argument is another object's string form; the copy has a different id, so
            // equal ToString text shows the string alone carries the parameters.
            QSMRemoteShutdownSettings copy = new QSMRemoteShutdownSettings("QSM#S4", false, restored.ToString());
            Assert.Equal(restored.ToString(), copy.ToString());
            // SetDefaults is expected to overwrite the copied values with Defaults.
            copy.SetDefaults();
            Assert.Equal(copy.Defaults.shutdownStopFlow, copy.Parameters.shutdownStopFlow);
        }
    }
}
