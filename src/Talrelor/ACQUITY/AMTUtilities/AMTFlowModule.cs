using System.Collections;
using System.Collections.Generic;
using Northwoods.Go;

namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// An instrument's AMT flow diagram: its nodes and links (enumerated in the order they were
    /// added), the flow paths through them, its labels, and the instrument's last automation
    /// status. Exclusive makes it read-only.
    /// </summary>
    public class AMTFlowModule : IEnumerable<GoObject>
    {
        private const int MaxFlowPaths = 16;

        private readonly IAMTFlowModule owner;
        private readonly string name;
        private readonly List<GoObject> objects = new List<GoObject>();
        private readonly MultiPortNodeList nodes = new MultiPortNodeList();
        private readonly ConnectionList connections = new ConnectionList();
        private readonly AMTFlowPath[] flowPaths = new AMTFlowPath[MaxFlowPaths];
        private AMTLabel[] labels = new AMTLabel[0];
        private bool exclusive = false;

        /// <summary>
        /// Set by the owner once it has built the diagram.
        /// </summary>
        public bool initialized = false;

        /// <summary>
        /// The automation status XML the diagram shows.
        /// </summary>
        public string automationStatusXml = null;

        public AMTLink wasteLink = null;
        public AMTLink outletLink = null;
        public AMTLink inletLink = null;

        /// <param name="owner">The instrument whose diagram this is.</param>
        /// <param name="name">The diagram's name (the instrument family).</param>
        public AMTFlowModule(IAMTFlowModule owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public IAMTFlowModule Owner
        {
            get { return owner; }
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Adds a node or a link to the diagram.
        /// </summary>
        public void Add(GoObject obj)
        {
            objects.Add(obj);
            if (obj is MultiPortNode)
                nodes.Add((MultiPortNode)obj);
            else if (obj is AMTLink)
                connections.Add((AMTLink)obj);
        }

        public MultiPortNodeList Nodes
        {
            get { return nodes; }
        }

        public ConnectionList Connections
        {
            get { return connections; }
        }

        /// <summary>
        /// The flow paths, from index 0; unused places are null.
        /// </summary>
        public AMTFlowPath[] FlowPaths
        {
            get { return flowPaths; }
        }

        public AMTLabel[] Labels
        {
            get { return labels; }
            set { labels = value ?? new AMTLabel[0]; }
        }

        /// <summary>
        /// True while the diagram is read-only: its labels then open nothing.
        /// </summary>
        public bool Exclusive
        {
            get { return exclusive; }
            set { exclusive = value; }
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
