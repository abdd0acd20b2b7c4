/*
 * Shows live pump status (flow, pressure, the four composition percentages, solvent selection
 * valve positions and vent valve state) in a Windows Forms control, and opens a flow settings form
 * for setting flow, composition or valve positions. The remote-object constructor reads the pump
 * configuration once to decide which solvent labels get a valve position and can be clicked, then
 * hooks two realtime thread events. The fetch handler stores the online state and role name and
 * hands back the status XML; the display handler parses that XML and fills the labels. The last
 * parsed status root is kept for the maintenance warning. A static helper shows the same form
 * before connecting and writes the chosen values back into the connect XML.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using RealtimeThread = Talrelor.ACQUITY.AcquityQSMRealtimeThread;


namespace Talrelor.ACQUITY
{
    public class AcquityQSMStatusControlLarge : StatusControl, IStatusControl
    {
        /// <summary>
        /// Created only by the remote-object constructor, so UpdateControl and the event hookup
        /// need that constructor.
        /// </summary>
        private RealtimeThread realtimeThread;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private ConsoleLabel label23;
        private ConsoleLabel pumpPressureBox;
        private ConsoleLabel flowBox;
        private ConsoleLabel pressureUnits;
        private ConsoleLabel flowUnits;
        private ConsoleLabel solvent1;
        private ConsoleLabel solvent2;
        private ConsoleLabel solvent3;
        private ConsoleLabel solvent4;

        // Numeric fields for solvent pcts.

        private ConsoleLabel pct1Box;
        private ConsoleLabel pct2Box;
        private ConsoleLabel pct3Box;
        private ConsoleLabel pct4Box;

        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private ConsoleLabel aPercentLabel;
        private ConsoleLabel bPercentLabel;
        private ConsoleLabel cPercentLabel;
        private ConsoleLabel dPercentLabel;

        /// <summary>
        /// Root of the most recently parsed status XML; stays null until the first display
        /// succeeds, which keeps MaintenanceThresholdExceededText empty until then.
        /// </summary>
        private System.Xml.XmlNode pumpRoot;
        /// <summary>
        /// Set by the fetch handler and read by the display handler to caption label23.
        /// </summary>
        String gRoleName;

        private ConsoleLabel label4;
        private ConsoleLabel ventValve;

        /// <summary>
        /// Written by the fetch handler and applied to base.Offline on the next display.
        /// </summary>
        private bool isOffline = false;
        Talrelor.ACQUITY.Remote.IRemoteQSM iRemoteQSM = null;

        /// <summary>
        /// True only when the configuration reports more than one position for that valve; decides
        /// both the label style and whether a position is appended to the solvent text.
        /// </summary>
        private bool hasSolventSelectionValveA = false;
        private bool hasSolventSelectionValveB = false;
        private bool hasSolventSelectionValveC = false;
        private bool hasSolventSelectionValveD = false;

        /// <summary>
        /// Cache filled lazily by InstrumentID from the remote name.
        /// </summary>
        string instrumentID = "";

        public AcquityQSMStatusControlLarge()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        public AcquityQSMStatusControlLarge(Talrelor.ACQUITY.Remote.IRemoteQSM iRemote)
        {
            try
            {
                iRemoteQSM = iRemote;
                InitializeComponent();

                try
                {
                System.Xml.XmlDocument pumpConfigDoc;
                String pumpConfig = iRemoteQSM.PumpConfig;
                if (pumpConfig != null && pumpConfig != "")
                {
                    pumpConfigDoc = new System.Xml.XmlDocument();
                    pumpConfigDoc.LoadXml(pumpConfig);
                    System.Xml.XmlNode root = pumpConfigDoc.DocumentElement;

                    // A count of "1" gives false and "3" gives true. A missing element throws, and
                    // the inner catch logs it: flags already set keep their value, later flags
                    // stay false, and the realtime thread is still created.
                    hasSolventSelectionValveA = (Convert.ToInt32(root["SolventSelectionValveAPositionCount"].InnerText) > 1);
                    hasSolventSelectionValveB = (Convert.ToInt32(root["SolventSelectionValveBPositionCount"].InnerText) > 1);
                    hasSolventSelectionValveC = (Convert.ToInt32(root["SolventSelectionValveCPositionCount"].InnerText) > 1);
                    hasSolventSelectionValveD = (Convert.ToInt32(root["SolventSelectionValveDPositionCount"].InnerText) > 1);

                    // This style doubles as the "clickable" flag that flowBox_Click checks for the
                    // solvent labels.
                    if (hasSolventSelectionValveA) solvent1.ConsoleFontStyle = FontStyleType.TSBlackLightBlack;
                    if (hasSolventSelectionValveB) solvent2.ConsoleFontStyle = FontStyleType.TSBlackLightBlack;
                    if (hasSolventSelectionValveC) solvent3.ConsoleFontStyle = FontStyleType.TSBlackLightBlack;
                    if (hasSolventSelectionValveD) solvent4.ConsoleFontStyle = FontStyleType.TSBlackLightBlack;
                }
                }
                catch (System.Exception e)
                {
                    TraceLog.WriteException(e);
                }

                // Both handlers must be attached here and detached in Dispose with the same method
                // pairs.
                realtimeThread = new RealtimeThread(this);
                realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
                realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        /// <summary>
        /// Updates are stopped and handlers detached before base disposal so no further status is
        /// pushed into disposed labels. With the parameterless constructor realtimeThread is null,
        /// and the empty catch lets disposal continue.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Disable realtime thread
                realtimeThread.EnableUpdates = false;
                // A new delegate over the same target and method compares equal, so this removes
                // the handler added in the constructor.
                realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
                realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
            }
            catch (Exception)
            {
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Caches the remote Name on the first read that finds the cache empty. Any exception is
        /// swallowed, so a failing remote yields an empty string and the next read tries again.
        /// </summary>
        public string InstrumentID
        {
            get {     try {
                    if (string.IsNullOrEmpty(instrumentID))
                    {
                        if (iRemoteQSM != null) instrumentID = iRemoteQSM.Name;
                    }
                } catch { }
                return instrumentID;

                }
        }
        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            // Assigned first so that a null remote or a thrown exception still hands the thread a
            // null status.
            statusObject = null;

            try
            {
                // Different, but compatible interfaces.

                if (iRemoteQSM != null)
                {
                    //Looking for status from CQS
                    isOffline = !(iRemoteQSM.IsOnLine);
                    statusObject = iRemoteQSM.PumpStatusXml;
               
                   // The role name is looked up by instrument ID on every fetch, so a changed role
                   // shows on the next display.
                   gRoleName = AcquityQSMGlobals.RoleName(InstrumentID);
                }
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        /// <summary>
        /// Local event handler that is fired for every realtime thread event.
        /// Takes the string formatted realtime data, parses and populates
        /// the correct controls
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object statusObject)
        {
            try
            {
                // Set role name

				if (string.IsNullOrEmpty(gRoleName))
					label23.TruncatedText = Resources.GetString("QSMControlPanel_ACQUITYCaption");
				else
					label23.TruncatedText = gRoleName;


                // Parsing runs top to bottom, so if the status is missing or an element is absent,
                // the labels set before the failure keep their new values, the rest keep their old
                // ones, and the exception is only logged.
                String x = (String)statusObject;

                XmlDocument statusDoc = new XmlDocument();
                statusDoc.LoadXml(x);
                pumpRoot = statusDoc.DocumentElement;


                // The comparison is exact and case-sensitive, so "True" counts as not exclusive.
                bool exclusiveMode = (pumpRoot["IsExclusive"].InnerText == "true");

                base.Offline = isOffline;
                // While offline the previous Exclusive setting is left unchanged.
                if (!isOffline) base.Exclusive = exclusiveMode;

                flowBox.Text = pumpRoot["Flow"].InnerText;
                // The flow text is also published globally for other code to read.
                AcquityQSMGlobals.FlowRateText = flowBox.Text;                

                pct1Box.TruncatedText = pumpRoot["CompositionA"].InnerText;
                pct2Box.TruncatedText = pumpRoot["CompositionB"].InnerText;
                pct3Box.TruncatedText = pumpRoot["CompositionC"].InnerText;
                pct4Box.TruncatedText = pumpRoot["CompositionD"].InnerText;

                // The raw pressure string goes through the global localizer, and the units label
                // follows the global unit setting, so both change together.
                pumpPressureBox.Text = Globals.LocalizePressure(pumpRoot["Pressure"].InnerText);
                pressureUnits.Text = Globals.PressureUnits;

                // Each solvent text is rebuilt from its prefix on every update, so appended
                // positions never accumulate. With valve A present and position "2", the text
                // becomes the A prefix followed by "2".
                solvent1.Text = Resources.GetString("SolventAPrefix");
                if (hasSolventSelectionValveA) solvent1.Text += pumpRoot["SolventSelectionValveAPosition"].InnerText;
                solvent2.Text = Resources.GetString("SolventBPrefix");
                if (hasSolventSelectionValveB) solvent2.Text += pumpRoot["SolventSelectionValveBPosition"].InnerText;

                solvent3.Text = Resources.GetString("SolventCPrefix");
                if (hasSolventSelectionValveC) solvent3.Text += pumpRoot["SolventSelectionValveCPosition"].InnerText;

                solvent4.Text = Resources.GetString("SolventDPrefix");
                if (hasSolventSelectionValveD) solvent4.Text += pumpRoot["SolventSelectionValveDPosition"].InnerText;

                ventValve.Text = pumpRoot["VentValveState"].InnerText;
            }
            catch (System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        /// <summary>
        /// Shared Click handler for flowBox, the four solvent labels, the four percent boxes and
        /// ventValve.
        /// </summary>
        private void flowBox_Click(object sender, System.EventArgs e)
        {
            // Check for the valve position labels, which are clickable
            // only if they are legit ie. there are > 1 gradient valves.
            if (sender == solvent1 && solvent1.ConsoleFontStyle != FontStyleType.TSBlackLightBlack)
                return;
            if (sender == solvent2 && solvent2.ConsoleFontStyle != FontStyleType.TSBlackLightBlack)
                return;
            if (sender == solvent3 && solvent3.ConsoleFontStyle != FontStyleType.TSBlackLightBlack)
                return;
            if (sender == solvent4 && solvent4.ConsoleFontStyle != FontStyleType.TSBlackLightBlack)
                return;

            // Any other clicked label, including ventValve, reaches ShowSetFlow, which falls back
            // to the Flow input for labels it does not match.
            if (sender is System.Windows.Forms.Label)
                ShowSetFlow(sender as System.Windows.Forms.Label); 

        }

        /// <summary>
        /// Returns false without showing anything when there is no remote object. Otherwise it maps
        /// the clicked label to the form's starting input, with Flow as the fallback, and returns
        /// the form's own result.
        /// </summary>
        public bool ShowSetFlow(System.Windows.Forms.Label sender)
        {            
            if (iRemoteQSM != null)
            {
                System.Windows.Forms.Form flowForm = new AcquityQSMFlowForm(iRemoteQSM);

                // Initialize the appropriate form selector
                //
                AcquityQSMFlowForm.Input inp = AcquityQSMFlowForm.Input.Flow;
                // The checks compare references, so only these exact label instances select a
                // non-Flow input.
                if (sender == pct1Box)
                    inp = AcquityQSMFlowForm.Input.PercentA;
                else if (sender == pct2Box)
                    inp = AcquityQSMFlowForm.Input.PercentB;
                else if (sender == pct3Box)
                    inp = AcquityQSMFlowForm.Input.PercentC;
                else if (sender == pct4Box)
                    inp = AcquityQSMFlowForm.Input.PercentD;
                else if (sender == solvent1)
                    inp = AcquityQSMFlowForm.Input.SolventSelectA;
                else if (sender == solvent2)
                    inp = AcquityQSMFlowForm.Input.SolventSelectB;
                else if (sender == solvent3)
                    inp = AcquityQSMFlowForm.Input.SolventSelectC;
                else if (sender == solvent4)
                    inp = AcquityQSMFlowForm.Input.SolventSelectD;

                // flowForm will initialize at the correct tab in showsetflow.
                return ((AcquityQSMFlowForm)flowForm).ShowSetFlow(inp);
            }
            return false;
        }

        /// <summary>
        /// Builds the 19 labels. Positions and sizes come from the resource manager, and the
        /// "Pump"-tagged value labels start with Offline set. Click handlers are wired only to the
        /// flow, percent, solvent and vent labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMStatusControlLarge));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label23 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pumpPressureBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.flowBox = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pressureUnits = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.flowUnits = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.solvent1 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.solvent2 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct1Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct2Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.solvent3 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct3Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.solvent4 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.pct4Box = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.aPercentLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.bPercentLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.cPercentLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.dPercentLabel = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.label4 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.ventValve = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct3Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct4Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aPercentLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bPercentLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPercentLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dPercentLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ventValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label23
            // 
            this.label23.AccessibleDescription = "";
            this.label23.AccessibleName = "";
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label23.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.label23.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBodyVLDarkBlack;
            this.label23.DecimalPlaces = -1;
            this.label23.Exclusive = false;
            this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.label23.Offline = false;
            this.label23.TabIndex = 152;
            this.label23.WordWrap = false;
            // 
            // pumpPressureBox
            // 
            this.pumpPressureBox.AccessibleDescription = "";
            this.pumpPressureBox.AccessibleName = "";
            this.pumpPressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pumpPressureBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.pumpPressureBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSDataBlack;
            this.pumpPressureBox.DecimalPlaces = 0;
            this.pumpPressureBox.Exclusive = false;
            this.pumpPressureBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pumpPressureBox.ForeColor = System.Drawing.Color.Silver;
            this.pumpPressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pumpPressureBox, "pumpPressureBox");
            this.pumpPressureBox.Name = "pumpPressureBox";
            this.pumpPressureBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.pumpPressureBox.Offline = true;
            this.pumpPressureBox.TabIndex = 146;
            this.pumpPressureBox.Tag = "Pump";
            this.pumpPressureBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pumpPressureBox.WordWrap = false;
            // 
            // flowBox
            // 
            this.flowBox.AccessibleDescription = "";
            this.flowBox.AccessibleName = "";
            this.flowBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowBox.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.flowBox.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBlackLightBlack;
            this.flowBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.flowBox.DecimalPlaces = 3;
            this.flowBox.Exclusive = false;
            this.flowBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.flowBox.ForeColor = System.Drawing.Color.Silver;
            this.flowBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowBox, "flowBox");
            this.flowBox.Name = "flowBox";
            this.flowBox.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.flowBox.Offline = true;
            this.flowBox.TabIndex = 144;
            this.flowBox.Tag = "Pump";
            this.flowBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.flowBox.WordWrap = false;
            this.flowBox.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pressureUnits
            // 
            this.pressureUnits.AccessibleDescription = "";
            this.pressureUnits.AccessibleName = "";
            this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureUnits.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.pressureUnits.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlack;
            this.pressureUnits.DecimalPlaces = -1;
            this.pressureUnits.Exclusive = false;
            this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureUnits, "pressureUnits");
            this.pressureUnits.Name = "pressureUnits";
            this.pressureUnits.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.pressureUnits.Offline = false;
            this.pressureUnits.TabIndex = 147;
            this.pressureUnits.WordWrap = false;
            // 
            // flowUnits
            // 
            this.flowUnits.AccessibleDescription = "";
            this.flowUnits.AccessibleName = "";
            this.flowUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.flowUnits.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.flowUnits.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlack;
            this.flowUnits.DecimalPlaces = -1;
            this.flowUnits.Exclusive = false;
            this.flowUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.flowUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.flowUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.flowUnits, "flowUnits");
            this.flowUnits.Name = "flowUnits";
            this.flowUnits.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.flowUnits.Offline = false;
            this.flowUnits.TabIndex = 145;
            this.flowUnits.WordWrap = false;
            // 
            // solvent1
            // 
            this.solvent1.AccessibleDescription = "";
            this.solvent1.AccessibleName = "";
            this.solvent1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.solvent1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBodyLightBlackBlack;
            this.solvent1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent1.DecimalPlaces = -1;
            this.solvent1.Exclusive = false;
            this.solvent1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent1.ForeColor = System.Drawing.Color.SlateGray;
            this.solvent1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent1, "solvent1");
            this.solvent1.Name = "solvent1";
            this.solvent1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.solvent1.Offline = true;
            this.solvent1.TabIndex = 148;
            this.solvent1.Tag = "Pump";
            this.solvent1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.solvent1.WordWrap = false;
            this.solvent1.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // solvent2
            // 
            this.solvent2.AccessibleDescription = "";
            this.solvent2.AccessibleName = "";
            this.solvent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.solvent2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBodyLightBlackBlack;
            this.solvent2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent2.DecimalPlaces = -1;
            this.solvent2.Exclusive = false;
            this.solvent2.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent2.ForeColor = System.Drawing.Color.SlateGray;
            this.solvent2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent2, "solvent2");
            this.solvent2.Name = "solvent2";
            this.solvent2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.solvent2.Offline = true;
            this.solvent2.TabIndex = 149;
            this.solvent2.Tag = "Pump";
            this.solvent2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.solvent2.WordWrap = false;
            this.solvent2.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct1Box
            // 
            this.pct1Box.AccessibleDescription = "";
            this.pct1Box.AccessibleName = "";
            this.pct1Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct1Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.pct1Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBlackLightBlack;
            this.pct1Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct1Box.DecimalPlaces = 1;
            this.pct1Box.Exclusive = false;
            this.pct1Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct1Box.ForeColor = System.Drawing.Color.Silver;
            this.pct1Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct1Box, "pct1Box");
            this.pct1Box.Name = "pct1Box";
            this.pct1Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.pct1Box.Offline = true;
            this.pct1Box.TabIndex = 150;
            this.pct1Box.Tag = "Pump";
            this.pct1Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct1Box.WordWrap = false;
            this.pct1Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct2Box
            // 
            this.pct2Box.AccessibleDescription = "";
            this.pct2Box.AccessibleName = "";
            this.pct2Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct2Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.pct2Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBlackLightBlack;
            this.pct2Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct2Box.DecimalPlaces = 1;
            this.pct2Box.Exclusive = false;
            this.pct2Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct2Box.ForeColor = System.Drawing.Color.Silver;
            this.pct2Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct2Box, "pct2Box");
            this.pct2Box.Name = "pct2Box";
            this.pct2Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.pct2Box.Offline = true;
            this.pct2Box.TabIndex = 151;
            this.pct2Box.Tag = "Pump";
            this.pct2Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct2Box.WordWrap = false;
            this.pct2Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // solvent3
            // 
            this.solvent3.AccessibleDescription = "";
            this.solvent3.AccessibleName = "";
            this.solvent3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.solvent3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBodyLightBlackBlack;
            this.solvent3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent3.DecimalPlaces = -1;
            this.solvent3.Exclusive = false;
            this.solvent3.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent3.ForeColor = System.Drawing.Color.SlateGray;
            this.solvent3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent3, "solvent3");
            this.solvent3.Name = "solvent3";
            this.solvent3.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.solvent3.Offline = true;
            this.solvent3.TabIndex = 157;
            this.solvent3.Tag = "Pump";
            this.solvent3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.solvent3.WordWrap = false;
            this.solvent3.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct3Box
            // 
            this.pct3Box.AccessibleDescription = "";
            this.pct3Box.AccessibleName = "";
            this.pct3Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct3Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.pct3Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBlackLightBlack;
            this.pct3Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct3Box.DecimalPlaces = 1;
            this.pct3Box.Exclusive = false;
            this.pct3Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct3Box.ForeColor = System.Drawing.Color.Silver;
            this.pct3Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct3Box, "pct3Box");
            this.pct3Box.Name = "pct3Box";
            this.pct3Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.pct3Box.Offline = true;
            this.pct3Box.TabIndex = 158;
            this.pct3Box.Tag = "Pump";
            this.pct3Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct3Box.WordWrap = false;
            this.pct3Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // solvent4
            // 
            this.solvent4.AccessibleDescription = "";
            this.solvent4.AccessibleName = "";
            this.solvent4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.solvent4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.solvent4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBodyLightBlackBlack;
            this.solvent4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.solvent4.DecimalPlaces = -1;
            this.solvent4.Exclusive = false;
            this.solvent4.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.solvent4.ForeColor = System.Drawing.Color.SlateGray;
            this.solvent4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.solvent4, "solvent4");
            this.solvent4.Name = "solvent4";
            this.solvent4.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.solvent4.Offline = true;
            this.solvent4.TabIndex = 159;
            this.solvent4.Tag = "Pump";
            this.solvent4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.solvent4.WordWrap = false;
            this.solvent4.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // pct4Box
            // 
            this.pct4Box.AccessibleDescription = "";
            this.pct4Box.AccessibleName = "";
            this.pct4Box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pct4Box.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.pct4Box.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBlackLightBlack;
            this.pct4Box.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pct4Box.DecimalPlaces = 1;
            this.pct4Box.Exclusive = false;
            this.pct4Box.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pct4Box.ForeColor = System.Drawing.Color.Silver;
            this.pct4Box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pct4Box, "pct4Box");
            this.pct4Box.Name = "pct4Box";
            this.pct4Box.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.pct4Box.Offline = true;
            this.pct4Box.TabIndex = 160;
            this.pct4Box.Tag = "Pump";
            this.pct4Box.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.pct4Box.WordWrap = false;
            this.pct4Box.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // aPercentLabel
            // 
            this.aPercentLabel.AccessibleDescription = "";
            this.aPercentLabel.AccessibleName = "";
            this.aPercentLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.aPercentLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.aPercentLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlack;
            this.aPercentLabel.DecimalPlaces = -1;
            this.aPercentLabel.Exclusive = false;
            this.aPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.aPercentLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.aPercentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.aPercentLabel, "aPercentLabel");
            this.aPercentLabel.Name = "aPercentLabel";
            this.aPercentLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.aPercentLabel.Offline = false;
            this.aPercentLabel.TabIndex = 161;
            this.aPercentLabel.WordWrap = false;
            // 
            // bPercentLabel
            // 
            this.bPercentLabel.AccessibleDescription = "";
            this.bPercentLabel.AccessibleName = "";
            this.bPercentLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.bPercentLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.bPercentLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlack;
            this.bPercentLabel.DecimalPlaces = -1;
            this.bPercentLabel.Exclusive = false;
            this.bPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.bPercentLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.bPercentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.bPercentLabel, "bPercentLabel");
            this.bPercentLabel.Name = "bPercentLabel";
            this.bPercentLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.bPercentLabel.Offline = false;
            this.bPercentLabel.TabIndex = 162;
            this.bPercentLabel.WordWrap = false;
            // 
            // cPercentLabel
            // 
            this.cPercentLabel.AccessibleDescription = "";
            this.cPercentLabel.AccessibleName = "";
            this.cPercentLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cPercentLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.cPercentLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlack;
            this.cPercentLabel.DecimalPlaces = -1;
            this.cPercentLabel.Exclusive = false;
            this.cPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cPercentLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.cPercentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.cPercentLabel, "cPercentLabel");
            this.cPercentLabel.Name = "cPercentLabel";
            this.cPercentLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.cPercentLabel.Offline = false;
            this.cPercentLabel.TabIndex = 163;
            this.cPercentLabel.WordWrap = false;
            // 
            // dPercentLabel
            // 
            this.dPercentLabel.AccessibleDescription = "";
            this.dPercentLabel.AccessibleName = "";
            this.dPercentLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.dPercentLabel.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.dPercentLabel.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlack;
            this.dPercentLabel.DecimalPlaces = -1;
            this.dPercentLabel.Exclusive = false;
            this.dPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.dPercentLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.dPercentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.dPercentLabel, "dPercentLabel");
            this.dPercentLabel.Name = "dPercentLabel";
            this.dPercentLabel.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.dPercentLabel.Offline = false;
            this.dPercentLabel.TabIndex = 164;
            this.dPercentLabel.WordWrap = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.label4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSEntryVLDarkBlackRight;
            this.label4.DecimalPlaces = -1;
            this.label4.Exclusive = false;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.label4.Offline = false;
            this.label4.TabIndex = 165;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.WordWrap = false;
            // 
            // ventValve
            // 
            this.ventValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ventValve.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.None;
            this.ventValve.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.TSBlackLightBlack;
            this.ventValve.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ventValve.DecimalPlaces = -1;
            this.ventValve.Exclusive = false;
            this.ventValve.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.ventValve.ForeColor = System.Drawing.Color.Silver;
            this.ventValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ventValve, "ventValve");
            this.ventValve.Name = "ventValve";
            this.ventValve.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.LowerCase;
            this.ventValve.Offline = true;
            this.ventValve.TabIndex = 166;
            this.ventValve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ventValve.WordWrap = false;
            this.ventValve.Click += new System.EventHandler(this.flowBox_Click);
            // 
            // AcquityQSMStatusControlLarge
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ventValve);
            this.Controls.Add(this.dPercentLabel);
            this.Controls.Add(this.cPercentLabel);
            this.Controls.Add(this.bPercentLabel);
            this.Controls.Add(this.aPercentLabel);
            this.Controls.Add(this.solvent4);
            this.Controls.Add(this.pct4Box);
            this.Controls.Add(this.solvent3);
            this.Controls.Add(this.pct3Box);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.pumpPressureBox);
            this.Controls.Add(this.flowBox);
            this.Controls.Add(this.pressureUnits);
            this.Controls.Add(this.flowUnits);
            this.Controls.Add(this.solvent1);
            this.Controls.Add(this.solvent2);
            this.Controls.Add(this.pct1Box);
            this.Controls.Add(this.pct2Box);
            this.Name = "AcquityQSMStatusControlLarge";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumpPressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct1Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct2Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct3Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct4Box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aPercentLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bPercentLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPercentLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dPercentLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ventValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Requests a single immediate update from the realtime thread. It needs the remote-object
        /// constructor, which creates the thread.
        /// </summary>
        public void UpdateControl()
        {
            realtimeThread.OneShotUpdate();
        }

        #region IStatusControl Members
        /// <summary>
        /// Empty until a status has been parsed. Both values are parsed with the invariant culture.
        /// A threshold of zero or less disables the warning; with 120.5 liters pumped and a
        /// threshold of 100, the warning text plus a newline is returned.
        /// </summary>
        public string MaintenanceThresholdExceededText
        {
            get
            {
                string maintWarning = string.Empty;

                if (pumpRoot != null)
                {
                    double totalVolumePumped = Convert.ToDouble(pumpRoot["LitersPumped"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    double totalVolumeThreshold = Convert.ToDouble(pumpRoot["LitersPumpedThreshold"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);

                    if (totalVolumePumped > totalVolumeThreshold && totalVolumeThreshold > 0)
                    {
                        maintWarning =  Resources.GetString("AcquityQSMLitersWarning") + "\n";
                    }
                }
                return maintWarning;
            }
        }

        #endregion

        // In this approach the dialog is shown and the parameters are appended to the
        // xml being used for the instrument connect operation.
        //
        internal static void ShowAcquityQSMFlowFormForStartup(Talrelor.ACQUITY.Remote.IRemoteQSM iRemote, string inputXml, out string outputXml)
        {
            // Returns with outputXml still null when inputXml is null or has no root element.
            outputXml = null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = null;

            if (inputXml != null)
            {
                doc.LoadXml(inputXml);
                root = doc.DocumentElement;
            }

            // Without the connect xml there is nothing to append the parameters to.
            if (root == null)
                return;

            AcquityQSMFlowForm flowForm = new AcquityQSMFlowForm(iRemote);
            // The connect XML values are parsed with the shared numeric format, and each is stored
            // in the form as text in the current culture.
            flowForm.Flow = Convert.ToSingle(root["FinalFlowRate"].InnerText, AcquityResources.NumericFormat).ToString();
            flowForm.Pct1 = Convert.ToSingle(root["FinalCompositionA"].InnerText, AcquityResources.NumericFormat).ToString();
            flowForm.Pct2 = Convert.ToSingle(root["FinalCompositionB"].InnerText, AcquityResources.NumericFormat).ToString();
            flowForm.Pct3 = Convert.ToSingle(root["FinalCompositionC"].InnerText, AcquityResources.NumericFormat).ToString();
            float p1 = Convert.ToSingle(flowForm.Pct1, NumberFormatInfo.InvariantInfo);
            float p2 = Convert.ToSingle(flowForm.Pct2, NumberFormatInfo.InvariantInfo);
            float p3 = Convert.ToSingle(flowForm.Pct3, NumberFormatInfo.InvariantInfo);
            // Composition D is derived rather than read: A=60, B=30, C=5 gives D=5.
            float p4 = 100.0f - p1 - p2 - p3;
            flowForm.Pct4 = Convert.ToString(p4, System.Globalization.NumberFormatInfo.InvariantInfo);


            // Determine which form input the user selected on the connect Dialog.
            // Note: Check for out of range problems here result in using the default
            // specified by the Input enum.
            //
            if (root.HasAttribute("Focus"))
            {
                // An unrecognised Focus value selects Flow. When the attribute is absent,
                // DefaultInput keeps the form's own default.
                XmlAttribute a = root.Attributes["Focus"];
                switch (a.InnerText)
                {
                    case "pct1Box":
                        flowForm.DefaultInput = AcquityQSMFlowForm.Input.PercentA;
                        break;
                    case "pct2Box":
                        flowForm.DefaultInput = AcquityQSMFlowForm.Input.PercentB;
                        break;
                    case "pct3Box":
                        flowForm.DefaultInput = AcquityQSMFlowForm.Input.PercentC;
                        break;
                    case "pct4Box":
                        flowForm.DefaultInput = AcquityQSMFlowForm.Input.PercentD;
                        break;
                    case "flowBox":
                    default:
                        flowForm.DefaultInput = AcquityQSMFlowForm.Input.Flow;
                        break;
                }
            }

            // Values are written back only on OK; any other result leaves outputXml null.
            if (flowForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {   // Ok, then grab stuff from the fields and assign it.
                
                // Note: This is ugly and susceptible to changes in the behavior
                // of the form which are unforeseen.  A redesign which focuses
                // on the passing both directions through the form data members
                // is needed, so that individually tuned forms can be re-used.
                // 
                root["FinalFlowRate"].InnerText = Convert.ToSingle(flowForm.Flow, NumberFormatInfo.InvariantInfo).ToString();
                root["FinalCompositionA"].InnerText = Convert.ToSingle(flowForm.Pct1, NumberFormatInfo.InvariantInfo).ToString();
                root["FinalCompositionB"].InnerText = Convert.ToSingle(flowForm.Pct2, NumberFormatInfo.InvariantInfo).ToString();
                root["FinalCompositionC"].InnerText = Convert.ToSingle(flowForm.Pct3, NumberFormatInfo.InvariantInfo).ToString();
                // FinalCompositionD is only written here, so the connect XML must already contain
                // that element.
                root["FinalCompositionD"].InnerText = Convert.ToSingle(flowForm.Pct4, NumberFormatInfo.InvariantInfo).ToString();


                // Draw the xml text, and put it in the output parameter, which
                // will be unwrapped and passed through to the agent running the
                // application.
                //
                outputXml = doc.OuterXml;
            }
            // Disposed after the dialog closes, whatever the result.
            flowForm.Dispose();
        }

        #region IObject Members

        /// <summary>
        /// Fixed rank of 10 for this control.
        /// </summary>
        public int SystemRank
        {
            get
            {
                return 10;
            }
        }

        #endregion

        /// <summary>
        /// Only the "AcquityQSMFlowForm" name is handled, using this control's remote object; any
        /// other name returns a null outputXml.
        /// </summary>
        public void ShowInstDialog(string name, string inputXml, out string outputXml)
        {
            outputXml = null;
            if (name == "AcquityQSMFlowForm")
            {
                ShowAcquityQSMFlowFormForStartup(iRemoteQSM, inputXml, out outputXml);
            }
        }

    }
}
