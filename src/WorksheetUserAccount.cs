/*
 * Shows a device's user account table in a grid and keeps each grid row and the entry at the same
 * index in ActAccountTable.MyList in step. ViewWorksheetUserAccount loads the list from the device
 * through CUserList.GetUserList, fills the grid with WorksheetUserActivate and then shows the form
 * modally. Cell edits are written back through CUserList.AppendAccount, while moves and deletions
 * remove and insert at the same index in both collections. Row 0 is the master account: it is
 * read-only, cannot be deleted and cannot be moved. The send button passes the table to
 * CUserList.SetUserList, and the row limit CUserList.UserMax is enforced on key press, selection
 * and cell entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MultiLabUser
{
    public partial class WorksheetUserAccount : FrameForm
    {
        /// <summary>
        /// Table being edited; entry i of MyList belongs to grid row i because rows are added in
        /// list order and every move or delete touches both at the same index.
        /// </summary>
        private CUserList.CUserTable ActAccountTable;
        /// <summary>
        /// Index of a row whose name was left empty, marked by CellEndEdit and removed by
        /// SelectionChanged on the next selection change; -1 means nothing is pending.
        /// </summary>
        private int rowDelNum;
        #region Ein-/Ausgabe-Variablen

        /// <summary>
        /// Callers pass a UInt32 to PutCommand, which wraps it and raises OnCommandEvent for
        /// subscribers.
        /// </summary>
        public CPutCommand CommandHandler = new CPutCommand();
        public InputPasswordDelegate InputNewPassword;
        #endregion

        #region Konstruktoren

        /// <summary>
        /// The field takes the value of Table here, so later calls that pass ActAccountTable by ref
        /// work on the field, not on the caller's variable.
        /// </summary>
        public WorksheetUserAccount(ref CUserList.CUserTable Table)
            : base()
        {
            InitializeComponent();

            // The wait cursor stays until UserDataGridView_Paint restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();

            // The grid has no filled rows yet, so the profile tooltip loop at the end of
            // SetControlTexts finds no value to set.
            SetControlTexts();

            this.ActAccountTable = Table;
            this.rowDelNum = -1;

            // The language menu items come from FrameForm; each one re-runs SetControlTexts so
            // every text follows the newly chosen language.
            MiDeutsch.Click += new EventHandler(MyChangeLanguage_Click);
            MiEnglish.Click += new EventHandler(MyChangeLanguage_Click);
            MiFrance.Click += new EventHandler(MyChangeLanguage_Click);
            MiSpain.Click += new EventHandler(MyChangeLanguage_Click);
        }
        #endregion

        #region Klassen

        // Klasse der Ereignisse
        public class CCommandEventArgs : EventArgs
        {
            /// <summary>
            /// Command code carried to OnCommandEvent subscribers.
            /// </summary>
            private UInt32 Command;

            public CCommandEventArgs(UInt32 Command)
            {
                this.Command = Command;
            }

            public UInt32 UintCmd
            {
                get { return Command; }
                set { Command = value; }
            }
        }

        // Klasse der Methodenkommandoweitergabe, enthaelt gleichzeitig das Ereignis
        public class CPutCommand
        {
            // Ereignis mit ActArg
            public event PutCommandEventHandler OnCommandEvent;

            // Behandlung und Weiterleitung 
            protected void OnCommand(CCommandEventArgs e)
            {
                // With no subscriber attached the command is dropped silently.
                if (OnCommandEvent != null)
                    OnCommandEvent(this, e);
            }

            // Methode wenn Datenauswertung abgeschlossen
            public void PutCommand(UInt32 Command)
            {
                CCommandEventArgs ActArg = new CCommandEventArgs(Command);
                OnCommand(ActArg);
            }

        }

        public delegate void PutCommandEventHandler(object sender, CCommandEventArgs e);

        #endregion

        #region Ereignis Mehtoden

        /// <summary>
        /// Rows.Add(1) inserts the row above the trailing new-row placeholder, so Count - 2 is the
        /// row just added; for example, an empty grid holds only the placeholder (1 row), and after
        /// Add it holds 2 rows with the new one at index 0.
        /// </summary>
        public void AddUserToGrid(CUserList.CUserAccount ActName)
        {
            UserDataGridView.Rows.Add(1);

            UserDataGridView.Rows[UserDataGridView.Rows.Count - 2].Cells[UserName.Name].Value = ActName.UserName;

            UserDataGridView.Rows[UserDataGridView.Rows.Count - 2].Cells[Password.Name].Value = ActName.IsPasswordOn();
            // The Password column is read-only as a whole, so each filled row unlocks its own
            // check box.
            UserDataGridView.Rows[UserDataGridView.Rows.Count - 2].Cells[Password.Name].ReadOnly = false;

            UserDataGridView.Rows[UserDataGridView.Rows.Count - 2].Cells[Profile.Name].Value = ActName.UserKeyToProfile;
        }

        // Activate the form with the actual user list
        private void WorksheetUserActivate()
        {
            // Rows are appended in list order, which sets up the index match between grid and
            // list.
            for (int UserIdx = 0; UserIdx < ActAccountTable.MyList.Count; UserIdx++)
            {
                CUserList.CUserAccount ActName = ActAccountTable.MyList[UserIdx];
                AddUserToGrid(ActName);
            }

            //Das Master-Passwort bleibt immer gesetzt
            this.UserDataGridView.Rows[0].Cells[this.Password.Name].Value = true;

            // The profile column is shown only when the device option grid for the current device
            // number is greater than zero.
            ValvaNia.CDeviceScan DeviceScan = new ValvaNia.CDeviceScan();
            Profile.Visible = 0 < DeviceScan.GetOptionGrid(Program.e_Commun.DeviceNr);

            // Locks the master row so its name, password and profile cannot be edited in the grid.
            UserDataGridView.Rows[0].ReadOnly = true;
        }

        #endregion

        #region Button Methoden

        // Taste up
        private void KeyUpButton_Click(object sender, EventArgs e)
        {
            // Four rows means the master, two user rows and the placeholder; with fewer there is
            // no user row that can swap with another user row.
            if (4 > UserDataGridView.Rows.Count)
                return;

            int DataRow;

            DataRow = UserDataGridView.CurrentRow.Index;

            // DataRow must be above 1 so row 1 never moves into the master's place, and below
            // Count - 1 so the placeholder is excluded; with rows [master, A, B, new] only B (row
            // 2) may move up.
            if (1 < DataRow && UserDataGridView.Rows.Count - 1 > DataRow)
            {
                MoveRowRel(DataRow, -1);
            }

            // Returns focus to the grid so the keyboard keeps working after the button click.
            UserDataGridView.Focus();
        }

        // Taste down
        private void KeyDownButton_Click(object sender, EventArgs e)
        {
            if (4 > UserDataGridView.Rows.Count)
                return;

            int DataRow;

            DataRow = UserDataGridView.CurrentRow.Index;
            // DataRow above 0 skips the master, and below Count - 2 excludes the last user row and
            // the placeholder; with rows [master, A, B, new] only A (row 1) may move down.
            if (0 < DataRow && (UserDataGridView.Rows.Count - 2) > DataRow)
            {
                MoveRowRel(DataRow, 1);
            }

            UserDataGridView.Focus();
        }
        #endregion

        #region Datagrid Methoden
        // Edit
        private void UserDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // DeleteRow returns true to keep the row; when it returns false the list entry is
            // already removed and the grid then deletes its row.
            e.Cancel = DeleteRow(e.Row);
        }

        // Eingaberegeln
        void Tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // max Laenge (49 Eintraege in der Tabelle)
            if (UserDataGridView.CurrentCell.RowIndex >= CUserList.UserMax)
            {
                // Swallows the key and ends editing, so no row at or past the limit receives text.
                e.Handled = true;
                UserDataGridView.EndEdit();
                return;
            }

            int Column = UserDataGridView.CurrentCell.ColumnIndex;
            if (UserDataGridView.Columns[Column].Name == UserName.Name)
            {
                // Only ASCII characters are allowed in user names.
                if (e.KeyChar > 127)
                {
                    System.Console.Beep();
                    e.Handled = true;
                    return;
                }

                // Text holds the content before this key is applied, so a length above 14 means 15
                // characters are already present, matching MaxInputLength; control characters such
                // as backspace (code 8) still pass.
                String ValidChars = ((TextBox)sender).Text;
                // max Laenge und Steuerzeichen abfangen
                if (!String.IsNullOrEmpty(ValidChars) && ValidChars.Length > 14 && e.KeyChar > 31)
                {
                    System.Console.Beep();
                    e.Handled = true;
                    return;
                }
            }
            else if (UserDataGridView.Columns[Column].Name == Profile.Name)
            {
                // Control characters and '0' to '2' pass; codes 32 to 47 and anything above '2'
                // are rejected, so '3' beeps while '1' and backspace go through.
                if (((e.KeyChar > 31) && (e.KeyChar < '0')) ||
                    (e.KeyChar > '2'))
                {
                    System.Console.Beep();
                    e.Handled = true;
                }
            }
        }
        // Da der Zustand des Anzugtasters durch Programm gesettzt wird, ist es zwingend,
        // die CheckBox mit einem Event-Abfangscode zu programmieren!
        private void UserDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int Column = UserDataGridView.CurrentCell.ColumnIndex;
            if (UserDataGridView.Columns[Column].Name == UserName.Name ||
                UserDataGridView.Columns[Column].Name == Profile.Name)
            {
                // Both the name and profile columns are text box columns, so the editing control
                // is a TextBox here.
                System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)e.Control;
                // The editing control is reused between edits; removing before adding keeps
                // exactly one Tb_KeyPress handler attached.
                tb.KeyPress -= new KeyPressEventHandler(Tb_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(Tb_KeyPress);
                this.UserDataGridView.AllowUserToAddRows = true;
            }
        }

        private void UserDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // For a new row the handler posts itself once more with this form as sender, so the
            // repeat runs after the grid has committed the row; if the row is still new on that
            // repeat it returns without posting again.
            if (UserDataGridView.Rows[e.RowIndex].IsNewRow) // Mono: the new row holds its values only after this event
            {
                if (sender != this) // once: a new row left empty stays the new row
                    BeginInvoke(new DataGridViewCellEventHandler(UserDataGridView_CellEndEdit), this, e);
                return;
            }
            String ActName;
            ActName = (String)UserDataGridView.Rows[e.RowIndex].Cells[UserName.Name].Value;
            // An empty name marks the row for removal, which SelectionChanged carries out.
            if (String.IsNullOrEmpty(ActName))
            {
                rowDelNum = e.RowIndex;
                return;
            }

            // statt UserDataGridView.Rows[e.RowIndex].Cells[Password.Name].Value -> throws exception
            // also...
            DataGridViewCheckBoxCell ckActPassw = (DataGridViewCheckBoxCell)UserDataGridView.Rows[e.RowIndex].Cells[Password.Name];
            // The local Profile hides the column field of the same name, so the column is reached
            // through this.Profile below.
            Object Profile = UserDataGridView.Rows[e.RowIndex].Cells[this.Profile.Name].Value;

            CUserList Adder = new CUserList();
            // Writes name, password state and profile of this row into the table entry at the same
            // index.
            Adder.AppendAccount(ref ActAccountTable, e.RowIndex, ActName, ckActPassw, Profile);

            // Columns 0 and 2 are name and profile; after such an edit the cell is reloaded from
            // the table's UserKeyToProfile so it shows the value the table now holds.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                if (this.Profile.Visible)
                {
                    // if the user name/password is set for the first time or any cell is deleted... 
                    UserDataGridView.Rows[e.RowIndex].Cells[this.Profile.Name].Value = ActAccountTable.MyList[e.RowIndex].UserKeyToProfile;
                }
            }
        }

        // Mono: a click toggles only the check box's editing value, commit it to the cell
        private void UserDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only editable check box cells are committed, so the read-only master row and other
            // columns are left alone.
            DataGridViewCheckBoxCell CheckCell = UserDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
            if (null != CheckCell && !CheckCell.ReadOnly)
                CheckCell.Value = CheckCell.EditingCellFormattedValue;
        }

        // Max User setzen bzw. MasterUser sperren
        private void UserDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Moves the selection back to the master row when the current cell lies at or past the
            // user limit.
            if (UserDataGridView.CurrentCell.RowIndex >= CUserList.UserMax)
            {
                this.UserDataGridView.Rows[0].Selected = true;
            }

            if (rowDelNum != -1)
            {
                // Removes the marked row from grid and list at the same index; any exception is
                // swallowed and the mark is cleared in either case.
                try
                {
                    DataGridViewRow ActRow = UserDataGridView.Rows[rowDelNum];

                    UserDataGridView.Rows.Remove(ActRow);
                    ActAccountTable.MyList.RemoveAt(rowDelNum);
                }
                catch
                {
                }

                rowDelNum = -1;
            }
        }

        #endregion

        #region Toolstrip Methoden
        // Transfer Liste senden
        private void SendListButton_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit first so CellEndEdit stores it in the table before the
            // list is sent.
            UserDataGridView.EndEdit();
            PrepareSendList();
        }

        /// <summary>
        /// Returns true only when the user confirms with OK and SendList succeeds; Cancel returns
        /// false without sending.
        /// </summary>
        public bool PrepareSendList()
        {
            string ActCaption;
            DialogResult Answer;
            bool Ret = false;

            String Tip = Program.e_Resource.GetString("T_TipTransmit");
            ActCaption = Program.e_Resource.GetString("T_MsgBoxInfo");
            Answer = MessageBox.Show(Tip, ActCaption, MessageBoxButtons.OKCancel);
            // Repaints the form at once after the message box closes.
            this.Refresh();

            if (DialogResult.OK == Answer)
            {
                // Liste wird uebertragen
                Ret = SendList();
            }

            return Ret;
        }

        public bool SendList()
        {
            // Centers the pointer on the form and shows the wait cursor during the transfer.
            ShowWaitCursor();

            CUserList myDevice = new CUserList();

            // Each Refresh repaints immediately, so the progress bar is seen before the transfer
            // starts and is gone after it ends.
            TransferProgressBar.Visible = true;
            Refresh();
            // The grid and progress bar are handed over with the table so SetUserList can read the
            // rows and advance the bar.
            bool Confirm = myDevice.SetUserList(ref ActAccountTable, UserDataGridView, ref TransferProgressBar);
            TransferProgressBar.Visible = false;
            Refresh();

            // A false result shows the connection error and is passed back to the caller.
            if (!Confirm)
            {
                String Text = Program.e_Resource.GetString("T_ConnectionFailed");
                String Caption = Program.e_Resource.GetString("T_MsgBoxError");
                MessageBox.Show(Text, Caption, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        // AdminPassword aendern
        private void ExchangePwButton_Click(object sender, EventArgs e)
        {
            // First of two password entries; ExchangePassword asks for the repeat through
            // IsPasswordEqual.
            InputBoxDialog myBox = new InputBoxDialog(this);

            myBox.FormPrompt = Program.e_Resource.GetString("T_InputNewPassword");
            myBox.FormCaption = "Admin";
            myBox.DefaultValue = "";

            DialogResult Answer = myBox.ShowDialog();

            if (DialogResult.OK == Answer)
            {
                ExchangePassword(myBox.InputResponse);
            }
            // The dialog is disposed whether or not OK was chosen.
            myBox.Dispose();
        }

        /// <summary>
        /// Reads the account list from the device with ActPassword and hands over SendList as a
        /// delegate for CUserList to call; only on success is the grid filled and the form shown,
        /// otherwise nothing is displayed.
        /// </summary>
        public void ViewWorksheetUserAccount(string ActPassword)
        {
            CUserList myDevice = new CUserList();

            SendUserListDelegate CallTransfer = SendList;

            // User-Admin-Liste holen aus DeviceFlash und QualarelDevice im RAM
            if (myDevice.GetUserList(ref ActAccountTable, ActPassword, ref TransferProgressBar, CallTransfer))
            {
                // Anzeige
                WorksheetUserActivate();
                // Blocks until the user closes the form.
                ShowDialog();
            }
        }

        /// <summary>
        /// Returns true only if both entries match and the changed list reaches the device.
        /// </summary>
        private bool ExchangePassword(string ActPassword)
        {
            // IsPassword muss gleich sein
            bool Confirm = IsPasswordEqual(ActPassword);

            if (Confirm)
            {
                // The old master password is kept so it can be restored if sending fails.
                string BackPassword = ActAccountTable.MyList[0].Password;

                ActAccountTable.MyList[0].Password = ActPassword;

                // The new password is put into the master entry before sending so SetUserList
                // sends it with the rest of the list.
                Confirm = SendList();

                if (Confirm)
                {
                    // AdminPassword changes only after a successful send, so the value used by
                    // Activate and Deactivate matches what the device holds.
                    ActAccountTable.AdminPassword = ActPassword;
                }
                else
                {
                    ActAccountTable.MyList[0].Password = BackPassword;
                }
            }

            return Confirm;
        }

        private void ActiveButton_Click(object sender, EventArgs e)
        {
            String Tip = Program.e_Resource.GetString("T_TipActivate");
            String Caption = Program.e_Resource.GetString("T_MsgBoxInfo");
            DialogResult Answer = MessageBox.Show(Tip, Caption, MessageBoxButtons.OKCancel);
            this.Refresh();

            if (DialogResult.OK == Answer)
            {
                // Command code passed to ActivateUser together with the admin password.
                int Command = 0x0101;
                // warten und Device per RS232 suchen 
                ShowWaitCursor();

                CDataTranfer.ActivateUser(ActAccountTable.AdminPassword, Command);

                // warten auf Reset
                if (CDataTranfer.ActivateUser(ActAccountTable.AdminPassword, Command))
                {
                    // The device is reset only when ActivateUser inside the condition returns
                    // true.
                    CDataTranfer.ResetDevice();
                }
            }
        }

        private void DeactiveButton_Click(object sender, EventArgs e)
        {
            String Tip = Program.e_Resource.GetString("T_TipDeactivate");
            String Caption = Program.e_Resource.GetString("T_MsgBoxInfo");
            DialogResult Answer = MessageBox.Show(Tip, Caption, MessageBoxButtons.OKCancel);
            this.Refresh();

            if (DialogResult.OK == Answer)
            {
                // Command code passed to ActivateUser; as in ActiveButton_Click a true result
                // triggers a device reset.
                int Command = 0x0100;
                // warten und Device per RS232 suchen 
                ShowWaitCursor();

                // warten auf Reset
                if (CDataTranfer.ActivateUser(ActAccountTable.AdminPassword, Command))
                {
                    CDataTranfer.ResetDevice();
                }
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Fetches every visible text from Program.e_Resource, so calling it again after a language
        /// switch retranslates the whole form.
        /// </summary>
        private void SetControlTexts()
        {
            this.Text = Program.e_Resource.GetString("T_UserAdministration");
            this.SendListButton.Text = Program.e_Resource.GetString("T_Transmit");
            this.SendListButton.ToolTipText = Program.e_Resource.GetString("T_TipTransmit");
            this.ExchangePwButton.Text = Program.e_Resource.GetString("T_ExchgPassword");
            this.ExchangePwButton.ToolTipText = Program.e_Resource.GetString("T_TipExchgPassword");
            this.ActiveButton.Text = Program.e_Resource.GetString("T_Activate");
            this.ActiveButton.ToolTipText = Program.e_Resource.GetString("T_TipActivate");
            this.DeactiveButton.Text = Program.e_Resource.GetString("T_Deactivate");
            this.DeactiveButton.ToolTipText = Program.e_Resource.GetString("T_TipDeactivate");

            this.UserName.HeaderText = Program.e_Resource.GetString("T_UserName");
            this.UserName.ToolTipText = Program.e_Resource.GetString("T_UserName");
            this.Password.HeaderText = Program.e_Resource.GetString("T_AbbrPassword");
            this.Password.ToolTipText = Program.e_Resource.GetString("T_TipPassword");
            this.Profile.HeaderText = Program.e_Resource.GetString("T_AbbrAuthorProfile");
            this.Profile.ToolTipText = Program.e_Resource.GetString("T_TipAuthorClass");

            String Tip = Program.e_Resource.GetString("T_TipUp");
            this.KeyUpToolTip.SetToolTip(KeyUpButton, Tip);
            Tip = Program.e_Resource.GetString("T_TipDown");
            this.KeyDownToolTip.SetToolTip(KeyDownButton, Tip);
            Tip = Program.e_Resource.GetString("T_TipDelete");
            this.DeleteToolTip.SetToolTip(DeleteButton, Tip);

            Col1HeadTextBox.Lines = new string[] { Program.e_Resource.GetString("T_InfoAuthorClass") };
            Col2HeadTextBox.Lines = new string[] { Program.e_Resource.GetString("T_InfoAuthorProfileCol2Head") };
            // Digits 0, 1 and 2 separated by blank lines, so they line up with the five lines of
            // Col2TextBox.
            Col1TextBox.Lines = new string[] { "0", " ", "1", " ", "2" };
            if (Program.DEVICE_TYPE_NOT_DEFINED == Program.e_Commun.DeviceType) // not a dialog cam
                Col2TextBox.Lines = new string[] { Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat0"), " ", Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat1"), " ", Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat2") };
            else                              // DialogCam
                Col2TextBox.Lines = new string[] { Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat0"), " ", Program.e_Resource.GetString("T_InfoAuthorProfileCol2PhotoCat1"), " ", Program.e_Resource.GetString("T_InfoAuthorProfileCol2PhotoCat2") };

            // Reapplies each profile cell's tooltip in the current language.
            for (int iRow = 0; iRow < UserDataGridView.RowCount; iRow++)
            {
                SetProfileTipText(2, iRow, UserDataGridView.Rows[iRow].Cells[this.Profile.Name].Value);
            }
        }

        private void ShowWaitCursor()
        {
            // Form position plus half its size gives the center; a form at (100, 50) sized 400 x
            // 300 puts the pointer at (300, 200).
            int MouseCenterWidth = this.Location.X + this.Size.Width / 2;
            int MouseCenterHight = this.Location.Y + this.Size.Height / 2;

            Cursor.Position = new Point(MouseCenterWidth, MouseCenterHight);
            Cursor.Current = Cursors.WaitCursor;
        }

        private void UserDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Rows at or past CUserList.UserMax cannot be entered: selection goes back to the
            // master row, editing ends and an error box is shown.
            if (e.RowIndex >= CUserList.UserMax)
            { 
                this.UserDataGridView.Rows[e.RowIndex].Selected = false;
                this.UserDataGridView.Rows[0].Selected = true;
				this.UserDataGridView.EndEdit();

                String ActText = Program.e_Resource.GetString("T_MsgBoxUserMax");
                String ActCaption = Program.e_Resource.GetString("T_MsgBoxError");
                MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OK);

                return;
            }

            // Password or profile cells in a row without a name are refused, so a name must be
            // entered first; Convert.ToString turns a null value into an empty string, so an
            // untouched cell matches as well.
            if (0 < e.ColumnIndex && (string.Empty == Convert.ToString(UserDataGridView.Rows[e.RowIndex].Cells[this.UserName.Name].Value)))
            {
                this.UserDataGridView.Rows[e.RowIndex].Selected = false;
                this.UserDataGridView.Rows[0].Selected = true;
                this.UserDataGridView.EndEdit();

                return;
            }

            // The profile legend panels are visible only while the current cell is in column 2.
            if (e.ColumnIndex == 2)
            {
                this.ProfileHeadSplitContainer.Visible = true;
                this.ProfileSplitContainer.Visible = true;
            }
            else
            {
                this.ProfileHeadSplitContainer.Visible = false;
                this.ProfileSplitContainer.Visible = false;
            }
        }

        private void UserDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The user is typing into the row above the new placeholder, so that row's password
            // box is unlocked.
            if (0 < e.Row.Index)
            {
                UserDataGridView.Rows[e.Row.Index - 1].Cells[Password.Name].ReadOnly = false;
            }
        }

        /// <summary>
        /// Removes the account and the same DataGridViewRow object and reinserts both at Idx +
        /// Step; for Idx 2 and Step -1 both go to index 1, keeping list and grid aligned.
        /// </summary>
        private void MoveRowRel(int Idx, int Step)
        {
            // aktuelle Zeile merken
            CUserList.CUserAccount ActAccount = ActAccountTable.MyList[Idx];
            // aktuelle Zeile loeschen
            ActAccountTable.MyList.RemoveAt(Idx);
            DataGridViewRow ActRow = UserDataGridView.Rows[Idx];
            UserDataGridView.Rows.RemoveAt(Idx);

            // um Step versetzen
            Idx = Idx + Step;

            // aktuelle Zeile neu einfuegen
            ActAccountTable.MyList.Insert(Idx, ActAccount);
            UserDataGridView.Rows.Insert(Idx, ActRow);

            // ausgewaehlte Zeile = aktuelle setzen.
            UserDataGridView.Rows[Idx].Cells[0].Selected = true;
        }

        private void UserDataGridView_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the grid becomes visible or hidden, the master row is selected and the
            // grid takes focus.
            this.UserDataGridView.Rows[0].Selected = true;
            this.UserDataGridView.Focus();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // A false result means the account is already removed from the list, so the grid row
            // is removed here to match; a true result keeps the row.
            if (!DeleteRow(UserDataGridView.CurrentRow))
            // wenn nicht bereits in der EventProzedur gelöscht...
            {
                UserDataGridView.Rows.Remove(UserDataGridView.CurrentRow);
            }

            UserDataGridView.Focus();
       }

        /// <summary>
        /// Returns true to keep the row and false once the list entry has been removed; the master
        /// row always returns true after an error box.
        /// </summary>
        private bool DeleteRow(DataGridViewRow ActRow)
        {
            String ActText = (String)ActRow.Cells[UserName.Name].Value;
            string ActCaption;
            bool Cancel = true;

            if (ActRow.Index == 0)
            {
                ActText += Program.e_Resource.GetString("T_NoDelete");
                ActCaption = Program.e_Resource.GetString("T_MsgBoxError");
                MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OK);
                return Cancel;
            }

            DialogResult Answer;
            // A row without a name is removed without asking.
            if (null != ActText)
            {
                ActText += Program.e_Resource.GetString("T_DeleteQuestion");
                ActCaption = Program.e_Resource.GetString("T_MsgBoxQuestion");
                Answer = MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OKCancel);
            }
            else // if null.. create it!
                Answer = DialogResult.OK;

            if (Answer == DialogResult.OK)
            {
                try
                {
                    // If looking up or removing the entry at this index throws, the exception is
                    // swallowed and Cancel stays true, so the grid row is kept.
                    ActAccountTable.MyList.Remove(ActAccountTable.MyList[ActRow.Index]);
                    Cancel = false;
                }
                catch
                {
                }
            }

            return Cancel;
        }

        /// <summary>
        /// Asks for the password a second time; returns true only if OK is chosen and both entries
        /// are equal under case-sensitive string equality.
        /// </summary>
        private bool IsPasswordEqual(string FirstPassword)
        {
            InputBoxDialog myBox = new InputBoxDialog(this);

            myBox.FormPrompt = Program.e_Resource.GetString("T_RepeatNewPassword");
            myBox.FormCaption = "Admin";
            myBox.DefaultValue = "";

            DialogResult Answer = myBox.ShowDialog();
            this.Refresh();
            bool Confirm = false;

            if (DialogResult.OK == Answer)
            {
                string SecondPassword = myBox.InputResponse;

                if (FirstPassword.Equals(SecondPassword))
                {
                    Confirm = true;
                }
                else
                {
                    string ErrorText = Program.e_Resource.GetString("T_MsgRepeatError");
                    string VersionCaption = Program.e_Resource.GetString("T_MsgBoxInfo");
                    // A mismatch is reported, and Cancel in the dialog returns false without a
                    // message.
                    MessageBox.Show(ErrorText, VersionCaption, MessageBoxButtons.OK);
                }
            }
            myBox.Dispose();

            return Confirm;
        }
        #endregion
        private void KeyDownButton_MouseLeave(object sender, EventArgs e)
        {
            // Turning the tooltip off and on hides it when the pointer leaves so it can appear
            // again on the next hover.
            KeyDownToolTip.Active = false;
            KeyDownToolTip.Active = true;
        }

        private void KeyUpButton_MouseLeave(object sender, EventArgs e)
        {
            KeyUpToolTip.Active = false;
            KeyUpToolTip.Active = true;
        }
        private void DeleteButton_MouseLeave(object sender, EventArgs e)
        {
            DeleteToolTip.Active = false;
            DeleteToolTip.Active = true;
        }
        protected override void Dispose(bool disposing)
        {
            // components holds the three tooltips created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void UserDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every formatted cell, so a profile cell's tooltip follows its current
            // value.
            SetProfileTipText(e.ColumnIndex, e.RowIndex, e.Value);
        }

        private void SetProfileTipText(int Col, int Row, Object NewValue)
        {
            // Only non-null values in the profile column get a tooltip.
            if (Col == UserDataGridView.Columns[this.Profile.Name].Index &&
                NewValue != null)
            {
                DataGridViewCell cblActCell = UserDataGridView.Rows[Row].Cells[Col];

                // Altsystem
                if (NewValue.ToString().Equals("0"))
                {
                    cblActCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfileCat0");
                }

                if (NewValue.ToString().Equals("1"))
                {
                    if (Program.DEVICE_TYPE_NOT_DEFINED == Program.e_Commun.DeviceType) // not a dialog cam
                        cblActCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfileCat1");
                    else                               // DialogCam
                        cblActCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfilePhotoCat1");
                }

                if (NewValue.ToString().Equals("2"))
                {
                    if (Program.DEVICE_TYPE_NOT_DEFINED == Program.e_Commun.DeviceType) // not a dialog cam
                        cblActCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfileCat2");
                    else                               // DialogCam
                        cblActCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfilePhotoCat2");
                }
            }
        }

        private void WorksheetUserAccount_Shown(object sender, EventArgs e)
        {
            // The wait cursor lasts until the grid paints, where UserDataGridView_Paint sets it
            // back to the default.
            Cursor = Cursors.WaitCursor;
            // zwinge den Mauszeiger auf die Mitte des Fensters
            Cursor.Position = new System.Drawing.Point(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2);
        }

        private void UserDataGridView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //  den Cursor wieder herstellen
            Cursor = Cursors.Default;
        }

        private void WorksheetUserAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The main form refreshes its menu language once this form has closed.
            Program.e_Commun.MainForm.ExchgMenueLang();
        }

        private void MyChangeLanguage_Click(object sender, EventArgs e)
        {
            // Triggered by any of the four language menu items wired in the constructor.
            this.SetControlTexts();
        }

        private void UserDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete or Backspace with exactly one selected cell starts editing that cell with
                // its content selected, so the next key replaces the text.
                if (UserDataGridView.SelectedCells.Count == 1)
                {
                    UserDataGridView.BeginEdit(true);
                }
           }
        }
    }
}
