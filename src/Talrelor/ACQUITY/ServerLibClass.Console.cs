/*
 * Holds one server-library object and exposes it through several interface views, each taken from
 * that same instance on demand.
 */
namespace	Talrelor.ACQUITY
{
	public class ServerLibClass: IServerLib 
	{   
		// control panel CLSID
		public	const string GUID_CONTROL_PANEL = "75DAC972-DA8B-44BA-A845-BD4C9E786667";

		/// <summary>
		/// Created when this object is constructed; every property below returns this instance or a
		/// cast of it.
		/// </summary>
		protected rAcquityQSMServerLib.QSMServerClass serverClass = new rAcquityQSMServerLib.QSMServerClass();

		/// <summary>
		/// An as-cast yields null, rather than throwing, when the object lacks that interface.
		/// </summary>
		public rAcquityQSMServerLib.IQSMDiagnostics IDiag { get { return serverClass as rAcquityQSMServerLib.IQSMDiagnostics; }}
		public rAcquityQSMServerLib.QSMServerClass QSMServerClass { get { return serverClass; }}
		public INSTRUMENTIFCLib.IInstrument IInstr{ get{ return(serverClass as INSTRUMENTIFCLib.IInstrument); }}
		public INSTRUMENTIFCLib.IInstrument3 IInstr3 { get{ return(serverClass as INSTRUMENTIFCLib.IInstrument3); }}
		public INSTRUMENTIFCLib.IDetector IDetector { get{ return(serverClass as INSTRUMENTIFCLib.IDetector); }}

        public rAcquityQSMServerLib.IrQSMDiagnostics irQSMDiagnostics { get { return serverClass as rAcquityQSMServerLib.IrQSMDiagnostics; } }

	}
}
