using System;

namespace Talrelor.ACQUITY.Remote
{
    /// <summary>
    /// One solvent line of an instrument as the automation layer sees it: its label, the
    /// instrument it belongs to and the bottles its solvent selection valve chooses from.
    /// </summary>
    [Serializable]
    public class AutomationSolvent
    {
        private readonly string label;
        private readonly string serial;
        private readonly int selections;

        /// <param name="label">Solvent line label, e.g. "A" or "D".</param>
        /// <param name="serial">Instrument the line belongs to.</param>
        /// <param name="selections">Number of bottles on the line: 1 without a solvent
        /// selection valve, its number of positions with one.</param>
        public AutomationSolvent(string label, string serial, int selections)
        {
            this.label = label;
            this.serial = serial;
            this.selections = selections;
        }

        public string Label
        {
            get { return label; }
        }

        public string Serial
        {
            get { return serial; }
        }

        public int Selections
        {
            get { return selections; }
        }

        /// <summary>
        /// True when a solvent selection valve chooses among more than one bottle.
        /// </summary>
        public bool HasSSV
        {
            get { return selections > 1; }
        }

        /// <summary>
        /// True when the line has a bottle at the given 0-based valve selection.
        /// </summary>
        public bool Present(int selection)
        {
            return selection >= 0 && selection < selections;
        }
    }
}
