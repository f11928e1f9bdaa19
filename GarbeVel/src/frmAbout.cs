using System;
using System.Windows.Forms;

namespace GarbeVel
{
    public partial class frmAbout : Form
    {
        /// <summary>
        /// Created as a public so it can be set in frmMain and both
        /// the frmMain and frmAbout display can show the same version
        /// number.
        /// </summary>
        public static string s_App_Version;

        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load the page by setting items that need to be calculated
        /// at load time.
        /// </summary>
        private void frmAbout_Load(object sender, EventArgs e)
        {
            // s_App_Version is static and must be set before this window opens. If it is not, both
            // version labels show blank.
            labelVersionValue.Text = s_App_Version;


            // Each module reports its own version through a new instance. The constructor of every
            // interface runs each time this window loads. The designer text in the version labels
            // is only a placeholder until this code replaces it.
            string s_Version_BosonCE_Interface_Common = (new BosonCommonInterface()).GetVersionString();
            string s_Version_BosonCE_Interface_BosonStandard = (new BosonStandard_AcceptInputFile()).GetVersionString();
            string s_Version_BosonCE_Interface_BadgerBeacon = (new BadgerBeacon_AcceptInputFile()).GetVersionString();
            string s_Version_BosonCE_Interface_CalteRix = (new CalteRix_AcceptInputFile()).GetVersionString();

            labelVersionGarbeVel.Text = s_App_Version;
            labelVersionBosonCEInterfaceCommon.Text = s_Version_BosonCE_Interface_Common;
            labelVersionBosonCEInterfaceBosonStandard.Text = s_Version_BosonCE_Interface_BosonStandard;
            labelVersionBosonCEInterfaceBadgerBeacon.Text = s_Version_BosonCE_Interface_BadgerBeacon;
            labelVersionBosonCEInterfaceCalteRix.Text = s_Version_BosonCE_Interface_CalteRix;

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
