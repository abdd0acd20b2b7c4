using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// Console entry box for a number between Minimum and Maximum, with at most DecimalPlaces
	/// decimals. HasError tells that the text is not such a number (kept up to date as the text
	/// changes, and shown in the error colour); a blank box is no error, IsBlank tells it. The box
	/// can't be left (validated) with an error, nor blank unless blank is Off. Text is in the
	/// user's culture, InvariantText in the invariant culture.
	/// </summary>
	public class ConsoleTextBox : TextBox, ISupportInitialize, IConsoleControl
	{
		/// <summary>
		/// What the box holds: Text free text, OffIsZero a number or "Off" (as the OffIsZero
		/// property), the others a number.
		/// </summary>
		public enum InitializationTypeEnum
		{
			Numeric, NumericalTextBox, Doubles, Invariant, IniKey, Text, OffIsZero
		}

		/// <summary>
		/// The entry that stands for zero when OffIsZero is set.
		/// </summary>
		private const string OffText = "Off";

		/// <summary>
		/// Shows the errors the form finds in the box.
		/// </summary>
		public ErrorProvider errorProvider = new ErrorProvider();

		private readonly ConsoleWidget widget;
		private InitializationTypeEnum initializationType = InitializationTypeEnum.Numeric;
		private float minimum = float.MinValue;
		private float maximum = float.MaxValue;
		private bool offIsZero = false;
		private bool hasError = false;
		private Color validBackColor;

		public ConsoleTextBox()
		{
			this.widget = new ConsoleWidget(this);
			this.DecimalPlaces = -1;
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public string ToolTip { get { return this.widget.ToolTip; } set { this.widget.ToolTip = value; } }
		public bool Exclusive { get; set; }

		public InitializationTypeEnum InitializationType { get { return this.initializationType; } set { this.initializationType = value; this.CheckText(); } }
		public float Minimum { get { return this.minimum; } set { this.minimum = value; this.CheckText(); } }
		public float Maximum { get { return this.maximum; } set { this.maximum = value; this.CheckText(); } }

		/// <summary>
		/// When set, "Off" is a valid entry meaning zero, and zero is valid below Minimum.
		/// </summary>
		public bool OffIsZero { get { return this.offIsZero; } set { this.offIsZero = value; this.CheckText(); } }

		/// <summary>
		/// Decimals the number is written with; -1 writes it as it comes.
		/// </summary>
		public int DecimalPlaces { get; set; }

		public bool HasError
		{
			get { return this.hasError; }
			set
			{
				if (value && !this.hasError)
				{
					this.validBackColor = this.BackColor;
					this.BackColor = Color.MistyRose;
				}
				else if (!value && this.hasError)
					this.BackColor = this.validBackColor;
				this.hasError = value;
			}
		}

		public bool IsBlank
		{
			get { return this.Text.Trim().Length == 0; }
		}

		/// <summary>
		/// The number in the box; zero when the box holds no number.
		/// </summary>
		public float Value
		{
			get
			{
				float value;
				return this.TryGetValue(out value) ? value : 0F;
			}
			set { this.Text = this.Format(value, CultureInfo.CurrentCulture); }
		}

		/// <summary>
		/// The text with its number in the invariant culture; other text as it is.
		/// </summary>
		public string InvariantText
		{
			get
			{
				float value;
				if (this.IsOff || !this.TryGetValue(out value))
					return this.Text;
				return this.Format(value, CultureInfo.InvariantCulture);
			}
			set
			{
				float number;
				if (value != null && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					this.Text = this.Format(number, CultureInfo.CurrentCulture);
				else
					this.Text = value;
			}
		}

		/// <summary>
		/// Schema, element and path an entry is checked against in documents; empty for none.
		/// </summary>
		public string ValidationSchema { get; set; }
		public string ValidationElement { get; set; }
		public string ValidationXPath { get; set; }

		private bool AllowsOff
		{
			get { return this.offIsZero || this.initializationType == InitializationTypeEnum.OffIsZero; }
		}

		private bool IsOff
		{
			get { return this.AllowsOff && string.Equals(this.Text.Trim(), OffText, StringComparison.OrdinalIgnoreCase); }
		}

		private bool TryGetValue(out float value)
		{
			value = 0F;
			return this.IsOff || float.TryParse(this.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
		}

		private string Format(float value, CultureInfo culture)
		{
			return this.DecimalPlaces < 0 ? value.ToString(culture) : value.ToString("F" + this.DecimalPlaces, culture);
		}

		private void CheckText()
		{
			float value;
			if (this.initializationType == InitializationTypeEnum.Text || this.IsBlank)
				this.HasError = false;
			else if (!this.TryGetValue(out value))
				this.HasError = true;
			else
				this.HasError = !((value >= this.minimum && value <= this.maximum) || (value == 0F && this.AllowsOff))
					|| (this.DecimalPlaces >= 0 && (float)Math.Round(value, this.DecimalPlaces) != value);
		}

		/// <summary>
		/// The entry can't be taken: an error, or blank where blank is not Off.
		/// </summary>
		private bool Refused
		{
			get { return this.HasError || (this.IsBlank && !this.AllowsOff && this.initializationType != InitializationTypeEnum.Text); }
		}

		/// <summary>
		/// Keeps the focus in the box while the user leaves it with an entry that can't be taken.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			e.Cancel = this.Focused && this.Refused;
			base.OnValidating(e);
		}

		/// <summary>
		/// Enter takes no entry that can't be taken.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return (keyData == Keys.Enter && this.Refused) || base.ProcessDialogKey(keyData);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			this.CheckText();
			base.OnTextChanged(e);
		}

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// A ConsoleTextBox (TextBox) in a frame of its own.
	/// </summary>
	public class ConsoleTextBox2 : UserControl, ISupportInitialize, IConsoleControl
	{
		private readonly ConsoleTextBox textBox = new ConsoleTextBox();

		public ConsoleTextBox2()
		{
			this.textBox.Dock = DockStyle.Fill;
			this.Controls.Add(this.textBox);
		}

		public ConsoleTextBox TextBox
		{
			get { return this.textBox; }
		}

		public override string Text { get { return this.textBox.Text; } set { this.textBox.Text = value; } }
		public new bool Focused { get { return this.textBox.Focused; } }
		public bool ReadOnly { get { return this.textBox.ReadOnly; } set { this.textBox.ReadOnly = value; } }
		public float Minimum { get { return this.textBox.Minimum; } set { this.textBox.Minimum = value; } }
		public float Maximum { get { return this.textBox.Maximum; } set { this.textBox.Maximum = value; } }
		public int DecimalPlaces { get { return this.textBox.DecimalPlaces; } set { this.textBox.DecimalPlaces = value; } }
		public bool OffIsZero { get { return this.textBox.OffIsZero; } set { this.textBox.OffIsZero = value; } }
		public bool HasError { get { return this.textBox.HasError; } set { this.textBox.HasError = value; } }
		public bool IsBlank { get { return this.textBox.IsBlank; } }
		public float Value { get { return this.textBox.Value; } set { this.textBox.Value = value; } }
		public string InvariantText { get { return this.textBox.InvariantText; } set { this.textBox.InvariantText = value; } }
		public bool Exclusive { get { return this.textBox.Exclusive; } set { this.textBox.Exclusive = value; } }
		public bool Offline { get { return this.textBox.Offline; } set { this.textBox.Offline = value; } }
		public string ToolTip { get { return this.textBox.ToolTip; } set { this.textBox.ToolTip = value; } }

		public new bool Focus()
		{
			return this.textBox.Focus();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			this.textBox.BackColor = this.BackColor;
			base.OnBackColorChanged(e);
		}

		void ISupportInitialize.BeginInit() { ((ISupportInitialize)this.textBox).BeginInit(); }
		void ISupportInitialize.EndInit() { ((ISupportInitialize)this.textBox).EndInit(); }
	}
}
