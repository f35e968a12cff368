namespace MultiLabUser
{
    partial class WorksheetUserAccount
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button KeyUpButton;
        private System.Windows.Forms.Button KeyDownButton;
        public System.Windows.Forms.DataGridView UserDataGridView;
        private System.Windows.Forms.ToolStripButton SendListButton;
        private System.Windows.Forms.ToolStripButton ExchangePwButton;
        private System.Windows.Forms.ToolStripButton DeactiveButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Password;
        private System.Windows.Forms.DataGridViewTextBoxColumn Profile;
        private System.Windows.Forms.ToolStrip ListToolStrip;
        private System.Windows.Forms.ToolStripButton ActiveButton;
        private System.Windows.Forms.ToolTip KeyUpToolTip;
        private System.Windows.Forms.ToolTip KeyDownToolTip;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.ToolTip DeleteToolTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox UserAccountGroupBox;
        private System.Windows.Forms.SplitContainer ProfileHeadSplitContainer;
        private System.Windows.Forms.SplitContainer ProfileSplitContainer;
        private System.Windows.Forms.TextBox Col1HeadTextBox;
        private System.Windows.Forms.TextBox Col2HeadTextBox;
        private System.Windows.Forms.TextBox Col1TextBox;
        private System.Windows.Forms.TextBox Col2TextBox;
        public System.Windows.Forms.ToolStripProgressBar TransferProgressBar;
        private System.Windows.Forms.StatusStrip statusStrip1;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorksheetUserAccount));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ProfileHeadSplitContainer = new System.Windows.Forms.SplitContainer();
            this.Col1HeadTextBox = new System.Windows.Forms.TextBox();
            this.Col2HeadTextBox = new System.Windows.Forms.TextBox();
            this.ProfileSplitContainer = new System.Windows.Forms.SplitContainer();
            this.Col1TextBox = new System.Windows.Forms.TextBox();
            this.Col2TextBox = new System.Windows.Forms.TextBox();
            this.UserDataGridView = new System.Windows.Forms.DataGridView();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Profile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeyDownButton = new System.Windows.Forms.Button();
            this.KeyUpButton = new System.Windows.Forms.Button();
            this.ListToolStrip = new System.Windows.Forms.ToolStrip();
            this.SendListButton = new System.Windows.Forms.ToolStripButton();
            this.ActiveButton = new System.Windows.Forms.ToolStripButton();
            this.DeactiveButton = new System.Windows.Forms.ToolStripButton();
            this.ExchangePwButton = new System.Windows.Forms.ToolStripButton();
            this.KeyUpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DeleteButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.KeyDownToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DeleteToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.UserAccountGroupBox = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TransferProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.ProfileHeadSplitContainer.Panel1.SuspendLayout();
            this.ProfileHeadSplitContainer.Panel2.SuspendLayout();
            this.ProfileHeadSplitContainer.SuspendLayout();
            this.ProfileSplitContainer.Panel1.SuspendLayout();
            this.ProfileSplitContainer.Panel2.SuspendLayout();
            this.ProfileSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserDataGridView)).BeginInit();
            this.ListToolStrip.SuspendLayout();
            this.UserAccountGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProfileHeadSplitContainer
            // 
            resources.ApplyResources(this.ProfileHeadSplitContainer, "ProfileHeadSplitContainer");
            this.ProfileHeadSplitContainer.Name = "ProfileHeadSplitContainer";
            // 
            // ProfileHeadSplitContainer.Panel1
            // 
            this.ProfileHeadSplitContainer.Panel1.Controls.Add(this.Col1HeadTextBox);
            // 
            // ProfileHeadSplitContainer.Panel2
            // 
            this.ProfileHeadSplitContainer.Panel2.Controls.Add(this.Col2HeadTextBox);
            // 
            // Col1HeadTextBox
            // 
            this.Col1HeadTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Col1HeadTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Col1HeadTextBox.CausesValidation = false;
            resources.ApplyResources(this.Col1HeadTextBox, "Col1HeadTextBox");
            this.Col1HeadTextBox.Name = "Col1HeadTextBox";
            this.Col1HeadTextBox.ReadOnly = true;
            this.Col1HeadTextBox.TabStop = false;
            // 
            // Col2HeadTextBox
            // 
            this.Col2HeadTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Col2HeadTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Col2HeadTextBox.CausesValidation = false;
            resources.ApplyResources(this.Col2HeadTextBox, "Col2HeadTextBox");
            this.Col2HeadTextBox.Name = "Col2HeadTextBox";
            this.Col2HeadTextBox.ReadOnly = true;
            this.Col2HeadTextBox.TabStop = false;
            // 
            // ProfileSplitContainer
            // 
            resources.ApplyResources(this.ProfileSplitContainer, "ProfileSplitContainer");
            this.ProfileSplitContainer.Name = "ProfileSplitContainer";
            // 
            // ProfileSplitContainer.Panel1
            // 
            this.ProfileSplitContainer.Panel1.Controls.Add(this.Col1TextBox);
            // 
            // ProfileSplitContainer.Panel2
            // 
            this.ProfileSplitContainer.Panel2.Controls.Add(this.Col2TextBox);
            // 
            // Col1TextBox
            // 
            this.Col1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.Col1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Col1TextBox, "Col1TextBox");
            this.Col1TextBox.Name = "Col1TextBox";
            this.Col1TextBox.ReadOnly = true;
            this.Col1TextBox.TabStop = false;
            // 
            // Col2TextBox
            // 
            this.Col2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.Col2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Col2TextBox, "Col2TextBox");
            this.Col2TextBox.Name = "Col2TextBox";
            this.Col2TextBox.ReadOnly = true;
            this.Col2TextBox.TabStop = false;
            // 
            // UserDataGridView
            // 
            this.UserDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.UserDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.UserDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.UserDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.UserDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserName,
            this.Password,
            this.Profile});
            this.UserDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            resources.ApplyResources(this.UserDataGridView, "UserDataGridView");
            this.UserDataGridView.MultiSelect = false;
            this.UserDataGridView.Name = "UserDataGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.UserDataGridView.RowTemplate.Height = 30;
            this.UserDataGridView.ShowEditingIcon = false;
            this.UserDataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.UserDataGridView_UserDeletingRow);
            this.UserDataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.UserDataGridView_UserAddedRow);
            this.UserDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.UserDataGridView_CellFormatting);
            this.UserDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserDataGridView_CellEndEdit);
            this.UserDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserDataGridView_CellContentClick);
            this.UserDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.UserDataGridView_EditingControlShowing);
            this.UserDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.UserDataGridView_Paint);
            this.UserDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserDataGridView_KeyDown);
            this.UserDataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.UserDataGridView_CellEnter);
            this.UserDataGridView.SelectionChanged += new System.EventHandler(this.UserDataGridView_SelectionChanged);
            this.UserDataGridView.VisibleChanged += new System.EventHandler(this.UserDataGridView_VisibleChanged);
            // 
            // UserName
            // 
            this.UserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.UserName, "UserName");
            this.UserName.MaxInputLength = 15;
            this.UserName.Name = "UserName";
            this.UserName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Password
            // 
            this.Password.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Password.FalseValue = false;
            this.Password.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.Password, "Password");
            this.Password.IndeterminateValue = WinFormStrings.T_MsgWrongDevice;
            this.Password.Name = "Password";
            this.Password.ReadOnly = true;
            this.Password.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Password.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Password.TrueValue = true;
            // 
            // Profile
            // 
            this.Profile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Profile.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Profile, "Profile");
            this.Profile.MaxInputLength = 1;
            this.Profile.Name = "Profile";
            this.Profile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Profile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // KeyDownButton
            // 
            this.KeyDownButton.AutoEllipsis = true;
            this.KeyDownButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.KeyDownButton, "KeyDownButton");
            this.KeyDownButton.Name = "KeyDownButton";
            this.KeyDownButton.UseVisualStyleBackColor = true;
            this.KeyDownButton.MouseLeave += new System.EventHandler(this.KeyDownButton_MouseLeave);
            this.KeyDownButton.Click += new System.EventHandler(this.KeyDownButton_Click);
            // 
            // KeyUpButton
            // 
            this.KeyUpButton.AutoEllipsis = true;
            this.KeyUpButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.KeyUpButton, "KeyUpButton");
            this.KeyUpButton.Name = "KeyUpButton";
            this.KeyUpButton.UseVisualStyleBackColor = true;
            this.KeyUpButton.MouseLeave += new System.EventHandler(this.KeyUpButton_MouseLeave);
            this.KeyUpButton.Click += new System.EventHandler(this.KeyUpButton_Click);
            // 
            // ListToolStrip
            // 
            resources.ApplyResources(this.ListToolStrip, "ListToolStrip");
            this.ListToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ListToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ListToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SendListButton,
            this.ActiveButton,
            this.DeactiveButton,
            this.ExchangePwButton});
            this.ListToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ListToolStrip.Name = "ListToolStrip";
            this.ListToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // SendListButton
            // 
            resources.ApplyResources(this.SendListButton, "SendListButton");
            this.SendListButton.Name = "SendListButton";
            this.SendListButton.Click += new System.EventHandler(this.SendListButton_Click);
            // 
            // ActiveButton
            // 
            resources.ApplyResources(this.ActiveButton, "ActiveButton");
            this.ActiveButton.Name = "ActiveButton";
            this.ActiveButton.Click += new System.EventHandler(this.ActiveButton_Click);
            // 
            // DeactiveButton
            // 
            resources.ApplyResources(this.DeactiveButton, "DeactiveButton");
            this.DeactiveButton.Name = "DeactiveButton";
            this.DeactiveButton.Click += new System.EventHandler(this.DeactiveButton_Click);
            // 
            // ExchangePwButton
            // 
            resources.ApplyResources(this.ExchangePwButton, "ExchangePwButton");
            this.ExchangePwButton.Name = "ExchangePwButton";
            this.ExchangePwButton.Click += new System.EventHandler(this.ExchangePwButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.AutoEllipsis = true;
            this.DeleteButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.MouseLeave += new System.EventHandler(this.DeleteButton_MouseLeave);
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UserAccountGroupBox
            // 
            this.UserAccountGroupBox.Controls.Add(this.ListToolStrip);
            this.UserAccountGroupBox.Controls.Add(this.ProfileHeadSplitContainer);
            this.UserAccountGroupBox.Controls.Add(this.ProfileSplitContainer);
            this.UserAccountGroupBox.Controls.Add(this.UserDataGridView);
            this.UserAccountGroupBox.Controls.Add(this.KeyUpButton);
            this.UserAccountGroupBox.Controls.Add(this.KeyDownButton);
            this.UserAccountGroupBox.Controls.Add(this.DeleteButton);
            resources.ApplyResources(this.UserAccountGroupBox, "UserAccountGroupBox");
            this.UserAccountGroupBox.Name = "UserAccountGroupBox";
            this.UserAccountGroupBox.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TransferProgressBar});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // TransferProgressBar
            // 
            this.TransferProgressBar.Name = "TransferProgressBar";
            resources.ApplyResources(this.TransferProgressBar, "TransferProgressBar");
            this.TransferProgressBar.Step = 1;
            // 
            // WorksheetUserAccount
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UserAccountGroupBox);
            this.Name = "WorksheetUserAccount";
            this.Shown += new System.EventHandler(this.WorksheetUserAccount_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WorksheetUserAccount_FormClosed);
            this.Controls.SetChildIndex(this.UserAccountGroupBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            this.ProfileHeadSplitContainer.Panel1.ResumeLayout(false);
            this.ProfileHeadSplitContainer.Panel1.PerformLayout();
            this.ProfileHeadSplitContainer.Panel2.ResumeLayout(false);
            this.ProfileHeadSplitContainer.Panel2.PerformLayout();
            this.ProfileHeadSplitContainer.ResumeLayout(false);
            this.ProfileSplitContainer.Panel1.ResumeLayout(false);
            this.ProfileSplitContainer.Panel1.PerformLayout();
            this.ProfileSplitContainer.Panel2.ResumeLayout(false);
            this.ProfileSplitContainer.Panel2.PerformLayout();
            this.ProfileSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserDataGridView)).EndInit();
            this.ListToolStrip.ResumeLayout(false);
            this.ListToolStrip.PerformLayout();
            this.UserAccountGroupBox.ResumeLayout(false);
            this.UserAccountGroupBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
