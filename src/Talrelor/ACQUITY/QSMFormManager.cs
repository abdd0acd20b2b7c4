// QSMFormManager.cs 

using System;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Collections.Generic;

using System.Text;

using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;
using static Talrelor.ACQUITY.Remote.ServerLibEnum;
using Talrelor.ACQUITYPlot;
using Northwoods.Go;

using Crownwood.DotNetMagic.Menus;

// -----------------------------------------------------------------------------
namespace Talrelor.ACQUITY
{
  /// <summary>
  /// QSM form manager.
  /// </summary>
  public class QSMFormManager : IStartupShutdownFormManager, IStartupFormManager2, IFormManager2, IFormManager,
      ILeakDetectors, IConsoleArguments, IFormManagerEx, IFormManagerAMTPump, 
      IQSMFormManagerCompatibility, IMaintenanceReport
  {
    private ICounterControl[] counterControls;
    private LeakDetectorUserControl[] leakDetControls;
    private const int leakDetCount = 1;
    private AcquityQSMTopForm AcquityQSMTopForm = null;
    private AcquityQSMSchematicForm AcquityQSMSchematicForm = null;
    private AcquityQSMPerformanceForm AcquityQSMPerformanceForm = null;
    protected IRemoteQSM iRemoteQSM = null;
    protected string serialNumber = string.Empty;
    private bool useLongName = false;
    private IParentForm iParentForm = null;
    private object syncObject = new object();
    protected Form parentForm = null;
    protected EventHandler showSystem = null;
    protected EventHandler showPage = null;
    protected MessageLog log = null;
    private bool startupWashColumn = false;
    private ArrayList systemToolBar = new ArrayList(5);
    protected string instrumentId = "QSM";
    private string consoleArgs = string.Empty;
    private InstrumentImage instrumentImage = null;
    protected IdentityInfo identityInfo = Identity.Info();
    private ArrayList list = null;
    protected IStartupFormManager compat = null;
    private bool? _IsServer150 = null;
    private bool? _IsServer160 = null;
    private bool? _IsServer170 = null;
    private bool _IsServer170OrLater = false;
    private string _ClientVersion = null;
    private string _ServerVersion = null;

    public QSMFormManager()
    {
      AcquityResources.SetCulture();
    }

    /// <summary>
    /// Initialize the QSMFormManager instance.
    /// </summary>
    public virtual void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler,
      EventHandler showPageHandler)
    {
      instrumentId = instId;
      parentForm = mdiParentForm;
      showSystem = showSystemHandler;
      showPage = showPageHandler;

      compat = new QSMFormManagerCompatibility(this, this.instrumentId);

      // Set up remoting.
      iRemoteQSM = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(consoleArgs, instrumentId) as IRemoteQSM;

      iRemoteQSM.ProductName = TopFormNodeName;

      int separator = instId.IndexOf("#");
      if (separator > 0)
        serialNumber = instId.Remove(0, separator + 1);
    }
    
    /// <summary>
    /// Register the form callbacks.
    /// </summary>
    public void RegisterCallbacks(ConsoleTreeView navigatorTree)
    {
      navigatorTree.SetCallback(TopFormNodeName,
        new ConsoleTreeView.TreeViewDelegate(ShowAcquityQSMTopForm));
      navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("InteractiveDisplayName"),
        new ConsoleTreeView.TreeViewDelegate(ShowAcquityQSMSchematicForm));
      navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("PerformanceName"),
        new ConsoleTreeView.TreeViewDelegate(ShowAcquityQSMPerformanceForm));
    }

    /// <summary>
    /// Retrieve the instrument node and children nodes for the navigator tree.
    /// </summary>
    public TreeNode GetSubSystemNavigatorNode(string configuration)
    {
      // Create nodes for each form
      string id = Resources.GetString("InteractiveDisplayName");
      TreeNode interactive = new TreeNode(id);

      string pid = Resources.GetString("PerformanceName");
      TreeNode performance = new TreeNode(pid);

      TreeNode[] nodes = { interactive, performance };

      // Create the top node
      TreeNode master = new TreeNode(TopFormNodeName, nodes);
       master.Tag = new NavigatorTag((IInstrumentBase2)Instrument, true);
      // Change the node names to use native language
      using (new EnglishResourceContext())
      {
        interactive.Name = Resources.GetString("InteractiveDisplayName");
        performance.Name = Resources.GetString("PerformanceName");
        master.Name = TopFormNodeName;
      }

      return master;
    }

    /// <summary>
    /// Loads each of the forms into memory (if they have not already been loaded).
    /// </summary>
    public void LoadForms()
    {
      iParentForm = (IParentForm) parentForm;
      lock (syncObject)
      {
        if (AcquityQSMTopForm == null)
        {
          AcquityQSMTopForm = new AcquityQSMTopForm(iRemoteQSM);
          AcquityQSMTopForm.MdiParent = parentForm;
          AcquityQSMTopForm.Dock = DockStyle.Fill;
          AcquityQSMTopForm.toolbar.ToolButtonClick += showSystem;
        }

        if (AcquityQSMSchematicForm == null)
        {
          AcquityQSMSchematicForm = new AcquityQSMSchematicForm(iRemoteQSM, AcquityQSMTopForm);
          AcquityQSMSchematicForm.MdiParent = parentForm;
          AcquityQSMSchematicForm.Dock = DockStyle.Fill;
          AcquityQSMSchematicForm.toolbar.ToolButtonClick += showSystem;
        }

        if (AcquityQSMPerformanceForm == null)
        {
          AcquityQSMPerformanceForm = new AcquityQSMPerformanceForm(iRemoteQSM, AcquityQSMTopForm);
          AcquityQSMPerformanceForm.MdiParent = parentForm;
          AcquityQSMPerformanceForm.Dock = DockStyle.Fill;
          AcquityQSMPerformanceForm.toolbar.ToolButtonClick += showSystem;
        }
      }
    }

    /// <summary>
    /// Gets the top node name.
    /// </summary>
    public string TopFormNodeName
    {
      get
      {
        if (useLongName)
        {
          string format = Resources.GetString("SerialNumberFormat");
          string qualifier = string.Format(format, serialNumber);
          return Resources.GetString("AcquityQSMName") + qualifier;
        }
        else
          return Resources.GetString("AcquityQSMName");
      }
    }

    /// <summary>
    /// Set this property to TRUE to enable a long name (including serial number)
    /// </summary>
    public bool UseLongName
    {
      set { useLongName = value; }
    }
    
    /// <summary>
    /// Show the form based on a navigator node event.
    /// </summary>
    public void ShowForm(string formName)
    {
      if (formName == TopFormNodeName)
        ShowAcquityQSMTopForm();
      else if (formName == Resources.GetString("InteractiveDisplayName"))
        ShowAcquityQSMSchematicForm();
      else if (formName == Resources.GetString("PerformanceName"))
        ShowAcquityQSMPerformanceForm();
    }

    /// <summary>
    /// Gets the list of additional forms (if any) 
    /// that should be shown for this instrument in the navigator.
    /// </summary>
    public String[] AdditionalForms
    {
      get
      {
         string formName = string.Empty;
        try
        {
          formName = Identity.Info().GetCustomString("BottleFormName");
        }
        catch (Exception) { }
        
          if (string.IsNullOrEmpty(formName))
            return new string[] {"ACQ-QSM_BOTTLES"};
        else
        return new string[] { formName };
      }
    }
    
    /// <summary>
    /// Perform Instrument specific operations on the default system toolbar.
    /// </summary>
    public void SetSystemToolBar(ConsoleToolBar toolBar)
    {
      if (toolBar is SystemToolBar)
      {
        if (!((SystemToolBar) toolBar).Contains(ConsoleToolBar.ToolButton.ShutdownSystem))
          toolBar.AddButton(ConsoleToolBar.ToolButton.ShutdownSystem);

        if (!((SystemToolBar) toolBar).Contains(ConsoleToolBar.ToolButton.SystemStartup))
          toolBar.AddButton(ConsoleToolBar.ToolButton.SystemStartup);
        
        ((SystemToolBar)toolBar).SetButtonRoleDelegate(
          ConsoleToolBar.ToolButton.SetFlow,
          new RoleDelegate(new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.SetFlow_Click), new AcquityQSMFlowControl(), Instrument as IInstrumentBase2),
          InstrumentId);

        ((SystemToolBar)toolBar).SetButtonRoleDelegate(
          ConsoleToolBar.ToolButton.StopFlow,
          new RoleDelegate(new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.StopFlow_Click), null, Instrument as IInstrumentBase2),
          InstrumentId);

        ((SystemToolBar)toolBar).SetButtonRoleDelegate(
          ConsoleToolBar.ToolButton.SystemStartup,
          new RoleDelegate(new ConsoleToolBar.ToolButtonDelegate(sysStartup_Click), null, Instrument as IInstrumentBase2),
          InstrumentId);
      }
      else
      {
        toolBar.AddButton(ConsoleToolBar.ToolButton.SetFlow, false);
        toolBar.AddButton(ConsoleToolBar.ToolButton.StopFlow, false);

        toolBar.SetButtonDelegate(
          ConsoleToolBar.ToolButton.SetFlow,
          new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.SetFlow_Click),
          InstrumentId);

        toolBar.SetButtonDelegate(
          ConsoleToolBar.ToolButton.StopFlow,
          new ConsoleToolBar.ToolButtonDelegate(AcquityQSMGlobals.StopFlow_Click),
          InstrumentId);
      }

      // Save a reference to the toolbar
      systemToolBar.Add(toolBar);
    }

    /// <summary>
    /// Perform Instrument specific operations on the default system menu.
    /// </summary>
    public void SetSystemMenu(MenuControl systemMenu)
    {
      if (IsSystem)
      {
        MenuCommand setFlow = new MenuCommand(Resources.GetString("TopForm_MenuSetFlow"));
        MenuCommand stopFlow = new MenuCommand(Resources.GetString("TopForm_MenuStopFlow"));
        MenuCommand separator1 = new MenuCommand("-");
        MenuCommand systemStartup = new MenuCommand(Resources.GetString("TopForm_MenuSysStartup"));
        MenuCommand systemShutdown = new MenuCommand(Resources.GetString("TopForm_MenuSysShutdown"));
        MenuCommand separator2 = new MenuCommand("-");
        MenuCommand wetPrime = new MenuCommand(Resources.GetString("TopForm_MenuWetPrime"));
        MenuCommand sealWashPrime = new MenuCommand(Resources.GetString("TopForm_MenuPrimeSealWash"));
        MenuCommand separator3 = new MenuCommand("-");

        IPumpBase3 pump = this.iRemoteQSM as IPumpBase3;
        if (pump == null)
        {
          systemMenu.MenuCommands[0].MenuCommands.AddRange(new MenuCommand[] 
                  { setFlow, stopFlow, separator1, systemStartup, systemShutdown, separator2, wetPrime, sealWashPrime, separator3 });
        }
        else if ((pump != null) && pump.IsPrimaryFlow)
        {
          systemMenu.MenuCommands[0].MenuCommands.AddRange(new MenuCommand[] 
                  { setFlow, stopFlow, separator1, systemStartup, systemShutdown, separator2, wetPrime, sealWashPrime, separator3 });
        }
        else
        {
          systemMenu.MenuCommands[0].MenuCommands.AddRange(new MenuCommand[] 
                  { wetPrime, sealWashPrime, separator3 });
        }

        systemShutdown.Visible = Globals.IsAMTSupportedAndLicensed;

        setFlow.Click += new EventHandler(AcquityQSMGlobals.SetFlow_Click);
        stopFlow.Click += new EventHandler(AcquityQSMGlobals.StopFlow_Click);
        systemStartup.Click += new EventHandler(sysStartup_Click);
        systemShutdown.Click += new EventHandler(sysShutdownMenu_Click);
        wetPrime.Click += new EventHandler(OnWetPrimeClick);
        sealWashPrime.Click += new EventHandler(OnSealWashPrimeClick);

        setFlow.Update += new EventHandler(MenuItemOnlineOffline);
        stopFlow.Update += new EventHandler(MenuItemOnlineOffline);
        stopFlow.Update += new EventHandler(stopFlowMenu_Update);
        systemStartup.Update += new EventHandler(MenuItemOnlineOffline);
        systemShutdown.Update += new EventHandler(UpdateShutdownMenuItem);
        wetPrime.Update += new EventHandler(MenuItemOnlineOffline);
        sealWashPrime.Update += new EventHandler(MenuItemOnlineOffline);
        sealWashPrime.Update += new EventHandler(sealWashPrimeMenu_Update);
      }
    }

    /// <summary>
    /// Updates the GUI states to reflect the state of the instrument.
    /// </summary>
    public void UpdateSystemGui()
    {
      if (IsSystem)
      {
        if (systemToolBar != null)
        {
          foreach (ConsoleToolBar bar in systemToolBar)
            AcquityQSMGlobals.SetPumpButtons(instrumentId, bar);
        }

        if (instrumentImage != null)
        {
          instrumentImage.ToolTipText = AcquityQSMGlobals.RoleName(InstrumentId);

          string ledState = "Off";

          if (InstrumentGlobals<IRemoteQSM>.IsOnline(instrumentId))
            ledState = "Green";

          string xml = InstrumentGlobals<IRemoteQSM>.StatusXml(instrumentId);
          if (!string.IsNullOrEmpty(xml))
          {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode root = doc.DocumentElement;
            instrumentImage.UpdateLedStates(new string[] { ledState, root["LedState"].InnerText });
            CoreQSMBottleFormManager.SetBottleLabels(root["SolventNameA"].InnerText, root["SolventNameB"].InnerText,
              root["SolventNameC"].InnerText, root["SolventNameD"].InnerText);
          }
        }
      }
    }

    /// <summary>
    /// Invokes XML to Text conversion for the matching status type
    /// </summary>
    public bool XmlToText(string xmlIn, out string textOut)
    {
      bool retVal = false;
      textOut = string.Empty;

      try
      {
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmlIn);
        System.Xml.XmlNode root = doc.DocumentElement;

        string className = identityInfo.GetXmlTypeEntityBySibling("RootElement", root.Name, "Class");
        if (!string.IsNullOrEmpty(className))
        {
          //Namespace name is missing from both objects so supply it
          string nameSpace = "Talrelor.ACQUITY.";
          className = nameSpace + className;

          Assembly asm = Assembly.GetExecutingAssembly();

          Type cbClass = asm.GetType(className);
          MethodInfo cbMethod = cbClass.GetMethod("XmlToText", new Type[] { typeof(string) });
          object refObj = cbMethod.Invoke(null, new object[] { xmlIn });

          textOut = refObj as string;
          if (!string.IsNullOrEmpty(textOut) && textOut[0] != '<')
            retVal = true;
        }
      }
      catch
      {
      }

      return retVal;
    }
    #region Form Manager Properites

    /// <summary>
    /// Gets a value indicating whether this system has acquity style (single flow) or talrelor style (multi-flow) UIs.
    /// </summary>
    private bool IsSystem
    {
      get { return Brand.Get() != "HPLC"; }
    }

    /// <summary>
    /// Gets the control panel for this type of instrument.
    /// </summary>
    public UserControl ControlPanel
    {
      get
      {
        QSMControlPanel controlPanel = new QSMControlPanel(InstrumentId);

        controlPanel.RoundedCorners = true;        
        controlPanel.ConnectToServer(ConsoleArguments);

        return controlPanel;
      }
    }

    /// <summary>
    /// Gets the status control for that instrument's form manager
    /// </summary>
    public UserControl StatusControl
    {
      get
      {
        UserControl status = null;

        status = new AcquityQSMStatusControlLarge(iRemoteQSM);

        return status;
      }
    }

    /// <summary>
    /// Gets the counter control panel for this instrument.
    /// </summary>
    public ICounterControl[] CounterControls
    {
      get
      {
        AcquityQSMLitersPumpedCounterControl qsmLitersPumped = new AcquityQSMLitersPumpedCounterControl();

        qsmLitersPumped.RemoteQSM = this.iRemoteQSM;
        
        if (counterControls == null)
        {
          counterControls = new ICounterControl[] { qsmLitersPumped };
        }
        return counterControls;
      }
    }

    // Retrieves leak detector user controls
    public LeakDetectorUserControl[] LeakDetControls
    {
      get
      {
        try
        {
        if (leakDetControls == null)
        {
          leakDetControls = new LeakDetectorUserControl[leakDetCount];
          for (int i = 0; i < leakDetCount; i++)
          {
            leakDetControls[i] = new LeakDetectorUserControl();
            leakDetControls[i].Index = i;
            leakDetControls[i].InstrumentId = InstrumentId;
            leakDetControls[i].Name = Resources.GetString("AcquityQSMName");
            leakDetControls[i].LeakDetector = this.iRemoteQSM as ILeakDetector;
          }

          string xml = iRemoteQSM.StatusXml;

          XmlDocument doc = new XmlDocument();
          doc.LoadXml(xml);
          XmlNode root = doc.DocumentElement;
        }
        }
        catch (Exception exception)
        {
         TraceLog.WriteException(exception, "QSMFormManager");
        }

        return leakDetControls;
      }
    }


    /// <summary>
    /// Gets the remote instrument.
    /// </summary>
    public IInstrumentBase Instrument
    {
      get { return iRemoteQSM; }
    }

    /// <summary>
    /// Gets the image of the instrument.
    /// </summary>
    public InstrumentImage Image
    {
      get
      {
        if (instrumentImage == null)
        {
          instrumentImage = new QSMInstrumentImage(this.iRemoteQSM.Name);
          instrumentImage.ToolTipText = iRemoteQSM.RoleName;
        }

        return instrumentImage;
      }
    }
    #endregion

    /// <summary>
    /// Gets the instrument ID.
    /// </summary>
    public string InstrumentId
    {
      get { return instrumentId; }
    }

    #region Menu Event Delegations
    internal void MenuItemOnlineOffline(object sender, EventArgs e)
    {
      if (Globals.Simulation)
      {
        ((MenuCommand)sender).Enabled = true;
        return;
      }

      if (iRemoteQSM != null)
        ((MenuCommand)sender).Enabled = iRemoteQSM.IsAvailable;
      else
        ((MenuCommand)sender).Enabled = false;
    }

    private void sysStartup_Click(object sender, EventArgs e)
    {
      SysStartupForm.RunStartup();
    }

    private void sysShutdownMenu_Click(object sender, EventArgs e)
    {
      SysShutdownForm form = new SysShutdownForm(true, true);
      form.ApplyDefaults();
      form.ShowDialog();
    }

    private void UpdateShutdownMenuItem(object sender, EventArgs e)
    {
      this.MenuItemOnlineOffline(sender, e);

      IRemoteAutomation remoteAuto = Globals.s_IRemote as IRemoteAutomation;

      if ((remoteAuto == null) || (!remoteAuto.AutomationServer.Licensed))
      {
        if (sender is MenuCommand)
          ((MenuCommand)sender).Visible = false;
      }
    }

    public void OnWetPrimeClick(object sender, EventArgs e)
    {
     // performcommand in own formis not accessible  --- hence do this here
      AcquityQSMTopForm.WetPrimeRequested(iRemoteQSM, AcquityQSMTopForm);
      
    }

    private void OnSealWashPrimeClick(object sender, EventArgs e)
    {
     // performcommand in own formis not accessible  --- hence do this here
       AcquityQSMTopForm.SealWashPrimeRequested(iRemoteQSM);
    }

    private void stopFlowMenu_Update(object sender, EventArgs e)
    {
      AcquityQSMTopForm.controlStopFlow_Update(sender, e);
    }

    private void sealWashPrimeMenu_Update(object sender, EventArgs e)
    {
      // Toggle the 'priming seal wash' menu item.
      MenuCommand menu = (sender as MenuCommand);
      menu.Checked = (iRemoteQSM.IsSealWashPumpPriming);
      
    }
    #endregion

    private string PrefixRoleName(string caption)
    {
      string role = ((IInstrumentBase2)Instrument).RoleName;
      if (!string.IsNullOrEmpty(role) && role != caption)
        caption = role + " - " + caption;
      return caption;
    }

    private void ShowAcquityQSMTopForm()
    {
      Cursor.Current = Cursors.WaitCursor;
      LoadForms();
      Cursor.Current = Cursors.Default;
      if (AcquityQSMTopForm != null)
      {
        iParentForm.FreezePainting = true;
        AcquityQSMTopForm.Show();
        AcquityQSMTopForm.BringToFront();
        iParentForm.FreezePainting = false;
        iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName));
      }
    }

    private void ShowAcquityQSMSchematicForm()
    {
      Cursor.Current = Cursors.WaitCursor;
      LoadForms();
      Cursor.Current = Cursors.Default;
      if (AcquityQSMSchematicForm != null)
      {
        iParentForm.FreezePainting = true;
        AcquityQSMSchematicForm.Show();
        AcquityQSMSchematicForm.BringToFront();
        iParentForm.FreezePainting = false;
        iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName) + " " + Resources.GetString("InteractiveDisplayName"));
        iParentForm.SetSchematicSize();
      }
    }

    private void ShowAcquityQSMPerformanceForm()
    {
      Cursor.Current = Cursors.WaitCursor;
      LoadForms();
      Cursor.Current = Cursors.Default;
      if (AcquityQSMPerformanceForm != null)
      {
        iParentForm.FreezePainting = true;
        AcquityQSMPerformanceForm.Show();
        AcquityQSMPerformanceForm.BringToFront();
        iParentForm.FreezePainting = false;
        iParentForm.SetFormCaption(PrefixRoleName(TopFormNodeName) + " " + Resources.GetString("PerformanceName"));
        iParentForm.SetSchematicSize();
      }
    }

    private void OnControlSpargeClick(object sender, EventArgs e)
    {
      // performcommand in own formis not accessible  --- hence do this here
      AcquityQSMTopForm.ControlSpargeRequested(iRemoteQSM);
    }

    // -----------------------------------------------------------------------------


    #region Startup/Shutdown - IFormManagerEx members
    /// <summary>
    /// Create a viewport containing the ControlPanelUserControl.
    /// Use it in a software status control and in RunInstrumentsForm
    /// </summary>
    public Panel ControlPanelViewPort(int height, int width)
    {
      Panel panel = new Panel();
      panel.Height = height;
      panel.Width = width;

      UserControl ctrl = ControlPanel;
      ctrl.Left = -3;
      ctrl.Top = -2;

      panel.Controls.Add(ctrl);
      return panel;
    }

    /// <summary>
    /// Add the Flows control to the panel.  Provide a method to validate the flows.
    /// </summary>
    public IParameterControl FlowControl
    {
      get 
      { 
        AcquityQSMFlowControl flowControl = new AcquityQSMFlowControl();
        flowControl.Remote = this.Instrument as IInstrumentBase2;
        return flowControl;
      }
    }
    
    private AcquityQSMFlowControl qsmEquilControl = null;
    /// <summary>
    /// add the Equils control to the panel
    /// Equils are flows.  So why is this a different user control?
    /// </summary>
    public UserControl EquilControl
    {
      get
      {
        if (qsmEquilControl == null)
        {
          qsmEquilControl = new AcquityQSMFlowControl();
          qsmEquilControl.Remote = iRemoteQSM;
          qsmEquilControl.ForceValidComposition = false;
        }
        return qsmEquilControl;
      }
    }
    
    /// <summary>
    /// Add the characterize control to the panel - this not supported so return null
    /// </summary>
    public UserControl CharacterizeControl
    {
      get { return null; }
    }

    /// <summary>
    /// Load settings for each of the IParameterControls.
    /// </summary>
    public void LoadSettings()
    {
      // no-op
    }
    
    private AcquityQSMPrimeControl qsmPrimeControl = null;
    /// <summary>
    /// Add the Priming control to the panel
    /// </summary>
    public UserControl PrimeControl
    {
      get
      { 
        if (qsmPrimeControl == null)
          qsmPrimeControl = new AcquityQSMPrimeControl();

        if (iRemoteQSM != null)
        {
          string xml = iRemoteQSM.PumpConfig;
          XmlDocument doc = new XmlDocument();
          doc.LoadXml(xml);
          XmlNode root = doc.DocumentElement;

          int A = System.Convert.ToInt32(root["SolventSelectionValveAPositionCount"].InnerText);
          int B = System.Convert.ToInt32(root["SolventSelectionValveBPositionCount"].InnerText);
          int C = System.Convert.ToInt32(root["SolventSelectionValveCPositionCount"].InnerText);
          int D = System.Convert.ToInt32(root["SolventSelectionValveDPositionCount"].InnerText);
          qsmPrimeControl.SetSolventSelectionValvePositionCounts(A, B, C, D);
        }
        else
        {
          qsmPrimeControl.SetSolventSelectionValvePositionCounts(1, 1, 1, 1);
        }
        return qsmPrimeControl;
      }
    }

    /// <summary>
    /// The instrument message log
    /// </summary>
    public MessageLog Log
    {
      get { return log; }
      set { log = value; }
    }

    /// <summary>
    /// Sets user selected data on an option.
    /// </summary>
    public void Set(string parameter, string value)
    {
      if (parameter == "StartupWashColumn")
        startupWashColumn = (value == "true");
      else if (parameter == "Shutdown" && !string.IsNullOrEmpty(value))
      {
        try
        {
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          doc.LoadXml(value);
          XmlNode node = doc.SelectSingleNode(XmlConvert.EncodeLocalName(iRemoteQSM.Name));
          if (node == null)
            node = doc.SelectSingleNode(iRemoteQSM.InstrumentType);
          if (node != null)
          {
            if (node["StopFlow"] != null && node["StopFlow"].InnerText == "true")
              iRemoteQSM.StopPump();
          }
        }
        catch (Exception exception)
        {
          TraceLog.WriteException(exception, "QSMFormManager");
        }
      }
    }
    #endregion

    #region Startup/Shutdown - IFormManager members

    /// <summary>
    /// Gets user selected data on an option.
    /// </summary>
    public string Get(string parameter)
    {
      if (parameter == "StartupWashColumn")
        return startupWashColumn ? "true" : "false";

      return null;
    }

    /// <summary>
    /// Update the data and optionally read from form controls to do so.
    /// </summary>
    public void UpdateData(bool readFromForms)
    {
      // intentionally left blank
    }
    
    /// <summary>
    /// Validate the parameter controls
    /// </summary>
    public bool Validate(out string msg)
    {
      msg = "";
      if (qsmEquilControl.HasError)
        return false;

      return true;
    }

    /// <summary>
    /// The form manager's implementation document
    /// </summary>
    public XmlDocument doc
    {
      get { return new XmlDocument();}
    }

    /// <summary>
    /// Persist startup settings to XML or to a string.
    /// </summary>
    public virtual string PersistStartupSettings(bool toXml, bool isAMT)
    {
      string parms = null;
      IRemoteStartup remoteStartup = iRemoteQSM as IRemoteStartup;
      if (remoteStartup != null)
      {
      if (toXml)
      {
        QSMStartupParameters qsm = new QSMStartupParameters();

        ((AcquityQSMPrimeControl)PrimeControl).Retrieve(qsm);
        ((AcquityQSMFlowControl)EquilControl).Retrieve(qsm);

        parms = qsm.ToString();
        remoteStartup.StoreSettings(isAMT, false, parms);
      }
      else
      {
        parms = remoteStartup.RestoreSettings(isAMT, false);
        QSMStartupParameters qsm = new QSMStartupParameters(parms);

        ((AcquityQSMPrimeControl)PrimeControl).Apply(qsm);
        ((AcquityQSMFlowControl)EquilControl).Apply(qsm);
      }
    }

      return parms;
    }

    /// <summary>
    /// Persist shutdown settings to XML or to a string.
    /// </summary>
    public string PersistShutdownSettings(bool toXml, bool isAMT)
    {
      string parms = null;
      IRemoteStartup remoteStartup = iRemoteQSM as IRemoteStartup;
      if (remoteStartup != null)
      {
      if (toXml)
      {
        QSMShutdownParameters qShutdown = new QSMShutdownParameters();
        qShutdown.shutdownStopFlow = ((ShutdownOption)ShutdownOptions[0]).value == "true";

        parms = qShutdown.ToString();

        if (qShutdown.shutdownStopFlow)
        {
          XmlDocument tempDoc = new XmlDocument();
          tempDoc.LoadXml(parms);
          XmlNode shutdownStopFlowNode = tempDoc.DocumentElement.SelectSingleNode(
            string.Format("//Settings/Setting[@name='{0}']/Detail", "ShutdownStopFlow"));

          shutdownStopFlowNode.InnerText = ((ShutdownOption)ShutdownOptions[0]).prompt;
          parms = tempDoc.OuterXml;
        }

        remoteStartup.StoreSettings(isAMT, true, parms);
      }
      else
      {
        parms = remoteStartup.RestoreSettings(isAMT, true);
        QSMShutdownParameters qShutdown = new QSMShutdownParameters(parms);
        ((ShutdownOption)ShutdownOptions[0]).value = qShutdown.shutdownStopFlow ? "true" : "false";
      }
    }

      return parms;
    }

    /// <summary>
    /// Persist default startup settings to a string.
    /// </summary>
    public virtual string DefaultStartupSettings()
    {
      // Retrieve the settings from each of the IParameterControls
      QSMStartupParameters qsm = new QSMStartupParameters();

      ((AcquityQSMPrimeControl)PrimeControl).Apply(qsm);
      ((AcquityQSMFlowControl)EquilControl).Apply(qsm);

       return qsm.ToString();
    }

    public string DefaultShutdownSettings()
    {
      return null;
    }

    #endregion

    #region Startup/Shutdown - IStartupFormManager members

    /// <summary>
    /// Usually false - for QSM return true.
    /// </summary>
    public bool ShowInConsole
    {
      get { return true; }
      set {} // do nothing
    }

    /// <summary>
    /// Get the old form manager
    /// </summary>
    public IStartupFormManager CompatStartupFormManager
    {
      get { return compat; }
    }

    /// <summary>
    /// Return the user control that executes/displays the instrument shutdown options.
    /// </summary>
    public UserControl ShutdownControl
    {
      get { return null; }
    }

    // list of shutdown options for the QSM
    public ArrayList ShutdownOptions
    {
      get
      {
          if (list == null)
          {
            Assembly assem = Assembly.GetAssembly(iRemoteQSM.GetType());
            ResourceManager rm = new ResourceManager(assem.GetName().Name, assem);

            QSMRemoteShutdownSettings remote = new QSMRemoteShutdownSettings(this.InstrumentId, true);
            remote.Restore();

            list = new ArrayList();

            ShutdownOption option = new ShutdownOption();
            option.configId = iRemoteQSM.Name;
            option.name = "StopFlow";
            option.prompt = AcquityResources.GetString("Shutdown_StopFlow", rm);
            option.type = TypeCode.Boolean;
            option.value = remote.Parameters.shutdownStopFlow ? "true" : "false";

            list.Add(option);
          }
          return list;
      }
      set
      {
        list = value;
      }
    }
    #endregion

    /// <summary>
    /// Gets or sets the console arguments used to connect to the remote instrument.
    /// </summary>
    public string ConsoleArguments
    {
      get { return consoleArgs; }
      set { consoleArgs = value; }
    }

    #region Firmware version dependency

    /// <summary>
    /// Get the "major" and "minor" server version numbers and return format "major.minor"
    /// </summary>
    /// <param name="major">An OUT parameter for Server version major number</param>
    /// <param name="minor">An OUT parameter for Server version minor number</param>
    /// <returns>Server version in "major.minor" format</returns>
    private string IcsVersion(out int major, out int minor)
    {
      string retVal = null;
      major = minor = 0;

      try
      {
      string xml = iRemoteQSM.ConfigurationXml;

      if (!string.IsNullOrEmpty(xml))
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlNode root = doc.DocumentElement;
        XmlNode node = root["IcsVersion"];
        if (node != null)
        {
          retVal = node.InnerText;      // the whole xm like version 1.5, 2.0
          if (!string.IsNullOrEmpty(retVal))
          {
            //Parse and return
            char[] delimeters = new char[] {char.Parse(".")};
            string[] temp = retVal.Split(delimeters);
            int.TryParse(temp[0], out major);
            if (temp.Length > 1)
            int.TryParse(temp[1], out minor);
          }
        }
      }
    }
      catch (Exception)
      {
        retVal = null;
        major = minor = 0;
      }

      return retVal;
    }

    /// <summary>
    /// check if the version number in the "major.minor" format falls in the given range of versions
    /// </summary>
    /// <param name="orLater">options to specify the range, when true, the version number is 1.50 or later. When false, the version number is 1.50 to 1.59.</param>
    /// <returns>true if the server falls in the expected range. otherwise false.</returns>
    public bool IsServer150(bool orLater)
    {
      if (_IsServer150 == null)
      {
        int major, minor;
        string version = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer150 = (major > 1 || (major == 1 && !(minor < 50)));
        else
          _IsServer150 = (major == 1 && minor >= 50 && minor < 60);
      }
      return (_IsServer150.HasValue) && _IsServer150.Value;
    }
    
    /// <summary>
    /// check if the version number in the "major.minor" format falls in the given range of versions
    /// </summary>
    /// <param name="orLater">options to specify the range, when true, the version number is 1.60 or later. When false, the version number is 1.60 to 1.69.</param>
    /// <returns>true if the server falls in the expected range. otherwise false.</returns>
    public bool IsServer160(bool orLater)
    {
      if (_IsServer160 == null)
      {
        int major, minor;
        string version = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer160 = (major > 1 || (major == 1 && !(minor < 60)));
        else
          _IsServer160 = (major == 1 && (minor >= 60 && minor < 70));
      }
      return (_IsServer160.HasValue) && _IsServer160.Value;
    }

    /// <summary>
    /// check if the version number in the "major.minor" format falls in the given range of versions
    /// </summary>
    /// <param name="orLater">options to specify the range, when true, the version number is 1.70 or later. When false, the version number is 1.70.</param>
    /// <returns>true if the server falls in the expected range. otherwise false.</returns>
    public bool IsServer170(bool orLater)
    {
      if (_IsServer170 == null || _IsServer170OrLater != orLater)
      {
        _IsServer170OrLater = orLater;
        int major, minor;
        string version = IcsVersion(out major, out minor);
        if (orLater)
          _IsServer170 = (major > 1 || (major == 1 && !(minor < 70)));
        else
          _IsServer170 = (major == 1 && (minor >= 70 && minor < 71));
      }
      return (_IsServer170.HasValue) && _IsServer170.Value;
    }

    #endregion

    #region IQSMFormManagerCompatibility implementation

    /// <summary>
    /// Client version in String format : major.minor.build
    /// </summary>
    public string ClientVersion
    {
      get 
      {
        if (string.IsNullOrEmpty(_ClientVersion))
        {
          _ClientVersion = "";
          try
          {
        string exe = string.Format(@"{0}\{1}Server.exe", AcquitySettings.BinDirectory, Identity.Info().ProductRoot);
        FileVersionInfo info = FileVersionInfo.GetVersionInfo(exe);
        _ClientVersion = info.FileVersion;
      }
      catch (Exception)
    {
            _ClientVersion = null;
          }
        }

        return _ClientVersion; 
    }
    }

    /// <summary>
    /// Server version in String format : major.minor.build
    /// </summary>
    public string ServerVersion
    {
      get 
      {
        if (string.IsNullOrEmpty(_ServerVersion))
        {
          int major, minor;
          _ServerVersion = IcsVersion(out major, out minor);
        }

        return _ServerVersion;
      }
    }

    /// <summary>
    /// QSM instructions during reinitializing
    /// </summary>
    public bool IsInitializing
    {
      get 
      { 
        if (!IsServer150(true))
          return false;
        else
        return iRemoteQSM.IsInitializing;
    }
    }

    /// <summary>
    /// Set the instrument role
    /// </summary>
    /// <param name="role"></param>
    /// <returns></returns>
    public bool SetRole(QSM_ROLES role)
    {
      if (!IsServer150(true))
        return false;
      else
      return iRemoteQSM.SetRole(role);
    }

    /// <summary>
    /// Set pump ramp rate
    /// </summary>
    /// <param name="flowRampRate"></param>
    /// <returns></returns>
    public bool SetFlowRampRate(float flowRampRate)
    {
      if (!IsServer150(true))
        return false;
      else
      return iRemoteQSM.SetFlowRampRate(flowRampRate);
    }

    /// <summary>
    /// Set pump high-pressure limit
    /// </summary>
    /// <param name="highPressureLimit"></param>
    /// <returns></returns>
    public bool SetHighPressureLimit(float highPressureLimit)
    {
      if (!IsServer150(true))
        return false;
      else
      return iRemoteQSM.SetHighPressureLimit(highPressureLimit);
    }

    /// <summary>
    /// Set pump flow parameters such as flow, percent A,B,C,D, flow ramp rate, and max pressure
    /// </summary>
    /// <param name="flow"></param>
    /// <param name="percentA"></param>
    /// <param name="percentB"></param>
    /// <param name="percentC"></param>
    /// <param name="percentD"></param>
    /// <param name="flowRamp"></param>
    /// <param name="maxPressure"></param>
    public void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD, float flowRamp, float maxPressure)
    {
      if (IsServer160(true))
        iRemoteQSM.SetFlow(flow, percentA, percentB, percentC, percentD, flowRamp, maxPressure);
    else
        iRemoteQSM.SetFlow(flow, percentA, percentB, percentC, percentD);
    }
    /// <summary>
    /// get/set high pressure limit.
    /// </summary>
    public float HighPressureLimit
    {
      get
      {
        if (!IsServer160(true))
          return 15000f;
        else
            return iRemoteQSM.HighPressureLimit;
      }
      set
      {
        if (IsServer160(true))
          iRemoteQSM.HighPressureLimit = value;
      }
    }

    /// <summary>
    /// get/set flow ramp rate.
    /// </summary>
    public float FlowRampRate
    {
      get
      {
        if (!IsServer160(true))
          return 1f;
        else
            return iRemoteQSM.FlowRampRate;
      }
      set
      {
        if (IsServer160(true))
          iRemoteQSM.FlowRampRate = value;
      }
    }
    #endregion

    #region V2 QSM Maintenance Report members
    /// <summary>
    /// Get the diagnostic data.
    /// </summary>
    public object DiagnosticData
    {
      get
      {
        CoreQSMDiagnosticData qsm = null;
        string xml = string.Empty;
        if (iRemoteQSM.GetDiagnosticData(out xml))
        {
          qsm = new CoreQSMDiagnosticData(iRemoteQSM.Name);
          qsm.Parse(xml);
        }
        return qsm;
      }
    }

    /// <summary>
    /// QSM diagnostic data as a string
    /// </summary>
    public string DetailXml
    {
      get
      {
        CoreQSMDiagnosticData qsm = DiagnosticData as CoreQSMDiagnosticData;
        if (qsm != null)
        {
          return qsm.GetXml();
        }
        else
        {
          StringBuilder builder = new StringBuilder();

          XmlWriterSettings settings = new XmlWriterSettings();
          settings.ConformanceLevel = ConformanceLevel.Fragment;
          settings.OmitXmlDeclaration = true;
          settings.Indent = true;
          XmlWriter writer = XmlWriter.Create(builder, settings);

          try
          {
            // QSM status a blob?
            XmlNode statusXml = null;
            try
            {
              XmlDocument statusDoc = new XmlDocument();
              statusDoc.LoadXml(iRemoteQSM.PumpStatusXml);
              statusXml = statusDoc.DocumentElement;
            }
            catch (Exception) { }

            // QSM config a blob?
            XmlNode config = null;
            try
            {
              XmlDocument configDoc = new XmlDocument();
              configDoc.LoadXml(iRemoteQSM.PumpConfig);
              config = configDoc.DocumentElement;
            }
            catch (Exception){}
          }
          catch (Exception)
          {
          }

          writer.Flush();
          writer.Close();

          return builder.ToString();
      }
    }
    }
    #endregion

    public enum Model
    {
      AcquityQSM = 0,
    }
  }
}
