/*
 * Four console controls built on the standard push button, check box, radio button and combo box.
 * Each creates its own ConsoleWidget around itself and forwards its back style, font style,
 * Offline and ToolTip properties to it, while Exclusive and HasError are plain stored flags with
 * no behaviour of their own here. Designer initialization is bracketed through ISupportInitialize,
 * which sets the widget's Initializing flag for that span. The drop-down adds owner drawing that
 * puts an image from an ImageList before each item's text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	// Offline and Exclusive: see IConsoleControl. HasError tells that the control's setting is
	// in error.

	/// <summary>
	/// Console push button.
	/// </summary>
	public class ConsoleButton : Button, ISupportInitialize, IConsoleControl
	{
		/// <summary>
		/// Holds the styling state behind the forwarding properties; there is one per control, and
		/// it is never replaced.
		/// </summary>
		private readonly ConsoleWidget widget;

		public ConsoleButton()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public string ToolTip { get { return this.widget.ToolTip; } set { this.widget.ToolTip = value; } }
		public bool Exclusive { get; set; }
		public bool HasError { get; set; }

		/// <summary>
		/// Designer code calls BeginInit before setting properties and EndInit after, so
		/// Initializing is true while the designer's property assignments run.
		/// </summary>
		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// Console check box.
	/// </summary>
	public class ConsoleCheckBox : CheckBox, ISupportInitialize, IConsoleControl
	{
		private readonly ConsoleWidget widget;

		public ConsoleCheckBox()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public string ToolTip { get { return this.widget.ToolTip; } set { this.widget.ToolTip = value; } }
		public bool Exclusive { get; set; }
		public bool HasError { get; set; }

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// Console radio button.
	/// </summary>
	public class ConsoleRadioButton : RadioButton, ISupportInitialize, IConsoleControl
	{
		private readonly ConsoleWidget widget;

		public ConsoleRadioButton()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public string ToolTip { get { return this.widget.ToolTip; } set { this.widget.ToolTip = value; } }
		public bool Exclusive { get; set; }
		public bool HasError { get; set; }

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// Console drop-down list.
	/// </summary>
	public class ConsoleDropdown : ComboBox, ISupportInitialize, IConsoleControl
	{
		private readonly ConsoleWidget widget;

		public ConsoleDropdown()
		{
			this.widget = new ConsoleWidget(this);
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public string ToolTip { get { return this.widget.ToolTip; } set { this.widget.ToolTip = value; } }
		public bool Exclusive { get; set; }
		public bool HasError { get; set; }

		/// <summary>
		/// Null by default, which leaves the combo box to draw its items itself.
		/// </summary>
		private ImageList images = null;

		/// <summary>
		/// Images shown beside the items (image i beside item i).
		/// </summary>
		public ImageList Images
		{
			get { return this.images; }
			set
			{
				this.images = value;
				// An image list turns on owner drawing, so OnDrawItem runs for every item;
				// clearing it hands drawing back to the system.
				this.DrawMode = value == null ? DrawMode.Normal : DrawMode.OwnerDrawFixed;
			}
		}

		/// <summary>
		/// Expects Images to be set, because setting it is what turns on owner drawing in this
		/// class.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index is -1 when there is no item to draw, for example with an empty selection; then
			// only the background and the focus rectangle are drawn.
			if (e.Index >= 0)
			{
				int x = e.Bounds.Left;
				// Items past the end of the image list get no image, and their text starts at the
				// left edge.
				if (e.Index < this.images.Images.Count)
				{
					this.images.Draw(e.Graphics, x, e.Bounds.Top, e.Index);
					// Text starts after the image plus a 2-pixel gap: 16-pixel images in bounds
					// starting at 0 put it at x = 18.
					x += this.images.ImageSize.Width + 2;
				}
				TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font,
					new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
			// The base call raises the DrawItem event, so outside handlers still draw after this.
			base.OnDrawItem(e);
		}

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}
}
