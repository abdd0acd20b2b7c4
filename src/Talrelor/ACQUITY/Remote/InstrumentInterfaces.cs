using System;

namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// Role an instrument plays in the system.
    /// </summary>
    public enum SystemRole
    {
        Channel,
        System
    }

    /// <summary>
    /// A named instrument property sent to the instrument server.
    /// </summary>
    [Serializable]
    public class Property
    {
        public string name;
        public object value;
        public int precision;

        public Property(string name, object value) : this(name, value, 2)
        {
        }

        public Property(string name, object value, int precision)
        {
            this.name = name;
            this.value = value;
            this.precision = precision;
        }
    }

    /// <summary>
    /// What every remote instrument offers the console.
    /// </summary>
    public interface IInstrumentBase
    {
        string Name { get; }
        string ProductName { get; set; }
        string InstrumentType { get; }
        string SerialNumber { get; }
        string SoftwareVersion { get; }
        bool IsOnLine { get; }
        bool IsExclusive { get; }
        bool IsAvailable { get; }
        bool IsIdle { get; }
        bool IsInjectionRunning { get; }
        string StatusXml { get; }
        string ConfigurationXml { get; }
        SystemRole Role { get; }
        void RequestExclusive(out sbyte granted);
        void ReleaseExclusive();
        string GetContext();
        void UpdateStatus();
        void ResetInstrument();
        void VisualID(int seconds);
        bool DoCommand(string commandXml);
        bool DoCommand(string commandXml, out string resultXml);
    }

    /// <summary>
    /// Instruments that take a role (channel) in the system.
    /// </summary>
    public interface IInstrumentBase2 : IInstrumentBase
    {
        string RoleName { get; set; }
        string RoleID { get; set; }
        string RoleRoot { get; set; }
        int RoleIndex { get; set; }
        int RoleCount { get; set; }
        int Rank { get; set; }
        void ApplyRole(int roleNumber);
        void ApplyRole(string roleString);
    }

    /// <summary>
    /// Instruments with ICS status and properties.
    /// </summary>
    public interface IInstrumentBase3 : IInstrumentBase2
    {
        string IcsStatus { get; }
        void SetProperty(Property p);
        void SetPropertyGroup(string groupName, Property[] properties);
        bool GetDiagnosticXmlData(out string resultsXml);
    }

    /// <summary>
    /// The server library interfaces behind an instrument.
    /// </summary>
    public interface IInstrumentInterfaces
    {
        INSTRUMENTIFCLib.IInstrument2 InstrumentInterface { get; }
        INSTRUMENTIFCLib.IDetector DetectorInterface { get; }
        INSTRUMENTIFCLib.IAutoSampler AutosamplerInterface { get; }
    }

    /// <summary>
    /// Names the method editor of an instrument.
    /// </summary>
    public interface IEditorManager
    {
        string ShortName { get; }
        string RootXmlElement { get; }
        string ProgID { get; }
    }

    /// <summary>
    /// Instruments that run XML commands.
    /// </summary>
    public interface ICommand
    {
        bool DoCommand(string commandXml);
        bool DoCommand(string commandXml, out string resultXml);
    }

    /// <summary>
    /// Base of the remotable instrument objects.
    /// </summary>
    public abstract class RemoteCommon : MarshalByRefObject
    {
    }
}
