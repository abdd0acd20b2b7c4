/*
 * Declares a read-only contract through which callers reach diagnostics, server, instrument and
 * detector objects from the two imported libraries.
 */
using rDallenorQSMServerLib;
using INSTRUMENTIFCLib;

namespace Talrelor.DALLENOR
{
    public interface IServerLib
    {
        IQSMDiagnostics IDiag { get; }

        QSMServerClass QSMServerClass { get; }

        IInstrument IInstr { get; }

        IInstrument3 IInstr3 { get; }

        IDetector IDetector { get; }

        IrQSMDiagnostics irQSMDiagnostics { get; }
    }
}
