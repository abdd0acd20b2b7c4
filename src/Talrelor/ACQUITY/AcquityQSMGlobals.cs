using System;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;
using Talrelor.ACQUITY.LogWriter;
using Talrelor.ACQUITY.SolventLibrary;
using Talrelor.ACQUITY.AMTUtilities;
using Talrelor.ACQUITY.CommonForms;

using Northwoods.Go;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Globals that are shared by all QSM plugins.
	/// </summary>
	public class AcquityQSMGlobals : InstrumentGlobals<IRemoteQSM>
	{
		#region Fields

		/// <summary>
		/// Maximum number of auxiliary pumps.
		/// </summary>
		public const int MaxAuxPumps = 2;

		/// <summary>
		/// Maximum allowed flow rate.
		/// </summary>
		public const float MaxFlowRate = 500;

		private bool cachedIsInterruptableFunction = false;
		private bool cachedHasSystemFlow = false;
		private string cachedRoleName = "";

		#endregion Fields

		#region Constructors

		public AcquityQSMGlobals( IRemoteQSM iremote ) : base( iremote )
		{ }

		#endregion Constructors

		#region Public Methods - InstrumentGlobals overrides

		//================================================================================
		// Added remote calls that will be needed to be made regularly for this instrument.
		//================================================================================

		/// <summary>
		/// Called after <see cref="InstrumentGlobals.UpdateState" /> executes a regular set of
		/// remote calls so an instrument can add custom calls as well.
		/// </summary>
		/// <remarks>
		/// The workstation application establishes contact with any remote instruments at the configured polling interval.
		/// </remarks>
		/// <param name="configID">The instrument software configuration name of the instrument
		/// whose state has been updated.</param>
		protected override void updateAdditionalRemotingCalls( string configID )
		{
			IRemoteQSM iremote = RemoteInterface( configID );
			if( iremote != null )
			{
				bool isinterruptf = iremote.IsInterruptableFunction;
				bool hassystemflow = Globals.HasSystemFlow;
				string rolename = ((IInstrumentBase2)iremote).RoleName;

				// Update the cached values in AcquityQSMGlobals.
				this.cachedIsInterruptableFunction = isinterruptf;
				this.cachedHasSystemFlow = hassystemflow;
				this.cachedRoleName = rolename;
			}
		}

		#endregion Public Methods - InstrumentGlobals overrides

		#region Public Methods

		/// <summary>
		/// Gets a Boolean value indicating whether the instrument with the specified ID is performing
		/// a function that can be interrupted. When scanning for remote instruments, this value is determined
		/// on a periodic basis by the Workstation App's call to <see cref="InstrumentGlobals{T}.UpdateState" />.
		/// </summary>
		/// <param name="configID">The instrument software configuration name of the instrument whose data you
		/// want to obtain.</param>
		/// <returns><b>true</b> if the instrument is performing an interruptible function; otherwise, <b>false</b>.</returns>
		public static bool IsInterruptableFunction( string configID )
		{
			if( string.IsNullOrEmpty( configID ) )
				return false;

			AcquityQSMGlobals acqglobals = GetInstance( configID ) as AcquityQSMGlobals;

			// Note: Return the previously retrieved (cached) value,
			//		 as cross-AppDomain calls are expensive.
			return (acqglobals != null) ? acqglobals.cachedIsInterruptableFunction : false;
		}

		/// <summary>
		/// Gets a Boolean value indicating whether
		/// the instrument with the specified ID has control of the system flow.
		/// </summary>
		/// <param name="configID">The instrument software configuration name of the instrument whose data you
		/// want to obtain.</param>
		/// <returns><b>true</b> if the instrument has control of the system flow; otherwise, <b>false</b>.</returns>
		public static bool HasSystemFlow( string configID )
		{
			if( string.IsNullOrEmpty( configID ) )
				return false;

			AcquityQSMGlobals acqglobals = GetInstance( configID ) as AcquityQSMGlobals;

			// Note: Return the previously retrieved (cached) value,
			//		 as cross-AppDomain calls are expensive.
			return (acqglobals != null) ? acqglobals.cachedHasSystemFlow : false;
		}

		/// <summary>
		/// Gets the role name
		/// associated with this QSM instrument.
		/// </summary>
		/// <param name="configID">The instrument software configuration name of the instrument
		/// whose role you want.</param>
		/// <returns>The instrument's role name, if it can be determined; otherwise, <see cref="string.Empty" />.</returns>
		public static string RoleName( string configID )
		{
			if( string.IsNullOrEmpty( configID ) )
				return "";

			AcquityQSMGlobals acqglobals = GetInstance( configID ) as AcquityQSMGlobals;

			// Note: If acqglobals is null, a NullReferenceException will be thrown.
			//		 We want to know, because failure to retrieve the globals
			//		 indicates a failure to update the state of a remote instrument.

			// Note 2: Return the previously retrieved (cached) value,
			//		   as cross-AppDomain calls are expensive.
			return acqglobals.cachedRoleName;
		}

		public static IFormManager FormManager
		{
			get
			{
				if( Identity.Info() != null )
					return Globals.GetFormManager( Identity.Info().InstrumentType );

				return null;
			}
		}

		/// <summary>
		/// To determine whether this QSM instrument (that is, this instance)
		/// is running 1.7.x or later, set <paramref name="orLater" /> to <b>true</b>.
		/// </summary>
		/// <remarks>
		/// This method lets you, for example, determine whether a function you want to call
		/// has been added. You can make the call to Functionality only if the QSM instrument
		/// has that function. In the case where the host may be a 1.6.x device, you may need
		/// to take this approach to ensure graceful recovery.
		/// </remarks>
		/// <param name="orLater">
		/// <b>true</b> if the version of the remote QSM instrument is to be compared
		/// to any version that is 1.7.x or later; otherwise, <b>false</b> indicates a test
		/// for a version that is exactly 1.7.x.
		/// </param>
		/// <param name="configID">The instrument software configuration name
		/// of the instrument whose software version you want to test.</param>
		public static bool IsServer170( bool orLater, string configID )
		{
			return Compat( configID ).IsServer170( orLater );
		}

		public static IQSMFormManagerCompatibility Compat( string configID )
		{
			return Globals.GetFormManager( configID ) as IQSMFormManagerCompatibility;
		}

		public static IRemoteQSM RemoteQSM( string configID )
		{
			IRemoteQSM iremote = null;
			if( !string.IsNullOrEmpty( configID ) )
				iremote = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>( configID ) as IRemoteQSM;
			return iremote;
		}

		/// <summary>
		/// The accessor for the flow rate text.
		/// </summary>
		public static string FlowRateText
		{
			get
			{
				return flowRateText;
			}
			set
			{
				flowRateText = value;
			}
		}

		public static void StopFlow( IRemoteQSM iRemote )
		{
			try
			{
				Globals.s_IRemote.RemoteSystem.ExclusiveOperation = ExclusiveOperationState.NONE;

				if( iRemote != null )
					iRemote.StopPump();
			}
			catch( Exception e )
			{
				TraceLog.WriteException( e );
			}
		}

		public static void SetFlow( IRemoteQSM iRemote, AcquityQSMFlowForm.Input input )
		{
			if( iRemote.IsAvailable )
			{
				AcquityQSMFlowForm fform = new AcquityQSMFlowForm( iRemote );
				fform.ShowSetFlow( input );
			}
		}

		public static void StopFlow_Click( object sender, ToolButtonEventArgs e )
		{
			try
			{
				if( Globals.s_IRemote is IRemoteAutomation )
					((IRemoteAutomation)Globals.s_IRemote).AutomationServer.Reset();

				if( Globals.HowManyPumps > 1 )
					Globals.StopFlow_click( sender, e );
				else
				{
					Globals.s_IRemote.RemoteSystem.ExclusiveOperation = ExclusiveOperationState.NONE;

					IdentityInfo identityinfo = Identity.Info();

					IRemoteQSM iremote = RemoteQSM( Globals.GetInstrumentConfigName( identityinfo.InstrumentType ) );
					if( iremote != null )
						iremote.StopPump();
				}

				Globals.stoppedFlow = true;
			}
			catch( Exception exc )
			{
				TraceLog.WriteException( exc );
			}
		}

		public static void StopFlow_Click( object sender, EventArgs e )
		{
			StopFlow_Click( null, (ToolButtonEventArgs)null );
		}

		public static bool IsPumpAvailable( string configID )
		{
			IRemoteQSM iremote = RemoteQSM( configID );
			if( iremote != null )
				return iremote.IsAvailable;
			else
				return false;
		}

		public static bool IsPumpOnline( string configID )
		{
			IRemoteQSM iremote = RemoteQSM( configID );
			if( iremote != null )
				return iremote.IsOnLine;
			else
				return false;
		}

		public static bool IsPumpExclusive( string configID )
		{
			IRemoteQSM iremote = RemoteQSM( configID );
			if( iremote != null )
				return iremote.IsExclusive;
			else
				return false;
		}

		public static void SetPumpButtons( string configID, ConsoleToolBar toolbar )
		{
			bool pumponline = IsOnline( configID );
			bool hassystemflow = HasSystemFlow( configID );
			toolbar.EnableButton( ConsoleToolBar.ToolButton.StopFlow, pumponline );
			toolbar.SetButtonImage( ConsoleToolBar.ToolButton.StopFlow, hassystemflow ? 1 : 0 );

			bool enablesetflow = IsExclusive( configID )
				|| (IsOnline( configID )
				&& (hassystemflow
					|| IsInterruptableFunction( configID ))); // interruptable or we already have system flow
			toolbar.EnableButton( ConsoleToolBar.ToolButton.SetFlow, enablesetflow );
		}

		/// <summary>
		/// Sets the flow-related buttons (Set/Stop) on the toolbar based on the state of the instrument.
		/// </summary>
		/// <param name="iRemote">The remote instrument interface of the QSM instrument.</param>
		/// <param name="toolbar">The system manager toolbar.</param>
		public static void SetPumpButtons( IRemoteQSM iRemote, ConsoleToolBar toolbar )
		{
			bool pumponline = iRemote.IsOnLine;
			bool hassystemflow = Globals.HasSystemFlow;
			toolbar.EnableButton( ConsoleToolBar.ToolButton.StopFlow, pumponline );
			toolbar.SetButtonImage( ConsoleToolBar.ToolButton.StopFlow, hassystemflow ? 1 : 0 );

			bool enablesetflow = iRemote.IsExclusive
				|| ((hassystemflow
					|| iRemote.IsInterruptableFunction) // interruptable or we already have system flow
				&& iRemote.IsOnLine);
			toolbar.EnableButton( ConsoleToolBar.ToolButton.SetFlow, enablesetflow );
		}

		public static bool IsSealWashActive( string configID )
		{
			try
			{
				if( IsPumpOnline( configID ) )
				{
					IRemoteQSM iRemote = RemoteQSM( configID );
					if( iRemote == null )
						return false;

					XmlDocument xmldoc = new XmlDocument();
					xmldoc.LoadXml( iRemote.PumpStatusXml );

					XmlNode docelem = xmldoc.DocumentElement;

					string sealWashState = docelem["SealWashPumpState"].InnerText;

					IdentityInfo identityinfo = Identity.Info();

					string sealWashStateOff = AcquityResources.GetICSEnumeration( identityinfo.InstrumentType, "tSealWashPumpState", "SealWashPumpStateOff_0" );

					bool sealWashWorking = ( sealWashState != sealWashStateOff );

					return sealWashWorking;
				}
			}
			catch( Exception e )
			{
				TraceLog.WriteException( e );
			}
			return false;
		}

		public static void SetFlow_Click( AcquityQSMFlowForm.Input input, string configID )
		{
			IRemoteQSM iRemote = RemoteQSM( configID );
			if( iRemote != null )
			{
				bool canSetFlow = iRemote.IsOnLine
					&& !Compat( iRemote.Name ).IsInitializing
					&& (!iRemote.IsExclusive
						|| Globals.s_IRemote.RemoteSystem.IsInteractive);

				if( canSetFlow )
				{
					IRemoteQSM iremote = RemoteQSM( configID );

					AcquityQSMFlowForm fform = new AcquityQSMFlowForm( iremote );
					fform.ShowSetFlow( input );
				}
			}
		}

		public static void SetFlow_Click( object sender, ToolButtonEventArgs e )
		{
			try
			{
				if( Globals.HowManyPumps > 1 )
					Globals.SetFlow_click( sender, e );
				else
				{
					IdentityInfo identityinfo = Identity.Info();
					SetFlow_Click( AcquityQSMFlowForm.Input.Flow, Globals.GetInstrumentConfigName( identityinfo.InstrumentType ) );
				}
			}
			catch( Exception exc )
			{
				TraceLog.WriteException( exc );
			}
		}

		public static void SetFlow_Click( AcquityQSMFlowForm.Input input )
		{
			try
			{
				if( Globals.HowManyPumps > 1 )
					Globals.SetFlow_click( null, null );
				else
				{
					IdentityInfo identityinfo = Identity.Info();
					SetFlow_Click( input, Globals.GetInstrumentConfigName( identityinfo.InstrumentType ) );
				}
			}
			catch( Exception exc )
			{
				TraceLog.WriteException( exc );
			}
		}

		public static void SetFlow_Click( object sender, EventArgs e )
		{
			SetFlow_Click( AcquityQSMFlowForm.Input.Flow );
		}

		#endregion Public Methods

		#region Properties

		static public string HelpFile
		{
			get
			{
				IdentityInfo identityinfo = Identity.Info();
				return identityinfo.HelpSubFile + ".chm::";
			}
		}

		#endregion Properties

		#region Global variables

		static public bool isPumpExclusive = false;
		static public bool isPriming = false;

		private static string flowRateText = null;
		private static string[] auxFlowRateText = new string[MaxAuxPumps];

		static public int pumptype = 0;

		#endregion Global variables
	}
}
