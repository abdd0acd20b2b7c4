using System.Collections.Generic;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// A path solvent can take through an AMT flow diagram: its links in order, e.g. the path "D3"
    /// from bottle D3 to the pump.
    /// </summary>
    public class AMTFlowPath : List<AMTLink>
    {
        private readonly string name;
        private bool flowing = false;

        public AMTFlowPath(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// True while solvent flows along the path.
        /// </summary>
        public bool Flowing
        {
            get { return flowing; }
            set { flowing = value; }
        }
    }
}
