/*
 * Builds and animates an interactive flow diagram for a solvent manager: a pump node, nine solvent
 * bottles (A, B, C and six D positions) and the links between them, grouped into nine flow paths.
 * The FlowModule getter assembles it all on first read and restores node and link positions from
 * an embedded XML diagram. Setting AutomationStatusXml swaps bottle images for present or absent
 * solvents. It also reads flow rate, composition, selection valve and vent valve state and passes
 * them to ShowFlow, which packs them into a bit mask. Assigning that mask to FlowPath clears every
 * flowing link and port, marks the paths the mask names, and restarts animation when the mask
 * changes. SolventMultiPortNode is the bottle node type, and it shows a solvent name tooltip
 * looked up from saved settings.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.IO;
using Northwoods.Go;

namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Presents a solvent manager to the flow diagram through IAMTInstrument and IAMTFlowModule,
	/// extending QSMFormManager.
	/// </summary>
	public class QSMFormManagerAMT : QSMFormManager, IAMTInstrument, IAMTFlowModule
	{
	// AMT extensions
		
		public enum QSMFlowBits
		{
			A      = 0x01,
			B      = 0x02,
			C      = 0x04,
			/// <summary>
			/// D1 to D6 are not separate bits but the values 1 to 6 stored in the three-bit field
			/// 0x38, for example D3 is 3 &lt;&lt; 3 = 0x18, so a mask can name at most one D
			/// position.
			/// </summary>
			D1     = 0x08,
			D2     = 0x10,
			D3     = 0x18,
			D4     = 0x20,
			D5     = 0x28,
			D6     = 0x30,
			/// <summary>
			/// Waste and System select where flow leaves the pump and are applied to the waste and
			/// outlet links, not to a flow path.
			/// </summary>
			Waste  = 0x40,
			System = 0x80
		};

		/// <summary>
		/// A value minus one is its slot in flowModule.FlowPaths, so A maps to 0 and D6 to 8,
		/// matching the order the FlowModule getter creates the paths; paths are created only for A
		/// through D6.
		/// </summary>
		public enum QSMFlowPath
		{
			Off,
			A,
			B,
			C,
			D1,
			D2,
			D3,
			D4,
			D5,
			D6,
			Waste,
			System,
			LastFlowPath
		};

		private AMTLabel ventValveLabel;
		private AMTLabel flowRateLabel;
		private AMTLabel percentALabel;
		private AMTLabel percentBLabel;
		private AMTLabel percentCLabel;
		private AMTLabel percentDLabel;
		private AMTLabel ssvDLabel;

		/// <summary>
		/// Set by ShowFlow to whether flow is running and routed to the system; cleared when the
		/// rate is zero.
		/// </summary>
		private bool hasFlow = false;
		private MultiPortNode instrumentNode = null;
		/// <summary>
		/// Null makes LayoutConfig report "QSM"; the FlowModule setter resets it to null.
		/// </summary>
		private string layoutConfig = null;

		/// <summary>
		/// Colors by solvent index 0 to 3 (A to D), used for the pump's inlet ports and for the
		/// links from each solvent's bottles.
		/// </summary>
		private Color[] solventColor = new Color[4] {
			Color.Goldenrod, Color.Blue, Color.Firebrick, Color.Green
		};

		/// <summary>
		/// Last mask assigned through FlowPath, in the QSMFlowBits encoding; zero means nothing
		/// flowing.
		/// </summary>
		private int flowPath = (int)QSMFlowPath.Off;
		private AMTFlowModule flowModule = null;

		/// <summary>
		/// Node and link elements of the embedded diagram XML, loaded by the FlowModule getter
		/// before any node is built and handed to tNode and tLink to restore saved positions.
		/// </summary>
		private XmlNodeList nodes = null;
		private XmlNodeList links = null;

		TransformMultiPortNode tNode = new TransformMultiPortNode();
		TransformLink tLink = new TransformLink();

		MultiPortNodePort outletPort = null;
		MultiPortNodePort wastePort = null;
		/// <summary>
		/// Bottle nodes in creation order A, B, C, then D1 to D6; AutomationStatusXml walks
		/// solvents and selections in the same order to index this array.
		/// </summary>
		MultiPortNode[] bottles = new MultiPortNode[9];
		/// <summary>
		/// Colored bottle images by solvent index, plus the image shown for an absent solvent; all
		/// are loaded together the first time BottleNode runs.
		/// </summary>
		Image[] bottleImg = new Image[4];
		Image bottleGhostImg = null;

		#region IAMT Members

		public QSMFormManagerAMT()
		{

		}

		public MultiPortNodeList AMTNodes
		{
			get
			{
				// Reads the field directly, so FlowModule must have been built first.
				return flowModule.Nodes;
			}
		}

		public MultiPortNode[] Bottles
		{
			get
			{
				return bottles;
			}
		}

		public MultiPortNode[] Columns
		{
			get
			{
				return null;
			}
		}

		public ImageList ColumnImageList
		{
			get
			{
				// Creates a new prime control on every read and returns its color code image list.
				AcquityQSMPrimeControl primeControl = new AcquityQSMPrimeControl();
				return primeControl.ColorCode;
			}
		}

		/// <summary>
		/// With Off, clears every path, link and port plus the waste and outlet links; otherwise
		/// turns on one path and leaves the others as they are, so FlowPath clears first and then
		/// calls this once per path in the mask.
		/// </summary>
		void ShowFlow(QSMFlowPath path)
		{
			if (path == QSMFlowPath.Off)
			{
				foreach (AMTFlowPath p in flowModule.FlowPaths)
				{
					// Paths fill the array from slot 0 with no gaps, so the first empty slot ends
					// the list.
					if (p == null)
						break;

					p.Flowing = false;

					foreach (AMTLink l in p)
					{
						l.Flowing = false;
						((MultiPortNodePort)l.FromPort).Flowing = false;
						((MultiPortNodePort)l.ToPort).Flowing = false;
					}
				}

				SetWasteFlow(false);
				SetOutletFlow(false);
			}
			else
			{
				// Off is 0, so path minus one maps A to slot 0 and D6 to slot 8.
				AMTFlowPath p = flowModule.FlowPaths[(int)(path - 1)];
				p.Flowing = true;

				foreach (AMTLink l in p)
				{
					l.Flowing = true;
					((MultiPortNodePort)l.FromPort).Flowing = true;
					((MultiPortNodePort)l.ToPort).Flowing = true;
				}
			}
		}

		public int FlowPath
		{
			get
			{
				return flowPath;
			}
			set
			{
				// Clears everything first so only the paths named in the new mask end up flowing.
				foreach (AMTFlowPath p in flowModule.FlowPaths)
				{
					if (p == null)
						break;

					p.Flowing = false;

					foreach (AMTLink l in p)
					{
						l.Flowing = false;
						((MultiPortNodePort)l.FromPort).Flowing = false;
						((MultiPortNodePort)l.ToPort).Flowing = false;
					}
				}

				SetWasteFlow(false);
				SetOutletFlow(false);

				int oldPath = flowPath;
				flowPath = value;
				if (value > 0)
				{
					int fa = 0, fb = 0, fc = 0;
					if ((value & (int)QSMFlowBits.A) != 0)
						fa = 1;
					if ((value & (int)QSMFlowBits.B) != 0)
						fb = 1;
					if ((value & (int)QSMFlowBits.C) != 0)
						fc = 1;
					// The D position is a number in bits 3 to 5: 0x18 gives 3, meaning D3; the
					// field value 7 is not a D position and is treated as none.
					uint fd = (uint)((value & 0x38) >> 3);
					if (fd > 6)
						fd = 0;

					if (fa > 0 || fb > 0 || fc > 0 || fd > 0)
					{
						if (fa > 0)
							ShowFlow(QSMFlowPath.A);
						if (fb > 0)
							ShowFlow(QSMFlowPath.B);
						if (fc > 0)
							ShowFlow(QSMFlowPath.C);
						// D1 plus fd minus one: fd 3 gives D3, whose path is slot 5.
						if (fd > 0)
							ShowFlow((QSMFlowPath)(((int)QSMFlowPath.D1) + fd - 1));
					}

					// Waste and System are applied after the solvent paths, because the clearing
					// above turned both links off.
					if ((value & (int)QSMFlowBits.Waste) != 0)
						SetWasteFlow(true);
					if ((value & (int)QSMFlowBits.System) != 0)
						SetOutletFlow(true);
				}
				else
				{
					SetWasteFlow(false);
					SetOutletFlow(false);
				}
				// Compares with the new value, so assigning the same mask twice restarts nothing.
				if (oldPath != FlowPath)
					RestartAnimation();

			}
		}

		/// <summary>
		/// Restarts animation on the first top-level form manager that implements IAMTFormManager,
		/// then stops looking.
		/// </summary>
		private void RestartAnimation()
		{
			foreach (Object o in Globals.TopFormList.Values)
			{
				if (o is IAMTFormManager)
				{
					(o as IAMTFormManager).RestartAnimation();
					break;
				}
			}
		}

		public ConnectionList AMTConnections
		{
			get
			{
				return flowModule.Connections;
			}
		}

		#endregion

		#region IAMTInstrument Members

		public MultiPortNode InstrumentNode
		{
			get
			{
				return instrumentNode;
			}
		}

		/// <summary>
		/// Builds a new pump node on every read and, as a side effect, replaces outletPort and
		/// wastePort; the FlowModule getter reads it once, after loading nodes, so the layout
		/// restore can find saved positions.
		/// </summary>
		private MultiPortNode PumpNode
		{
			get
			{
				MultiPortNode node = new MultiPortNode(this, "instrument");
				node.Initialize(null, null, identityInfo.Family);

				Stream stream = this.GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.QSM.jpg");
				node.Icon = new GoImage();
				Image palette = System.Drawing.Image.FromStream(stream);
				((GoImage)node.Icon).Image = node.SetOpacity(palette, 30f);	// Fade the image so the text is legible
				node.Label.SetSpotLocation(GoObject.BottomLeft, node.Icon, GoObject.TopLeft);
				node.Label.Movable = false;
				node.Label.Visible = false;
				node.SetWidth(204);

				// Port ids 0 to 3 are solvent inlets A to D along the bottom at 11, 37, 63 and 89
				// percent of the image width, 8 units below it; ids 4 and 5 are the outlet and
				// waste on the right at two and three fifths of the height. The FlowModule getter
				// attaches bottles to the first four ports it enumerates.
				int i = 0;
				MultiPortNodePort port;
				float w = node.Image.Width;
				float h = node.Image.Height;
				int y = 8;
				port = (MultiPortNodePort)node.AddPort(i, new SizeF(11 * w / 100, h + y), GoObject.Bottom);
				port.BrushColor = solventColor[i++];
				port = (MultiPortNodePort)node.AddPort(i, new SizeF(37 * w / 100, h + y), GoObject.Bottom);
				port.BrushColor = solventColor[i++];
				port = (MultiPortNodePort)node.AddPort(i, new SizeF(63 * w / 100, h + y), GoObject.Bottom);
				port.BrushColor = solventColor[i++];
				port = (MultiPortNodePort)node.AddPort(i, new SizeF(89 * w / 100, h + y), GoObject.Bottom);
				port.BrushColor = solventColor[i++];
				outletPort = (MultiPortNodePort)node.AddPort(i++, new SizeF(w + y, 2 * h / 5), GoObject.Right);
				outletPort.BrushColor = Color.Blue;
				wastePort = (MultiPortNodePort)node.AddPort(i++, new SizeF(w + y, 3 * h / 5), GoObject.Right);
				wastePort.BrushColor = Color.Blue;

				tNode.Restore(node, nodes);

				return node;
			}
		}

		/// <summary>
		/// Index is the solvent (0 to 3, also indexing bottleImg) and valvePos the selection valve
		/// position, or 0 without one; for index 3 and valvePos 2 the label is "D2" and the node
		/// gets ssv index 1, while single bottles get -1.
		/// </summary>
		private MultiPortNode BottleNode(int index, int valvePos)
		{
			string label = ((char)('A' + index)).ToString();
			if (valvePos > 0)
				label += valvePos.ToString();
			MultiPortNode node = new SolventMultiPortNode(this, label, index, valvePos - 1);
			node.NeedsHandCursor = true;
			node.Initialize(null, null, label);

			// Images load once, on the first bottle, and are shared by all later bottles.
			if (bottleImg[0] == null)
			{
				Stream stream = GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.BottleYellow.gif");
				bottleImg[0] = System.Drawing.Image.FromStream(stream);
				stream = GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.BottleBlue.gif");
				bottleImg[1] = System.Drawing.Image.FromStream(stream);
				stream = GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.BottleRed.gif");
				bottleImg[2] = System.Drawing.Image.FromStream(stream);
				stream = GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.BottleGreen.gif");
				bottleImg[3] = System.Drawing.Image.FromStream(stream);
				stream = GetType().Assembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.BottleGhost.gif");
				bottleGhostImg = System.Drawing.Image.FromStream(stream);
			}
			node.Icon = new GoImage();
			((GoImage)node.Icon).Image = bottleImg[index];
			node.Label.Movable = false;
			node.SetHeight(50);
			node.Icon.AutoRescales = false;
			node.Label.SetSpotLocation(GoObject.Top, node.Icon, GoObject.Bottom);

			int i = 0;
			MultiPortNodePort port;
			float w = node.Image.Width;
			float h = node.Image.Height;
			int y = 6;
			// A single inlet port centered 6 units above the bottle, which the FlowModule getter
			// links to the pump.
			port = (MultiPortNodePort)node.AddPort(i++, new SizeF(w / 2, -y), GoObject.Top);
			port.BrushColor = Color.Blue;

			tNode.Restore(node, nodes);

			return node;
		}

		#endregion

		#region IAMTFlowModule Members

		/// <summary>
		/// Exposes the inherited iRemoteQSM as the base instrument interface; IsOnline, IsExclusive
		/// and IsAvailable forward to the same object.
		/// </summary>
		public Talrelor.ACQUITY.Remote.IInstrumentBase iRemote
		{
			get
			{
				return (Talrelor.ACQUITY.Remote.IInstrumentBase)iRemoteQSM;
			}
		}

		/// <summary>
		/// Maps to the module's Exclusive flag; reading or writing builds the module if needed.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return FlowModule.Exclusive;
			}
			set
			{
				FlowModule.Exclusive = value;
			}
		}

		public bool IsOnline
		{
			get
			{
				return ((Talrelor.ACQUITY.Remote.IInstrumentBase)iRemoteQSM).IsOnLine;
			}
		}

		public bool IsExclusive
		{
			get
			{
				return ((Talrelor.ACQUITY.Remote.IInstrumentBase)iRemoteQSM).IsExclusive;
			}
		}

		public bool IsAvailable
		{
			get
			{
				return ((Talrelor.ACQUITY.Remote.IInstrumentBase)iRemoteQSM).IsAvailable;
			}
		}

		public bool IsInitializing
		{
			get
			{
				// Reads the initializing flag from the compatibility object looked up by
				// instrument name, not from the remote interface.
				return (AcquityQSMGlobals.Compat(((Talrelor.ACQUITY.Remote.IInstrumentBase)iRemoteQSM).Name).IsInitializing);
			}
		}

		public bool HasFlow
		{
			get
			{
				return hasFlow;
			}
			set
			{
				hasFlow = value;
			}
		}

		public AMTFlowModule FlowModule
		{
			get
			{
				// Stays true throughout, so every object below is selectable, movable, resizable
				// and deletable, and none drags its node.
				bool readOnly = true;

				if (flowModule == null)
				{
					flowModule = new AMTFlowModule(this, identityInfo.Family);

					ventValveLabel = new AMTLabel("ventValve", flowModule, 60, GoObject.Left);
					flowRateLabel = new AMTLabel("flowRate", flowModule, 100, GoObject.Left);
					percentALabel = new AMTLabel("percentA", flowModule, 52, GoObject.Middle);
					percentBLabel = new AMTLabel("percentB", flowModule, 52, GoObject.Middle);
					percentCLabel = new AMTLabel("percentC", flowModule, 52, GoObject.Middle);
					percentDLabel = new AMTLabel("percentD", flowModule, 52, GoObject.Middle);
					ssvDLabel = new AMTLabel("ssvD", flowModule, 40, GoObject.Middle);

					// Runs after all seven labels exist, since Labels copies the fields into a new
					// array.
					flowModule.Labels = Labels;

					ventValveLabel.Writable = false;
					flowRateLabel.Writable = true;
					percentALabel.Writable = true;
					percentBLabel.Writable = true;
					percentCLabel.Writable = true;
					percentDLabel.Writable = true;
					ssvDLabel.Writable = true;

					flowRateLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
					percentALabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
					percentBLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
					percentCLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
					percentDLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);
					ssvDLabel.OnClicked = new AMTLabel.LabelClickHandler(SetFlow);

					Stream stream = this.GetType().Assembly.GetManifestResourceStream(
						"Talrelor.ACQUITY.Core.AMTDiagram.xml");
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.Load(stream);
					stream.Close();

					// Must be loaded before PumpNode and BottleNode run, since both pass these
					// lists to the layout restore.
					nodes = xmlDoc.DocumentElement.SelectNodes("//diagram/node");
					links = xmlDoc.DocumentElement.SelectNodes("//diagram/link");

					instrumentNode = PumpNode;
					flowModule.Add(instrumentNode);

					int bi = 0;                     // bottle index
					// Ends as {1,1,1,6}: A, B and C each have one bottle and D has six on a
					// selection valve, giving nine bottles and nine flow paths.
					int[] sids = new int[4];	// num solvents to create for each solvent
					int i = 0;
					for (; i < 3; ++i)
						sids[i] = 1;
					sids[i] = 6;

					int j = 0;                      // flow path index
					int k = 0;                      // bottles index

					// Each enumerated pump port gets the bottles of solvent bi; after the fourth
					// solvent the loop breaks, so the outlet and waste ports get none.
					GoNodePortEnumerator pe = instrumentNode.Ports.GetEnumerator();
					try
					{
						while (pe.MoveNext())
						{
							IGoPort outPort = pe.Current;
							for (int ssv = 0; ssv < sids[bi]; ssv++)
							{
								bool multi = sids[bi] > 1;	// multiple selection valve
								MultiPortNode node = BottleNode(bi, multi ? ssv + 1 : 0);
								bottles[k++] = node;
								flowModule.Add(node);

								// j counts links and flow paths together, so the third D bottle
								// gets link5 and flow path slot 5 named "D3".
								string name = string.Format("link{0}", j);
								AMTLink linkCtrl = new AMTLink(this, name);
								linkCtrl.SetLinkStyle(AMTLink.LinkStyle.Round);
								linkCtrl.PenColor = solventColor[bi];

								// Links run from the bottle's only port to the pump inlet.
								linkCtrl.FromPort = node.Ports.First;
								linkCtrl.ToPort = outPort;

								tLink.Restore(linkCtrl, links);

								flowModule.Add(linkCtrl);

							// Create the FlowPath
								string pref = ((char)('A' + bi)).ToString();
								if (sids[bi] > 1)
									pref += (ssv + 1).ToString();
								flowModule.FlowPaths[j] = new AMTFlowPath(pref);
								flowModule.FlowPaths[j].Add(linkCtrl);
								j++;
							}
							if (++bi >= sids.Length)
								break;
						}
					}
					finally
					{
						// Disposes the enumerator whether or not building throws.
						pe.Dispose();
					}

					foreach (GoObject obj in flowModule)
					{
						obj.Selectable = readOnly;
						obj.Resizable = readOnly;
						if (obj is MultiPortNode)
							obj.Reshapable = false;
						else
							obj.Reshapable = readOnly;
						obj.Movable = readOnly;
						obj.Deletable = readOnly;
						obj.DragsNode = !readOnly;
					}
					flowModule.initialized = true;
				}
				return flowModule;
			}
			// The assigned value is ignored; dropping the cached module and layout name makes the
			// next read rebuild everything, including new labels, bottles and ports.
			set
			{
				flowModule = null;
				layoutConfig = null;
			}
		}

		/// <summary>
		/// Click handler shared by the writable labels; opens the flow dialog on the field matching
		/// the clicked label, defaulting to flow rate.
		/// </summary>
		private void SetFlow(AMTLabel sender)
		{
			AcquityQSMFlowForm Dlg = new AcquityQSMFlowForm(iRemoteQSM);
			AcquityQSMFlowForm.Input input = AcquityQSMFlowForm.Input.Flow;
			if (sender.Equals(percentALabel))
				input = AcquityQSMFlowForm.Input.PercentA;
			else if (sender.Equals(percentBLabel))
				input = AcquityQSMFlowForm.Input.PercentB;
			else if (sender.Equals(percentCLabel))
				input = AcquityQSMFlowForm.Input.PercentC;
			else if (sender.Equals(percentDLabel))
				input = AcquityQSMFlowForm.Input.PercentD;
			else if (sender.Equals(flowRateLabel))
				input = AcquityQSMFlowForm.Input.Flow;
			else if (sender.Equals(ssvDLabel))
				input = AcquityQSMFlowForm.Input.SolventSelectD;
			Dlg.ShowSetFlow(input);
		}

		public string AutomationStatusXml
		{
			get
			{
				if (flowModule != null)
					return flowModule.automationStatusXml;
				else
					return null;
			}
			set
			{
				// Writing through FlowModule builds the diagram first if needed, so the bottles
				// exist before the loop below.
				FlowModule.automationStatusXml = value;

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(FlowModule.automationStatusXml);
				XmlNode root = doc.DocumentElement;

				Talrelor.ACQUITY.Remote.IAutomationBase iAutomation =
					(object)iRemoteQSM as Talrelor.ACQUITY.Remote.IAutomationBase;
				if (iAutomation != null)
				{
					// k follows the order the bottles were created in, solvent by solvent and then
					// selection by selection: A, B, C, then D1 to D6.
					int k = 0;
					for (int i = 0; i < iAutomation.Solvents.Length; i++)
					{
						for (int j = 0; j < iAutomation.Solvents[i].Selections; j++)
						{
							GoImage image = (GoImage)bottles[k].Icon;
							// Location and size are saved and put back so that swapping the bitmap
							// leaves the bottle's placement unchanged.
							PointF loc = image.Location;
							SizeF size = image.Size;
							if (((Talrelor.ACQUITY.Remote.IAutomationBase)iAutomation).Solvents[i].Present(j))
								image.Image = bottleImg[i];
							else
								image.Image = bottleGhostImg;
							image.Size = size;
							image.Location = loc;
							k++;
						}
					}
				}

				XmlNode xn;
				xn = root["Flow"];
				// A missing Flow element leaves the rate at 0, which shows no flow.
				float rate = 0;
				if (xn != null)
					rate = Convert.ToSingle(xn.InnerText, NumberFormatInfo.InvariantInfo);

				float[] fraction = new float[4];
				int[] selValve = new int[4];
				for (int i = 0; i < 4; ++i)
				{
					xn = root[string.Format("Composition{0}", (char)('A' + i))];
					// A missing composition leaves fraction 0 and valve position 0; a composition
					// without a valve position gets 255, which ShowFlow maps to no D path.
					if (xn != null)
					{
						fraction[i] = Convert.ToSingle(xn.InnerText, NumberFormatInfo.InvariantInfo);
						xn = root[string.Format("SolventSelectionValve{0}Position", (char)('A' + i))];
						if (xn != null)
							selValve[i] = Convert.ToInt32(xn.InnerText, NumberFormatInfo.InvariantInfo);
						else
							selValve[i] = 255;
					}
				}

				xn = root["VentValveState"];
				bool routeToSystem = false;
				string vvState = null;
				if (xn != null)
				{
					vvState = xn.InnerText;
					// Flow counts as going to the system only when the state equals the localized
					// system-position text; any other state routes to waste.
					routeToSystem = (vvState == Resources.GetICSEnumeration("tVentValveState", "VentValveStateSystemPosition_1"));
				}

				// Without a vent valve state the rate is forced to 0, so nothing shows as flowing,
				// whatever the other elements say.
				ShowFlow(vvState == null ? 0 : rate, fraction, selValve, routeToSystem);

				ventValveLabel.Text = vvState == null ? "" : vvState;
			}
		}

		public string LayoutConfig
		{
			get
			{
				if (layoutConfig == null)
					return "QSM";
				else
					return layoutConfig;
			}
			set
			{
				layoutConfig = value;
			}
		}

		public MultiPortNodePort Inlet
		{
			get
			{
				return null;
			}
		}

		public MultiPortNodePort Outlet
		{
			get
			{
				return outletPort;
			}
		}

		public MultiPortNodePort Waste
		{
			get
			{
				return wastePort;
			}
		}

		public AMTLink WasteLink
		{
			get
			{
				return flowModule.wasteLink;
			}
			set
			{
				flowModule.wasteLink = value;
			}
		}

		public AMTLink OutletLink
		{
			get
			{
				return flowModule.outletLink;
			}
			set
			{
				flowModule.outletLink = value;
			}
		}

		public AMTLink InletLink
		{
			get
			{
				return flowModule.inletLink;
			}
			set
			{
				flowModule.inletLink = value;
			}
		}

		/// <summary>
		/// Does nothing until a waste link has been assigned through WasteLink.
		/// </summary>
		private void SetWasteFlow(bool onoff)
		{
			if (flowModule.wasteLink != null)
			{
				flowModule.wasteLink.Flowing = onoff;
				((MultiPortNodePort)flowModule.wasteLink.FromPort).Flowing = onoff;
				((MultiPortNodePort)flowModule.wasteLink.ToPort).Flowing = onoff;
			}
		}

		/// <summary>
		/// Likewise waits for an outlet link, and also tolerates a link with an unconnected end.
		/// </summary>
		private void SetOutletFlow(bool onoff)
		{
			if (flowModule.outletLink != null)
			{
				flowModule.outletLink.Flowing = onoff;
				MultiPortNodePort fromPort = (MultiPortNodePort)flowModule.outletLink.FromPort;
				MultiPortNodePort toPort = (MultiPortNodePort)flowModule.outletLink.ToPort;
				if (fromPort != null)
					fromPort.Flowing = onoff;
				if (toPort != null)
					toPort.Flowing = onoff;
			}
		}

		/// <summary>
		/// Updates the labels and turns the status values into a QSMFlowBits mask for FlowPath; for
		/// example rate 0.5, comp {50, 0, 0, 50}, ssv[3] 4 and toSystem true give 0x01 | 0x20 |
		/// 0x80 = 0xA1, meaning path A, path D4 and the outlet.
		/// </summary>
		public void ShowFlow(float rate, float[] comp, int[] ssv, bool toSystem)
		{
			flowRateLabel.Text = string.Format("{0:F2}{1}", rate, Resources.GetString("AcquityQSMSchematic_FlowUnits"));
			percentALabel.Text = string.Format("{0:F1} %", comp[0]);
			percentBLabel.Text = string.Format("{0:F1} %", comp[1]);
			percentCLabel.Text = string.Format("{0:F1} %", comp[2]);
			percentDLabel.Text = string.Format("{0:F1} %", comp[3]);

			// Shows the position as received, so a missing valve position reads "D255".
			ssvDLabel.Text = "D" + ssv[3].ToString();

			int fp = (int)QSMFlowPath.Off;
			// With a zero or negative rate the mask stays 0 and HasFlow is false, even if some
			// composition is nonzero.
			if (rate > 0)
			{
				if (comp[0] > 0)
					fp |= (int)QSMFlowBits.A;
				if (comp[1] > 0)
					fp |= (int)QSMFlowBits.B;
				if (comp[2] > 0)
					fp |= (int)QSMFlowBits.C;
				if (comp[3] > 0)
				{
					// Positions outside 1 to 6 add no D path.
					switch (ssv[3])
					{
						case 1: fp |= (int)QSMFlowBits.D1; break;
						case 2: fp |= (int)QSMFlowBits.D2; break;
						case 3: fp |= (int)QSMFlowBits.D3; break;
						case 4: fp |= (int)QSMFlowBits.D4; break;
						case 5: fp |= (int)QSMFlowBits.D5; break;
						case 6: fp |= (int)QSMFlowBits.D6; break;
					}
				}

				// Any positive rate routes to exactly one of System or Waste, and HasFlow follows
				// that choice.
				HasFlow = toSystem;
				if (toSystem)
					fp |= (int)QSMFlowBits.System;
				else
					fp |= (int)QSMFlowBits.Waste;
			}
			else
				HasFlow = false;
			FlowPath = fp;
		}

		public bool SweepSSV()
		{
			// The mask has no Waste bit, so the FlowPath setter turns the waste link off and the
			// next line turns it back on.
			FlowPath = (int)QSMFlowBits.D3;
            SetWasteFlow(true);
			SetOutletFlow(false);
			return true;
		}

		public bool ColumnStore()
		{
			// Each column routine shows a fixed solvent mix flowing to the outlet; the mask
			// carries no System bit, so the outlet is switched on afterwards.
			FlowPath = (int)(QSMFlowBits.A | QSMFlowBits.B);
			SetWasteFlow(false);
			SetOutletFlow(true);
			return true;
		}

		public bool ColumnReactivate()
		{
			// 0x02 | 0x04 | 0x28 = 0x2E, which the FlowPath setter decodes to paths B, C and D5.
			FlowPath = (int)(QSMFlowBits.B | QSMFlowBits.C | QSMFlowBits.D5);
			SetWasteFlow(false);
			SetOutletFlow(true);
			return true;
		}

		public bool ColumnEquil()
		{
			FlowPath = (int)(QSMFlowBits.A | QSMFlowBits.C);
			SetWasteFlow(false);
			SetOutletFlow(true);
			return true;
		}

		public bool WantsDetector
		{
			get
			{
				return false;
			}
			set
			{
				
			}
		}
		
		/// <summary>
		/// Returns a fresh array on each read in a fixed order; entries are null until the
		/// FlowModule getter has created the labels.
		/// </summary>
		public AMTLabel[] Labels {

			get
			{
				AMTLabel[] list = new AMTLabel[7];

				int i = 0;
				list[i++] = ventValveLabel;
				list[i++] = flowRateLabel;
				list[i++] = percentALabel;
				list[i++] = percentBLabel;
				list[i++] = percentCLabel;
				list[i++] = percentDLabel;
				list[i++] = ssvDLabel;

				return list;
			}
		}

		#endregion
	}

	/// <summary>
	/// Bottle node that keeps the settings key for its solvent, used to show the saved solvent name
	/// as a tooltip.
	/// </summary>
	public class SolventMultiPortNode : MultiPortNode
	{
		private int solvent = 0;
		private int ssv = 0;
		private SolventCatalog cat = new SolventCatalog();
		private string label = "";

		public SolventMultiPortNode(IAMTInstrument i, string s, int solventIndex, int ssvIndex) :
			base(i, s)
		{
			solvent = solventIndex;
			ssv = ssvIndex;
			cat.Load(false);
			
			// The instrument comes from the node's user object and is cast to QSMFormManager; its
			// id keys both the remote lookup and the settings label.
			AMTUserInfo uinfo = (AMTUserInfo)UserObject;
			QSMFormManager f = (QSMFormManager)uinfo.Instrument;
			string serial = f.InstrumentId;
			Talrelor.ACQUITY.Remote.AutomationSolvent[] aslist = null;
			Talrelor.ACQUITY.Remote.IRemoteQSM rq = Globals.GetRemoteInstrument<CachedRemoteQSMAdapter>(serial) as Talrelor.ACQUITY.Remote.IRemoteQSM;
			if (rq != null)
				aslist = ((Talrelor.ACQUITY.Remote.IAutomationBase)rq).Solvents;
			// Without a remote instrument or its solvent list, falls back to four solvents with
			// one, one, one and six selections, matching the diagram's bottles.
			if (aslist == null)
			{
				aslist = new Talrelor.ACQUITY.Remote.AutomationSolvent[4];
				for (int c = 0; c < 4; c++)
				{
					string l = string.Format("{0}", (char)('A' + c));
					aslist[c] = new Talrelor.ACQUITY.Remote.AutomationSolvent(l, serial,
						((c == 3) ? 6 : 1));
				}
			}
			// The key is the serial, an underscore and the solvent label, plus the one-based valve
			// position when the solvent has a selection valve with more than one position; ssv
			// index 2 makes the key end in the label followed by 3.
			if ((aslist[solvent].HasSSV) && (aslist[solvent].Selections > 1))
				label = serial + "_" + aslist[solvent].Label + (ssv + 1).ToString();
			else
				label = serial + "_" + aslist[solvent].Label;
		}

	// GoNode
		public override bool OnEnterLeave(GoObject from, GoObject to, GoView view)
		{
			// Acts only when the pointer moves onto a bottle node; the tooltip set on that node
			// comes from this node's key, looked up as a solvent id and then resolved to a name in
			// the catalog.
			if (to is SolventMultiPortNode)
			{
				string name = "";
				
				// A negative solvent index leaves the tooltip empty.
				if (solvent >= 0)
				{
					string id = AutomationSettings.LoadSystemSetting("Solvents", label);
					name = cat.GetSolventNameById(id);
				}
				((MultiPortNode)to).ToolTipText = name;
			}
			return base.OnEnterLeave (from, to, view);
		}
	}

}
