using System.Windows.Forms;

namespace MultiLabUser
{
    partial class InputBoxDialog
    {
        #region Windows Form-Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBoxDialog));
            this.PromptLabel = new System.Windows.Forms.Label();
            this.InputTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // PromptLabel
            // 
            resources.ApplyResources(this.PromptLabel, "PromptLabel");
            this.PromptLabel.Name = "PromptLabel";
            // 
            // InputTextBox
            // 
            resources.ApplyResources(this.InputTextBox, "InputTextBox");
            this.InputTextBox.Name = "InputTextBox";
            // 
            // InputBoxDialog
            // 
            this.AcceptButton = this.OKButton;
            this.Controls.Add(this.PromptLabel);
            this.Controls.Add(this.InputTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InputBoxDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Membervariables
        private Label PromptLabel;
        private TextBox InputTextBox;
        #endregion
    }
}
