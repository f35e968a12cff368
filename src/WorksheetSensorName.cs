/*
 * A dialog for renaming the sensors on up to three device channels and writing the new names, or
 * restoring the original ones, over a serial port. ViewWorksheetSensorName fetches entries through
 * CDataTranfer.AskForSensorname and drops any with a wrong-sensor code. It fills one grid row per
 * remaining entry, builds a channel bitmask and shows the form modally. Edits in the current-name
 * column update MyList and set a change flag for that row. Apply and Reset open
 * SensorNameStoreDialog, and its Tag is the channel mask that SendToDevice walks. SendToDevice
 * then performs a handshake, writes each qualifying entry, sends a closing command and lets
 * DelayTimer close the form.
 */
namespace MultiLabUser
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ValvaNia;
    
    public class WorksheetSensorName : MultiLabUser.FrameForm
    {
        
        /// <summary>
        /// Holds one entry per grid row, in the same order, because rejected entries are removed
        /// before a row is added. CellEndEdit, CellEnter and SendToDevice therefore use a grid row
        /// index directly as a list index.
        /// </summary>
        public System.Collections.Generic.List<WorksheetSensorName.CSensorName> MyList;
        
        /// <summary>
        /// Channel bitmask built in WorksheetSensorNameActivate: bit 0 is channel 1 or any channel
        /// other than 2 or 3, bit 1 is channel 2, bit 2 is channel 3. For example, entries on
        /// channels 1 and 3 give 5.
        /// </summary>
        private uint _UsedChn;
        
        private string _ApplyDlgText;
        
        private string _ResetDlgText;
        
        /// <summary>
        /// Change flags indexed by list and row position, not by channel number. CellEndEdit sets
        /// them and SendToDevice reads them. The list always holds three items, so no more than
        /// three rows can be flagged.
        /// </summary>
        private System.Collections.Generic.List<bool> _ChgIsOn;
        
        public MultiLabUser.InputPasswordDelegate InputNewPassword;
        
        /// <summary>
        /// Created with the form. Calling PutCommand on it raises OnCommandEvent to whoever
        /// subscribed.
        /// </summary>
        public MultiLabUser.WorksheetSensorName.CPutCommand CommandHandler = new MultiLabUser.WorksheetSensorName.CPutCommand();
        
        private System.ComponentModel.IContainer components;
        
        public System.Windows.Forms.DataGridView SensorNameGridView;
        
        private System.Windows.Forms.GroupBox SensorNameGroupBox;
        
        private System.Windows.Forms.StatusStrip statusStrip1;
        
        private System.Windows.Forms.ToolStripProgressBar TransferProgressBar;
        
        private System.Windows.Forms.ToolStrip NameToolStrip;
        
        private System.Windows.Forms.Label ChannelInfoLabel;
        
        private System.Windows.Forms.PictureBox Channel1PictureBox;
        
        private System.Windows.Forms.PictureBox Channel2PictureBox;
        
        private System.Windows.Forms.PictureBox Channel3PictureBox;
        
        private System.Windows.Forms.ToolStripButton ApplyToolStripButton;
        
        private System.Windows.Forms.ToolStripButton ResetToolStripButton;
        
        private System.Windows.Forms.ToolStripProgressBar ExchgToolStripProgressBar;
        
        private System.Windows.Forms.Timer DelayTimer;
        
        private System.Windows.Forms.Timer ProgressBarTimer;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Channel;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentName;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn OriginalName;
        
        /// <summary>
        /// SetControlTexts has to run after InitializeComponent because it reads the designer text
        /// of ChannelInfoLabel and sets the column headers.
        /// </summary>
        public WorksheetSensorName() {
            this.InitializeComponent();
            this.SetControlTexts();
            this._ChgIsOn = new System.Collections.Generic.List<bool>(3);
            for (int i = 0; i < 3; i = (i + 1)) {
                this._ChgIsOn.Add(false);
            }
            // The language menu items come from the base form; picking any of them reapplies the
            // localized texts through SetControlTexts.
            this.MiDeutsch.Click += new System.EventHandler(this.MyChangeLanguage_Click);
            this.MiEnglish.Click += new System.EventHandler(this.MyChangeLanguage_Click);
            this.MiFrance.Click += new System.EventHandler(this.MyChangeLanguage_Click);
            this.MiSpain.Click += new System.EventHandler(this.MyChangeLanguage_Click);
        }
        
        /// <summary>
        /// Writes into the last grid row, so the caller has to add a row first. The original-name
        /// cell is made read-only per cell as well.
        /// </summary>
        private void AddSensorNameToGrid(CSensorName ActName) {
            this.SensorNameGridView.Rows[(this.SensorNameGridView.Rows.Count - 1)].Cells[0].Value = ActName.Channel;
            this.SensorNameGridView.Rows[(this.SensorNameGridView.Rows.Count - 1)].Cells[1].Value = ActName.Current;
            this.SensorNameGridView.Rows[(this.SensorNameGridView.Rows.Count - 1)].Cells[2].Value = ActName.Original;
            this.SensorNameGridView.Rows[(this.SensorNameGridView.Rows.Count - 1)].Cells[2].ReadOnly = true;
        }
        
        /// <summary>
        /// Returns true only when at least one entry is left after entries coded
        /// ERR_FalseSensConnect are reported and removed. Each kept entry gets a grid row and sets
        /// its bit in _UsedChn.
        /// </summary>
        private bool WorksheetSensorNameActivate() {
            bool ret = false;
            this.MyList = new System.Collections.Generic.List<CSensorName>();
            CDataTranfer.AskForSensorname(ref this.MyList);
            if ((0 < this.MyList.Count)) {
                for (int i = 0; (i < this.MyList.Count); i = (i + 1)) {
                    if ((CSensorName.ERR_FalseSensConnect == this.MyList[i].Code)) {
                        string TextBoxMsg = string.Format(Program.e_Resource.GetString("T_MsgBoxWrongSensor"), this.MyList[i].Channel.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        string MsgTitle = Program.e_Resource.GetString("T_MsgBoxError");
                        MessageBox.Show(TextBoxMsg, MsgTitle, MessageBoxButtons.OK);
                        this.MyList.RemoveAt(i);
                        // Stepping back keeps the element that shifted into slot i from being
                        // skipped. For example, with entries on channels 1, 2 (wrong sensor) and
                        // 3, removing index 1 sets i to 0, and the loop then visits index 1, which
                        // now holds channel 3.
                        i = (i - 1);
                        continue;
                    }
                    this.SensorNameGridView.Rows.Add(1);
                    this.AddSensorNameToGrid(this.MyList[i]);
                    switch (this.MyList[i].Channel) {
                        case 2:
                            this._UsedChn = (this._UsedChn | 2);
                            break;
                        case 3:
                            this._UsedChn = (this._UsedChn | 4);
                            break;
                        default:
                            this._UsedChn = (this._UsedChn | 1);
                            break;
                    }
                }
                // If every entry was removed, the list is empty here and the method returns false,
                // so no dialog is shown.
                ret = (0 < this.MyList.Count);
            }
            return ret;
        }
        
        /// <summary>
        /// Shows the form modally and disposes it after it closes, but only when entries were
        /// loaded. Otherwise it closes the form and returns false so the caller knows nothing was
        /// shown.
        /// </summary>
        public bool ViewWorksheetSensorName() {
            bool CanShowDlg = true;
            if (this.WorksheetSensorNameActivate()) {
                this.ShowDialog();
                this.Dispose(true);
            }
            else {
                CanShowDlg = false;
                this.Close();
            }
            return CanShowDlg;
        }
        
        private void SetControlTexts() {
            this.Text = Program.e_Resource.GetString("T_ExchgSensName");
            this.Channel.HeaderText = Program.e_Resource.GetString("T_Channel");
            this.CurrentName.HeaderText = Program.e_Resource.GetString("T_CurrentName");
            this.OriginalName.HeaderText = Program.e_Resource.GetString("T_OriginalName");
            this.ApplyToolStripButton.Text = ("    " + Program.e_Resource.GetString("T_Transmit"));
            this.ApplyToolStripButton.ToolTipText = Program.e_Resource.GetString("T_TipTransmitSensor");
            this.ResetToolStripButton.Text = ("    " + Program.e_Resource.GetString("T_Reset"));
            this.ResetToolStripButton.ToolTipText = Program.e_Resource.GetString("T_TipResetSensor");
            this._ApplyDlgText = Program.e_Resource.GetString("T_TipTransmitSensor");
            this._ResetDlgText = Program.e_Resource.GetString("T_TipResetSensor");
            // Keeps the last character of the label, the channel digit that CellEnter writes
            // there, so a language switch preserves the shown channel. An empty label falls back
            // to "1".
            string Chn = (0 < this.ChannelInfoLabel.Text.Length) ? this.ChannelInfoLabel.Text.Substring((this.ChannelInfoLabel.Text.Length - 1)) : "1";
            this.ChannelInfoLabel.Text = (Program.e_Resource.GetString("T_Channel") + " " + Chn);
        }
        
        /// <summary>
        /// Moves the pointer to the centre of the form and sets the wait cursor. The paint handlers
        /// set the cursor back to the default.
        /// </summary>
        private void ShowWaitCursor() {
            int XPos = (this.Location.X + (this.Size.Width / 2));
            int YPos = (this.Location.Y + (this.Size.Height / 2));
            System.Windows.Forms.Cursor.Position = new System.Drawing.Point(XPos, YPos);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }
        
        private void MyChangeLanguage_Click(object sender, EventArgs e) {
            this.SetControlTexts();
        }
        
        private void WorksheetSensorName_Paint(object sender, PaintEventArgs e) {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        
        /// <summary>
        /// Bit i of Chn selects channel i+1; for example, 6 selects channels 2 and 3. For each
        /// selected channel it writes every entry on that channel whose change flag at the same
        /// list index is set. The What argument chooses alias writing or resetting.
        /// </summary>
        private void SendToDevice(uint Chn, ESensorNameStoring What) {
            CSerialCom SerCom = null;
            bool PortIsOpen = false;
            uint ChnMask = 1;
            for (int i = 0; (i < 3); i = (i + 1)) {
                uint ActChn = (Chn & (ChnMask << i));
                if ((0 < ActChn)) {
                    for (int j = 0; (j < this.MyList.Count); j = (j + 1)) {
                        if ((((i + 1) == this.MyList[j].Channel) 
                                    && this._ChgIsOn[j])) {
                            // The port is opened only when the first qualifying entry is found. If
                            // nothing qualifies, PortIsOpen stays false and the closing block at
                            // the end is skipped.
                            if ((SerCom == null)) {
                                SerCom = new ValvaNia.CSerialCom();
                            }
                            if ((PortIsOpen == false)) {
                                if ((PortIsOpen = SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))) {
                                    this.ShowWaitCursor();
                                    this.ExchgToolStripProgressBar.Visible = true;
                                    this.ExchgToolStripProgressBar.Value = 0;
                                    string TxStr = ("A.1000" + CDataTranfer.GetTerminator);
                                    int Counter = 0;
                                    string RxStr;
                                    // The handshake is sent up to three times, stopping early when
                                    // the reply is exactly "!".
                                    do {
                                        RxStr = "";
                                        SerCom.SendAndReceive(ref RxStr, TxStr, 13);
                                        Counter = (Counter + 1);
                                    }
                                    while ((RxStr.Equals("!") != true) 
                                                && (3 > Counter));
                                    this.ExchgToolStripProgressBar.PerformStep();
                                    // If no "!" came back, the port and the form are closed and
                                    // the method returns without sending the closing command.
                                    if ((RxStr.Equals("!") != true)) {
                                        SerCom.ClosePort();
                                        this.Close();
                                        return;
                                    }
                                }
                                else {
                                    this.Close();
                                    return;
                                }
                            }
                            bool OK = false;
                            switch (What) {
                                case ESensorNameStoring.Exchange:
                                    // An entry coded ERR_NoName first has its original name saved
                                    // and then receives the alias. Any failed write closes the
                                    // port and the form.
                                    if ((CSensorName.ERR_NoName == this.MyList[j].Code)) {
                                        OK = CDataTranfer.SaveOriginalSensorname(SerCom, this.MyList[j]);
                                        if ((OK == false)) {
                                            SerCom.ClosePort();
                                            this.Close();
                                            return;
                                        }
                                        else {
                                            this.ExchgToolStripProgressBar.PerformStep();
                                        }
                                    }
                                    OK = CDataTranfer.SaveAliasSensorname(SerCom, this.MyList[j]);
                                    break;
                                case ESensorNameStoring.Reset:
                                    OK = CDataTranfer.ResetSensorname(SerCom, this.MyList[j]);
                                    break;
                            }
                            if ((OK == false)) {
                                SerCom.ClosePort();
                                this.Close();
                                return;
                            }
                            else {
                                this.ExchgToolStripProgressBar.PerformStep();
                            }
                        }
                    }
                }
            }
            // Runs only if the port was opened. It sends the closing command, closes the port,
            // starts the cycling progress animation and resets the device. It then starts
            // DelayTimer, whose running state tells the button handlers not to close the form at
            // once.
            if (PortIsOpen) {
                string TxStr2 = ("A.1111" + CDataTranfer.GetTerminator);
                string RxStr2 = "";
                SerCom.SendAndReceive(ref RxStr2, TxStr2, 13);
                SerCom.ClosePort();
                this.ProgressBarTimer.Enabled = true;
                this.ProgressBarTimer.Start();
                CDataTranfer.ResetDevice();
                // With three flags this sets the bar to 15.
                this.ExchgToolStripProgressBar.Value = (5 * this._ChgIsOn.Count);
                this.DelayTimer.Enabled = true;
                this.DelayTimer.Start();
            }
        }
        
        /// <summary>
        /// Only edits in column 1, the current name, count as changes. The current cell's row index
        /// selects both the flag and the MyList entry to update.
        /// </summary>
        private void SensorNameGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            DataGridView DgvP = ((DataGridView)(sender));
            if ((1 == DgvP.CurrentCell.ColumnIndex)) {
                this._ChgIsOn[(DgvP.CurrentCell.RowIndex)] = true;
                this.MyList[(DgvP.CurrentCell.RowIndex)].Current = DgvP.CurrentCell.FormattedValue.ToString();
            }
        }
        
        /// <summary>
        /// EndEdit commits a pending cell edit first, so CellEndEdit copies it into MyList before
        /// the names are collected.
        /// </summary>
        private void ApplyToolStripButton_Click(object sender, EventArgs e) {
            this.SensorNameGridView.EndEdit();
            System.Collections.Generic.List<string> NameList = new System.Collections.Generic.List<string>();
            for (int i = 0; (i < this.MyList.Count); i = (i + 1)) {
                NameList.Add(this.MyList[i].Current);
            }
            SensorNameStoreDialog ChannelSelecter = new SensorNameStoreDialog(this._UsedChn, this._ChgIsOn, this.ApplyToolStripButton.Text.Trim(), this._ApplyDlgText, NameList);
            if ((DialogResult.OK == ChannelSelecter.ShowDialog())) {
                this.SendToDevice(System.Convert.ToUInt32(ChannelSelecter.Tag), ESensorNameStoring.Exchange);
                // If nothing was sent, or the transfer aborted, DelayTimer is not running and the
                // form closes here. Otherwise DelayTimer_Tick closes it after its interval.
                if ((this.DelayTimer.Enabled != true)) {
                    this.Close();
                }
            }
        }
        
        /// <summary>
        /// Offers the original names and sets all three flags temporarily, so every entry on a
        /// selected channel qualifies in SendToDevice.
        /// </summary>
        private void ResetToolStripButton_Click(object sender, EventArgs e) {
            this.SensorNameGridView.EndEdit();
            System.Collections.Generic.List<string> NameList = new System.Collections.Generic.List<string>();
            for (int i = 0; (i < this.MyList.Count); i = (i + 1)) {
                NameList.Add(this.MyList[i].Original);
            }
            System.Collections.Generic.List<bool> TempChgIsOn = new System.Collections.Generic.List<bool>(this._ChgIsOn);
            this._ChgIsOn[0] = true;
            this._ChgIsOn[1] = true;
            this._ChgIsOn[2] = true;
            SensorNameStoreDialog ChannelSelecter = new SensorNameStoreDialog(this._UsedChn, this._ChgIsOn, this.ResetToolStripButton.Text.Trim(), this._ResetDlgText, NameList);
            if ((DialogResult.OK == ChannelSelecter.ShowDialog())) {
                this.SendToDevice(System.Convert.ToUInt32(ChannelSelecter.Tag), ESensorNameStoring.Reset);
                if ((this.DelayTimer.Enabled != true)) {
                    this.Close();
                }
            }
            // Restores the flags saved before the dialog, whatever the dialog result, so the
            // user's own edit flags are kept.
            this._ChgIsOn = TempChgIsOn;
        }
        
        /// <summary>
        /// Replaces the last character of the channel label with the row's channel number and shows
        /// only that channel's picture. Channel numbers outside 1 to 3 leave the pictures
        /// unchanged.
        /// </summary>
        private void SensorNameGridView_CellEnter(object sender, DataGridViewCellEventArgs e) {
            DataGridView SensorNameGridView = ((DataGridView)(sender));
            string label = this.ChannelInfoLabel.Text;
            label = label.Remove((label.Length - 1));
            uint uChannel = this.MyList[SensorNameGridView.CurrentCell.RowIndex].Channel;
            this.ChannelInfoLabel.Text = (label + this.MyList[SensorNameGridView.CurrentCell.RowIndex].Channel.ToString());
            switch (uChannel) {
                case 1:
                    this.Channel1PictureBox.Visible = true;
                    this.Channel2PictureBox.Visible = false;
                    this.Channel3PictureBox.Visible = false;
                    break;
                case 2:
                    this.Channel1PictureBox.Visible = false;
                    this.Channel2PictureBox.Visible = true;
                    this.Channel3PictureBox.Visible = false;
                    break;
                case 3:
                    this.Channel1PictureBox.Visible = false;
                    this.Channel2PictureBox.Visible = false;
                    this.Channel3PictureBox.Visible = true;
                    break;
            }
        }
        
        /// <summary>
        /// Stops itself, so it fires once after the 5000 ms interval set in InitializeComponent. It
        /// hides and stops the progress animation and closes the form.
        /// </summary>
        private void DelayTimer_Tick(object sender, EventArgs e) {
            this.DelayTimer.Stop();
            this.DelayTimer.Enabled = false;
            this.ExchgToolStripProgressBar.Visible = false;
            this.ProgressBarTimer.Enabled = false;
            this.ProgressBarTimer.Stop();
            this.Close();
        }
        
        /// <summary>
        /// Wraps the bar back to zero at its Maximum of 55, so it keeps cycling while the device
        /// resets.
        /// </summary>
        private void ProgressBarTimer_Tick(object sender, EventArgs e) {
            if ((this.ExchgToolStripProgressBar.Value >= this.ExchgToolStripProgressBar.Maximum)) {
                this.ExchgToolStripProgressBar.Value = 0;
            }
            else {
                this.ExchgToolStripProgressBar.PerformStep();
            }
        }
        
        /// <summary>
        /// Clears the highlight whenever the current cell is in the read-only channel or
        /// original-name column, so only current-name cells appear selected.
        /// </summary>
        private void SensorNameGridView_SelectionChanged(object sender, EventArgs e) {
            DataGridView DgvP = ((DataGridView)(sender));
            if (((this.Channel.Index == DgvP.CurrentCell.ColumnIndex) 
                        || (this.OriginalName.Index == DgvP.CurrentCell.ColumnIndex))) {
                DgvP.ClearSelection();
            }
        }

        private void SensorNameGridView_Paint(object sender, PaintEventArgs e) {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Asks the main form to refresh its menu language once this dialog is gone.
        /// </summary>
        private void WorksheetSensorName_FormClosed(object sender, FormClosedEventArgs e) {
            Program.e_Commun.MainForm.ExchgMenueLang();
        }

        /// <summary>
        /// Centres the pointer on the form once it is first shown.
        /// </summary>
        private void WorksheetSensorName_Shown(object sender, EventArgs e) {
            Cursor.Position = new Point(Location.X + Width / 2, Location.Y + Height / 2);
        }
        
        /// <summary>
        /// Disposes the designer container, which owns both timers, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the designer layout. Names are limited to 30 characters, the exchange bar runs
        /// from 0 to 55 in steps of 1, and DelayTimer waits 5000 ms.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorksheetSensorName));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SensorNameGridView = new System.Windows.Forms.DataGridView();
            this.Channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriginalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SensorNameGroupBox = new System.Windows.Forms.GroupBox();
            this.Channel3PictureBox = new System.Windows.Forms.PictureBox();
            this.Channel2PictureBox = new System.Windows.Forms.PictureBox();
            this.Channel1PictureBox = new System.Windows.Forms.PictureBox();
            this.ChannelInfoLabel = new System.Windows.Forms.Label();
            this.NameToolStrip = new System.Windows.Forms.ToolStrip();
            this.ApplyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ResetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ExchgToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.TransferProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.DelayTimer = new System.Windows.Forms.Timer(this.components);
            this.ProgressBarTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SensorNameGridView)).BeginInit();
            this.SensorNameGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel1PictureBox)).BeginInit();
            this.NameToolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SensorNameGridView
            // 
            this.SensorNameGridView.AllowUserToAddRows = false;
            this.SensorNameGridView.AllowUserToDeleteRows = false;
            this.SensorNameGridView.AllowUserToResizeRows = false;
            this.SensorNameGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SensorNameGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SensorNameGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.SensorNameGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SensorNameGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.Channel,
                        this.CurrentName,
                        this.OriginalName});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SensorNameGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.SensorNameGridView.RowTemplate.Height = 28;
            resources.ApplyResources(this.SensorNameGridView, "SensorNameGridView");
            this.SensorNameGridView.MultiSelect = false;
            this.SensorNameGridView.Name = "SensorNameGridView";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SensorNameGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.SensorNameGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SensorNameGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.SensorNameGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.SensorNameGridView_CellEndEdit);
            this.SensorNameGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.SensorNameGridView_CellEnter);
            this.SensorNameGridView.SelectionChanged += new System.EventHandler(this.SensorNameGridView_SelectionChanged);
            // 
            // Channel
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Channel.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Channel, "Channel");
            this.Channel.MaxInputLength = 1;
            this.Channel.Name = "Channel";
            this.Channel.ReadOnly = true;
            this.Channel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Channel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CurrentName
            // 
            resources.ApplyResources(this.CurrentName, "CurrentName");
            this.CurrentName.MaxInputLength = 30;
            this.CurrentName.Name = "CurrentName";
            this.CurrentName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // OriginalName
            // 
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.OriginalName.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.OriginalName, "OriginalName");
            this.OriginalName.MaxInputLength = 30;
            this.OriginalName.Name = "OriginalName";
            this.OriginalName.ReadOnly = true;
            this.OriginalName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OriginalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SensorNameGroupBox
            // 
            this.SensorNameGroupBox.Controls.Add(this.Channel3PictureBox);
            this.SensorNameGroupBox.Controls.Add(this.Channel2PictureBox);
            this.SensorNameGroupBox.Controls.Add(this.Channel1PictureBox);
            this.SensorNameGroupBox.Controls.Add(this.ChannelInfoLabel);
            this.SensorNameGroupBox.Controls.Add(this.NameToolStrip);
            this.SensorNameGroupBox.Controls.Add(this.SensorNameGridView);
            resources.ApplyResources(this.SensorNameGroupBox, "SensorNameGroupBox");
            this.SensorNameGroupBox.Name = "SensorNameGroupBox";
            this.SensorNameGroupBox.TabStop = false;
            // 
            // Channel3PictureBox
            // 
            resources.ApplyResources(this.Channel3PictureBox, "Channel3PictureBox");
            this.Channel3PictureBox.Name = "Channel3PictureBox";
            this.Channel3PictureBox.TabStop = false;
            // 
            // Channel2PictureBox
            // 
            resources.ApplyResources(this.Channel2PictureBox, "Channel2PictureBox");
            this.Channel2PictureBox.Name = "Channel2PictureBox";
            this.Channel2PictureBox.TabStop = false;
            // 
            // Channel1PictureBox
            // 
            resources.ApplyResources(this.Channel1PictureBox, "Channel1PictureBox");
            this.Channel1PictureBox.Name = "Channel1PictureBox";
            this.Channel1PictureBox.TabStop = false;
            // 
            // ChannelInfoLabel
            // 
            resources.ApplyResources(this.ChannelInfoLabel, "ChannelInfoLabel");
            this.ChannelInfoLabel.Name = "ChannelInfoLabel";
            // 
            // NameToolStrip
            // 
            this.NameToolStrip.AllowMerge = false;
            resources.ApplyResources(this.NameToolStrip, "NameToolStrip");
            this.NameToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.ApplyToolStripButton,
                        this.ResetToolStripButton});
            this.NameToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.NameToolStrip.Name = "NameToolStrip";
            this.NameToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // ApplyToolStripButton
            // 
            resources.ApplyResources(this.ApplyToolStripButton, "ApplyToolStripButton");
            this.ApplyToolStripButton.Margin = new System.Windows.Forms.Padding(0);
            this.ApplyToolStripButton.Name = "ApplyToolStripButton";
            this.ApplyToolStripButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ApplyToolStripButton.Click += new System.EventHandler(this.ApplyToolStripButton_Click);
            // 
            // ResetToolStripButton
            // 
            resources.ApplyResources(this.ResetToolStripButton, "ResetToolStripButton");
            this.ResetToolStripButton.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ResetToolStripButton.Name = "ResetToolStripButton";
            this.ResetToolStripButton.Click += new System.EventHandler(this.ResetToolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.ExchgToolStripProgressBar});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // ExchgToolStripProgressBar
            // 
            this.ExchgToolStripProgressBar.Maximum = 55;
            this.ExchgToolStripProgressBar.Name = "ExchgToolStripProgressBar";
            resources.ApplyResources(this.ExchgToolStripProgressBar, "ExchgToolStripProgressBar");
            this.ExchgToolStripProgressBar.Step = 1;
            this.ExchgToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // TransferProgressBar
            // 
            this.TransferProgressBar.Name = "TransferProgressBar";
            resources.ApplyResources(this.TransferProgressBar, "TransferProgressBar");
            this.TransferProgressBar.Step = 1;
            // 
            // DelayTimer
            // 
            this.DelayTimer.Interval = 5000;
            this.DelayTimer.Tick += new System.EventHandler(this.DelayTimer_Tick);
            // 
            // ProgressBarTimer
            // 
            this.ProgressBarTimer.Tick += new System.EventHandler(this.ProgressBarTimer_Tick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.SensorNameGroupBox);
            this.Name = "WorksheetSensorName";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WorksheetSensorName_Paint);
            this.Shown += new System.EventHandler(this.WorksheetSensorName_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WorksheetSensorName_FormClosed);
            this.Controls.SetChildIndex(this.SensorNameGroupBox, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.SensorNameGridView)).EndInit();
            this.SensorNameGroupBox.ResumeLayout(false);
            this.SensorNameGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel1PictureBox)).EndInit();
            this.NameToolStrip.ResumeLayout(false);
            this.NameToolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Selects what SendToDevice writes: Exchange stores the edited alias, and Reset restores
        /// the original name.
        /// </summary>
        public enum ESensorNameStoring {
            
            Reset = 0,
            
            Exchange = 1,
        }
        
        /// <summary>
        /// One sensor as reported by AskForSensorname: its channel, its current and original names,
        /// and a status Code. Of the constants, only ERR_FalseSensConnect and ERR_NoName are
        /// compared with Code in this form.
        /// </summary>
        public class CSensorName {
            
            public uint Channel;
            
            public string Current;
            
            public string Original;
            
            public uint Code;
            
            public const uint ERR_FalseIndex = 1;
            
            public const uint ERR_NoOneWirePort = 2;
            
            public const uint ERR_NoSensConnect = 3;
            
            public const uint ERR_FalseSensConnect = 4;
            
            public const uint EER_NameToSmall = 10;
            
            public const uint ERR_NameToLong = 11;
            
            public const uint ERR_NoName = 20;
        }
        
        public delegate void PutCommandEventHandler(object sender, CCommandEventArgs e);
        
        /// <summary>
        /// Wraps a command number in EventArgs for PutCommandEventHandler; UintCmd reads or
        /// replaces it.
        /// </summary>
        public class CCommandEventArgs : System.EventArgs {
            
            private uint Command;
            
            public CCommandEventArgs(uint Command) {
                this.Command = Command;
            }
            
            public uint UintCmd {
                get {
                    return this.Command;
                }
                set {
                    this.Command = value;
                }
            }
        }
        
        /// <summary>
        /// Turns a command number into an OnCommandEvent call with itself as sender.
        /// </summary>
        public class CPutCommand {
            
            public event PutCommandEventHandler OnCommandEvent;
            
            protected void OnCommand(WorksheetSensorName.CCommandEventArgs e) {
                // With no subscribers the event is null, and PutCommand does nothing.
                if ((this.OnCommandEvent != null)) {
                    this.OnCommandEvent(this, e);
                }
            }
            
            public void PutCommand(uint Command) {
                MultiLabUser.WorksheetSensorName.CCommandEventArgs e = new WorksheetSensorName.CCommandEventArgs(Command);
                this.OnCommand(e);
            }
        }
    }
}
