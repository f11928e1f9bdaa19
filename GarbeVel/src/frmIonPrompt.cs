using System.Windows.Forms;

namespace GarbeVel
{
    /// <summary>
    /// The kinds of prompt frmIonPrompt shows.
    /// </summary>
    public enum ePromptFT
    {
        /// <summary>A message and OK.</summary>
        ePromptFT_Notification,
        /// <summary>A message, a text box and OK; the text lands in s_TextBoxText.</summary>
        ePromptFT_TextBox,
        /// <summary>A question answered Yes or No into dlg_Result.</summary>
        ePromptFT_AreYouSure
    }

    /// <summary>
    /// A prompt that one instance can show several times with different values: every value is put
    /// on the form as it is set, so each showing shows the current ones.
    /// </summary>
    public partial class frmIonPrompt : Form
    {
        private ePromptFT e_PromptFormType = ePromptFT.ePromptFT_Notification;

        public frmIonPrompt()
        {
            InitializeComponent();
            PromptFormType = ePromptFT.ePromptFT_Notification;
        }

        /// <summary>
        /// The answer to the last showing: OK, Yes or No, or Cancel when closed by the title bar.
        /// </summary>
        public DialogResult dlg_Result
        {
            get { return DialogResult; }
        }

        public ePromptFT PromptFormType
        {
            get { return e_PromptFormType; }
            set
            {
                e_PromptFormType = value;
                textBoxPrompt.Visible = value == ePromptFT.ePromptFT_TextBox;
                buttonOK.Visible = value != ePromptFT.ePromptFT_AreYouSure;
                buttonYes.Visible = value == ePromptFT.ePromptFT_AreYouSure;
                buttonNo.Visible = value == ePromptFT.ePromptFT_AreYouSure;
                AcceptButton = buttonOK.Visible ? buttonOK : buttonYes;
            }
        }

        public string s_FormTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public string s_Prompt
        {
            get { return labelPrompt.Text; }
            set { labelPrompt.Text = value; }
        }

        public string s_Explain
        {
            get { return labelExplain.Text; }
            set { labelExplain.Text = value; }
        }

        public string s_TextBoxText
        {
            get { return textBoxPrompt.Text; }
            set { textBoxPrompt.Text = value; }
        }

        public void ClearTextBoxText()
        {
            textBoxPrompt.Clear();
        }
    }
}
