// QSMFormManagerAMT.cs, AcquityQSMFlowControl.cs and AcquityQSMTopForm.cs use the automation (AMT)
// and solvent library types without importing their namespaces; these bring them in.
global using Talrelor.ACQUITY.AMTUtilities;
global using Talrelor.ACQUITY.SolventLibrary;
