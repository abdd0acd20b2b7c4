using System;
using System.Collections.Generic;
using System.Threading;
using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The instruments' state for the forms, kept per instrument (configuration name) so that
    /// the forms read it without a remote call. An instrument's globals are created the first
    /// time its state is asked for, from the concrete class of this assembly derived from
    /// InstrumentGlobals&lt;T&gt; (else this class), with its remote interface T. Every second a
    /// worker thread calls UpdateState for each of them.
    /// </summary>
    public class InstrumentGlobals<T> where T : class
    {
        private const int PollingIntervalMs = 1000;

        private static readonly object sync = new object();
        private static readonly Dictionary<string, InstrumentGlobals<T>> instances = new Dictionary<string, InstrumentGlobals<T>>();
        private static Timer pollingTimer = null;
        private static int polling = 0;

        private readonly T iremote;
        private bool isOnline = false;
        private bool isExclusive = false;
        private string statusXml = null;

        public InstrumentGlobals(T iremote)
        {
            this.iremote = iremote;
        }

        /// <summary>
        /// The globals of an instrument, created (and its state read) on first use; null when
        /// the instrument is not in the remote system.
        /// </summary>
        protected static InstrumentGlobals<T> GetInstance(string configID)
        {
            if (string.IsNullOrEmpty(configID))
                return null;

            InstrumentGlobals<T> globals;
            lock (sync)
            {
                if (instances.TryGetValue(configID, out globals))
                    return globals;

                IRemote remote = Globals.Remote;
                T iremote = (remote == null) ? null : remote.GetRemoteInterface(configID) as T;
                if (iremote == null)
                    return null;

                globals = (InstrumentGlobals<T>)Activator.CreateInstance(GlobalsType, new object[] { iremote });
                instances[configID] = globals;
                if (pollingTimer == null)
                    pollingTimer = new Timer(Poll, null, PollingIntervalMs, PollingIntervalMs);
            }

            UpdateState(configID);
            return globals;
        }

        /// <summary>
        /// The remote interface of an instrument; null when it is not in the remote system.
        /// </summary>
        protected static T RemoteInterface(string configID)
        {
            InstrumentGlobals<T> globals = GetInstance(configID);
            return (globals == null) ? null : globals.iremote;
        }

        /// <summary>
        /// Reads an instrument's online, exclusive and status state from the remote, then lets
        /// the derived class make its own calls.
        /// </summary>
        public static void UpdateState(string configID)
        {
            InstrumentGlobals<T> globals = GetInstance(configID);
            if (globals == null)
                return;

            try
            {
                IInstrumentBase instrument = globals.iremote as IInstrumentBase;
                if (instrument != null)
                {
                    globals.statusXml = instrument.StatusXml;
                    globals.isExclusive = instrument.IsExclusive;
                    globals.isOnline = instrument.IsOnLine;
                }
                globals.updateAdditionalRemotingCalls(configID);
            }
            catch (Exception e)
            {
                globals.isOnline = false;
                TraceLog.WriteException(e, "InstrumentGlobals.UpdateState " + configID);
            }
        }

        public static bool IsOnline(string configID)
        {
            InstrumentGlobals<T> globals = GetInstance(configID);
            return (globals != null) && globals.isOnline;
        }

        public static bool IsExclusive(string configID)
        {
            InstrumentGlobals<T> globals = GetInstance(configID);
            return (globals != null) && globals.isExclusive;
        }

        public static string StatusXml(string configID)
        {
            InstrumentGlobals<T> globals = GetInstance(configID);
            return (globals == null) ? null : globals.statusXml;
        }

        /// <summary>
        /// Called by UpdateState after its own remote calls, so that an instrument adds its own.
        /// </summary>
        protected virtual void updateAdditionalRemotingCalls(string configID)
        {
            return;
        }

        private static Type GlobalsType
        {
            get
            {
                foreach (Type type in typeof(InstrumentGlobals<T>).Assembly.GetTypes())
                    if (!type.IsAbstract && type.IsSubclassOf(typeof(InstrumentGlobals<T>)))
                        return type;
                return typeof(InstrumentGlobals<T>);
            }
        }

        private static void Poll(object state)
        {
            if (Interlocked.CompareExchange(ref polling, 1, 0) == 1)
                return;
            try
            {
                string[] ids;
                lock (sync)
                {
                    ids = new string[instances.Count];
                    instances.Keys.CopyTo(ids, 0);
                }
                foreach (string id in ids)
                    UpdateState(id);
            }
            finally
            {
                Interlocked.Exchange(ref polling, 0);
            }
        }
    }
}
