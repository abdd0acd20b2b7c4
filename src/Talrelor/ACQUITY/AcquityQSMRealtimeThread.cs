using System;
using System.Windows.Forms;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
  public class AcquityQSMRealtimeThread
  {
	  private DisplayStatusDataDelegate displayStatusDataDelegate;
	  private System.Windows.Forms.Control parent;

    // declaration to trigger events for handling
      public event RealTimeThreadHandler RealTimeThreadEvent;
      public event DisplayStatusDataHandler DisplayStatusDataEvent;

    private bool enabled = false;
    private bool initialized = false;
    private System.Threading.Timer statusTimer = null;
    private System.Windows.Forms.Timer statusTimerFallback = null;
    private int pollingIntervalMs = 1000;
    private int bExecutingStatusThread = 0;
    private int bEnableStatusUpdate = 1;
    private bool disableUpdatesWhileDebug = true;

    private delegate void DisplayStatusDataDelegate(object statusObject);
    public delegate void RealTimeThreadHandler(out object statusObject);
    public delegate void DisplayStatusDataHandler(object statusObject);

    /// <summary>
    /// This control has to be provided a parent, and must therefore be added
    /// onto a UserControl, preferrably the UserControl on the Instrument Monitor View
    /// (display) plugin.
    /// </summary>
    /// <param name="parentControl">The UserControl on which this timer will reside (required)</param>
    public AcquityQSMRealtimeThread(System.Windows.Forms.Control parentControl)
    {
        try
        {
            this.statusTimer = new System.Threading.Timer
                (new System.Threading.TimerCallback(this.GetStatusThread), this, System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.displayStatusDataDelegate = new DisplayStatusDataDelegate(this.DisplayStatusData);
            this.parent = parentControl;

            parent.HandleDestroyed += new System.EventHandler(parent_HandleDestroyed);

            try
            {
                Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
            }
            catch (System.InvalidOperationException)
            {
            }
        }
        catch (Exception e)
        {
            TraceLog.WriteException(e, "Using fallback timer in AcquityQSMRealtimeThread ctor");

            this.displayStatusDataDelegate = new DisplayStatusDataDelegate(DisplayStatusData);
            this.parent = parentControl;

            CreateFallbackTimer();
        }
    }

    void parent_HandleDestroyed(object sender, System.EventArgs e)
    {
        EnableStatusUpdate(false);
    }

    /// <summary>
    /// Forces an update of data from the remote driver. E.g. something the user wants when the
    /// instrument is paused
    /// </summary>
    public void OneShotUpdate()
    {
        try
        {
            this.DisableUpdatesWhileDebug = false;
            this.enabled = false;   // Turn off regular updates
            if (statusTimerFallback == null)
                this.statusTimer.Change(0, System.Threading.Timeout.Infinite);
            else
            {
                CreateFallbackTimer();
                this.statusTimerFallback.Enabled = false;
                statusTimerFallback_Tick(null, null);
            }
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// This should be called at the end of any activity with the remote driver, to prevent
    /// an Abort.
    /// </summary>
    public bool EnableUpdates
    {
        get
        {
            return enabled;
        }
        set
        {

            try
        {
            enabled = value;
            if (statusTimerFallback == null)
            {
                if (enabled)
                    this.statusTimer.Change((initialized) ? pollingIntervalMs : 0, pollingIntervalMs);
                else
                    this.statusTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }
            else
            {
                CreateFallbackTimer();
                this.statusTimerFallback.Enabled = enabled;
            }
            initialized = true;

          }
          catch (System.Exception e)
          {
              TraceLog.WriteException(e, "Using fallback timer in EnableUpdates");
              CreateFallbackTimer();
              this.statusTimerFallback.Enabled = enabled;
          }
        }
    }

    public int PollingIntervalMs
    {
        get
        {
            return pollingIntervalMs;
        }
        set
        {
            pollingIntervalMs = value;
        }
    }

    /// <summary>
    /// This is the callback executed in both the normal and fallback timer models.
    /// </summary>
    /// <param name="context">If In the standard timer model, '[this] AcquityQSMRealtimeThread' - otherwise, ignored</param>
    private void GetStatusThread(object context)
    {
        if (System.Threading.Interlocked.CompareExchange(ref this.bExecutingStatusThread, 1, 0) == 1)
        {
            /* Already running so get out */
            return;
        }

        try
        {
        object obj = null;

        if (parent != null && parent.IsHandleCreated && !parent.IsDisposed && RealTimeThreadEvent != null)
        {
            RealTimeThreadEvent(out obj);

            try
            {
                if (System.Threading.Interlocked.CompareExchange(ref this.bEnableStatusUpdate, 0, 0) == 1)
                    parent.Invoke(this.displayStatusDataDelegate, new object[] { obj });
            }
            catch (System.ObjectDisposedException)
            {
            }
        }
        }
        finally
        {
            System.Threading.Interlocked.Exchange(ref this.bExecutingStatusThread, 0);
        }
    }

    private void DisplayStatusData(object statusObject)
    {
        if (this.DisplayStatusDataEvent != null) this.DisplayStatusDataEvent(statusObject);
    }

    /// <summary>
    /// Set this to disable any updates which come in while the driver is in debug (or at
    /// least where it's apparently not responding)
    /// </summary>
    public bool DisableUpdatesWhileDebug
    {
        get
        {
            return disableUpdatesWhileDebug;
        }
        set
        {
            disableUpdatesWhileDebug = value;
        }
    }

    private void CreateFallbackTimer()
    {
        if (statusTimerFallback == null)
        {
            statusTimerFallback = new Timer();
            statusTimerFallback.Interval = pollingIntervalMs;
            statusTimerFallback.Tick += new EventHandler(statusTimerFallback_Tick);
        }
    }

    private void statusTimerFallback_Tick(object sender, EventArgs e)
    {
        GetStatusThread(null);
    }

    public void EnableStatusUpdate(bool sw)
    {
        System.Threading.Interlocked.Exchange(ref bEnableStatusUpdate, sw ? 1 : 0);
    }
  }
}
