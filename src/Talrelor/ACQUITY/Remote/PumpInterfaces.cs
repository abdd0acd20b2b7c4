using System;

namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// What every pump offers.
    /// </summary>
    public interface IPumpBase
    {
        bool IsFlowing { get; }
        float Rate { get; }
        void StopFlow();
        void FlowRate(bool on);
    }

    /// <summary>
    /// Pumps that can be the system's primary flow.
    /// </summary>
    public interface IPumpBase2 : IPumpBase
    {
        bool IsPrimaryFlow { get; set; }
    }

    /// <summary>
    /// Pumps that read and set their flow as XML and read a method's initial flow.
    /// </summary>
    public interface IPumpBase3 : IPumpBase2
    {
        string FlowXml { get; set; }
        float[] Composition { get; }
        IMobilePhase InitialFlowFromMethod(string methodXml);
    }

    /// <summary>
    /// Percent and valve position of one solvent.
    /// </summary>
    public interface ISolventParameters
    {
        float Percent { get; set; }
        int Position { get; set; }
    }

    [Serializable]
    public class SolventParameters : ISolventParameters
    {
        public float Percent { get; set; }
        public int Position { get; set; }
    }

    /// <summary>
    /// A method's initial flow, composition and the solvents it needs.
    /// </summary>
    public interface IMobilePhase
    {
        float InitialFlowRate { get; set; }
        float FlowRamp { get; set; }
        int MaxPressure { get; set; }
        ISolventParameters[] Solvent { get; }
        bool NeedsSolvent(int index);
    }

    /// <summary>
    /// The console's remote interface of this instrument.
    /// </summary>
    public interface IRemoterQSM
    {
    }
}
