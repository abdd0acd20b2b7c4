/*
 * The leak detector dialog: the leak sensors of every instrument whose form manager has them
 * (ILeakDetectors, among the form managers the host put in Globals.TopFormList), each in a group
 * captioned with the instrument's name. The sensors are the form managers' own
 * LeakDetectorUserControls, which show their state and an enable check box and keep themselves up
 * to date; the dialog borrows them while it is open and gives them back to their former parents
 * when it closes. The dialog is centred over the host's main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;
using Talrelor.ACQUITY.Utilities;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Shows the instruments' leak detectors.
    /// </summary>
    public class LeakDetectorForm : ConsoleForm
    {
        private const int minimumWidth = 280;

        // Each borrowed sensor control with the parent and location it had before.
        private Dictionary<LeakDetectorUserControl, KeyValuePair<Control, Point>> formerParents =
            new Dictionary<LeakDetectorUserControl, KeyValuePair<Control, Point>>();

        private ConsoleButton closeButton;

        /// <param name="parent">The host's main form; the dialog is its owned window.</param>
        public LeakDetectorForm(Form parent)
        {
            this.Owner = parent;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            int top = spacing;
            int width = minimumWidth;
            List<ILeakDetectors> managers = new List<ILeakDetectors>();
            lock (Globals.TopFormList.SyncRoot)
            {
                foreach (object o in Globals.TopFormList.Values)
                    if (o is ILeakDetectors && !managers.Contains((ILeakDetectors)o))
                        managers.Add((ILeakDetectors)o);
            }

            foreach (ILeakDetectors manager in managers)
            {
                LeakDetectorUserControl[] sensors = null;
                try
                {
                    sensors = manager.LeakDetControls;
                }
                catch (Exception e)
                {
                    TraceLog.WriteException(e, "LeakDetectorForm");
                }
                if (sensors == null)
                    continue;

                IFormManager formManager = manager as IFormManager;
                foreach (LeakDetectorUserControl sensor in sensors)
                {
                    if (sensor == null)
                        continue;

                    ConsoleGroupBox group = new ConsoleGroupBox();
                    group.Name = "leakDetectorGroup" + this.formerParents.Count;
                    group.Text = (formManager != null) ? formManager.TopFormNodeName : sensor.Name;
                    if (sensors.Length > 1)
                        group.Text += " " + (sensor.Index + 1);
                    group.Location = new Point(spacing, top);
                    group.Size = new Size(sensor.Width + 2 * spacing, sensor.Height + 3 * spacing);
                    group.TabIndex = this.formerParents.Count;

                    this.formerParents[sensor] = new KeyValuePair<Control, Point>(sensor.Parent, sensor.Location);
                    group.Controls.Add(sensor);
                    sensor.Location = new Point(spacing, 2 * spacing);
                    this.Controls.Add(group);

                    width = Math.Max(width, group.Width + 2 * spacing);
                    top = group.Bottom + spacing;
                }
            }

            if (this.formerParents.Count == 0)
            {
                ConsoleLabel noneLabel = new ConsoleLabel();
                noneLabel.Name = "noneLabel";
                noneLabel.Text = "No leak detectors.";
                noneLabel.Location = new Point(spacing, top);
                noneLabel.Size = new Size(width - 2 * spacing, buttonHeight);
                this.Controls.Add(noneLabel);
                top = noneLabel.Bottom + spacing;
            }

            this.closeButton = NewButton("closeButton", "Close", width - spacing - buttonWidth, top + spacing, this.formerParents.Count);
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.closeButton);

            this.AcceptButton = this.closeButton;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(width, this.closeButton.Bottom + spacing);
            SetDialogStyle();
            this.Name = "LeakDetectorForm";
            this.Text = "Leak Detectors";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives the sensor controls back, so that they outlive the dialog.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (KeyValuePair<LeakDetectorUserControl, KeyValuePair<Control, Point>> borrowed in this.formerParents)
            {
                LeakDetectorUserControl sensor = borrowed.Key;
                Control formerParent = borrowed.Value.Key;
                if (sensor.IsDisposed)
                    continue;
                if (sensor.Parent != null)
                    sensor.Parent.Controls.Remove(sensor);
                sensor.Location = borrowed.Value.Value;
                if (formerParent != null && !formerParent.IsDisposed)
                    formerParent.Controls.Add(sensor);
            }
            this.formerParents.Clear();
            base.OnFormClosed(e);
        }
    }
}
