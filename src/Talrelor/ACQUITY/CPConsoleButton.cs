/*
 * Shows a small clickable picture that launches a console client with stored arguments and also
 * acts as a warning indicator. SetState picks one of three images by index, sets visibility and
 * builds the tooltip from a warning string plus DefaultTooltip, and it skips all work when the
 * same string arrives twice in a row. Setting ConsoleArgs or DefaultTooltip clears that cached
 * string so the next SetState redraws. The picture click and the two handlers exposed for a host
 * to wire elsewhere launch only when arguments are set, and the picture click also requires
 * AllowLaunch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY
{
	[ToolboxItem(false)]
	public class CPConsoleButton : UserControl
	{
		private System.Windows.Forms.PictureBox button;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private bool allowLaunch = true;
		private string theConsoleArgs = null;
		private string defaultTooltip = string.Empty;
		/// <summary>
		/// Last warning string handed to SetState; null makes the next call with any non-null
		/// string redraw.
		/// </summary>
		private string previousState = null;

		public CPConsoleButton()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

		public CPConsoleButton(System.Windows.Forms.UserControl parent, bool _allowLaunch) 
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// Places itself at a fixed point in the parent and starts on image 0, hidden unless
			// launching is allowed, until the first SetState call.
			this.Location = new Point(207, 31);
			this.allowLaunch = _allowLaunch;
			this.button.Visible = allowLaunch;
			this.button.Image = this.imageList1.Images[0];
			parent.Controls.Add(this);
		}

		public bool AllowLaunch
		{
			get { return allowLaunch; }
			// Unlike ConsoleArgs and DefaultTooltip, this setter leaves previousState alone, so a
			// following SetState with the same string returns early and the picture keeps its old
			// image and visibility.
			set { allowLaunch = value; }
		}

		public string ConsoleArgs
		{
			get { return this.theConsoleArgs; }
			set 
			{ 
				this.theConsoleArgs = value; 
				previousState = null;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )] 
		public string DefaultTooltip
		{
			get { return defaultTooltip; }
			set { defaultTooltip = value; previousState = null; }
		}

		public static bool IsStandaloneConsole
		{
			get
			{
				return Process.GetCurrentProcess().ProcessName.StartsWith( "ACQUITYConsole", StringComparison.InvariantCultureIgnoreCase );
			}
		}

		public void SetState( string warningString )
		{
			if( warningString == previousState )
				return;

			previousState = warningString;

			string theToolTip = warningString;
			bool showWarning = ( warningString.Length > 0 );
			bool isStandalone = IsStandaloneConsole;

			// Launching needs both the flag and non-empty arguments; the same test guards
			// button_Click.
			bool isConsoleLaunchable = allowLaunch && !string.IsNullOrEmpty( this.theConsoleArgs );

			if( isConsoleLaunchable )
			{
				if( showWarning	)
					theToolTip += "\n";
				theToolTip += defaultTooltip;
			}

			if( showWarning )
			{
				this.button.Visible = true;
				// Image 2 when launching isn't possible here or this is the standalone console,
				// else image 1; e.g. warning "Low", arguments set, launch allowed, non-standalone
				// process gives image 1 and the tooltip "Low", a newline, then DefaultTooltip.
				this.button.Image = this.imageList1.Images[( !isConsoleLaunchable || isStandalone ) ? 2 : 1];
			}
			else
			{
				this.button.Image = this.imageList1.Images[0];
				// With no warning the picture only shows as a launch shortcut, and never inside
				// the standalone console.
				this.button.Visible = !isStandalone & isConsoleLaunchable;
			}

			this.toolTip1.SetToolTip( this.button, theToolTip );
		}

		void button_Click(object sender, System.EventArgs e)
		{
			if( allowLaunch && !string.IsNullOrEmpty( this.theConsoleArgs ) )
				Connection.LaunchConsoleClient( this.theConsoleArgs );
		}

		void launchConsoleMenu_Click(object sender, System.EventArgs e)
		{
			// Unlike button_Click, this ignores AllowLaunch.
			if( !string.IsNullOrEmpty( this.theConsoleArgs ) )
				Connection.LaunchConsoleClient( this.theConsoleArgs );
		}

		public EventHandler LaunchConsole
		{
			// Each get builds a new delegate; delegates on the same target and method compare
			// equal, so removing one with -= still works.
			get { return new EventHandler(button_Click);}  
		}

		public EventHandler LaunchConsoleMenuEvent
		{
			get { return new EventHandler(launchConsoleMenu_Click); }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPConsoleButton));
			this.button = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.button)).BeginInit();
			this.SuspendLayout();
			// 
			// button
			// 
			this.button.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.button, "button");
			this.button.Name = "button";
			this.button.TabStop = false;
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ConsoleLaunch.png");
			this.imageList1.Images.SetKeyName(1, "Warning.png");
			this.imageList1.Images.SetKeyName(2, "WarningStandalone.png");
			// 
			// CPConsoleButton
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button);
			this.Name = "CPConsoleButton";
			((System.ComponentModel.ISupportInitialize)(this.button)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
