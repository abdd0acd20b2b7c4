/*
 * Shows the solvent bottle picture on top of the instrument stack, with two small solvent labels
 * over it. The constructor that takes a module name builds the designer controls, wraps the two
 * labels in overlays, hands the picture box and bitmaps to the base class, and then calls
 * InitializeBase. The enableUpdates flag is shared by EnableUpdates and SetSolventLabels, and it
 * decides whether the labels are shown and whether their text changes. FinalUpdate moves the
 * overlays to match the current scaling.
 */
using System.Drawing;
using System.Reflection;
using System.Drawing.Imaging;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// This class represents the solvent bottles image on top of the instrument stack
    /// </summary>
    public class CoreQSMBottleInstrumentImage : InstrumentImage
    {
        /// <summary>
        /// Starts true, but the designer creates both labels hidden, so they stay hidden until
        /// EnableUpdates is set or SetSolventLabels is called.
        /// </summary>
        private bool enableUpdates = true;

        /// <summary>
        /// Solvents' label when there is solvent display at MS
        /// </summary>
        private InstrumentImageOverlay solvent1;
        /// <summary>
        /// The overlays wrap the labels so that FinalUpdate can reposition them with the base
        /// scaling.
        /// </summary>
        private InstrumentImageOverlay solvent2;

        /// <summary>
        /// ConsolerLabel for the solvent label
        /// </summary>
        private System.Windows.Forms.PictureBox bottlePictureBox;
        private ConsoleLabel solventLabel1;
        private ConsoleLabel solventLabel2;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds only the designer controls, and logs any exception instead of throwing it. It
        /// creates no overlays or bitmaps and does no base setup.
        /// </summary>
        public CoreQSMBottleInstrumentImage()
        {
            try
            {
                this.InitializeComponent();
            }
            catch(System.Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        public CoreQSMBottleInstrumentImage(string moduleName): base(moduleName, StackLocation.Top, 99)
        {
            InitializeComponent();

            // Create the MS solvent label instruments
            this.solvent1 = new InstrumentImageOverlay(solventLabel1);
            this.solvent2 = new InstrumentImageOverlay(solventLabel2);            
        
            
            // The base class draws into the designer's picture box, which is docked to fill this
            // control.
            base.pictureBox = this.bottlePictureBox;
            this.needsTransparentBackground = true;
           
            base.ToolTipText = Resources.GetString(@"BottlesName");

            //to load the image from the UI assembly
            string imageRelativePath = @"Talrelor.ACQUITY.Images.QSMBottles.gif";
            string imageHighLightedRelativePath = @"Talrelor.ACQUITY.Images.QSMBottlesglow.gif";
            // If loading from the UI assembly fails, both gifs are read from the manifest
            // resources of this type's own assembly under the same names.
            if (!base.LoadImagesFromUIAssy(imageRelativePath, imageHighLightedRelativePath))
            {
                Assembly assembly = this.GetType().Assembly;
                System.IO.Stream manifestResourceStream = assembly.GetManifestResourceStream(imageRelativePath);
                base.bitmap = new System.Drawing.Bitmap(manifestResourceStream);
                manifestResourceStream = assembly.GetManifestResourceStream(imageHighLightedRelativePath);
                base.bitmapHighLighted = new System.Drawing.Bitmap(manifestResourceStream);
            }
            // With empty LED arrays, InitializeBase(0) is set up for zero LEDs. The arrays are
            // assigned before that call.
            base.leds = new System.Windows.Forms.PictureBox[0];
            base.ledLocations = new System.Drawing.Point[0];
            InitializeBase(0);
            
        }

        /// <summary>
        /// set this property to true to enable this image to update info on solvent labels
        /// </summary>
        public bool EnableUpdates
        {
            get
            {
                return enableUpdates;
            }
            set
            {
                enableUpdates = value;
                // Visibility changes at once, but the text is left as it is.
                solventLabel1.Visible = enableUpdates;
                solventLabel2.Visible = enableUpdates;
            
            }
        }

        /// <summary>
        /// Set solvent labels
        /// </summary>
        /// <param name="solvent1"></param>
        /// <param name="solvent2"></param>
        public void SetSolventLabels(string solvent1, string solvent2)
        {
            // When updates are off, the old text is kept, so it shows again once EnableUpdates is
            // set back to true.
            this.solventLabel1.Visible = enableUpdates;
            this.solventLabel2.Visible = enableUpdates;
            if (enableUpdates)
            {
                this.solventLabel1.Text = solvent1;
                this.solventLabel2.Text = solvent2;
            }
        }

        public override void FinalUpdate()
        {
            this.solvent1.Reposition(this.scaling);
            this.solvent2.Reposition(this.scaling);
        }


        protected override void Dispose(bool disposing)
        {
            // Any exception from disposal is caught and dropped, so this method never throws.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception )
            {
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreQSMBottleInstrumentImage));
            this.bottlePictureBox = new System.Windows.Forms.PictureBox();
            this.solventLabel1 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.solventLabel2 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.bottlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel2)).BeginInit();
            this.SuspendLayout();
            // 
            // bottlePictureBox
            // 
            this.bottlePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottlePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("bottlePictureBox.Image")));
            resources.ApplyResources(this.bottlePictureBox, "bottlePictureBox");
            this.bottlePictureBox.Name = "bottlePictureBox";
            this.bottlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bottlePictureBox.TabIndex = 0;
            this.bottlePictureBox.TabStop = false;
            // 
            // solventLabel1
            // 
            this.solventLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.solventLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.solventLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.solventLabel1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Secondary;
            this.solventLabel1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Bold;
            this.solventLabel1.DecimalPlaces = 0;
            this.solventLabel1.Exclusive = false;
            this.solventLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.solventLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.solventLabel1.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.solventLabel1, "solventLabel1");
            this.solventLabel1.MaximumSize = new System.Drawing.Size(24, 16);
            this.solventLabel1.MinimumSize = new System.Drawing.Size(24, 16);
            this.solventLabel1.Name = "solventLabel1";
            this.solventLabel1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Integer;
            this.solventLabel1.Offline = false;
            this.solventLabel1.TabIndex = 1;
            this.solventLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.solventLabel1.Visible = false;
            this.solventLabel1.WordWrap = false;
            // 
            // solventLabel2
            // 
            this.solventLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.solventLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.solventLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.solventLabel2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Secondary;
            this.solventLabel2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.Bold;
            this.solventLabel2.DecimalPlaces = 0;
            this.solventLabel2.Exclusive = false;
            this.solventLabel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.solventLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.solventLabel2.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.solventLabel2, "solventLabel2");
            this.solventLabel2.MaximumSize = new System.Drawing.Size(24, 16);
            this.solventLabel2.MinimumSize = new System.Drawing.Size(24, 16);
            this.solventLabel2.Name = "solventLabel2";
            this.solventLabel2.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.Integer;
            this.solventLabel2.Offline = false;
            this.solventLabel2.TabIndex = 1;
            this.solventLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.solventLabel2.Visible = false;
            this.solventLabel2.WordWrap = false;
            // 
            // CoreQSMBottleInstrumentImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.solventLabel2);
            this.Controls.Add(this.solventLabel1);
            this.Controls.Add(this.bottlePictureBox);
            this.Name = "CoreQSMBottleInstrumentImage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.bottlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.solventLabel2)).EndInit();
            this.ResumeLayout(false);

        }

        
        #endregion
    }
}
