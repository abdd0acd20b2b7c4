using System;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Shows one leak sensor of an instrument (sensor Index of LeakDetector): its state, and a
    /// check box that enables or disables it. The state is polled once a second while the
    /// control has a window; the check box can be changed only while the instrument is online.
    /// </summary>
    public class LeakDetectorUserControl : UserControl
    {
        private readonly Label stateCaption = new Label();
        private readonly Label stateText = new Label();
        private readonly CheckBox enabledBox = new CheckBox();
        private readonly AcquityQSMRealtimeThread realtimeThread;
        private ILeakDetector leakDetector = null;
        private bool updating = false;

        /// <summary>
        /// What one poll read: the state, the configuration and whether the instrument is online.
        /// </summary>
        private class SensorReading
        {
            public LeakDetectorState State;
            public LeakDetectorConfig Config;
            public bool Online;
        }

        public LeakDetectorUserControl()
        {
            stateCaption.Text = Resources.GetString("DisplayName_LeakSensorState") + ":";
            stateCaption.SetBounds(4, 4, 120, 18);
            stateText.SetBounds(128, 4, 130, 18);
            stateText.Font = new Font(Font, FontStyle.Bold);
            enabledBox.Text = Resources.GetString("DisplayName_LeakSensorEnabled");
            enabledBox.SetBounds(4, 26, 220, 20);
            enabledBox.Enabled = false;
            enabledBox.CheckedChanged += new EventHandler(enabledBox_CheckedChanged);
            Controls.Add(stateCaption);
            Controls.Add(stateText);
            Controls.Add(enabledBox);
            Size = new Size(262, 50);

            realtimeThread = new AcquityQSMRealtimeThread(this);
            realtimeThread.PollingIntervalMs = 1000;
            realtimeThread.RealTimeThreadEvent += new AcquityQSMRealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            realtimeThread.DisplayStatusDataEvent += new AcquityQSMRealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
        }

        /// <summary>
        /// Number of the sensor on the instrument.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Instrument id, used to know whether the instrument is online.
        /// </summary>
        public string InstrumentId { get; set; }

        /// <summary>
        /// The instrument's leak sensors; polling starts once it is set and the control has a
        /// window.
        /// </summary>
        public ILeakDetector LeakDetector
        {
            get { return leakDetector; }
            set
            {
                leakDetector = value;
                realtimeThread.EnableUpdates = leakDetector != null && IsHandleCreated;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            realtimeThread.EnableUpdates = leakDetector != null;
        }

        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;
            ILeakDetector detector = leakDetector;
            if (detector == null)
                return;
            try
            {
                SensorReading reading = new SensorReading();
                reading.Online = string.IsNullOrEmpty(InstrumentId) || InstrumentGlobals<IRemoteQSM>.IsOnline(InstrumentId);
                reading.State = detector.State(Index);
                reading.Config = detector.Config(Index);
                statusObject = reading;
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "LeakDetectorUserControl");
            }
        }

        private void realtimeThread_DisplayStatusDataEvent(object statusObject)
        {
            SensorReading reading = statusObject as SensorReading;
            if (reading == null)
                return;

            string id;
            switch (reading.State)
            {
                case LeakDetectorState.Leak: id = "LeakSensorStateLeak_0"; break;
                case LeakDetectorState.NoLeak: id = "LeakSensorStateNoLeak_1"; break;
                case LeakDetectorState.NotSupported: id = "LeakSensorStateNotSupported_3"; break;
                default: id = "LeakSensorStateNotPresent_2"; break;
            }
            stateText.Text = Resources.GetICSEnumeration("tLeakSensorState", id);
            stateText.ForeColor = reading.State == LeakDetectorState.Leak ? Color.Red : ForeColor;

            updating = true;
            enabledBox.Checked = reading.Config == LeakDetectorConfig.Enabled;
            updating = false;
            enabledBox.Enabled = reading.Online
                && reading.State != LeakDetectorState.NotAvailable
                && reading.State != LeakDetectorState.NotSupported;
        }

        private void enabledBox_CheckedChanged(object sender, EventArgs e)
        {
            if (updating || leakDetector == null)
                return;
            try
            {
                leakDetector.EnableConfig(enabledBox.Checked, Index);
            }
            catch (Exception ex)
            {
                Utilities.TraceLog.WriteException(ex, "LeakDetectorUserControl");
            }
        }

        protected override void Dispose(bool disposing)
        {
            realtimeThread.EnableUpdates = false;
            base.Dispose(disposing);
        }
    }
}
