using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// The button of a console toolbar that was clicked, and the text given with its delegate
	/// (e.g. the instrument's name).
	/// </summary>
	public class ToolButtonEventArgs : EventArgs
	{
		private readonly ConsoleToolBar.ToolButton button;
		private readonly string data;

		public ToolButtonEventArgs(ConsoleToolBar.ToolButton button, string data)
		{
			this.button = button;
			this.data = data;
		}

		public ConsoleToolBar.ToolButton Button { get { return this.button; } }
		public string Data { get { return this.data; } }
	}

	/// <summary>
	/// The console's vertical toolbar beside a form. Each button runs the delegate set for it;
	/// then ToolButtonClick is raised. A button shows image 0 or 1 (SetButtonImage): grey or lit.
	/// </summary>
	public class ConsoleToolBar : ToolBar
	{
		public enum ToolButton
		{
			Space, Separator,
			SetFlow, StopFlow, GraphSetFlow, GraphStopFlow, ReturnHome, Exclusive,
			GraphFreezeThaw, GraphZoomWindow, GraphZoomOut, RealTimeButton, ZoomOutButton, UnzoomButton,
			SystemStartup, ShutdownSystem
		}

		/// <summary>
		/// Images of a button: BW grey, Color lit.
		/// </summary>
		public enum ButtonColor
		{
			BW = 0,
			Color = 1
		}

		public delegate void ToolButtonDelegate(object sender, ToolButtonEventArgs e);

		/// <summary>
		/// Raised (with ToolButtonEventArgs) after a button's delegate ran.
		/// </summary>
		public event EventHandler ToolButtonClick;

		private const int ButtonWidth = 80;

		private readonly Dictionary<ToolButton, ToolBarButton> buttons = new Dictionary<ToolButton, ToolBarButton>();
		private readonly Dictionary<ToolButton, ToolButtonDelegate> delegates = new Dictionary<ToolButton, ToolButtonDelegate>();
		private readonly Dictionary<ToolButton, string> data = new Dictionary<ToolButton, string>();

		/// <summary>
		/// A toolbar with the buttons in order, as high as the form of the given size.
		/// </summary>
		public ConsoleToolBar(Size size, ToolButton[] toolButtons)
		{
			this.Dock = DockStyle.None;
			this.AutoSize = false;
			this.Wrappable = true;
			this.Appearance = ToolBarAppearance.Flat;
			this.TextAlign = ToolBarTextAlign.Underneath;
			this.ImageList = new ImageList();
			this.ImageList.Images.Add(Lamp(Color.DarkGray));
			this.ImageList.Images.Add(Lamp(Color.LimeGreen));
			this.Location = Point.Empty;
			this.Size = new Size(ButtonWidth, size.Height);

			foreach (ToolButton button in toolButtons)
				this.AddButton(button);
		}

		public void AddButton(ToolButton button)
		{
			this.AddButton(button, true);
		}

		public void AddButton(ToolButton button, bool enabled)
		{
			ToolBarButton toolBarButton = new ToolBarButton();
			toolBarButton.Tag = button;
			if (button == ToolButton.Space || button == ToolButton.Separator)
				toolBarButton.Style = ToolBarButtonStyle.Separator;
			else
			{
				toolBarButton.Text = Caption(button);
				toolBarButton.ToolTipText = toolBarButton.Text;
				toolBarButton.ImageIndex = 0;
				toolBarButton.Enabled = enabled;
				this.buttons[button] = toolBarButton;
			}
			this.Buttons.Add(toolBarButton);
		}

		// As wide as its widest button (its caption), with the bar's margin on the right as on the left.
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			foreach (ToolBarButton button in this.buttons.Values)
				this.Width = Math.Max(this.Width, button.Rectangle.Width + 2 * button.Rectangle.Left);
		}

		public bool Contains(ToolButton button)
		{
			return this.buttons.ContainsKey(button);
		}

		public void EnableButton(ToolButton button, bool enabled)
		{
			if (this.buttons.ContainsKey(button))
				this.buttons[button].Enabled = enabled;
		}

		public void SetButtonImage(ToolButton button, int imageIndex)
		{
			if (this.buttons.ContainsKey(button))
				this.buttons[button].ImageIndex = imageIndex;
		}

		public void SetButtonDelegate(ToolButton button, ToolButtonDelegate handler)
		{
			this.SetButtonDelegate(button, handler, null);
		}

		/// <summary>
		/// Sets what the button runs; data is handed to it in ToolButtonEventArgs.Data.
		/// </summary>
		public void SetButtonDelegate(ToolButton button, ToolButtonDelegate handler, string data)
		{
			this.delegates[button] = handler;
			this.data[button] = data;
		}

		/// <summary>
		/// Starts below a menu bar docked at the top of the form it is added to.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.Parent != null)
				foreach (Control control in this.Parent.Controls)
					if (control is MenuStrip && control.Dock == DockStyle.Top)
						this.Top = control.Bottom;
		}

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			base.OnButtonClick(e);
			ToolButton button = (ToolButton)e.Button.Tag;
			string buttonData;
			this.data.TryGetValue(button, out buttonData);
			ToolButtonEventArgs args = new ToolButtonEventArgs(button, buttonData);

			this.RunButton(args);
			if (this.ToolButtonClick != null)
				this.ToolButtonClick(this, args);
		}

		protected virtual void RunButton(ToolButtonEventArgs args)
		{
			ToolButtonDelegate handler;
			if (this.delegates.TryGetValue(args.Button, out handler))
				handler(this, args);
		}

		/// <summary>
		/// "GraphZoomOut" is shown as "Zoom Out", "RealTimeButton" as "Real Time".
		/// </summary>
		private static string Caption(ToolButton button)
		{
			string name = button.ToString();
			if (name.StartsWith("Graph"))
				name = name.Substring("Graph".Length);
			if (name.EndsWith("Button"))
				name = name.Substring(0, name.Length - "Button".Length);

			StringBuilder caption = new StringBuilder();
			foreach (char c in name)
			{
				if (char.IsUpper(c) && caption.Length > 0)
					caption.Append(' ');
				caption.Append(c);
			}
			return caption.ToString();
		}

		private static Bitmap Lamp(Color color)
		{
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Brush brush = new SolidBrush(color))
			{
				g.FillEllipse(brush, 2, 2, 12, 12);
				g.DrawEllipse(Pens.DimGray, 2, 2, 12, 12);
			}
			return bitmap;
		}
	}

	/// <summary>
	/// A button of the system toolbar as one instrument role offers it: its delegate, the
	/// role's parameter control and the instrument.
	/// </summary>
	public class RoleDelegate
	{
		private readonly ConsoleToolBar.ToolButtonDelegate handler;
		private readonly Control control;
		private readonly IInstrumentBase2 instrument;

		public RoleDelegate(ConsoleToolBar.ToolButtonDelegate handler, Control control, IInstrumentBase2 instrument)
		{
			this.handler = handler;
			this.control = control;
			this.instrument = instrument;
		}

		public ConsoleToolBar.ToolButtonDelegate Handler { get { return this.handler; } }
		public Control Control { get { return this.control; } }
		public IInstrumentBase2 Instrument { get { return this.instrument; } }
	}

	/// <summary>
	/// The host's toolbar of the whole system: a button runs the delegates of every instrument
	/// role that set one for it (with the instrument's id as data).
	/// </summary>
	public class SystemToolBar : ConsoleToolBar
	{
		private readonly Dictionary<ToolButton, Dictionary<string, RoleDelegate>> roleDelegates =
			new Dictionary<ToolButton, Dictionary<string, RoleDelegate>>();

		public SystemToolBar(Size size, ToolButton[] toolButtons)
			: base(size, toolButtons)
		{
		}

		public void SetButtonRoleDelegate(ToolButton button, RoleDelegate roleDelegate, string instrumentId)
		{
			if (!this.roleDelegates.ContainsKey(button))
				this.roleDelegates[button] = new Dictionary<string, RoleDelegate>();
			this.roleDelegates[button][instrumentId] = roleDelegate;
		}

		protected override void RunButton(ToolButtonEventArgs args)
		{
			base.RunButton(args);
			Dictionary<string, RoleDelegate> roles;
			if (!this.roleDelegates.TryGetValue(args.Button, out roles))
				return;
			foreach (KeyValuePair<string, RoleDelegate> role in roles)
				role.Value.Handler(this, new ToolButtonEventArgs(args.Button, role.Key));
		}
	}

	/// <summary>
	/// OK, Cancel and Help buttons of a parameter dialog. A click sets Tag to "ok", "cancel"
	/// or "help" and raises Click.
	/// </summary>
	public class ParameterToolbar : UserControl, ISupportInitialize
	{
		public ParameterToolbar()
		{
			FlowLayoutPanel row = new FlowLayoutPanel();
			row.Dock = DockStyle.Fill;
			row.FlowDirection = FlowDirection.RightToLeft;
			row.CausesValidation = false;   // only OK validates the form's entries; Cancel and Help don't
			row.Controls.Add(this.NewButton("help", "Help"));
			row.Controls.Add(this.NewButton("cancel", "Cancel"));
			row.Controls.Add(this.NewButton("ok", "OK"));
			this.Controls.Add(row);
		}

		private Button NewButton(string command, string text)
		{
			Button button = new Button();
			button.Name = command + "Button";
			button.Text = text;
			button.Tag = command;
			button.CausesValidation = command == "ok";
			button.Click += new EventHandler(this.button_Click);
			return button;
		}

		private void button_Click(object sender, EventArgs e)
		{
			this.Tag = ((Button)sender).Tag;
			this.OnClick(EventArgs.Empty);
		}

		// The designer code brackets the toolbar's initialization; it has nothing to defer.
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
