using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.ACQUITY
{
	public class QSMInstrumentImage : InstrumentImage
	{
		private static int defaultStackPosition = 0;

		private PictureBox qsmPictureBox;
		private System.Windows.Forms.PictureBox ledPictureBox1;
		private System.Windows.Forms.PictureBox ledPictureBox2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		public QSMInstrumentImage()
		{
			try
			{
				InitializeComponent();
			}
			catch (System.Exception e)
			{ TraceLog.WriteException(e); }
		}

		public QSMInstrumentImage(string moduleName) : base(moduleName, StackLocation.StackLocationBottom, defaultStackPosition)
		{
			InitializeComponent();

			pictureBox = qsmPictureBox;
			this.ToolTipText = Resources.GetString("AcquityQSMName");

			string imageFile = "Talrelor.ACQUITY.Images.QSM.gif";
			string imageHighLightedFile = "Talrelor.ACQUITY.Images.QSMglow.gif";
			if (!LoadImagesFromUIAssy(imageFile, imageHighLightedFile))
			{
				System.Reflection.Assembly assy = this.GetType().Assembly;
				System.IO.Stream imageStream = assy.GetManifestResourceStream(imageFile);
				bitmap = new System.Drawing.Bitmap(imageStream);
				imageStream = assy.GetManifestResourceStream(imageHighLightedFile);
				bitmapHighLighted = new System.Drawing.Bitmap(imageStream);
			}

			leds = new PictureBox[]{ledPictureBox1, ledPictureBox2};
			ledLocations = new Point[]{ledPictureBox1.Location, ledPictureBox2.Location};

			InitializeBase(2);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected
			override void Dispose( bool disposing )
		{
			try
			{
				if( disposing && components != null )
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSMInstrumentImage));
			this.qsmPictureBox = new System.Windows.Forms.PictureBox();
			this.ledPictureBox1 = new System.Windows.Forms.PictureBox();
			this.ledPictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.qsmPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// qsmPictureBox
			// 
			resources.ApplyResources(this.qsmPictureBox, "qsmPictureBox");
			this.qsmPictureBox.Name = "qsmPictureBox";
			this.qsmPictureBox.TabStop = false;
			// 
			// ledPictureBox1
			// 
			resources.ApplyResources(this.ledPictureBox1, "ledPictureBox1");
			this.ledPictureBox1.Name = "ledPictureBox1";
			this.ledPictureBox1.TabStop = false;
			// 
			// ledPictureBox2
			// 
			resources.ApplyResources(this.ledPictureBox2, "ledPictureBox2");
			this.ledPictureBox2.Name = "ledPictureBox2";
			this.ledPictureBox2.TabStop = false;
			// 
			// QSMInstrumentImage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ledPictureBox2);
			this.Controls.Add(this.ledPictureBox1);
			this.Controls.Add(this.qsmPictureBox);
			this.Name = "QSMInstrumentImage";
			((System.ComponentModel.ISupportInitialize)(this.qsmPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPictureBox2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
