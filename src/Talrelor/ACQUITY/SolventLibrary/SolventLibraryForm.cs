using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY.SolventLibrary
{
    /// <summary>
    /// Edits the solvent library (SolventCatalog): one row per solvent, with its name and, when
    /// HasBufferSystems is set, whether it is a buffer system. New rows add solvents, deleted rows
    /// remove them; OK saves the library, Cancel leaves it as it was.
    /// </summary>
    public class SolventLibraryForm : Form
    {
        private readonly SolventCatalog catalog = new SolventCatalog();
        private readonly DataGridView grid = new DataGridView();
        private readonly DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
        private readonly DataGridViewCheckBoxColumn bufferColumn = new DataGridViewCheckBoxColumn();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private bool hasBufferSystems = false;

        public SolventLibraryForm()
        {
            this.Text = Resources.GetString("MenuSolventLibrary");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(400, 300);

            nameColumn.HeaderText = "Name";
            nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            bufferColumn.HeaderText = "Buffer system";
            bufferColumn.Width = 100;

            grid.Location = new Point(8, 8);
            grid.Size = new Size(384, 248);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.AllowUserToAddRows = true;
            grid.AllowUserToDeleteRows = true;
            grid.RowHeadersWidth = 24;
            grid.Columns.AddRange(new DataGridViewColumn[] { nameColumn, bufferColumn });

            okButton.Text = "OK";
            okButton.Location = new Point(236, 266);
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Click += new EventHandler(this.okButton_Click);

            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(317, 266);
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;

            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.Controls.AddRange(new Control[] { grid, okButton, cancelButton });
        }

        /// <summary>
        /// True to show and edit the library's buffer systems as well as its solvents.
        /// </summary>
        public bool HasBufferSystems
        {
            get { return hasBufferSystems; }
            set { hasBufferSystems = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            catalog.Load(hasBufferSystems);
            bufferColumn.Visible = hasBufferSystems;
            grid.Rows.Clear();
            foreach (SolventCatalog.Solvent s in catalog.Solvents)
            {
                int i = grid.Rows.Add(s.Name, s.IsBufferSystem);
                grid.Rows[i].Tag = s.Id;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            catalog.Solvents.Clear();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string name = Convert.ToString(row.Cells[nameColumn.Index].Value).Trim();
                if (name.Length == 0)
                    continue;
                string id = row.Tag as string ?? Guid.NewGuid().ToString("N");
                bool buffer = hasBufferSystems && Convert.ToBoolean(row.Cells[bufferColumn.Index].Value);
                catalog.Solvents.Add(new SolventCatalog.Solvent(id, name, buffer));
            }
            catalog.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
