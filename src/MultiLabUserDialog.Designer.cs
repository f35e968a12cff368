using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MultiLabUser
{
    partial class MultiLabUserDialog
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiLabUserDialog));
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(-5, 115);
            this.OKButton.Margin = new System.Windows.Forms.Padding(0);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "&OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // MultiLabUserDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 155);
            this.Controls.Add(this.OKButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiLabUserDialog";
            this.Text = "Caption";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MultiLabUserDialog_KeyUp);
            this.ResumeLayout(false);

        }
        #endregion

        #region Membervariables
        public System.Windows.Forms.Button OKButton;
        #endregion
    }
}
