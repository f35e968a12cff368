using System.Windows.Forms;

namespace MultiLabUser
{
    partial class AdminForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminForm));
            this.InfoLabel = new System.Windows.Forms.Label();
            this.PortTextBox = new System.Windows.Forms.TextBox();
            this.BaudrateTextBox = new System.Windows.Forms.TextBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.UserAccountButton = new System.Windows.Forms.Button();
            this.SensorNameButton = new System.Windows.Forms.Button();
            this.StartToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // InfoLabel
            // 
            resources.ApplyResources(this.InfoLabel, "InfoLabel");
            this.InfoLabel.Name = "InfoLabel";
            // 
            // PortTextBox
            // 
            resources.ApplyResources(this.PortTextBox, "PortTextBox");
            this.PortTextBox.Name = "PortTextBox";
            this.PortTextBox.ReadOnly = true;
            this.PortTextBox.TabStop = false;
            // 
            // BaudrateTextBox
            // 
            resources.ApplyResources(this.BaudrateTextBox, "BaudrateTextBox");
            this.BaudrateTextBox.Name = "BaudrateTextBox";
            this.BaudrateTextBox.ReadOnly = true;
            this.BaudrateTextBox.TabStop = false;
            // 
            // StartButton
            // 
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartSearch);
            // 
            // UserAccountButton
            // 
            resources.ApplyResources(this.UserAccountButton, "UserAccountButton");
            this.UserAccountButton.Enabled = false;
            this.UserAccountButton.Name = "UserAccountButton";
            this.UserAccountButton.UseVisualStyleBackColor = true;
            this.UserAccountButton.Click += new System.EventHandler(this.UserAccountButton_Click);
            // 
            // SensorNameButton
            // 
            resources.ApplyResources(this.SensorNameButton, "SensorNameButton");
            this.SensorNameButton.Enabled = false;
            this.SensorNameButton.Name = "SensorNameButton";
            this.SensorNameButton.UseVisualStyleBackColor = true;
            this.SensorNameButton.Click += new System.EventHandler(this.SensorNameButton_Click);
            // 
            // AdminForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.InfoLabel);
            this.Controls.Add(this.PortTextBox);
            this.Controls.Add(this.BaudrateTextBox);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.UserAccountButton);
            this.Controls.Add(this.SensorNameButton);
            this.MaximizeBox = false;
            this.Name = "AdminForm";
            this.Shown += new System.EventHandler(this.StartSearch);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Membervariables
        private Label InfoLabel;
        public TextBox PortTextBox;
        public TextBox BaudrateTextBox;
        public Button StartButton;
        public Button UserAccountButton;
        public Button SensorNameButton;
        private ToolTip StartToolTip;
        #endregion
    }
}
