namespace Talrelor.ACQUITY
{
  partial class AcquityQSMPrimeControl
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquityQSMPrimeControl));
            this.label1 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.primeD1 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeC1 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeB1 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeA1 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeTime = new Talrelor.ACQUITY.CommonForms.ConsoleTextBox();
            this.consoleLabel6 = new Talrelor.ACQUITY.CommonForms.ConsoleLabel();
            this.primeSealWash = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeA2 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeA3 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeA4 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeA5 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeA6 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeB2 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeB3 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeB4 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeB5 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeB6 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeC2 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeC3 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeC4 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeC5 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeC6 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeD2 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeD3 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeD4 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeD5 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.primeD6 = new Talrelor.ACQUITY.CommonForms.ConsoleCheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeSealWash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD6)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.label1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.label1.DecimalPlaces = -1;
            this.label1.Exclusive = false;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Name = "label1";
            this.label1.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.None;
            this.label1.Offline = false;
            this.label1.WordWrap = false;
            // 
            // primeD1
            // 
            this.primeD1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeD1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeD1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeD1.Exclusive = false;
            resources.ApplyResources(this.primeD1, "primeD1");
            this.primeD1.ForeColor = System.Drawing.Color.Navy;
            this.primeD1.HasError = false;
            this.primeD1.Name = "primeD1";
            this.primeD1.Offline = false;
            this.primeD1.ToolTip = "";
            this.primeD1.UseVisualStyleBackColor = false;
            // 
            // primeC1
            // 
            this.primeC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeC1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeC1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeC1.Exclusive = false;
            resources.ApplyResources(this.primeC1, "primeC1");
            this.primeC1.ForeColor = System.Drawing.Color.Navy;
            this.primeC1.HasError = false;
            this.primeC1.Name = "primeC1";
            this.primeC1.Offline = false;
            this.primeC1.ToolTip = "";
            this.primeC1.UseVisualStyleBackColor = false;
            // 
            // primeB1
            // 
            this.primeB1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeB1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeB1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeB1.Exclusive = false;
            resources.ApplyResources(this.primeB1, "primeB1");
            this.primeB1.ForeColor = System.Drawing.Color.Navy;
            this.primeB1.HasError = false;
            this.primeB1.Name = "primeB1";
            this.primeB1.Offline = false;
            this.primeB1.ToolTip = "";
            this.primeB1.UseVisualStyleBackColor = false;
            // 
            // primeA1
            // 
            this.primeA1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeA1.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeA1.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeA1.Exclusive = false;
            resources.ApplyResources(this.primeA1, "primeA1");
            this.primeA1.ForeColor = System.Drawing.Color.Navy;
            this.primeA1.HasError = false;
            this.primeA1.Name = "primeA1";
            this.primeA1.Offline = false;
            this.primeA1.ToolTip = "";
            this.primeA1.UseVisualStyleBackColor = false;
            // 
            // primeTime
            // 
            this.primeTime.BackColor = System.Drawing.Color.White;
            this.primeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.primeTime.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Num;
            this.primeTime.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeTime.Exclusive = false;
            resources.ApplyResources(this.primeTime, "primeTime");
            this.primeTime.ForeColor = System.Drawing.Color.Navy;
            this.primeTime.HasError = false;
            this.primeTime.InitializationType = Talrelor.ACQUITY.CommonForms.ConsoleTextBox.InitializationTypeEnum.Text;
            this.primeTime.InvariantText = "2.0";
            this.primeTime.Maximum = 60F;
            this.primeTime.Minimum = 0.1F;
            this.primeTime.Name = "primeTime";
            this.primeTime.OffIsZero = false;
            this.primeTime.Offline = false;
            this.primeTime.ToolTip = "";
            this.primeTime.ValidationElement = null;
            this.primeTime.ValidationSchema = null;
            this.primeTime.ValidationXPath = null;
            this.primeTime.Value = 2F;
            // 
            // consoleLabel6
            // 
            this.consoleLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel6.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.consoleLabel6.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.consoleLabel6.DecimalPlaces = -1;
            this.consoleLabel6.Exclusive = false;
            resources.ApplyResources(this.consoleLabel6, "consoleLabel6");
            this.consoleLabel6.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel6.Name = "consoleLabel6";
            this.consoleLabel6.NumericFormat = Talrelor.ACQUITY.CommonForms.ConsoleLabel.NumericFormatEnum.None;
            this.consoleLabel6.Offline = false;
            this.consoleLabel6.WordWrap = false;
            // 
            // primeSealWash
            // 
            this.primeSealWash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeSealWash.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeSealWash.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeSealWash.Exclusive = false;
            resources.ApplyResources(this.primeSealWash, "primeSealWash");
            this.primeSealWash.ForeColor = System.Drawing.Color.Navy;
            this.primeSealWash.HasError = false;
            this.primeSealWash.Name = "primeSealWash";
            this.primeSealWash.Offline = false;
            this.primeSealWash.ToolTip = "";
            this.primeSealWash.UseVisualStyleBackColor = false;
            // 
            // primeA2
            // 
            this.primeA2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeA2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeA2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeA2.Exclusive = false;
            resources.ApplyResources(this.primeA2, "primeA2");
            this.primeA2.ForeColor = System.Drawing.Color.Navy;
            this.primeA2.HasError = false;
            this.primeA2.Name = "primeA2";
            this.primeA2.Offline = false;
            this.primeA2.ToolTip = "";
            this.primeA2.UseVisualStyleBackColor = false;
            // 
            // primeA3
            // 
            this.primeA3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeA3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeA3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeA3.Exclusive = false;
            resources.ApplyResources(this.primeA3, "primeA3");
            this.primeA3.ForeColor = System.Drawing.Color.Navy;
            this.primeA3.HasError = false;
            this.primeA3.Name = "primeA3";
            this.primeA3.Offline = false;
            this.primeA3.ToolTip = "";
            this.primeA3.UseVisualStyleBackColor = false;
            // 
            // primeA4
            // 
            this.primeA4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeA4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeA4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeA4.Exclusive = false;
            resources.ApplyResources(this.primeA4, "primeA4");
            this.primeA4.ForeColor = System.Drawing.Color.Navy;
            this.primeA4.HasError = false;
            this.primeA4.Name = "primeA4";
            this.primeA4.Offline = false;
            this.primeA4.ToolTip = "";
            this.primeA4.UseVisualStyleBackColor = false;
            // 
            // primeA5
            // 
            this.primeA5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeA5.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeA5.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeA5.Exclusive = false;
            resources.ApplyResources(this.primeA5, "primeA5");
            this.primeA5.ForeColor = System.Drawing.Color.Navy;
            this.primeA5.HasError = false;
            this.primeA5.Name = "primeA5";
            this.primeA5.Offline = false;
            this.primeA5.ToolTip = "";
            this.primeA5.UseVisualStyleBackColor = false;
            // 
            // primeA6
            // 
            this.primeA6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeA6.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeA6.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeA6.Exclusive = false;
            resources.ApplyResources(this.primeA6, "primeA6");
            this.primeA6.ForeColor = System.Drawing.Color.Navy;
            this.primeA6.HasError = false;
            this.primeA6.Name = "primeA6";
            this.primeA6.Offline = false;
            this.primeA6.ToolTip = "";
            this.primeA6.UseVisualStyleBackColor = false;
            // 
            // primeB2
            // 
            this.primeB2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeB2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeB2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeB2.Exclusive = false;
            resources.ApplyResources(this.primeB2, "primeB2");
            this.primeB2.ForeColor = System.Drawing.Color.Navy;
            this.primeB2.HasError = false;
            this.primeB2.Name = "primeB2";
            this.primeB2.Offline = false;
            this.primeB2.ToolTip = "";
            this.primeB2.UseVisualStyleBackColor = false;
            // 
            // primeB3
            // 
            this.primeB3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeB3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeB3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeB3.Exclusive = false;
            resources.ApplyResources(this.primeB3, "primeB3");
            this.primeB3.ForeColor = System.Drawing.Color.Navy;
            this.primeB3.HasError = false;
            this.primeB3.Name = "primeB3";
            this.primeB3.Offline = false;
            this.primeB3.ToolTip = "";
            this.primeB3.UseVisualStyleBackColor = false;
            // 
            // primeB4
            // 
            this.primeB4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeB4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeB4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeB4.Exclusive = false;
            resources.ApplyResources(this.primeB4, "primeB4");
            this.primeB4.ForeColor = System.Drawing.Color.Navy;
            this.primeB4.HasError = false;
            this.primeB4.Name = "primeB4";
            this.primeB4.Offline = false;
            this.primeB4.ToolTip = "";
            this.primeB4.UseVisualStyleBackColor = false;
            // 
            // primeB5
            // 
            this.primeB5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeB5.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeB5.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeB5.Exclusive = false;
            resources.ApplyResources(this.primeB5, "primeB5");
            this.primeB5.ForeColor = System.Drawing.Color.Navy;
            this.primeB5.HasError = false;
            this.primeB5.Name = "primeB5";
            this.primeB5.Offline = false;
            this.primeB5.ToolTip = "";
            this.primeB5.UseVisualStyleBackColor = false;
            // 
            // primeB6
            // 
            this.primeB6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeB6.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeB6.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeB6.Exclusive = false;
            resources.ApplyResources(this.primeB6, "primeB6");
            this.primeB6.ForeColor = System.Drawing.Color.Navy;
            this.primeB6.HasError = false;
            this.primeB6.Name = "primeB6";
            this.primeB6.Offline = false;
            this.primeB6.ToolTip = "";
            this.primeB6.UseVisualStyleBackColor = false;
            // 
            // primeC2
            // 
            this.primeC2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeC2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeC2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeC2.Exclusive = false;
            resources.ApplyResources(this.primeC2, "primeC2");
            this.primeC2.ForeColor = System.Drawing.Color.Navy;
            this.primeC2.HasError = false;
            this.primeC2.Name = "primeC2";
            this.primeC2.Offline = false;
            this.primeC2.ToolTip = "";
            this.primeC2.UseVisualStyleBackColor = false;
            // 
            // primeC3
            // 
            this.primeC3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeC3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeC3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeC3.Exclusive = false;
            resources.ApplyResources(this.primeC3, "primeC3");
            this.primeC3.ForeColor = System.Drawing.Color.Navy;
            this.primeC3.HasError = false;
            this.primeC3.Name = "primeC3";
            this.primeC3.Offline = false;
            this.primeC3.ToolTip = "";
            this.primeC3.UseVisualStyleBackColor = false;
            // 
            // primeC4
            // 
            this.primeC4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeC4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeC4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeC4.Exclusive = false;
            resources.ApplyResources(this.primeC4, "primeC4");
            this.primeC4.ForeColor = System.Drawing.Color.Navy;
            this.primeC4.HasError = false;
            this.primeC4.Name = "primeC4";
            this.primeC4.Offline = false;
            this.primeC4.ToolTip = "";
            this.primeC4.UseVisualStyleBackColor = false;
            // 
            // primeC5
            // 
            this.primeC5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeC5.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeC5.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeC5.Exclusive = false;
            resources.ApplyResources(this.primeC5, "primeC5");
            this.primeC5.ForeColor = System.Drawing.Color.Navy;
            this.primeC5.HasError = false;
            this.primeC5.Name = "primeC5";
            this.primeC5.Offline = false;
            this.primeC5.ToolTip = "";
            this.primeC5.UseVisualStyleBackColor = false;
            // 
            // primeC6
            // 
            this.primeC6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeC6.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeC6.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeC6.Exclusive = false;
            resources.ApplyResources(this.primeC6, "primeC6");
            this.primeC6.ForeColor = System.Drawing.Color.Navy;
            this.primeC6.HasError = false;
            this.primeC6.Name = "primeC6";
            this.primeC6.Offline = false;
            this.primeC6.ToolTip = "";
            this.primeC6.UseVisualStyleBackColor = false;
            // 
            // primeD2
            // 
            this.primeD2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeD2.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeD2.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeD2.Exclusive = false;
            resources.ApplyResources(this.primeD2, "primeD2");
            this.primeD2.ForeColor = System.Drawing.Color.Navy;
            this.primeD2.HasError = false;
            this.primeD2.Name = "primeD2";
            this.primeD2.Offline = false;
            this.primeD2.ToolTip = "";
            this.primeD2.UseVisualStyleBackColor = false;
            // 
            // primeD3
            // 
            this.primeD3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeD3.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeD3.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeD3.Exclusive = false;
            resources.ApplyResources(this.primeD3, "primeD3");
            this.primeD3.ForeColor = System.Drawing.Color.Navy;
            this.primeD3.HasError = false;
            this.primeD3.Name = "primeD3";
            this.primeD3.Offline = false;
            this.primeD3.ToolTip = "";
            this.primeD3.UseVisualStyleBackColor = false;
            // 
            // primeD4
            // 
            this.primeD4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeD4.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeD4.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeD4.Exclusive = false;
            resources.ApplyResources(this.primeD4, "primeD4");
            this.primeD4.ForeColor = System.Drawing.Color.Navy;
            this.primeD4.HasError = false;
            this.primeD4.Name = "primeD4";
            this.primeD4.Offline = false;
            this.primeD4.ToolTip = "";
            this.primeD4.UseVisualStyleBackColor = false;
            // 
            // primeD5
            // 
            this.primeD5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeD5.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeD5.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeD5.Exclusive = false;
            resources.ApplyResources(this.primeD5, "primeD5");
            this.primeD5.ForeColor = System.Drawing.Color.Navy;
            this.primeD5.HasError = false;
            this.primeD5.Name = "primeD5";
            this.primeD5.Offline = false;
            this.primeD5.ToolTip = "";
            this.primeD5.UseVisualStyleBackColor = false;
            // 
            // primeD6
            // 
            this.primeD6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.primeD6.ConsoleBackStyle = Talrelor.ACQUITY.CommonForms.BackgroundStyleType.Control;
            this.primeD6.ConsoleFontStyle = Talrelor.ACQUITY.CommonForms.FontStyleType.LabelText;
            this.primeD6.Exclusive = false;
            resources.ApplyResources(this.primeD6, "primeD6");
            this.primeD6.ForeColor = System.Drawing.Color.Navy;
            this.primeD6.HasError = false;
            this.primeD6.Name = "primeD6";
            this.primeD6.Offline = false;
            this.primeD6.ToolTip = "";
            this.primeD6.UseVisualStyleBackColor = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Yellow.jpg");
            this.imageList1.Images.SetKeyName(1, "Blue.jpg");
            this.imageList1.Images.SetKeyName(2, "Red.jpg");
            this.imageList1.Images.SetKeyName(3, "Green.jpg");
            this.imageList1.Images.SetKeyName(4, "Green.jpg");
            this.imageList1.Images.SetKeyName(5, "Green.jpg");
            this.imageList1.Images.SetKeyName(6, "Green.jpg");
            this.imageList1.Images.SetKeyName(7, "Green.jpg");
            this.imageList1.Images.SetKeyName(8, "Green.jpg");
            // 
            // AcquityQSMPrimeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.primeD6);
            this.Controls.Add(this.primeD5);
            this.Controls.Add(this.primeD4);
            this.Controls.Add(this.primeD3);
            this.Controls.Add(this.primeD2);
            this.Controls.Add(this.primeC6);
            this.Controls.Add(this.primeC5);
            this.Controls.Add(this.primeC4);
            this.Controls.Add(this.primeC3);
            this.Controls.Add(this.primeC2);
            this.Controls.Add(this.primeB6);
            this.Controls.Add(this.primeB5);
            this.Controls.Add(this.primeB4);
            this.Controls.Add(this.primeB3);
            this.Controls.Add(this.primeB2);
            this.Controls.Add(this.primeA6);
            this.Controls.Add(this.primeA5);
            this.Controls.Add(this.primeA4);
            this.Controls.Add(this.primeA3);
            this.Controls.Add(this.primeA2);
            this.Controls.Add(this.primeSealWash);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.primeD1);
            this.Controls.Add(this.primeC1);
            this.Controls.Add(this.primeB1);
            this.Controls.Add(this.primeA1);
            this.Controls.Add(this.primeTime);
            this.Controls.Add(this.consoleLabel6);
            this.Name = "AcquityQSMPrimeControl";
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeSealWash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeA6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeB6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeC6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primeD6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

    private ConsoleLabel label1;
    private ConsoleCheckBox primeD1;
    private ConsoleCheckBox primeC1;
    private ConsoleCheckBox primeB1;
    private ConsoleCheckBox primeA1;
    private ConsoleTextBox primeTime;
    private ConsoleLabel consoleLabel6;
    private ConsoleCheckBox primeSealWash;
    private ConsoleCheckBox primeA2;
    private ConsoleCheckBox primeA3;
    private ConsoleCheckBox primeA4;
    private ConsoleCheckBox primeA5;
    private ConsoleCheckBox primeA6;
    private ConsoleCheckBox primeB2;
    private ConsoleCheckBox primeB3;
    private ConsoleCheckBox primeB4;
    private ConsoleCheckBox primeB5;
    private ConsoleCheckBox primeB6;
    private ConsoleCheckBox primeC2;
    private ConsoleCheckBox primeC3;
    private ConsoleCheckBox primeC4;
    private ConsoleCheckBox primeC5;
    private ConsoleCheckBox primeC6;
    private ConsoleCheckBox primeD2;
    private ConsoleCheckBox primeD3;
    private ConsoleCheckBox primeD4;
    private ConsoleCheckBox primeD5;
    private ConsoleCheckBox primeD6;
    private System.Windows.Forms.ImageList imageList1;
  }
}
