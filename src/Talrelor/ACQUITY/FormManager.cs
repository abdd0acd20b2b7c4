using System;
using INSTRUMENTIFCLib;
using rAcquityQSMServerLib;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
  /// <summary>
  /// An interface to implement compatibility logic between different versions
  /// </summary>
  public interface IQSMFormManagerCompatibility
  {
    /// <summary>
    /// Flow update rate is enabled on server
    /// </summary>
    /// <param name="orLater">Flag if flow update rate control is enabled in later version than 1.5.0</param>
    /// <returns>true if 1.5.0, false otherwise</returns>
    bool IsServer150(bool orLater);

    /// <summary>
    /// Default system pressure limit bug is fixed in later version than 1.5.0
    /// </summary>
    /// <param name="orLater">Flag if default system pressure limit bug would be fixed in later versions than 1.5.0</param>
    /// <returns>True if 1.6.0, False otherwise</returns>
    bool IsServer160(bool orLater);

    /// <summary>
    /// Default system pressure limit bug is fixed in later version than 1.5.0
    /// </summary>
    /// <param name="orLater">Flag if default system pressure limit bug would be fixed in later versions than 1.5.0</param>
    /// <returns>True if 1.7.0, False otherwise</returns>
    bool IsServer170(bool orLater);

    /// <summary>
    /// Client Version
    /// </summary>
    string ClientVersion { get; }

    /// <summary>
    /// Server Version
    /// </summary>
    string ServerVersion { get; }

    /// <summary>
    /// QSM Server State: DRIVER_INITIALIZING or not
    /// </summary>
    bool IsInitializing { get; }

    /// <summary>
    /// Set QSM server Role
    /// </summary>
    /// <param name="role">role to set</param>
    /// <returns>True if success, otherwise false</returns>
    bool SetRole(ServerLibEnum.QSM_ROLES role);

    /// <summary>
    /// Set QSM server flow ramp rate
    /// </summary>
    /// <param name="flowRampRate">value to set</param>
    /// <returns>True if success, otherwise false</returns>
    bool SetFlowRampRate(float flowRampRate);

    /// <summary>
    /// Set QSM server high pressure limit
    /// </summary>
    /// <param name="highPressureLimit">value to set</param>
    /// <returns>True if success, otherwise false</returns>
    bool SetHighPressureLimit(float highPressureLimit);

    /// <summary>
    /// Sets the instrument flow based on the parameters passed to it.
    /// </summary>
    /// <param name="flow">Flow rate in ml/min</param>
    /// <param name="percentA">% composition of Solvent A</param>
    /// <param name="percentB">% composition of Solvent B</param>
    /// <param name="percentC">% composition of Solvent C</param>
    /// <param name="percentD">% composition of Solvent D</param>
    /// <param name="flowRamp">Flow Ramp in seconds</param>
    /// <param name="maxPressure">Max Preesure in psi</param>
    void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD, float flowRamp, float maxPressure);

    /// <summary>
    /// Get or set pressure limit
    /// </summary>
    float HighPressureLimit { get; set; }

    /// <summary>
    /// Get or set flow ramp rate
    /// </summary>
    float FlowRampRate { get; set; }
  }

  /// <summary>
  /// Provides an interface for objects that provide a ServerLib client.
  /// </summary>
  public interface IServerLib
  {
    /// <summary>
    /// Gets the properties and methods that allow one to control the instrument diagnostic 
    /// controls and get diagnostic information related to the specific instrument type controlled
    /// by a driver not covered by the instrument Diagnostic interface. This interface is optional 
    /// on a driver.
    /// </summary>
    /// <value>An IQSMDiagnostics object.</value>
    IQSMDiagnostics IDiag { get; }

    /// <summary>
    /// Gets the QSM Server class.
    /// </summary>
    /// <value>A QSMServerClass object.</value>
    QSMServerClass QSMServerClass { get; }

    /// <summary>
    /// Gets the properties and the method that allow one to obtain the instrument status or
    /// else, control the instrument.
    /// </summary>
    /// <value>An IInstrument object.</value>
    IInstrument IInstr { get; }

    /// <summary>
    /// Gets the properties and the method that allow one to obtain the instrument status or
    /// else, control the instrument.
    /// </summary>
    /// <value>An IInstrument3 object.</value>
    IInstrument3 IInstr3 { get; }

    /// <summary>
    /// Gets the properties and method that allow one to control the driver and retrieve the
    /// detector properties from it.
    /// </summary>
    /// <value>An IDetector object.</value>
    IDetector IDetector { get; }

    /// <summary>
    /// Gets the QSM diagnostics interface of the server.
    /// </summary>
    /// <value>An IrQSMDiagnostics object.</value>
    IrQSMDiagnostics irQSMDiagnostics { get; }
  }
}
