/*
 * Builds a fixed-size dialog entirely in code, placing each row 30 pixels below the last: time
 * window, grid style, minor-tick check box, one colour button per trace, then OK and Cancel. The
 * chosen trace colours live only in the colour buttons' BackColor, which a ColorDialog changes, so
 * the caller's arrays are never written to. The getters read the controls directly, so they give
 * the current values only while the form is not yet disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.AcquityPlot
{
    /// <summary>
    /// The plot's properties dialog: the time window, the grid and the colour of each trace.
    /// The values are read back from it after OK.
    /// </summary>
    internal class PlotPropertiesForm : Form
    {
        /// <summary>
        /// The order fixes the combo box indexes, and GridLineStyle returns one of these exact
        /// strings.
        /// </summary>
        private static readonly string[] gridStyles = { "NONE", "SOLID", "DASH", "DOT" };

        private readonly NumericUpDown windowBox = new NumericUpDown();
        private readonly ComboBox gridBox = new ComboBox();
        private readonly CheckBox minorBox = new CheckBox();
        /// <summary>
        /// Index i holds the colour of traceNames[i], and TraceColor reads it by the same index.
        /// </summary>
        private readonly Button[] colorButtons;

        public PlotPropertiesForm(string caption, int windowMinutes, string gridLineStyle, bool gridPerMinorTick,
            string[] traceNames, Color[] traceColors)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            int y = 12;
            AddLabel("Time window (min):", y);
            windowBox.Minimum = 1;
            windowBox.Maximum = 1440;
            // NumericUpDown throws when Value falls outside Minimum..Maximum, so the value is
            // clamped first; for example 0 becomes 1 and 2000 becomes 1440.
            windowBox.Value = Math.Max(1, Math.Min(1440, windowMinutes));
            windowBox.SetBounds(160, y, 80, 20);
            Controls.Add(windowBox);

            y += 30;
            AddLabel("Grid lines:", y);
            gridBox.DropDownStyle = ComboBoxStyle.DropDownList;
            gridBox.Items.AddRange(gridStyles);
            // Null counts as "NONE" and the match ignores case, so "dash" selects index 2; an
            // unknown style gives -1, which falls back to NONE.
            int index = Array.IndexOf(gridStyles, (gridLineStyle ?? "NONE").ToUpperInvariant());
            gridBox.SelectedIndex = index < 0 ? 0 : index;
            gridBox.SetBounds(160, y, 80, 20);
            Controls.Add(gridBox);

            y += 30;
            minorBox.Text = "Grid line at every minor tick";
            minorBox.Checked = gridPerMinorTick;
            minorBox.SetBounds(12, y, 230, 20);
            Controls.Add(minorBox);

            // traceColors needs at least as many entries as traceNames, or the loop throws
            // IndexOutOfRangeException.
            colorButtons = new Button[traceNames.Length];
            for (int i = 0; i < traceNames.Length; i++)
            {
                y += 30;
                AddLabel(traceNames[i] + ":", y);
                Button b = new Button();
                b.BackColor = traceColors[i];
                b.FlatStyle = FlatStyle.Flat;
                b.SetBounds(160, y, 80, 22);
                b.Click += new EventHandler(colorButton_Click);
                colorButtons[i] = b;
                Controls.Add(b);
            }

            // Row tops run 12, 42 and 72, then 102, 132 and so on for the traces. With two traces,
            // the buttons sit at 172 and the client height is 207.
            y += 40;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(80, y, 75, 23);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(165, y, 75, 23);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(254, y + 35);
        }

        public int WindowMinutes
        {
            get { return (int)windowBox.Value; }
        }

        public string GridLineStyle
        {
            get { return (string)gridBox.SelectedItem; }
        }

        public bool GridLinesPerMinorTick
        {
            get { return minorBox.Checked; }
        }

        /// <summary>
        /// The index must be a valid position in the traceNames array passed to the constructor.
        /// </summary>
        public Color TraceColor(int index)
        {
            return colorButtons[index].BackColor;
        }

        private void AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            // The label is dropped 3 pixels so its text lines up with the control to its right.
            label.SetBounds(12, y + 3, 145, 20);
            Controls.Add(label);
        }

        /// <summary>
        /// Only colour buttons subscribe to this handler, so the cast always succeeds; cancelling
        /// the dialog keeps the old colour.
        /// </summary>
        private void colorButton_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = b.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    b.BackColor = dlg.Color;
            }
        }
    }
}
