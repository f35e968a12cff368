using System;
using System.Threading;
using System.Windows.Forms;
using ValvaNia;
using MultiLabUser.Properties;     // Settings

namespace MultiLabUser
{
    public partial class AdminForm : FrameForm
    {
        #region Membervariables
        public CUserList.CUserTable ActAccountTable = new CUserList.CUserTable();

        // called by CDeviceScan and CDataTranfer from their threads (Control.Invoke)
        public Action<string> PortNameDelegate;
        public Action<string> BaudrateAsStringDelegate;
        public Action<uint> BaudrateAsIntDelegate;
        public MethodInvoker MakeStartVisibleDelegate;
        public InputPasswordDelegate InputPassword;

        private string _Password;
        #endregion

        #region Constructs
        public AdminForm()
            : base()
        {
            InitializeComponent();
            PortNameDelegate = ShowPortName;
            BaudrateAsStringDelegate = ShowBaudrateText;
            BaudrateAsIntDelegate = ShowBaudrate;
            MakeStartVisibleDelegate = MakeStartVisible;
            InputPassword = AskForPassword;
            SetControlTexts();

            MiDeutsch.Click += new EventHandler(MyChangeLanguage_Click);
            MiEnglish.Click += new EventHandler(MyChangeLanguage_Click);
            MiFrance.Click += new EventHandler(MyChangeLanguage_Click);
            MiSpain.Click += new EventHandler(MyChangeLanguage_Click);
        }
        #endregion

        #region Methods
        // a worksheet may have changed the language: menu and texts follow
        public void ExchgMenueLang()
        {
            ToolStripMenuItem[] Items = { MiEnglish, MiDeutsch, MiFrance, MiSpain };
            foreach (ToolStripMenuItem Item in Items)
                Item.Checked = false;
            Items[Settings.Default.LangCode].PerformClick();
        }

        private void SetControlTexts()
        {
            InfoLabel.Text = Program.e_Resource.GetString("T_MsgStartInfo");
            StartToolTip.SetToolTip(StartButton, Program.e_Resource.GetString("T_TipLoginSearchDevice"));
            UserAccountButton.Text = Program.e_Resource.GetString("T_UserAccount");
            SensorNameButton.Text = Program.e_Resource.GetString("T_ExchgSensName");
        }

        private void MyChangeLanguage_Click(object sender, EventArgs e)
        {
            SetControlTexts();
        }

        private void StartSearch(object sender, EventArgs e)
        {
            StartButton.Visible = false;
            Thread Search = new Thread(delegate() { CDeviceScan.ScanForDevice(this); });
            Search.IsBackground = true;
            Search.Start();
        }

        private void ShowPortName(string Name)
        {
            PortTextBox.Text = Name;
        }

        private void ShowBaudrateText(string Text)
        {
            BaudrateTextBox.Text = Text;
        }

        private void ShowBaudrate(uint Baudrate)
        {
            BaudrateTextBox.Text = Baudrate.ToString() + " Baud";
        }

        private void MakeStartVisible()
        {
            StartButton.Visible = true;
        }

        // the device's user data is read: ask for the admin password
        private void AskForPassword()
        {
            while (true)
            {
                using (InputBoxDialog myBox = new InputBoxDialog(this))
                {
                    myBox.FormPrompt = Program.e_Resource.GetString("T_InputPassword");
                    myBox.FormCaption = "Admin";
                    myBox.DefaultValue = "";

                    if (DialogResult.OK != myBox.ShowDialog())
                        return;

                    if (CUserList.NewListIsOn || new CUserList().IsPasswordOkay(ActAccountTable.AdminPassword, myBox.InputResponse))
                    {
                        _Password = myBox.InputResponse;
                        UserAccountButton.Enabled = true;
                        SensorNameButton.Enabled = new CDeviceScan().IsSensorNameExchangeAllowed(Program.e_Commun.DeviceNr);
                        return;
                    }
                }
            }
        }

        private void UserAccountButton_Click(object sender, EventArgs e)
        {
            WorksheetUserAccount Sheet = new WorksheetUserAccount(ref ActAccountTable);
            Sheet.ViewWorksheetUserAccount(_Password);
        }

        private void SensorNameButton_Click(object sender, EventArgs e)
        {
            WorksheetSensorName Sheet = new WorksheetSensorName();
            if (!Sheet.ViewWorksheetSensorName())
            {
                string Text = Program.e_Resource.GetString("T_NoSensorsFound");
                string Caption = Program.e_Resource.GetString("T_MsgBoxInfo");
                MessageBox.Show(Text, Caption, MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}
