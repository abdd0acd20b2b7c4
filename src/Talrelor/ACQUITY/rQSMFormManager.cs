/*
 * Manages forms for a remote QSM instrument. Initialize stores the parent form and handlers,
 * creates a compatibility helper, fetches the cached remote instrument for the id, and keeps the
 * serial number. PersistStartupSettings either saves the prime and flow control values as text
 * through the instrument's startup interface or restores that text and applies it to both
 * controls. DefaultStartupSettings pushes a fresh parameter object's values into both controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    public class rQSMFormManager : QSMFormManager
    {
        public enum Stage
        {
            Null,
            Priming,
            Characterizing
        }
        protected StState startupState;
        public rCompatQSMStartupSettings rQSMRemoteStartupSettings = null;
        protected Stage startupStage = Stage.Null;
        protected System.Threading.Thread startupThread = null;

        public rQSMFormManager() { }

        public override void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
        {
            instrumentId = instId;
            parentForm = mdiParentForm;
            showSystem = showSystemHandler;
            showPage = showPageHandler;

            compat = new rQSMFormManagerCompatibility(this, instrumentId);

            iRemoteQSM = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(instId) as IRemoteQSM;
            // To minimize changes to other code, reuse for the current product name our existing "TopFormNodeName" 
            // property rather than add a "ProductName" property.
            ((IInstrumentBase)iRemoteQSM).ProductName = TopFormNodeName;
            // Okay, go ahead and extract and cache the serial number for this particular QSM that's showing up now.
            int index = (instId).IndexOf("#");
            // The serial number is set only when "#" appears after the first character, so
            // "QSM#H12" gives "H12". An id with no "#" or a leading "#" leaves serialNumber
            // unchanged.
            if (index > 0)
                serialNumber = (instId).Remove(0, index + 1);
        }
        public override string PersistStartupSettings(bool toXml, bool isAMT)
        {
            string xml = null;

            //clientHost is client proxy which remoted by remoting
            IRemoteStartup clientHost = iRemoteQSM as IRemoteStartup;
            // If the instrument does not implement IRemoteStartup, nothing is stored or restored
            // and null is returned.
            if (clientHost != null)
            {
                if (toXml)
                {
                    // Both controls write into one parameter object, so the stored text holds
                    // prime and flow settings together.
                    rQSMStartupParameters param = new rQSMStartupParameters();
                    ((AcquityQSMPrimeControl)PrimeControl).Retrieve(param);
                    ((AcquityQSMFlowControl)EquilControl).Retrieve(param);
                    xml = param.ToString();

                    clientHost.StoreSettings(isAMT, false, xml);
                }
                else
                {
                    xml = clientHost.RestoreSettings(isAMT, false);
                    // The restored text is parsed back into parameters before it is applied to the
                    // controls.
                    rQSMStartupParameters param = new rQSMStartupParameters(xml);
                    ((AcquityQSMPrimeControl)PrimeControl).Apply(param);
                    ((AcquityQSMFlowControl)EquilControl).Apply(param);
                }
            }
            return xml;
        }

        public override string DefaultStartupSettings()
        {
            // A new parameter object is applied to both controls, and its text is returned.
            rQSMStartupParameters param = new rQSMStartupParameters();
            ((AcquityQSMPrimeControl)PrimeControl).Apply(param);
            ((AcquityQSMFlowControl)EquilControl).Apply(param);
            return param.ToString();
        }

    }
}
