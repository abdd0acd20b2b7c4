using System;
using System.Threading;

namespace Talrelor.ACQUITY
{
    // ControlPanelContext provides global lock by using a mutex object.
    // The critical sections bound by a context will execute sequentially, 
    // no matter what shell this consoler plugin will be hosted,
    // if multiply consoler plugins are open to control the same instrument.
    internal class ControlPanelContext : IDisposable
    {
        public ControlPanelContext() { Lock(); }

        private void Lock() {
            if(null == m){
                MutexSecurity.MutexCreator creator = new MutexSecurity.MutexCreator();
                m = creator.CreateMutexNoSecurity("QSMControlPanelContext");
            }
            try { isLocked = m.WaitOne(); }
            catch(AbandonedMutexException) { isLocked = true; }
        }

        private bool isLocked = false;

        public bool IsLocked { get { return isLocked; } }

        public void Dispose() { if(isLocked) m.ReleaseMutex(); }

        private static Mutex m = null;        
    }
}
