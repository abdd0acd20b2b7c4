using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// The picture of an instrument that the host stacks with the other modules' pictures. A
    /// derived image sets pictureBox, bitmap and bitmapHighLighted, the LED picture boxes and
    /// their places on the picture (leds, ledLocations), and then calls InitializeBase. The
    /// picture is highlighted while the mouse is over it and scales with the control; the LEDs,
    /// and any overlays a derived image moves in FinalUpdate, follow the scaling.
    /// </summary>
    public class InstrumentImage : UserControl
    {
        /// <summary>
        /// Where in the instrument stack the image goes.
        /// </summary>
        public enum StackLocation
        {
            Top,
            StackLocationBottom
        }

        protected PictureBox pictureBox = null;
        protected Bitmap bitmap = null;
        protected Bitmap bitmapHighLighted = null;
        protected PictureBox[] leds = new PictureBox[0];
        protected Point[] ledLocations = new Point[0];
        protected bool needsTransparentBackground = false;

        /// <summary>
        /// Size of the control over size of the bitmap, set on every resize.
        /// </summary>
        protected float scaling = 1.0f;

        private readonly string moduleName = string.Empty;
        private readonly StackLocation stack = StackLocation.StackLocationBottom;
        private readonly int stackPosition = 0;
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = string.Empty;
        private string[] ledStates = new string[0];
        private bool initialized = false;

        public InstrumentImage()
        {
        }

        /// <param name="moduleName">Name of the module the image shows.</param>
        /// <param name="location">Top or bottom part of the stack.</param>
        /// <param name="stackPosition">Order within that part.</param>
        public InstrumentImage(string moduleName, StackLocation location, int stackPosition)
        {
            this.moduleName = moduleName ?? string.Empty;
            this.stack = location;
            this.stackPosition = stackPosition;
        }

        /// <summary>
        /// Name of the module the image shows.
        /// </summary>
        public string ModuleName
        {
            get { return moduleName; }
        }

        /// <summary>
        /// The part of the stack the image goes in.
        /// </summary>
        public StackLocation Stack
        {
            get { return stack; }
        }

        /// <summary>
        /// Order of the image within its part of the stack.
        /// </summary>
        public int StackPosition
        {
            get { return stackPosition; }
        }

        /// <summary>
        /// Text shown when the mouse rests on the image.
        /// </summary>
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value ?? string.Empty;
                toolTip.SetToolTip(this, toolTipText);
                if (pictureBox != null)
                    toolTip.SetToolTip(pictureBox, toolTipText);
            }
        }

        /// <summary>
        /// Loads the two pictures from the host program's (UI) assembly, where a host may keep
        /// its own pictures of the modules. False when it has not both of them.
        /// </summary>
        protected bool LoadImagesFromUIAssy(string imageName, string imageHighLightedName)
        {
            try
            {
                Assembly ui = Assembly.GetEntryAssembly();
                if (ui == null)
                    return false;
                using (Stream s1 = ui.GetManifestResourceStream(imageName))
                using (Stream s2 = ui.GetManifestResourceStream(imageHighLightedName))
                {
                    if (s1 == null || s2 == null)
                        return false;
                    bitmap = new Bitmap(s1);
                    bitmapHighLighted = new Bitmap(s2);
                }
                return true;
            }
            catch (Exception e)
            {
                Utilities.TraceLog.WriteException(e, "InstrumentImage.LoadImagesFromUIAssy");
                return false;
            }
        }

        /// <summary>
        /// Sets up the picture, the highlight and the LEDs once the derived image has assigned
        /// its fields; ledCount is the number of LEDs in leds.
        /// </summary>
        protected void InitializeBase(int ledCount)
        {
            if (needsTransparentBackground)
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
            }
            if (pictureBox != null)
            {
                pictureBox.Image = bitmap;
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                if (needsTransparentBackground)
                    pictureBox.BackColor = Color.Transparent;
                pictureBox.MouseEnter += new EventHandler(pictureBox_MouseEnter);
                pictureBox.MouseLeave += new EventHandler(pictureBox_MouseLeave);
                pictureBox.Click += new EventHandler(pictureBox_Click);
                toolTip.SetToolTip(pictureBox, toolTipText);
            }

            int count = Math.Min(ledCount, Math.Min(leds.Length, ledLocations.Length));
            ledStates = new string[count];
            for (int i = 0; i < count; i++)
            {
                ledStates[i] = "Off";
                leds[i].SizeMode = PictureBoxSizeMode.StretchImage;
                leds[i].Image = LedBitmap(leds[i].Size, "Off");
                leds[i].BringToFront();
            }
            initialized = true;
            Rescale();
        }

        /// <summary>
        /// Shows the LEDs in the given states, one per LED: texts that name a colour (green, red,
        /// yellow or amber, blue) light it in that colour, anything else ("Off") leaves it dark.
        /// </summary>
        public void UpdateLedStates(string[] states)
        {
            if (states == null)
                return;
            for (int i = 0; i < ledStates.Length && i < states.Length; i++)
            {
                string state = states[i] ?? string.Empty;
                if (state == ledStates[i])
                    continue;
                ledStates[i] = state;
                Image old = leds[i].Image;
                leds[i].Image = LedBitmap(leds[i].Size, state);
                if (old != null)
                    old.Dispose();
            }
        }

        /// <summary>
        /// Called after the image has been scaled, so that a derived image can move what it
        /// lays over the picture.
        /// </summary>
        public virtual void FinalUpdate()
        {
            for (int i = 0; i < ledStates.Length; i++)
                leds[i].BringToFront();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (initialized)
                Rescale();
        }

        private void Rescale()
        {
            if (bitmap != null && bitmap.Width > 0)
                scaling = (float)ClientSize.Width / bitmap.Width;
            for (int i = 0; i < ledStates.Length; i++)
                leds[i].Location = new Point((int)(ledLocations[i].X * scaling), (int)(ledLocations[i].Y * scaling));
            FinalUpdate();
        }

        private static Color LedColor(string state)
        {
            string s = state.ToLowerInvariant();
            if (s.Contains("green"))
                return Color.LimeGreen;
            if (s.Contains("red"))
                return Color.Red;
            if (s.Contains("yellow") || s.Contains("amber"))
                return Color.Gold;
            if (s.Contains("blue"))
                return Color.DodgerBlue;
            return Color.DimGray;
        }

        private static Bitmap LedBitmap(Size size, string state)
        {
            Bitmap b = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics g = Graphics.FromImage(b))
            using (Brush brush = new SolidBrush(LedColor(state)))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                g.FillEllipse(brush, 0, 0, b.Width - 1, b.Height - 1);
            }
            return b;
        }

        private void pictureBox_MouseEnter(object sender, EventArgs e)
        {
            if (bitmapHighLighted != null)
                pictureBox.Image = bitmapHighLighted;
        }

        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            pictureBox.Image = bitmap;
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
