using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// What the console shell (the host) asks of an instrument's form manager: its navigator
    /// node and forms, its parts of the system toolbar and menu, and its controls and image.
    /// </summary>
    public interface IFormManager
    {
        void Initialize(string instrumentId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler);
        void RegisterCallbacks(ConsoleTreeView navigatorTree);
        TreeNode GetSubSystemNavigatorNode(string configuration);
        void LoadForms();
        string TopFormNodeName { get; }
        bool UseLongName { set; }
        void ShowForm(string formName);
        string[] AdditionalForms { get; }
        void SetSystemToolBar(ConsoleToolBar toolBar);
        void SetSystemMenu(MenuControl systemMenu);
        void UpdateSystemGui();
        bool XmlToText(string xmlIn, out string textOut);
        UserControl ControlPanel { get; }
        UserControl StatusControl { get; }
        ICounterControl[] CounterControls { get; }
        IInstrumentBase Instrument { get; }
        InstrumentImage Image { get; }
        string InstrumentId { get; }
    }

    /// <summary>
    /// Form managers that give a control panel view port and a flow control for system dialogs.
    /// </summary>
    public interface IFormManager2 : IFormManager
    {
        Panel ControlPanelViewPort(int height, int width);
        IParameterControl FlowControl { get; }
    }

    /// <summary>
    /// The startup parameter controls of an instrument and their settings.
    /// </summary>
    public interface IStartupFormManager
    {
        UserControl CharacterizeControl { get; }
        UserControl EquilControl { get; }
        UserControl PrimeControl { get; }
        MessageLog Log { get; set; }
        string Get(string parameter);
        void Set(string parameter, string value);
        void LoadSettings();
        void UpdateData(bool readFromForms);
        bool Validate(out string msg);
        XmlDocument doc { get; }
    }

    /// <summary>
    /// Startup form managers that keep their settings as XML and hand the older startup protocol
    /// to a compatibility manager.
    /// </summary>
    public interface IStartupFormManager2 : IStartupFormManager
    {
        bool ShowInConsole { get; set; }
        IStartupFormManager CompatStartupFormManager { get; }
        string PersistStartupSettings(bool toXml, bool isAMT);
        string DefaultStartupSettings();
    }

    /// <summary>
    /// Startup form managers that also give shutdown options.
    /// </summary>
    public interface IStartupShutdownFormManager : IStartupFormManager2
    {
        UserControl ShutdownControl { get; }
        ArrayList ShutdownOptions { get; set; }
        string PersistShutdownSettings(bool toXml, bool isAMT);
        string DefaultShutdownSettings();
    }

    /// <summary>
    /// Form managers whose controls serve both the console and the system startup dialogs.
    /// </summary>
    public interface IFormManagerEx : IFormManager2, IStartupFormManager
    {
    }

    /// <summary>
    /// Pump form managers whose wet prime the automation flow module can start.
    /// </summary>
    public interface IFormManagerAMTPump
    {
        void OnWetPrimeClick(object sender, EventArgs e);
    }

    /// <summary>
    /// Form managers with leak detector controls.
    /// </summary>
    public interface ILeakDetectors
    {
        LeakDetectorUserControl[] LeakDetControls { get; }
    }

    /// <summary>
    /// Form managers that take the console arguments used to reach the instrument.
    /// </summary>
    public interface IConsoleArguments
    {
        string ConsoleArguments { get; set; }
    }

    /// <summary>
    /// Form managers that give the data of the maintenance summary.
    /// </summary>
    public interface IMaintenanceReport
    {
        object DiagnosticData { get; }
        string DetailXml { get; }
    }

    /// <summary>
    /// A control of parameters in a dialog: its checks and the dialog's buttons.
    /// </summary>
    public interface IParameterControl
    {
        bool HasBlank { get; }
        bool HasError { get; }
        void OnActivate();
        void OnDeactivate();
        void OnCancel();
        bool OnOk();
    }

    /// <summary>
    /// The host's main (MDI parent) form.
    /// </summary>
    public interface IParentForm
    {
        bool FreezePainting { get; set; }
        void SetFormCaption(string caption);
        void SetSchematicSize();
    }
}
