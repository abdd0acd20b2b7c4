using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.ACQUITY.CommonForms;

namespace Talrelor.ACQUITY.CounterControl
{
    /// <summary>
    /// Base of the planned-maintenance counter controls: a caption over a counter. A derived
    /// control fills them from the instrument's status in UpdateControl. The console style,
    /// Offline and Exclusive are passed to the caption and the counter.
    /// </summary>
    public abstract class PMIUserControl : UserControl, ICounterControl, ISupportInitialize
    {
        protected ConsoleLabel caption;
        protected Talrelor.Controls.CounterControl counter;

        private BackgroundStyleType consoleBackStyle;
        private FontStyleType consoleFontStyle;
        private bool offline = false;
        private bool exclusive = false;

        protected PMIUserControl()
        {
            caption = new ConsoleLabel();
            caption.Dock = DockStyle.Top;
            caption.AutoSize = false;
            caption.Height = 18;
            caption.TextAlign = ContentAlignment.MiddleLeft;

            counter = new Talrelor.Controls.CounterControl();
            counter.Dock = DockStyle.Fill;
            counter.Unbounded = true;
            counter.CounterY = 0;

            Controls.Add(counter);
            Controls.Add(caption);
            Size = new Size(200, 48);
        }

        /// <summary>
        /// Refreshes the counter from the instrument's status.
        /// </summary>
        public abstract void UpdateControl();

        /// <summary>
        /// The counted value.
        /// </summary>
        public double CounterValue
        {
            get { return counter.Value; }
            set { counter.Value = value; }
        }

        /// <summary>
        /// The maintenance threshold of the counter; zero or less means none.
        /// </summary>
        public double Threshold
        {
            get { return counter.Threshold; }
            set { counter.Threshold = value; }
        }

        public BackgroundStyleType ConsoleBackStyle
        {
            get { return consoleBackStyle; }
            set
            {
                consoleBackStyle = value;
                caption.ConsoleBackStyle = value;
                counter.ConsoleBackStyle = value;
            }
        }

        public FontStyleType ConsoleFontStyle
        {
            get { return consoleFontStyle; }
            set
            {
                consoleFontStyle = value;
                caption.ConsoleFontStyle = value;
                counter.ConsoleFontStyle = value;
            }
        }

        [DefaultValue(false)]
        public bool Offline
        {
            get { return offline; }
            set
            {
                offline = value;
                caption.Offline = value;
                counter.Offline = value;
            }
        }

        [DefaultValue(false)]
        public bool Exclusive
        {
            get { return exclusive; }
            set
            {
                exclusive = value;
                caption.Exclusive = value;
                counter.Exclusive = value;
            }
        }

        /// <summary>
        /// Layout is suspended between BeginInit and EndInit, as the designer code expects.
        /// </summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }
    }
}
