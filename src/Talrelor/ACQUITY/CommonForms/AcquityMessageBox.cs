using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// The console's modal message box. It is a console form: its buttons are named after the
	/// DialogResult they give ("OK", "Yes", "No"...), the don't-ask box is "dontAsk" and the
	/// help button "help".
	/// </summary>
	public static class AcquityMessageBox
	{
		public enum MessageType
		{
			Information,
			Info = Information,
			OK = Information,
			Hint = Information,
			Question,
			Warning,
			Error,
			ERROR = Error
		}

		private static bool lastDontAsk = false;

		/// <summary>
		/// Whether "Don't ask again" was ticked in the last box that offered it.
		/// </summary>
		public static bool LastDontAsk
		{
			get { return lastDontAsk; }
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type)
		{
			return Show(text, caption, buttons, type, 1, false, null, null);
		}

		/// <summary>
		/// Shows the box with the given button (1 for the first) as the default.
		/// </summary>
		public static DialogResult Show(int defaultButton, string text, string caption, MessageBoxButtons buttons, MessageType type)
		{
			return Show(text, caption, buttons, type, defaultButton, false, null, null);
		}

		/// <summary>
		/// Shows the box with a "Don't ask again" box when dontAskOption is set (see LastDontAsk).
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type, bool dontAskOption)
		{
			return Show(text, caption, buttons, type, 1, dontAskOption, null, null);
		}

		/// <summary>
		/// Shows the box with a Help button for the help of helpID while it is open.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type, IdentityInfo info, string helpID)
		{
			return Show(text, caption, buttons, type, 1, false, info, helpID);
		}

		private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type,
			int defaultButton, bool dontAskOption, IdentityInfo info, string helpID)
		{
			using (ConsoleForm box = new ConsoleForm())
			{
				box.Text = caption;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.StartPosition = FormStartPosition.CenterParent;
				box.MinimizeBox = false;
				box.MaximizeBox = false;
				box.ShowInTaskbar = false;
				box.AutoSize = true;
				box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				box.Padding = new Padding(12);

				TableLayoutPanel layout = new TableLayoutPanel();
				layout.AutoSize = true;
				layout.ColumnCount = 2;
				layout.Controls.Add(new PictureBox { Image = Icon(type).ToBitmap(), Size = new Size(32, 32) }, 0, 0);
				Label message = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Margin = new Padding(8, 8, 3, 12) };
				ConsoleStyles.ChangeFont(message, FontStyleType.MessageBoxBody);
				layout.Controls.Add(message, 1, 0);

				CheckBox dontAsk = new CheckBox { Name = "dontAsk", Text = "Don't ask again", AutoSize = true, Visible = dontAskOption };
				layout.Controls.Add(dontAsk, 1, 1);

				FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
				if (helpID != null)
				{
					F1HelpFilter.SetDriverHelp(info, box, helpID);
					Button help = new Button { Name = "help", Text = "Help" };
					help.Click += delegate { F1HelpFilter.ShowContextHelp(); };
					row.Controls.Add(help);
				}
				DialogResult[] results = Results(buttons);
				for (int i = results.Length - 1; i >= 0; i--)
				{
					Button button = new Button { Name = results[i].ToString(), Text = results[i].ToString(), DialogResult = results[i] };
					row.Controls.Add(button);
					if (i == Math.Min(Math.Max(defaultButton, 1), results.Length) - 1)
						box.AcceptButton = button;
					if (results[i] == DialogResult.Cancel || results.Length == 1)
						box.CancelButton = button;
				}
				layout.Controls.Add(row, 0, 2);
				layout.SetColumnSpan(row, 2);
				box.Controls.Add(layout);
				box.Shown += delegate { ((Control)box.AcceptButton).Focus(); };

				DialogResult result = box.ShowDialog();
				if (dontAskOption)
					lastDontAsk = dontAsk.Checked;
				return result;
			}
		}

		private static DialogResult[] Results(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel:
					return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.YesNo:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.YesNoCancel:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.RetryCancel:
					return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore:
					return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				default:
					return new DialogResult[] { DialogResult.OK };
			}
		}

		private static Icon Icon(MessageType type)
		{
			switch (type)
			{
				case MessageType.Question:
					return SystemIcons.Question;
				case MessageType.Warning:
					return SystemIcons.Warning;
				case MessageType.Error:
					return SystemIcons.Error;
				default:
					return SystemIcons.Information;
			}
		}
	}
}
