/*
 * The maintenance summary: shows an instrument's diagnostic data, given as the property XML that
 * CoreQSMDiagnosticData.GetXml writes:
 *   <Properties name="instrument">
 *     <Property category="..." name="..." type="int" units="..." comment="" readonly="true">12</Property>
 *     <PropertyList name="..." category="..." type="float-bargraph" yUnits="..." xUnits="..." precision="1">
 *       <Value name="..." tick="..." type="float" units="...">0.50</Value>
 *     </PropertyList>
 *   </Properties>
 * Each property is a row (category, name, value, units); a property list gives one row per value,
 * its category being "category - list name". A "bool-yesno" value shows as Yes or No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ReportLib
{
    /// <summary>
    /// Maintenance summary of an instrument's diagnostic data.
    /// </summary>
    public class SummaryForm : Form
    {
        /// <summary>
        /// Also the base of the caption: SetInstrumentCaption falls back to it for a null or empty
        /// name.
        /// </summary>
        private const string title = "Maintenance Summary";
        /// <summary>
        /// Sizes the form and the button panel and places Close: 600 − 83 = 517, so the 75-pixel
        /// button ends 8 pixels from the edge, and its right anchor keeps it there on resize.
        /// </summary>
        private const int clientWidth = 600;

        private ListView propertyList;
        private ColumnHeader categoryColumn;
        private ColumnHeader nameColumn;
        private ColumnHeader valueColumn;
        private ColumnHeader unitsColumn;
        private Panel buttonPanel;
        private Button closeButton;

        public SummaryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is added before the panel because WinForms docks the last-added control first.
        /// The panel therefore takes the bottom and the list fills what remains; the reverse order
        /// would put the list beneath the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.categoryColumn = new ColumnHeader();
            this.categoryColumn.Text = "Category";
            this.categoryColumn.Width = 150;
            this.nameColumn = new ColumnHeader();
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 230;
            this.valueColumn = new ColumnHeader();
            this.valueColumn.Text = "Value";
            this.valueColumn.Width = 100;
            this.unitsColumn = new ColumnHeader();
            this.unitsColumn.Text = "Units";
            this.unitsColumn.Width = 80;

            this.propertyList = new ListView();
            this.propertyList.Name = "propertyList";
            this.propertyList.View = View.Details;
            this.propertyList.FullRowSelect = true;
            this.propertyList.GridLines = true;
            this.propertyList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.propertyList.Columns.AddRange(new ColumnHeader[] { this.categoryColumn, this.nameColumn, this.valueColumn, this.unitsColumn });
            this.propertyList.Dock = DockStyle.Fill;
            this.propertyList.TabIndex = 0;

            this.closeButton = new Button();
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "Close";
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.Location = new Point(clientWidth - 83, 8);
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeButton.TabIndex = 0;

            this.buttonPanel = new Panel();
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Size = new Size(clientWidth, 39);
            this.buttonPanel.TabIndex = 1;
            this.buttonPanel.Controls.Add(this.closeButton);

            this.Controls.Add(this.propertyList);
            this.Controls.Add(this.buttonPanel);

            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(clientWidth, 480);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SummaryForm";
            this.Text = title;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names the instrument in the caption.
        /// </summary>
        public void SetInstrumentCaption(string caption)
        {
            // For example, "QSM" gives "Maintenance Summary - QSM".
            this.Text = string.IsNullOrEmpty(caption) ? title : title + " - " + caption;
        }

        /// <summary>
        /// Shows the diagnostic data; the XML may hold several Properties elements, one per
        /// instrument, or be empty.
        /// </summary>
        public void SetData(string xml)
        {
            // BeginUpdate stops repainting while rows are added until EndUpdate is called.
            // Clearing first makes every call replace the earlier rows, and null or empty XML
            // leaves the list empty.
            this.propertyList.BeginUpdate();
            this.propertyList.Items.Clear();

            if (!string.IsNullOrEmpty(xml))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser fetches no external DTD or entity.
                doc.XmlResolver = null;
                // Several sibling Properties elements are not one well-formed document on their
                // own, so the extra root lets them load together.
                doc.LoadXml("<Summary>" + xml + "</Summary>");

                foreach (XmlNode properties in doc.DocumentElement.ChildNodes)
                {
                    if (properties.Name != "Properties")
                        continue;

                    foreach (XmlNode node in properties.ChildNodes)
                    {
                        if (node.Name == "Property")
                        {
                            AddRow(Attribute(node, "category"), node);
                        }
                        else if (node.Name == "PropertyList")
                        {
                            // Category "Pump" and list name "Pressure" give "Pump - Pressure"; a
                            // missing category gives " - Pressure".
                            string category = Attribute(node, "category") + " - " + Attribute(node, "name");
                            foreach (XmlNode value in node.ChildNodes)
                            {
                                if (value.Name == "Value")
                                    AddRow(category, value);
                            }
                        }
                    }
                }
            }

            this.propertyList.EndUpdate();
        }

        private void AddRow(string category, XmlNode node)
        {
            string value = node.InnerText;
            if (Attribute(node, "type") == "bool-yesno")
                value = string.Compare(value, "true", true) == 0 ? "Yes" : "No";

            // Cell order matches the four column headers.
            ListViewItem item = new ListViewItem(new string[] { category, Attribute(node, "name"), value, Attribute(node, "units") });
            this.propertyList.Items.Add(item);
        }

        private static string Attribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            // A missing attribute yields an empty string, so no cell is ever null.
            return attribute != null ? attribute.Value : string.Empty;
        }
    }
}
