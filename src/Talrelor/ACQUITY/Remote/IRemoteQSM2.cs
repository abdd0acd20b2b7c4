/*
 * Holds a separate remote contract for role, ramp-rate and pressure-limit calls, plus an
 * initialization flag.
 */
namespace Talrelor.ACQUITY.Remote {
    public interface IRemoteQSM2 {
        bool IsInitializing { get; }

        bool SetRole(ServerLibEnum.QSM_ROLES role);

        bool SetFlowRampRate(float flowRampRate);

        bool SetHighPressureLimit(float highPressureLimit);
    }
}
