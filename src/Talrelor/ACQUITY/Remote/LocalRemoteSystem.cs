using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// The remote system run in the console's own process: a registry of the instruments by
    /// configuration name, in the order they were added. An instrument of this assembly's type
    /// ("QSM#serial") is created as a RemoterQSM the first time its id is asked for; the
    /// automation server is the outside one, which is not licensed here.
    /// </summary>
    public class LocalRemoteSystem : IRemote, IRemoteSystem, IRemoteAutomation
    {
        private readonly object sync = new object();
        private readonly List<IInstrumentBase> instruments = new List<IInstrumentBase>();
        private readonly IAutomationServer automationServer = new AutomationServer();
        private ExclusiveOperationState exclusiveOperation = ExclusiveOperationState.NONE;
        private bool isInteractive = false;

        /// <summary>
        /// Creates the system with the instruments named in the console arguments (ids separated
        /// by blanks, commas or semicolons); an empty argument string starts an empty system.
        /// </summary>
        public LocalRemoteSystem(string consoleArgs)
        {
            if (!string.IsNullOrEmpty(consoleArgs))
            {
                foreach (string id in consoleArgs.Split(new char[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    GetRemoteInterface(id);
            }
        }

        #region IRemote

        public IRemoteSystem RemoteSystem
        {
            get { return this; }
        }

        public IInstrumentBase GetRemoteInterface(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;

            lock (sync)
            {
                foreach (IInstrumentBase instrument in instruments)
                    if (instrument.Name == id)
                        return instrument;

                if (id.IndexOf('#') < 0)
                {
                    // An instrument type: the first instrument of that type.
                    foreach (IInstrumentBase instrument in instruments)
                        if (TypeOf(instrument.Name) == id)
                            return instrument;
                    return null;
                }

                if (TypeOf(id) != Identity.Info().InstrumentType)
                    return null;

                RemoterQSM qsm = new RemoterQSM(null, id);
                instruments.Add(qsm);
                TraceLog.Write(TraceLevel.Info, "Added instrument " + id, "LocalRemoteSystem");
                return qsm;
            }
        }

        #endregion

        #region IRemoteSystem

        public ExclusiveOperationState ExclusiveOperation
        {
            get { return exclusiveOperation; }
            set { exclusiveOperation = value; }
        }

        public bool IsInteractive
        {
            get { return isInteractive; }
        }

        public bool IsExclusive
        {
            get
            {
                foreach (IInstrumentBase instrument in Instruments)
                    if (instrument.IsExclusive)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Asks every instrument for exclusive control; the console is interactive when at least
        /// one instrument grants it.
        /// </summary>
        public void RequestInteractive()
        {
            bool anyGranted = false;
            foreach (IInstrumentBase instrument in Instruments)
            {
                sbyte granted;
                instrument.RequestExclusive(out granted);
                if (granted != 0)
                    anyGranted = true;
            }
            isInteractive = anyGranted;
        }

        public void ReleaseInteractive()
        {
            foreach (IInstrumentBase instrument in Instruments)
                instrument.ReleaseExclusive();
            isInteractive = false;
        }

        public string InstrumentList
        {
            get { return InstrumentsXml("InstrumentList"); }
        }

        public string SystemConfigXml
        {
            get { return InstrumentsXml("SystemConfiguration"); }
        }

        /// <summary>
        /// The context of the system's first pump (the instrument server's context), or empty
        /// when the system has no pump.
        /// </summary>
        public string GetContext()
        {
            IInstrumentBase pump = Pump(0);
            return pump == null ? string.Empty : pump.GetContext();
        }

        public IInstrumentBase Pump(int index)
        {
            int count = 0;
            foreach (IInstrumentBase instrument in Instruments)
            {
                if (instrument is IPumpBase)
                {
                    if (count == index)
                        return instrument;
                    count++;
                }
            }
            return null;
        }

        #endregion

        #region IRemoteAutomation

        public IAutomationServer AutomationServer
        {
            get { return automationServer; }
        }

        #endregion

        /// <summary>
        /// A copy of the registry, in the order the instruments were added.
        /// </summary>
        internal IInstrumentBase[] Instruments
        {
            get
            {
                lock (sync)
                    return instruments.ToArray();
            }
        }

        /// <summary>
        /// The instrument type part of a configuration name ("QSM" of "QSM#serial").
        /// </summary>
        internal static string TypeOf(string id)
        {
            if (id == null)
                return string.Empty;
            int separator = id.IndexOf('#');
            return separator < 0 ? id : id.Substring(0, separator);
        }

        // <root><Instrument Name="QSM#serial" Type="QSM" />...</root>
        private string InstrumentsXml(string rootName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(rootName);
            doc.AppendChild(root);
            foreach (IInstrumentBase instrument in Instruments)
            {
                XmlElement element = doc.CreateElement("Instrument");
                element.SetAttribute("Name", instrument.Name);
                element.SetAttribute("Type", TypeOf(instrument.Name));
                root.AppendChild(element);
            }
            return doc.OuterXml;
        }
    }
}
