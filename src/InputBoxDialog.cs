using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class InputBoxDialog : MultiLabUserDialog
    {
        #region Constructs
        public InputBoxDialog(Form owner)
        {
            InitializeComponent();
            Owner = owner;
        }
        #endregion

        #region Properties
        public string FormPrompt { get { return PromptLabel.Text; } set { PromptLabel.Text = value; } }
        public string FormCaption { get { return Text; } set { Text = value; } }
        public string DefaultValue { get { return InputTextBox.Text; } set { InputTextBox.Text = value; } }
        public string InputResponse { get { return InputTextBox.Text; } }
        #endregion
    }
}
