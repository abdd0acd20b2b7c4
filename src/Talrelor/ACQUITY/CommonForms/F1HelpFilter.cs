using System;
using System.IO;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// Keeps which help the console's help commands show: the driver's help file and the help
	/// ID (keyword) of the form or message in front. The help viewer is the system's.
	/// </summary>
	public static class F1HelpFilter
	{
		private static string helpFile = string.Empty;
		private static string keyword = string.Empty;
		private static string chmFile = string.Empty;
		private static Control owner = null;

		/// <summary>
		/// The current help: help file name, keyword and the compiled help file's path.
		/// </summary>
		public static void GetHelpID(ref string filename, ref string keyword, ref string chmfilename)
		{
			filename = helpFile;
			keyword = F1HelpFilter.keyword;
			chmfilename = chmFile;
		}

		/// <summary>
		/// Puts back the help GetHelpID gave.
		/// </summary>
		public static void SetPreviousHelpID(string filename, string keyword, string chmfilename)
		{
			helpFile = filename;
			F1HelpFilter.keyword = keyword;
			chmFile = chmfilename;
		}

		/// <summary>
		/// Makes the driver's help of helpID current for the control (the help's owner window).
		/// </summary>
		public static void SetDriverHelp(IdentityInfo info, Control control, string helpID)
		{
			helpFile = info.FilenameRoot + ".chm";
			keyword = helpID;
			chmFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, helpFile);
			owner = control;
		}

		/// <summary>
		/// Makes the driver's help of an instrument alarm current.
		/// </summary>
		public static void SetDriverAlarmHelp(IdentityInfo info, int alarmID)
		{
			SetDriverHelp(info, owner, "HelpID_Alarm_" + alarmID);
		}

		/// <summary>
		/// Opens the current help in the system's help viewer.
		/// </summary>
		public static void ShowContextHelp()
		{
			if (!string.IsNullOrEmpty(chmFile))
				Help.ShowHelp(owner, chmFile, HelpNavigator.KeywordIndex, keyword);
		}
	}
}
