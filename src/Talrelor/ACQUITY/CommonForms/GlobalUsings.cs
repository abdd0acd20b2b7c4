// The console's forms name the console controls (ConsoleLabel, ConsoleToolBar, F1HelpFilter...)
// by their short names from namespace Talrelor.ACQUITY without importing this namespace.
global using Talrelor.ACQUITY.CommonForms;
// Many console files use TraceLog without importing its namespace.
global using Talrelor.ACQUITY.Utilities;
