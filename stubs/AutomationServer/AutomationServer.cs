/*
 * Stand-in for the outside automation (AMT) server and its licence check. The real server is
 * a separate licensed product that is not part of this program. This stand-in holds no licence
 * and accepts none, so Licensed is always false. It runs no automation: IsActive stays false,
 * no control panel message is posted, and Reset, which stops a run, finds none to stop.
 */
namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// What the console asks of the automation server.
    /// </summary>
    public interface IAutomationServer
    {
        /// <summary>
        /// Licence check of the automation features.
        /// </summary>
        bool Licensed { get; }

        /// <summary>
        /// Stops whatever automation is running and returns the server to idle.
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// Automation servers that report their activity to the control panels.
    /// </summary>
    public interface IAutomationServer2 : IAutomationServer
    {
        bool IsActive { get; }

        string GetControlPanelMessage(string configID);
    }

    /// <summary>
    /// The stand-in server: unlicensed and idle.
    /// </summary>
    public class AutomationServer : IAutomationServer2
    {
        /// <summary>
        /// Always false: no licence is installed and none can be.
        /// </summary>
        public bool Licensed
        {
            get { return false; }
        }

        /// <summary>
        /// Always false: an unlicensed server runs no automation.
        /// </summary>
        public bool IsActive
        {
            get { return false; }
        }

        /// <summary>
        /// Stops the running automation; an unlicensed server never starts one, so none is left
        /// to stop and the call returns at once.
        /// </summary>
        public void Reset()
        {
            return;
        }

        /// <summary>
        /// The message a running automation posts to a control panel: none here.
        /// </summary>
        public string GetControlPanelMessage(string configID)
        {
            return string.Empty;
        }
    }
}
