using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// Base of the console's forms and dialogs. It knows whether the instrument it shows is
	/// offline and whether it is under exclusive control, and tells its console controls.
	/// </summary>
	public class ConsoleForm : Form, ISupportInitialize
	{
		// A dialog button's size, and the space between a dialog's controls.
		protected const int buttonWidth = 75;
		protected const int buttonHeight = 23;
		protected const int spacing = 8;

		private bool offline = false;
		private bool exclusive = false;
		private readonly List<string> offlineSystems = new List<string>();
		private readonly List<string> exclusiveSystems = new List<string>();

		/// <summary>
		/// The form's own toolbar, if it has one.
		/// </summary>
		public virtual ConsoleToolBar ToolBar
		{
			get { return null; }
		}

		/// <summary>
		/// True while the instrument does not communicate; the form's console controls follow it.
		/// </summary>
		public bool Offline
		{
			get { return this.offline; }
			set
			{
				this.offline = value;
				foreach (IConsoleControl control in ConsoleControls(this.Controls))
					control.Offline = value;
			}
		}

		/// <summary>
		/// True while the instrument is under exclusive control; the form's console controls
		/// follow it.
		/// </summary>
		public bool Exclusive
		{
			get { return this.exclusive; }
			set
			{
				this.exclusive = value;
				foreach (IConsoleControl control in ConsoleControls(this.Controls))
					control.Exclusive = value;
			}
		}

		/// <summary>
		/// Sets whether one of the form's subsystems (e.g. "Pump") is offline; the form is
		/// offline while any of them is.
		/// </summary>
		public void SetOffline(string subsystem, bool isOffline)
		{
			SetMember(this.offlineSystems, subsystem, isOffline);
			this.Offline = this.offlineSystems.Count > 0;
		}

		/// <summary>
		/// Sets whether one of the form's subsystems is under exclusive control; the form is
		/// exclusive while any of them is.
		/// </summary>
		public void SetExclusive(string subsystem, bool isExclusive)
		{
			SetMember(this.exclusiveSystems, subsystem, isExclusive);
			this.Exclusive = this.exclusiveSystems.Count > 0;
		}

		private static void SetMember(List<string> list, string name, bool member)
		{
			list.Remove(name);
			if (member)
				list.Add(name);
		}

		private static IEnumerable<IConsoleControl> ConsoleControls(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control is IConsoleControl)
					yield return (IConsoleControl)control;
				foreach (IConsoleControl child in ConsoleControls(control.Controls))
					yield return child;
			}
		}

		// Mono keeps the client size when the border style changes, but not when a dialog without
		// control box gets its caption with its text: the client size is asked for again then.
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!this.IsHandleCreated)
				this.ClientSize = this.ClientSize;
		}

		/// <summary>
		/// A dialog button of the dialogs' button size at the given place; a tab index below 0
		/// leaves it to the order the button is added in.
		/// </summary>
		protected static ConsoleButton NewButton(string name, string text, int left, int top, int tabIndex = -1)
		{
			ConsoleButton button = new ConsoleButton();
			button.Name = name;
			button.Text = text;
			button.Location = new Point(left, top);
			button.Size = new Size(buttonWidth, buttonHeight);
			if (tabIndex >= 0)
				button.TabIndex = tabIndex;
			return button;
		}

		/// <summary>
		/// Makes the form a fixed-size dialog centred on its parent, without icon or taskbar entry.
		/// </summary>
		protected void SetDialogStyle()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		// The designer code brackets the form's initialization; the form has nothing to defer.
		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
