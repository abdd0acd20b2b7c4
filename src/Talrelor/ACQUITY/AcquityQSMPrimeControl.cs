/*
 * Holds the prime choices for one pump startup as a set of checkboxes and a time box. A caller
 * first passes each solvent's inlet count to SetSolventSelectionValvePositionCounts, which stores
 * the counts in the fields below and hides the unused boxes. Apply then copies a parameter object
 * into the controls, clearing lines beyond the counts, and Retrieve copies the controls back out.
 * The two startup parameter types get the same handling through paired overloads. The counts are
 * the only state these methods share, so calling Apply before the counts are set treats every
 * solvent as having a single line.
 */
using System;

namespace Talrelor.ACQUITY
{
  public partial class AcquityQSMPrimeControl : System.Windows.Forms.UserControl
  {
    private int aCount = 1;
    private int bCount = 1;
    private int cCount = 1;
    private int dCount = 1;

    public AcquityQSMPrimeControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Call this before Apply, because Apply reads the stored counts to decide which lines keep
    /// their saved values.
    /// </summary>
    public void SetSolventSelectionValvePositionCounts(int _aCount, int _bCount, int _cCount, int _dCount)
    {
      aCount = _aCount;
      bCount = _bCount;
      cCount = _cCount;
      dCount = _dCount;

      if (aCount <= 1) primeA1.Text = Resources.GetString("SolventAPrefix");
      if (aCount < 2) primeA2.Hide();
      if (aCount < 3) primeA3.Hide();
      if (aCount < 4) primeA4.Hide();
      if (aCount < 5) primeA5.Hide();
      if (aCount < 6) primeA6.Hide();
      if (bCount <= 1) primeB1.Text = Resources.GetString("SolventBPrefix");
      if (bCount < 2) primeB2.Hide();
      if (bCount < 3) primeB3.Hide();
      if (bCount < 4) primeB4.Hide();
      if (bCount < 5) primeB5.Hide();
      if (bCount < 6) primeB6.Hide();
      if (cCount <= 1) primeC1.Text = Resources.GetString("SolventCPrefix");
      if (cCount < 2) primeC2.Hide();
      if (cCount < 3) primeC3.Hide();
      if (cCount < 4) primeC4.Hide();
      if (cCount < 5) primeC5.Hide();
      if (cCount < 6) primeC6.Hide();
      if (dCount <= 1) primeD1.Text = Resources.GetString("SolventDPrefix");
      if (dCount < 2) primeD2.Hide();
      if (dCount < 3) primeD3.Hide();
      if (dCount < 4) primeD4.Hide();
      if (dCount < 5) primeD5.Hide();
      if (dCount < 6) primeD6.Hide();
    }

    public void Apply(QSMStartupParameters settings)
    {
      primeA1.Checked = settings.primeA1;
      primeA2.Checked = (aCount >= 2) ? settings.primeA2 : false;
      primeA3.Checked = (aCount >= 3) ? settings.primeA3 : false;
      primeA4.Checked = (aCount >= 4) ? settings.primeA4 : false;
      primeA5.Checked = (aCount >= 5) ? settings.primeA5 : false;
      primeA6.Checked = (aCount >= 6) ? settings.primeA6 : false;
      primeB1.Checked = settings.primeB1;
      primeB2.Checked = (bCount >= 2) ? settings.primeB2 : false;
      primeB3.Checked = (bCount >= 3) ? settings.primeB3 : false;
      primeB4.Checked = (bCount >= 4) ? settings.primeB4 : false;
      primeB5.Checked = (bCount >= 5) ? settings.primeB5 : false;
      primeB6.Checked = (bCount >= 6) ? settings.primeB6 : false;
      primeC1.Checked = settings.primeC1;
      primeC2.Checked = (cCount >= 2) ? settings.primeC2 : false;
      primeC3.Checked = (cCount >= 3) ? settings.primeC3 : false;
      primeC4.Checked = (cCount >= 4) ? settings.primeC4 : false;
      primeC5.Checked = (cCount >= 5) ? settings.primeC5 : false;
      primeC6.Checked = (cCount >= 6) ? settings.primeC6 : false;
      primeD1.Checked = settings.primeD1;
      primeD2.Checked = (dCount >= 2) ? settings.primeD2 : false;
      primeD3.Checked = (dCount >= 3) ? settings.primeD3 : false;
      primeD4.Checked = (dCount >= 4) ? settings.primeD4 : false;
      primeD5.Checked = (dCount >= 5) ? settings.primeD5 : false;
      primeD6.Checked = (dCount >= 6) ? settings.primeD6 : false;
      primeSealWash.Checked = settings.primeSealWash;
      // The F2 format gives two decimals, so a stored 2 shows as "2.00". It uses the same numeric
      // format that Retrieve parses with, so the text reads back as the same value.
      primeTime.Text = settings.primeTime.ToString("F2", AcquityResources.NumericFormat);
    }

    /// <summary>
    /// Same mapping as the overload above, for the other parameter type. The two bodies match line
    /// for line, so a change to one needs the same change in the other.
    /// </summary>
    public void Apply(CompatQSMStartupParameters settings)
    {
      primeA1.Checked = settings.primeA1;
      primeA2.Checked = (aCount >= 2) ? settings.primeA2 : false;
      primeA3.Checked = (aCount >= 3) ? settings.primeA3 : false;
      primeA4.Checked = (aCount >= 4) ? settings.primeA4 : false;
      primeA5.Checked = (aCount >= 5) ? settings.primeA5 : false;
      primeA6.Checked = (aCount >= 6) ? settings.primeA6 : false;
      primeB1.Checked = settings.primeB1;
      primeB2.Checked = (bCount >= 2) ? settings.primeB2 : false;
      primeB3.Checked = (bCount >= 3) ? settings.primeB3 : false;
      primeB4.Checked = (bCount >= 4) ? settings.primeB4 : false;
      primeB5.Checked = (bCount >= 5) ? settings.primeB5 : false;
      primeB6.Checked = (bCount >= 6) ? settings.primeB6 : false;
      primeC1.Checked = settings.primeC1;
      primeC2.Checked = (cCount >= 2) ? settings.primeC2 : false;
      primeC3.Checked = (cCount >= 3) ? settings.primeC3 : false;
      primeC4.Checked = (cCount >= 4) ? settings.primeC4 : false;
      primeC5.Checked = (cCount >= 5) ? settings.primeC5 : false;
      primeC6.Checked = (cCount >= 6) ? settings.primeC6 : false;
      primeD1.Checked = settings.primeD1;
      primeD2.Checked = (dCount >= 2) ? settings.primeD2 : false;
      primeD3.Checked = (dCount >= 3) ? settings.primeD3 : false;
      primeD4.Checked = (dCount >= 4) ? settings.primeD4 : false;
      primeD5.Checked = (dCount >= 5) ? settings.primeD5 : false;
      primeD6.Checked = (dCount >= 6) ? settings.primeD6 : false;
      primeSealWash.Checked = settings.primeSealWash;
      primeTime.Text = settings.primeTime.ToString("F2", AcquityResources.NumericFormat);
    }


    /// <summary>
    /// Copies every box's state, hidden ones included. A hidden box reads false only when Apply ran
    /// after the counts were set; otherwise it keeps whatever state it held before.
    /// </summary>
    public void Retrieve(QSMStartupParameters settings)
    {
      settings.primeA1 = primeA1.Checked;
      settings.primeA2 = primeA2.Checked;
      settings.primeA3 = primeA3.Checked;
      settings.primeA4 = primeA4.Checked;
      settings.primeA5 = primeA5.Checked;
      settings.primeA6 = primeA6.Checked;
      settings.primeB1 = primeB1.Checked;
      settings.primeB2 = primeB2.Checked;
      settings.primeB3 = primeB3.Checked;
      settings.primeB4 = primeB4.Checked;
      settings.primeB5 = primeB5.Checked;
      settings.primeB6 = primeB6.Checked;
      settings.primeC1 = primeC1.Checked;
      settings.primeC2 = primeC2.Checked;
      settings.primeC3 = primeC3.Checked;
      settings.primeC4 = primeC4.Checked;
      settings.primeC5 = primeC5.Checked;
      settings.primeC6 = primeC6.Checked;
      settings.primeD1 = primeD1.Checked;
      settings.primeD2 = primeD2.Checked;
      settings.primeD3 = primeD3.Checked;
      settings.primeD4 = primeD4.Checked;
      settings.primeD5 = primeD5.Checked;
      settings.primeD6 = primeD6.Checked;
      settings.primeSealWash = primeSealWash.Checked;
      // Convert.ToSingle throws FormatException on text that does not parse in this format, and it
      // applies no range of its own.
      settings.primeTime = Convert.ToSingle(primeTime.Text, AcquityResources.NumericFormat);
    }

    /// <summary>
    /// Same mapping as the Retrieve above, for the other parameter type, and it keeps the same
    /// parsing behaviour for the prime time.
    /// </summary>
    public void Retrieve(CompatQSMStartupParameters settings)
    {
      settings.primeA1 = primeA1.Checked;
      settings.primeA2 = primeA2.Checked;
      settings.primeA3 = primeA3.Checked;
      settings.primeA4 = primeA4.Checked;
      settings.primeA5 = primeA5.Checked;
      settings.primeA6 = primeA6.Checked;
      settings.primeB1 = primeB1.Checked;
      settings.primeB2 = primeB2.Checked;
      settings.primeB3 = primeB3.Checked;
      settings.primeB4 = primeB4.Checked;
      settings.primeB5 = primeB5.Checked;
      settings.primeB6 = primeB6.Checked;
      settings.primeC1 = primeC1.Checked;
      settings.primeC2 = primeC2.Checked;
      settings.primeC3 = primeC3.Checked;
      settings.primeC4 = primeC4.Checked;
      settings.primeC5 = primeC5.Checked;
      settings.primeC6 = primeC6.Checked;
      settings.primeD1 = primeD1.Checked;
      settings.primeD2 = primeD2.Checked;
      settings.primeD3 = primeD3.Checked;
      settings.primeD4 = primeD4.Checked;
      settings.primeD5 = primeD5.Checked;
      settings.primeD6 = primeD6.Checked;
      settings.primeSealWash = primeSealWash.Checked;
      settings.primeTime = Convert.ToSingle(primeTime.Text, AcquityResources.NumericFormat);
    }

    /// <summary>
    /// Gives callers the control's image list, whose images are loaded from the resource stream in
    /// InitializeComponent.
    /// </summary>
    public System.Windows.Forms.ImageList ColorCode
    {
      get { return this.imageList1; }
    }
  }
}
