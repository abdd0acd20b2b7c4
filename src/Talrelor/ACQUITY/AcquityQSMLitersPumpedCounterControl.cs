/*
 * Shows a QSM instrument's liters-pumped maintenance counter and its threshold, and lets the user
 * change the threshold. Setting RemoteQSM supplies the instrument, and InstrumentID is derived
 * lazily from its name. UpdateControl uses that ID to fetch and parse the status XML. A click
 * opens a dialog and sends an accepted threshold back through remoteQSM.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Talrelor.ACQUITY.Remote;
using Talrelor.ACQUITY.Utilities;

using Talrelor.ACQUITY.CounterControl;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Maintenance Liters Pumped Counter User Control.
	/// </summary>
	public class AcquityQSMLitersPumpedCounterControl : PMIUserControl
	{
		/// <summary>
		/// Liters Pumped Counter User Control Constructor
		/// </summary>
		public AcquityQSMLitersPumpedCounterControl()
		{
			// Three decimals match the 99999.999 maximum offered in the threshold dialog.
			counter.DecimalPlaces = 3;
			caption.Text = Resources.GetString( "LitersPumpedCounter_Caption" );
			counter.Units = Resources.GetString( "LitersPumpedCounter_Units" );
			counter.Click += new EventHandler( this.litersPumpedCounter_Click );
		}

		/// <summary>
		/// Update control's display based on data gotten from the status XML.
		/// </summary>
		public override void UpdateControl()
		{
			// Any failure leaves the counter's previous value and threshold in place, such as
			// empty or unparsable XML, or a missing element (which gives null and so throws).
			try
			{
				// Relies on RemoteQSM having been set, since InstrumentID stays empty until then.
				string remotestatus = InstrumentGlobals<IRemoteQSM>.StatusXml( this.InstrumentID );

				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml( remotestatus );

				XmlNode docelem = xmldoc.DocumentElement;

				// Invariant parsing means "1.250" is always read with a period as the decimal
				// separator, whatever the UI culture.
				counter.Value = Convert.ToDouble(
					docelem["LitersPumped"].InnerText,
					System.Globalization.NumberFormatInfo.InvariantInfo );

				double threshold = Convert.ToDouble(
					docelem["LitersPumpedThreshold"].InnerText,
					System.Globalization.NumberFormatInfo.InvariantInfo );

				counter.Threshold = threshold;
			}
			catch( Exception )
			{
				// Can happen when starting up, occures while shutting down.
			}
		}

		private void litersPumpedCounter_Click( object sender, EventArgs e )
		{
			try
			{
				using( SetMaintenanceLevelForm setcounter = new SetMaintenanceLevelForm(
					Resources.GetString("TopForm_PumpedVolume"),
					counter,
					Identity.Info(),
					"HelpID_PumpedVolume" ) )
				{
					setcounter.Title = Resources.GetString( "TopForm_PumpedVolumeCaption" );
					setcounter.Minimum = 0.0f;
					setcounter.Maximum = 99999.999f;

					// The threshold is sent only on OK, narrowed to float; a null remoteQSM throws
					// and is logged below.
					if( setcounter.ShowDialog() == System.Windows.Forms.DialogResult.OK )
						remoteQSM.SetLitersPumpedThreshold( (float)setcounter.Setting );
				}
			}
			catch( Exception exc )
			{
				TraceLog.WriteException( exc );
			}
		}

		#region Private Variables

		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		Talrelor.ACQUITY.Remote.IRemoteQSM remoteQSM = null;
		string instrumentID = "";

		#endregion Private Variables

		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="Talrelor.ACQUITY.Remote.IRemoteQSM" /> remote QSM object.
		/// </summary>
		/// <value>The <see cref="Talrelor.ACQUITY.Remote.IRemoteQSM" /> interface of an ACQUITY QSM instrument.</value>
		public Talrelor.ACQUITY.Remote.IRemoteQSM RemoteQSM
		{
			get
			{
				return remoteQSM;
			}
			set
			{
				remoteQSM = value;

				// The role is prefixed only for multi-role instruments, so RoleCount 2 gives
				// "{RoleID} {caption}", while RoleCount 1 keeps the plain caption.
				if( (remoteQSM != null) && (remoteQSM.RoleCount > 1) )
					caption.Text = string.Format( "{0} {1}",
						remoteQSM.RoleID,
						Resources.GetString( "LitersPumpedCounter_Caption" ) );
			}
		}

		public string InstrumentID
		{
			get
			{
				// InstrumentID is used in UpdateControl() to avoid
				// a lot of marshalling calls
				if( string.IsNullOrEmpty( instrumentID ) )
				{
					// Once non-empty, the ID is kept, so a later RemoteQSM change does not refresh
					// it.
					if( remoteQSM != null )
						instrumentID = remoteQSM.Name;
				}
				return instrumentID;
			}
		}

		#endregion Properties

		#region Component Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof( AcquityQSMLitersPumpedCounterControl ) );
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((ISupportInitialize)(this.caption)).BeginInit();
			((ISupportInitialize)(this.counter)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			//
			// counter
			//
			resources.ApplyResources( this.counter, "counter" );
			//
			// AcquityQSMLitersPumpedCounterControl
			//
			this.Font = new Font( "Courier New", 12F );
			this.ForeColor = Color.Red;
			this.Name = "AcquityQSMLitersPumpedCounterControl";
			((ISupportInitialize)(this.caption)).EndInit();
			((ISupportInitialize)(this.counter)).EndInit();
			((ISupportInitialize)(this)).EndInit();
			this.ResumeLayout( false );
		}

		#endregion Component Designer generated code
	}
}
