using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// Background styles of the console controls. Styles that name no colour of their own
	/// (None, NoStyle, NotUsed) leave the background as it is; Parent, Propagate and
	/// LimitedPropagate take the parent's background.
	/// </summary>
	public enum BackgroundStyleType
	{
		None, NoStyle, NotUsed, Parent, Propagate, LimitedPropagate, Transparent,
		Form, MainForm, DialogBackStyle, BackPanel, WorkArea, VisibleContainer, LabelBackStyle,
		Panel, PanelInput, Secondary, Context, ListGroup, InteractiveObject, Center, Num,
		ControlPanel, e_Embossed,
		e_InvertedEmbossed, RecessedBox, ColorBlock, SolidFill, SolidFillBorder,
		Control,
		EditBox, EditControl, EditBoxControl, ListBox, List,
		OfflineLabel
	}

	/// <summary>
	/// Font styles of the console controls: each sets the font and the text colour.
	/// None, NotUsed, Unknown and Blank leave the font as it is.
	/// </summary>
	public enum FontStyleType
	{
		None, NotUsed, Unknown, Blank,
		Regular, Normal, Standard, Label, LabelText, LabelX, UILabel, Value, PanelText, PanelNoTextLimit2,
		SubTextLabels, SolventText, RadioButton, CheckBoxRadioButton, EditBoxLabelControl, ConsoleBoxText,
		ControlLabelText, ControlPanelText, ContextMatchDisplay, IndicatorDisplay, StatusLabel, StatusValue,
		SmallSansLabel, AxisTick, MenuBarText, TopFormText, TopFormLabel, TopFormMessageText, MessageBoxBody,
		PumpPerformance, NotReadyTimer, TabControl, TabControlUnselectedTabs, GroupBoxText,
		BoldFalse, Buttons, ButtonText, TSBlackLightBlack, TSBodyLightBlackBlack, TSBodyVLDarkBlack, TSDataBlack,
		TSEntryVLDarkBlack, TSEntryVLDarkBlackRight,
		Bold, StatusValueBold, IndicatorLabelBold, SystemIdentificationLabels, TabControlSelectedTabs, GroupName, GroupText,
		Title, Heading, GroupHeader,
		BigArialBlack,
		Italic,
		ClickableLabel, DynamicGradientLink,
		ControlPanelLabelCyan,
		SmallRedLabel,
		SmallReadOnlyLabel, SmallReadOnlyTitle,
		ClickableLabelGrayReadOnly, ConsoleBoxReadOnlyText, OfflineControl, OfflineControlText, OfflineLabel, OfflineMenu
	}

	/// <summary>
	/// The looks the console's styles are drawn in.
	/// </summary>
	public enum ConsoleFacadeType
	{
		eRev116
	}

	/// <summary>
	/// The look the console's fonts and colours follow.
	/// </summary>
	public static class ConsoleFontDef
	{
		public static ConsoleFacadeType Facade { get; set; }
	}

	/// <summary>
	/// Colours, fonts and shapes of the console's styles.
	/// </summary>
	public static class ConsoleStyles
	{
		/// <summary>
		/// Size of the interactive display (the schematic picture is drawn to this size).
		/// </summary>
		public const int Width_DefaultScreen = 1024;
		public const int Height_DefaultScreen = 768;

		private static readonly Color formColor = Color.FromArgb(226, 234, 243);
		private static readonly Color panelColor = Color.FromArgb(213, 223, 238);
		private static readonly Color recessedColor = Color.FromArgb(196, 210, 229);

		/// <summary>
		/// The background colour of a style; Color.Empty for styles without a colour of their own.
		/// </summary>
		public static Color GetColor(BackgroundStyleType style)
		{
			switch (style)
			{
				case BackgroundStyleType.Transparent:
					return Color.Transparent;
				case BackgroundStyleType.ControlPanel: case BackgroundStyleType.e_Embossed:
					return panelColor;
				case BackgroundStyleType.e_InvertedEmbossed: case BackgroundStyleType.RecessedBox:
				case BackgroundStyleType.ColorBlock: case BackgroundStyleType.SolidFill:
				case BackgroundStyleType.SolidFillBorder:
					return recessedColor;
				case BackgroundStyleType.Control:
					return SystemColors.Control;
				case BackgroundStyleType.EditBox: case BackgroundStyleType.EditControl:
				case BackgroundStyleType.EditBoxControl: case BackgroundStyleType.ListBox:
				case BackgroundStyleType.List:
					return Color.White;
				case BackgroundStyleType.OfflineLabel:
					return Color.LightGray;
				case BackgroundStyleType.None: case BackgroundStyleType.NoStyle:
				case BackgroundStyleType.NotUsed: case BackgroundStyleType.Parent:
				case BackgroundStyleType.Propagate: case BackgroundStyleType.LimitedPropagate:
					return Color.Empty;
				default:
					return formColor;
			}
		}

		public static void ChangeBackground(Control control, BackgroundStyleType style)
		{
			Color color = GetColor(style);
			if ((style == BackgroundStyleType.Parent || style == BackgroundStyleType.Propagate ||
				style == BackgroundStyleType.LimitedPropagate) && control.Parent != null)
				color = control.Parent.BackColor;

			if (!color.IsEmpty)
				control.BackColor = color;
		}

		public static void ChangeFont(Control control, FontStyleType style)
		{
			string family = "Tahoma";
			float size = 8.25F;
			FontStyle fontStyle = FontStyle.Regular;
			Color color = Color.Navy;

			switch (style)
			{
				case FontStyleType.None: case FontStyleType.NotUsed: case FontStyleType.Unknown:
				case FontStyleType.Blank:
					return;
				case FontStyleType.BoldFalse: case FontStyleType.Buttons: case FontStyleType.ButtonText:
				case FontStyleType.TSBlackLightBlack: case FontStyleType.TSBodyLightBlackBlack:
				case FontStyleType.TSBodyVLDarkBlack: case FontStyleType.TSDataBlack:
				case FontStyleType.TSEntryVLDarkBlack: case FontStyleType.TSEntryVLDarkBlackRight:
					color = Color.Black;
					break;
				case FontStyleType.Bold: case FontStyleType.StatusValueBold:
				case FontStyleType.IndicatorLabelBold: case FontStyleType.SystemIdentificationLabels:
				case FontStyleType.TabControlSelectedTabs: case FontStyleType.GroupName:
				case FontStyleType.GroupText:
					fontStyle = FontStyle.Bold;
					break;
				case FontStyleType.Title: case FontStyleType.Heading: case FontStyleType.GroupHeader:
					size = 10F;
					fontStyle = FontStyle.Bold;
					break;
				case FontStyleType.BigArialBlack:
					family = "Arial";
					size = 12F;
					fontStyle = FontStyle.Bold;
					color = Color.Black;
					break;
				case FontStyleType.Italic:
					fontStyle = FontStyle.Italic;
					break;
				case FontStyleType.ClickableLabel: case FontStyleType.DynamicGradientLink:
					fontStyle = FontStyle.Underline;
					color = Color.Blue;
					break;
				case FontStyleType.ControlPanelLabelCyan:
					color = Color.DarkCyan;
					break;
				case FontStyleType.SmallRedLabel:
					size = 7.5F;
					color = Color.Red;
					break;
				case FontStyleType.SmallReadOnlyLabel: case FontStyleType.SmallReadOnlyTitle:
					size = 7.5F;
					color = Color.DimGray;
					break;
				case FontStyleType.ClickableLabelGrayReadOnly:
				case FontStyleType.ConsoleBoxReadOnlyText: case FontStyleType.OfflineControl:
				case FontStyleType.OfflineControlText: case FontStyleType.OfflineLabel:
				case FontStyleType.OfflineMenu:
					color = Color.Gray;
					break;
			}

			control.Font = new Font(family, size, fontStyle);
			control.ForeColor = color;
		}

		/// <summary>
		/// Clips the control to a rectangle with rounded corners.
		/// </summary>
		public static void MakeRoundedCorners(Control control)
		{
			const int diameter = 16;
			Rectangle r = new Rectangle(Point.Empty, control.Size);
			GraphicsPath path = new GraphicsPath();
			path.AddArc(r.Left, r.Top, diameter, diameter, 180, 90);
			path.AddArc(r.Right - diameter, r.Top, diameter, diameter, 270, 90);
			path.AddArc(r.Right - diameter, r.Bottom - diameter, diameter, diameter, 0, 90);
			path.AddArc(r.Left, r.Bottom - diameter, diameter, diameter, 90, 90);
			path.CloseFigure();
			control.Region = new Region(path);
		}
	}

	/// <summary>
	/// What every console control shows of its instrument: whether it is offline, and whether
	/// it is under exclusive control. Forms and panels set them on all their console controls.
	/// </summary>
	public interface IConsoleControl
	{
		bool Offline { get; set; }
		bool Exclusive { get; set; }
	}

	/// <summary>
	/// Style, offline state and tool tip of one console control. Styles set while the designer
	/// code initializes the control are recorded, and the font style (font and text colour) is
	/// applied when the initialization ends; set later, they restyle the control.
	/// </summary>
	internal sealed class ConsoleWidget
	{
		private static readonly ToolTip toolTips = new ToolTip();

		private readonly Control control;
		private BackgroundStyleType backStyle = BackgroundStyleType.None;
		private FontStyleType fontStyle = FontStyleType.None;
		private bool offline = false;

		private bool initializing = false;

		internal bool Initializing
		{
			get { return this.initializing; }
			set
			{
				this.initializing = value;
				if (!value && this.fontStyle != FontStyleType.None)
					ConsoleStyles.ChangeFont(this.control, this.fontStyle);
			}
		}

		internal ConsoleWidget(Control control)
		{
			this.control = control;
		}

		internal BackgroundStyleType BackStyle
		{
			get { return this.backStyle; }
			set
			{
				this.backStyle = value;
				if (!this.Initializing)
					ConsoleStyles.ChangeBackground(this.control, value);
			}
		}

		internal FontStyleType FontStyle
		{
			get { return this.fontStyle; }
			set
			{
				this.fontStyle = value;
				if (!this.Initializing)
					ConsoleStyles.ChangeFont(this.control, value);
			}
		}

		/// <summary>
		/// An offline control is disabled (shown grey); a control the code disabled stays
		/// disabled while the offline state does not change.
		/// </summary>
		internal bool Offline
		{
			get { return this.offline; }
			set
			{
				if (this.offline == value)
					return;
				this.offline = value;
				this.control.Enabled = !value;
			}
		}

		internal string ToolTip
		{
			get { return toolTips.GetToolTip(this.control); }
			set { toolTips.SetToolTip(this.control, value); }
		}
	}
}
