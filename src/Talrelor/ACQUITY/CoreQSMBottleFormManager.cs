/*
 * Supplies the solvent-bottle picture as a minimal IFormManager. Every member other than Image,
 * InstrumentId and Initialize returns an empty value or does nothing. The picture is one static
 * instance shared by all managers and created on the first read of Image; SetBottleLabels updates
 * its labels without needing a manager instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Form manager that supplies the solvent bottle image
    /// </summary>
    internal class CoreQSMBottleFormManager : IFormManager
    {
        /// <summary>
        /// Stays "Bottles" until Initialize supplies an id.
        /// </summary>
        private string instrumentId = "Bottles";
        private static CoreQSMBottleInstrumentImage instrumentImage = null;

        public static void SetBottleLabels(  string solventA, string solventB, string solventC, string solventD)
        {
            // The call has no effect until Image has been read once; after that, the A and B names
            // are passed to the shared picture.
            if (instrumentImage != null)
            {
                instrumentImage.SetSolventLabels( solventA, solventB);
            }
        }

        public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
        {
            instrumentId = instId;
        }


        public void RegisterCallbacks(ConsoleTreeView navigatorTree)
        {


        }

        public TreeNode GetSubSystemNavigatorNode(string configuration)
        {
            return null;
        }

        public void LoadForms()
        {


        }

        public string TopFormNodeName
        {
            get
            {
                return string.Empty;
            }
        }

        public bool UseLongName
        {
            set
            {
            }
        }

        public void ShowForm(string formName)
        {

        }

        public string[] AdditionalForms
        {
            get
            {
                return null;
            }
        }

        public void SetSystemToolBar(ConsoleToolBar toolBar)
        {
        }

        public void SetSystemMenu(Crownwood.DotNetMagic.Menus.MenuControl systemMenu)
        {


        }

        public void UpdateSystemGui()
        {
        }


        public bool XmlToText(string xmlIn, out string textOut)
        {
            // Always succeeds, with empty text.
            textOut = string.Empty;
            return true;
        }

        public UserControl ControlPanel
        {
            get
            {
                return null;
            }
        }

        public UserControl StatusControl
        {
            get
            {
                return null;
            }
        }

        public ICounterControl[] CounterControls
        {
            get
            {
                return null;
            }
        }

        public IInstrumentBase Instrument
        {
            get
            {
                return null;
            }
        }

        public InstrumentImage Image
        {
            get
            {
                // Created once for all instances, so labels set through any manager show in every
                // manager's picture.
                if (instrumentImage == null)
                {
                    instrumentImage = new CoreQSMBottleInstrumentImage("QSMBottles");
                }

                return instrumentImage;
            }
        }

        public string InstrumentId
        {
            get
            {
                return instrumentId;
            }
        }
    }

}
