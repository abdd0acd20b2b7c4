/*
 * Holds a remote contract for a flow overload that takes a ramp rate and a pressure ceiling, an
 * extended prime call, and settable pressure-limit and ramp-rate properties.
 */
using System.Runtime.Remoting.Messaging;

namespace Talrelor.ACQUITY.Remote
{
    public interface IRemoteQSM3
    {
        /// <summary>
        /// Marked OneWay, so the caller returns before the flow is applied and sees no server-side
        /// failure.
        /// </summary>
        [OneWay]
        void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD, float flowRamp, float maxPressure);

        bool PrimePumpEx(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition);

        float HighPressureLimit { get; set; }

        float FlowRampRate { get; set; }
    }
}
