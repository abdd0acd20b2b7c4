/*
 * Leak sensor states and enable settings that instruments with leak sensors report and accept,
 * each sensor addressed by its index.
 */
namespace Talrelor.ACQUITY.Remote
{
    public enum LeakDetectorState
    {
        NotAvailable,
        Leak,
        NoLeak,
        NotSupported
    }

    public enum LeakDetectorConfig
    {
        Disabled,
        Enabled
    }

    /// <summary>
    /// Instruments with leak sensors.
    /// </summary>
    public interface ILeakDetector
    {
        LeakDetectorState State(int index);
        LeakDetectorConfig Config(int index);
        void EnableConfig(bool enable, int index);
    }
}
