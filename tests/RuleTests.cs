using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using ValvaNia;

namespace MultiLabUser.Tests
{
    // The rules, branches and error paths that the jobs rest on.
    [TestFixture, Timeout(120000)]
    public class RuleTests : Harness
    {
        [Test]
        public void PasswordIsDevicesOrDerivedFromSerialNumber()
        {
            var List = new CUserList();
            CUserList.DeviceSerNum = "12345678";
            Assert.IsTrue(List.IsPasswordOkay("1234", "1234"));
            Assert.IsTrue(List.IsPasswordOkay("1234", "6683"));
            Assert.IsFalse(List.IsPasswordOkay("1234", "6684"));
            CUserList.DeviceSerNum = "00000000";
            Assert.IsTrue(List.IsPasswordOkay("1234", "4832"));
            Assert.IsFalse(List.IsPasswordOkay("1234", "6683"));
        }

        bool CheckUserCount(string Answer)
        {
            return (bool)typeof(CDataTranfer).GetMethod("CheckUserCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { Answer });
        }

        [Test]
        public void UserCountAnswerSetsFlagsCountsAndPassword()
        {
            Program.e_Commun.MainForm = Admin = new AdminForm();
            CUserList.CUserTable Table = Admin.ActAccountTable;

            Assert.IsTrue(CheckUserCount("I.604#1234,66051"));          // 0x010203: active, user 2, 3 stored
            Assert.IsTrue(Table.IsListOff());
            Assert.AreEqual(0x0200, Table.SelUser);
            Assert.AreEqual(2, Table.AssUser);
            Assert.AreEqual(3, Table.StoredCount);
            Assert.AreEqual("1234", Table.AdminPassword);
            Assert.AreEqual("Admin", Table.MyList.Single().UserName);

            Assert.IsTrue(CheckUserCount("I.604#1234,13313"));          // 0x3401: past 0x3200, taken as 0x0100
            Assert.IsFalse(Table.IsListOff());
            Assert.AreEqual(1, Table.AssUser);
            Assert.AreEqual(0, Table.StoredCount);

            Assert.IsFalse(CheckUserCount("I.604#\u00ff\u00ff\u00ff\u00ff,257"));   // no list yet
            Assert.AreEqual("\u00ff\u00ff\u00ff\u00ff", Table.AdminPassword);
            Assert.IsFalse(CheckUserCount("I.604#1234,x"));
            Assert.IsFalse(CheckUserCount("I.605#1234,257"));
        }

        [Test]
        public void KeyHoldsPasswordFlagAndProfile()
        {
            var User = new CUserList.CUserAccount();
            User.SetUserAccount(new[] { "I", "605#3", "2", "Jones", "\u00ff\u00ff\u00ff\u00ff", "5" });
            Assert.IsTrue(User.IsPasswordOn());
            Assert.AreEqual(2, User.UserKeyToProfile);
            User.UserKeyToProfile = 1;
            User.SetPasswordOn(false);
            Assert.AreEqual(2, User.UserKey);
            Assert.AreEqual("Jones,\u00ff\u00ff\u00ff\u00ff,2\r\n", User.GetUserAccount());
        }

        [Test]
        public void VersionCheckFollowsQuality()
        {
            var Valid = CDeviceScan.EVersionQuality._Valid;
            var Restricted = CDeviceScan.EVersionQuality._RestrictedValid;
            Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#1.00", 2.09, Valid, "F", -1));
            Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#2.09", 2.09, Restricted, "F", -1));
            Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#2.10a", 2.09, Restricted, "F", -1));
            Assert.IsTrue(CDataTranfer.IsVersionOk("2.80", 2.73, Restricted, "F", 1));
            Assert.IsFalse(CDataTranfer.IsVersionOk("I.21#2.10", 2.09, CDeviceScan.EVersionQuality._NotValid, "F", -1));
            Assert.IsFalse(CDataTranfer.IsVersionOk("I.20#2.10", 2.09, Restricted, "F", -1));
            Assert.IsEmpty(Messages);
            Assert.IsFalse(CDataTranfer.IsVersionOk("2.70", 2.73, Restricted, "F", 1));
            Assert.AreEqual(new[] { string.Format(Text("T_MsgWrongVersion"), "F", "2.73") }, Messages);
        }

        [Test]
        public void DeviceTablesGiveQualityOptionsAndSensorNames()
        {
            var Scan = new CDeviceScan();
            Assert.AreEqual(CDeviceScan.EVersionQuality._RestrictedValid, Scan.GetUserFctQuality(25381));
            Assert.AreEqual(CDeviceScan.EVersionQuality._RestrictedValid, Scan.GetUserFctQuality(30910));
            Assert.AreEqual(CDeviceScan.EVersionQuality._Valid, Scan.GetUserFctQuality(29931));
            Assert.AreEqual(CDeviceScan.EVersionQuality._NotValid, Scan.GetUserFctQuality(12345));
            Assert.AreEqual(1, Scan.GetOptionGrid(30909));
            Assert.AreEqual(0, Scan.GetOptionGrid(25381));
            Assert.IsFalse(Scan.IsSensorNameExchangeAllowed(26005));

            StartDevice("--device=29942", "--version=2.05");
            Assert.IsTrue(Scan.IsSensorNameExchangeAllowed(29942));      // Multi 9620 IDS from 2.05
            Assert.IsFalse(Scan.IsSensorNameExchangeAllowed(29931));     // Multi 3620 IDS from 2.06
            Assert.AreEqual(string.Format(Text("T_MsgWrongVersion"), Text("T_ExchgSensName"), "2.06"), Messages.Last());
        }

        [Test]
        public void UnsupportedDeviceIsNamedAndSearchOffered()
        {
            StartDevice("--device=12345", "--name=Multi 1234");
            Open();
            Pump(() => Messages.Count == 1 && Admin.StartButton.Visible);
            Assert.AreEqual("Multi 1234" + Text("T_MsgWrongDevice"), Messages[0]);
            Assert.AreEqual("", Admin.PortTextBox.Text);
            StringAssert.Contains("'A.4005' -> TX 'I.405#Multi 1234'", DeviceLog());
        }

        [Test]
        public void UserListRetriesThenFallsBackToNewList()
        {
            StartDevice();
            Program.e_Commun.MainForm = Admin = new AdminForm();
            CUserList.CUserTable Table = Admin.ActAccountTable;
            Table.MyList = new List<CUserList.CUserAccount> { new CUserList.CUserAccount { UserName = "Admin", Password = "1234" } };
            Table.AdminPassword = "1234";
            Table.StoredCount = 3;                                      // the device holds only the admin
            var Bar = new ToolStripProgressBar();
            MessageAnswer = DialogResult.Cancel;

            Assert.IsFalse(new CUserList().GetUserList(ref Table, "1234", ref Bar, () => true));
            Assert.AreEqual(4, DeviceLog().Split('\n').Count(l => l.Contains("'U.605#1234,2'")));
            Assert.IsTrue(CUserList.NewListIsOn);
            Assert.AreEqual(new[] { Text("T_MsgQuestionNewUser") }, Messages);
        }

        [Test]
        public void SensorAnswersGiveAliasWrongAndMissingSensors()
        {
            StartDevice("--sensor=1:SenTix 940=pH A", "--sensor=2:wrong", "--sensor=3:none");
            var List = new List<WorksheetSensorName.CSensorName>();
            CDataTranfer.AskForSensorname(ref List);
            Assert.AreEqual(new uint[] { 1, 2 }, List.Select(s => s.Channel));
            Assert.AreEqual("pH A", List[0].Current);
            Assert.AreEqual("SenTix 940", List[0].Original);
            Assert.AreEqual(0, List[0].Code);
            Assert.AreEqual(WorksheetSensorName.CSensorName.ERR_FalseSensConnect, List[1].Code);
        }

        [Test]
        public void SensorWindowReportsWrongSensorAndNoSensor()
        {
            StartDevice("--sensor=2:wrong");
            int Rows = -1;
            OnWindow = w => { Rows = ((WorksheetSensorName)w).SensorNameGridView.Rows.Count; w.Close(); };
            Assert.IsTrue(new WorksheetSensorName().ViewWorksheetSensorName());
            Assert.AreEqual(1, Rows);
            Assert.AreEqual(new[] { string.Format(Text("T_MsgBoxWrongSensor"), "2") }, Messages);

            StartDevice("--sensor=1:none", "--sensor=2:none");
            Program.e_Commun.MainForm = Admin = new AdminForm();
            Call(Admin, "SensorNameButton_Click", null, EventArgs.Empty);
            Assert.AreEqual(Text("T_NoSensorsFound"), Messages.Last());
        }

        [Test]
        public void StoreDialogKeepsPickedChannelBits()
        {
            var Dialog = new SensorNameStoreDialog(5, new List<bool> { true, false, false }, "T", "M", new List<string> { "a", "b" });
            Assert.AreEqual(1, Dialog.Tag);                             // channel 3 not changed: left out
            var Chn3 = (CheckBox)Get(Dialog, "Chn3CheckBox");
            Chn3.Checked = true;
            Call(Dialog, "AllCheckBox_Click", Chn3, EventArgs.Empty);
            Assert.AreEqual(5, Dialog.Tag);
            var Chn1 = (CheckBox)Get(Dialog, "Chn1CheckBox");
            Chn1.Checked = false;
            Call(Dialog, "AllCheckBox_Click", Chn1, EventArgs.Empty);
            Assert.AreEqual(4, Dialog.Tag);
        }

        static bool Typed(DataGridView Grid, int Column, string Text, char Key)
        {
            Grid.CurrentCell = Grid.Rows[1].Cells[Column];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = Text;
            var Press = new KeyPressEventArgs(Key);
            Call(Grid.EditingControl, "OnKeyPress", Press);
            Grid.CancelEdit();
            return !Press.Handled;
        }

        [Test]
        public void GridTakesShortAsciiNamesProfilesUpToTwoAnd49Users()
        {
            Login("1234", "--user=Miller,\u00ff\u00ff\u00ff\u00ff,3");
            var Accepted = new List<bool>();
            UserSheet(s =>
            {
                DataGridView Grid = s.UserDataGridView;
                Accepted.Add(Typed(Grid, 0, "Miller", 'x'));
                Accepted.Add(Typed(Grid, 0, "Miller", '\u00e9'));
                Accepted.Add(Typed(Grid, 0, "MillerMillerMil", 'x'));
                Accepted.Add(Typed(Grid, 0, "MillerMillerMil", '\b'));
                Accepted.Add(Typed(Grid, 2, "", '2'));
                Accepted.Add(Typed(Grid, 2, "", '3'));
                for (int i = 0; i < 48; i++)
                    s.AddUserToGrid(new CUserList.CUserAccount { UserName = "User" + i });
                Grid.CurrentCell = Grid.Rows[50].Cells[0];
            });
            Assert.AreEqual(new[] { true, false, false, true, true, false }, Accepted);
            Assert.AreEqual(new[] { Text("T_MsgBoxUserMax") }, Messages);
        }

        [Test]
        public void TransmitFailureIsReported()
        {
            Login("1234");
            bool Sent = true;
            UserSheet(s =>
            {
                StopDevice();
                Sent = s.SendList();
            });
            Assert.IsFalse(Sent);
            Assert.AreEqual(Text("T_ConnectionFailed"), Messages.Last());
        }

        [Test]
        public void MissingManualIsReported()
        {
            Open();
            Admin.MiSpain.PerformClick();
            File.Move("es/MultiLab_User_es.pdf", "es/moved.pdf");
            try
            {
                Admin.MiContent.PerformClick();
            }
            finally
            {
                File.Move("es/moved.pdf", "es/MultiLab_User_es.pdf");
            }
            StringAssert.EndsWith("es/MultiLab_User_es.pdf", Messages.Single());
        }

        [Test]
        public void ZZ_TooOldVersionEndsProgram()
        {
            StartDevice("--device=25381", "--version=2.05");
            Open();
            Pump(() => Admin.IsDisposed || !Admin.Visible);
            Assert.AreEqual(new[] { string.Format(Text("T_MsgWrongVersion"), Text("T_UserAdministration"), "2.09") }, Messages);
        }
    }
}
