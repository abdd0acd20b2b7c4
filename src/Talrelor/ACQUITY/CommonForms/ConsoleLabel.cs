using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.CommonForms
{
	/// <summary>
	/// Console label. A value shown through TruncatedText is formatted to DecimalPlaces (unless
	/// NumericFormat is a free text format), followed by Units, and cut to the label's width
	/// when WordWrap is off.
	/// </summary>
	public class ConsoleLabel : Label, ISupportInitialize, IConsoleControl
	{
		/// <summary>
		/// How a value is shown: None, FreeFormat and LikeTextBox show the text as it is,
		/// the others show a number with DecimalPlaces decimals.
		/// </summary>
		public enum NumericFormatEnum
		{
			None, FreeFormat, LikeTextBox,
			Fixed, FixedPoint, eFixed, F1, Decimal, Integer, Numeric, GeneralNumber, Signed, LeadingZeros,
			LowerCase, FormatOn, Time
		}

		private const string Ellipsis = "...";

		private readonly ConsoleWidget widget;
		private string units = string.Empty;
		private string fullText = string.Empty;

		public ConsoleLabel()
		{
			this.widget = new ConsoleWidget(this);
			this.NumericFormat = NumericFormatEnum.FreeFormat;
			this.DecimalPlaces = -1;
		}

		public BackgroundStyleType ConsoleBackStyle { get { return this.widget.BackStyle; } set { this.widget.BackStyle = value; } }
		public FontStyleType ConsoleFontStyle { get { return this.widget.FontStyle; } set { this.widget.FontStyle = value; } }

		/// <summary>
		/// True while the value shown is not live (the instrument is offline): the label is grey.
		/// </summary>
		public bool Offline { get { return this.widget.Offline; } set { this.widget.Offline = value; } }
		public bool Exclusive { get; set; }

		public NumericFormatEnum NumericFormat { get; set; }

		/// <summary>
		/// Decimals of the numbers shown through TruncatedText; -1 shows them as given.
		/// </summary>
		public int DecimalPlaces { get; set; }

		/// <summary>
		/// Text put after the values shown through TruncatedText.
		/// </summary>
		public string Units { get { return this.units; } set { this.units = value ?? string.Empty; } }

		/// <summary>
		/// When false, TruncatedText keeps to one line of the label's width.
		/// </summary>
		public bool WordWrap { get; set; }

		/// <summary>
		/// Shows a value: formatted, with the units, and cut with "..." when it does not fit.
		/// Reading it gives the whole text.
		/// </summary>
		public string TruncatedText
		{
			get { return this.fullText; }
			set
			{
				this.fullText = this.FormatValue(value ?? string.Empty) + this.units;
				this.Text = this.Fit(this.fullText);
			}
		}

		private string FormatValue(string text)
		{
			if (this.DecimalPlaces < 0 || this.NumericFormat == NumericFormatEnum.None ||
				this.NumericFormat == NumericFormatEnum.FreeFormat || this.NumericFormat == NumericFormatEnum.LikeTextBox)
				return text;

			double value;
			if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) &&
				!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return text;

			return value.ToString("F" + this.DecimalPlaces, CultureInfo.CurrentCulture);
		}

		private string Fit(string text)
		{
			if (this.WordWrap || this.AutoSize || this.Fits(text))
				return text;

			for (int length = text.Length - 1; length > 0; length--)
			{
				string shortened = text.Substring(0, length).TrimEnd() + Ellipsis;
				if (this.Fits(shortened))
					return shortened;
			}
			return Ellipsis;
		}

		private bool Fits(string text)
		{
			return TextRenderer.MeasureText(text, this.Font).Width <= this.ClientSize.Width;
		}

		void ISupportInitialize.BeginInit() { this.widget.Initializing = true; }
		void ISupportInitialize.EndInit() { this.widget.Initializing = false; }
	}

	/// <summary>
	/// Status lamp modes.
	/// </summary>
	public static class LED
	{
		public enum Mode
		{
			Off,
			LEDModeOff = Off,
			Online,
			Standby,
			Error
		}
	}

	/// <summary>
	/// Status lamp: grey when off, green online, orange in standby, red on error.
	/// </summary>
	public class ConsoleStatusLED : ConsoleLabel
	{
		private LED.Mode mode = LED.Mode.Off;

		public LED.Mode Mode
		{
			get { return this.mode; }
			set
			{
				this.mode = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The mode of a lamp state text of the instrument's status: a mode name, or the lamp's
		/// colour (Green, Yellow or Amber, Red); anything else is Off.
		/// </summary>
		public LED.Mode StringToMode(string state)
		{
			switch ((state ?? string.Empty).Trim().ToLowerInvariant())
			{
				case "online":
				case "green":
					return LED.Mode.Online;
				case "standby":
				case "yellow":
				case "amber":
					return LED.Mode.Standby;
				case "error":
				case "red":
					return LED.Mode.Error;
				default:
					return LED.Mode.Off;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color color = Color.DarkGray;
			if (this.mode == LED.Mode.Online)
				color = Color.LimeGreen;
			else if (this.mode == LED.Mode.Standby)
				color = Color.Orange;
			else if (this.mode == LED.Mode.Error)
				color = Color.Red;

			int diameter = Math.Max(Math.Min(this.ClientSize.Width, this.ClientSize.Height) - 2, 1);
			Rectangle lamp = new Rectangle((this.ClientSize.Width - diameter) / 2, (this.ClientSize.Height - diameter) / 2, diameter, diameter);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush brush = new SolidBrush(color))
				e.Graphics.FillEllipse(brush, lamp);
			e.Graphics.DrawEllipse(Pens.DimGray, lamp);
		}
	}
}
