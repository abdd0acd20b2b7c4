/*
 * Console containers and the navigator tree. The group box, panel and tab control each forward
 * back style, font style and Offline (and, for the group box, ToolTip) to their own ConsoleWidget.
 * The panel can also keep a rounded clip region across resizes, and the tab control, built on the
 * DotNetMagic tab control, takes no part in designer initialization. The tree view maps node paths
 * to callbacks and, on selection, runs one whose key matches the selected node's path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// Console group box.
	/// </summary>
	public class ConsoleGroupBox : GroupBox, ISupportInitialize, IConsoleControl
	{
		private readonly ConsoleWidget widget;

		public ConsoleGroupBox()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public string ToolTip { get { return this.widget.ToolTip; } set { this.widget.ToolTip = value; } }
		public bool Exclusive { get; set; }

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// Console panel; RoundedCorners clips it to rounded corners.
	/// </summary>
	public class ConsolePanel : Panel, ISupportInitialize, IConsoleControl
	{
		private readonly ConsoleWidget widget;
		/// <summary>
		/// Remembered so that each resize can reapply the rounded shape.
		/// </summary>
		private bool roundedCorners = false;

		public ConsolePanel()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public bool Exclusive { get; set; }

		public bool RoundedCorners
		{
			get { return this.roundedCorners; }
			set
			{
				this.roundedCorners = value;
				// Turning it off sets Region to null, which restores the control's plain
				// rectangular shape.
				if (value)
					ConsoleStyles.MakeRoundedCorners(this);
				else
					this.Region = null;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// The base call comes first, so SizeChanged handlers run before the corners are
			// rebuilt for the new size.
			base.OnSizeChanged(e);
			if (this.roundedCorners)
				ConsoleStyles.MakeRoundedCorners(this);
		}

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// Console tab control.
	/// </summary>
	public class ConsoleTabControl : Crownwood.DotNetMagic.Controls.TabControl, IConsoleControl
	{
		private readonly ConsoleWidget widget;

		public ConsoleTabControl()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public bool Exclusive { get; set; }
	}

	/// <summary>
	/// The console's navigator. A node's path is the texts from the top node down, joined by
	/// "|"; selecting a node runs the callback set for its path (or for the end of its path, when
	/// the host put the instrument's nodes under nodes of its own).
	/// </summary>
	public class ConsoleTreeView : TreeView
	{
		public delegate void TreeViewDelegate();

		private readonly Dictionary<string, TreeViewDelegate> callbacks = new Dictionary<string, TreeViewDelegate>();

		public ConsoleTreeView()
		{
			// FullPath joins node texts with this separator, so keys given to SetCallback must use
			// "|" too.
			this.PathSeparator = "|";
		}

		public void SetCallback(string nodePath, TreeViewDelegate callback)
		{
			// The indexer replaces any earlier callback for the same path rather than throwing.
			this.callbacks[nodePath] = callback;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node == null)
				return;

			string path = e.Node.FullPath;
			// The first key that matches wins; when several match, which one runs follows the
			// dictionary's enumeration order.
			foreach (KeyValuePair<string, TreeViewDelegate> callback in this.callbacks)
			{
				// Prefixing the separator keeps a suffix match on node boundaries: key "Pump|Flow"
				// matches "Host|Pump|Flow", but key "Flow" does not match "Pump|AuxFlow".
				if (path == callback.Key || path.EndsWith(this.PathSeparator + callback.Key))
				{
					callback.Value();
					return;
				}
			}
		}
	}
}
