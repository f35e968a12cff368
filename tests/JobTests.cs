using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MultiLabUser.Properties;
using NUnit.Framework;

namespace MultiLabUser.Tests
{
    // One test a job (J1-J15 of shared/JOBS.md), through the windows as the program joins them.
    [TestFixture, Timeout(120000)]
    public class JobTests : Harness
    {
        const string Miller = "--user=Miller,\u00ff\u00ff\u00ff\u00ff,3";
        const string Smith = "--user=Smith,\u00ff\u00ff\u00ff\u00ff,4";

        static List<string> Column(DataGridView Grid, int Index)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[Index].Value)).ToList();
        }

        [Test]
        public void J01_SearchShowsPortAndBaudRateOrNoDevice()
        {
            Open();
            Pump(() => Admin.StartButton.Visible && Admin.BaudrateTextBox.Text == Text("T_LoginDeviceError"));

            string Port = StartDevice("--baud=9600", "--noise=x#y/z");   // garbled answers at the other rates
            Admin.StartButton.PerformClick();
            Assert.IsFalse(Admin.StartButton.Visible);
            Pump(() => InputsAsked == 1);
            Assert.AreEqual(Port, Admin.PortTextBox.Text);
            Assert.AreEqual("9600 Baud", Admin.BaudrateTextBox.Text);
        }

        [Test]
        public void J02_IdentifiesIdsDeviceAndPhotometers()
        {
            Login("1234");
            Assert.AreEqual(29931, Program.e_Commun.DeviceNr);
            Assert.AreEqual(Program.DEVICE_TYPE_NOT_DEFINED, Program.e_Commun.DeviceType);
            Admin.Close();

            Login("1234", "--photometer", "--version=2.80");
            Assert.AreEqual(30909, Program.e_Commun.DeviceNr);
            Assert.AreEqual(Program.DEVICE_TYPE_PHOTO_TURB, Program.e_Commun.DeviceType);
            StringAssert.Contains("'U.597' -> TX '2.80'", DeviceLog());
            StringAssert.Contains("'A.4102' -> TX 'I.302#12345678'", DeviceLog());
            Admin.Close();

            Login("1234", "--photometer", "--name=PhotoFlex STD");
            Assert.AreEqual(Program.DEVICE_TYPE_PHOTO_FLEX, Program.e_Commun.DeviceType);
        }

        [Test]
        public void J03_LoginAsksAgainUntilPasswordFits()
        {
            Inputs.Enqueue("9999");
            Login("6683", "--serial=12345678");
            Assert.AreEqual(2, InputsAsked);
            Assert.IsTrue(Admin.SensorNameButton.Enabled);
        }

        [Test]
        public void J04_DeviceWithoutListGetsNewList()
        {
            Login("4321", "--no-list");
            List<string> Names = null;
            UserSheet(s => Names = Column(s.UserDataGridView, 0));

            Assert.AreEqual(new[] { Text("T_MsgQuestionNewUser") }, Messages);
            Assert.AreEqual(new[] { "Admin" }, Names);
            StringAssert.Contains("STATE admin password '4321'", DeviceLog());
        }

        [Test]
        public void J05_WorksheetShowsUsersAndProfilesWhereOffered()
        {
            Login("1234", Miller, Smith);
            List<string> Names = null, Flags = null, Profiles = null;
            bool ProfileShown = false;
            UserSheet(s =>
            {
                Names = Column(s.UserDataGridView, 0);
                Flags = Column(s.UserDataGridView, 1);
                Profiles = Column(s.UserDataGridView, 2);
                ProfileShown = s.UserDataGridView.Columns[2].Visible;
            });
            Assert.AreEqual(new[] { "Admin", "Miller", "Smith" }, Names);
            Assert.AreEqual(new[] { "True", "True", "False" }, Flags);
            Assert.AreEqual(new[] { "0", "1", "2" }, Profiles);
            Assert.IsTrue(ProfileShown);
            Admin.Close();

            Login("1234", "--device=25381");   // Multi 3410: no profiles
            UserSheet(s => ProfileShown = s.UserDataGridView.Columns[2].Visible);
            Assert.IsFalse(ProfileShown);
        }

        [Test]
        public void J06_EditAddsChecksMovesAndDeletesUsers()
        {
            Login("1234", Miller, Smith);
            List<string> Names = null, Cleared = null;
            UserSheet(s =>
            {
                DataGridView Grid = s.UserDataGridView;
                Edit(Grid, 3, 0, "Jones");
                Check(Grid, 3, 1);
                Edit(Grid, 3, 2, "2");
                Click(s, "KeyUpButton");                // Jones above Smith
                Grid.CurrentCell = Grid.Rows[3].Cells[0];
                Click(s, "DeleteButton");               // Smith, after the question
                Grid.CurrentCell = Grid.Rows[0].Cells[0];
                Click(s, "DeleteButton");               // the admin stays
                Names = Column(Grid, 0);
                Grid.CurrentCell = Grid.Rows[3].Cells[0];
                Click(s, "KeyDownButton");              // on the new row: nothing moves
                Edit(Grid, 1, 0, "");                   // Miller's name cleared: Miller goes
                Grid.CurrentCell = Grid.Rows[0].Cells[0];
                Cleared = Column(Grid, 0);
            });
            Assert.AreEqual(new[] { "Admin", "Miller", "Jones" }, Names);
            Assert.AreEqual(new[] { "Admin", "Jones" }, Cleared);
            Assert.AreEqual(new[] { "Admin", "Jones" }, Admin.ActAccountTable.MyList.Select(u => u.UserName));
            Assert.AreEqual(1 | (2 << 1), Admin.ActAccountTable.MyList[1].UserKey);
            Assert.AreEqual(new[] { "Smith" + Text("T_DeleteQuestion"), "Admin" + Text("T_NoDelete") }, Messages);
        }

        [Test]
        public void J07_TransmitWritesListKeepsActivationAndResets()
        {
            Login("1234", "--active", Miller);
            bool Sent = false;
            UserSheet(s =>
            {
                Edit(s.UserDataGridView, 2, 0, "Jones");
                Sent = s.PrepareSendList();
            });
            Assert.IsTrue(Sent);
            Assert.AreEqual(new[] { Text("T_TipTransmit") }, Messages);
            string Log = DeviceLog();
            int[] Order = { Log.IndexOf("'U.603#1234,1,Admin,1234,1'"), Log.IndexOf("'U.603#1234,2,Miller,\\xff\\xff\\xff\\xff,3'"),
                            Log.IndexOf("'U.603#1234,3,Jones,\\xff\\xff\\xff\\xff,0'"), Log.IndexOf("'U.602#1234,257'"), Log.IndexOf("STATE reset") };
            Assert.That(Order, Is.Ordered);
            Assert.That(Order[0], Is.GreaterThan(0));
            StringAssert.Contains("3 users stored", Log);
        }

        [Test]
        public void J08_ActivatesAndDeactivatesUserAdministration()
        {
            Login("1234");
            UserSheet(s =>
            {
                Click(s, "ActiveButton");
                Click(s, "DeactiveButton");
            });
            Assert.AreEqual(new[] { Text("T_TipActivate"), Text("T_TipDeactivate") }, Messages);
            string Log = DeviceLog();
            int Active = Log.IndexOf("user administration active"), Inactive = Log.IndexOf("user administration inactive");
            Assert.That(new[] { Active, Log.IndexOf("STATE reset", Active), Inactive, Log.IndexOf("STATE reset", Inactive) }, Is.Ordered);
            Assert.That(Active, Is.GreaterThan(0));
        }

        [Test]
        public void J09_ChangesAdminPasswordOnlyWhenRepeated()
        {
            Login("1234");
            UserSheet(s =>
            {
                foreach (string Entry in new[] { "5678", "5679", "5678", "5678" })
                    Inputs.Enqueue(Entry);
                Click(s, "ExchangePwButton");
                Click(s, "ExchangePwButton");
            });
            Assert.AreEqual(new[] { Text("T_MsgRepeatError") }, Messages);
            Assert.AreEqual("5678", Admin.ActAccountTable.AdminPassword);
            StringAssert.Contains("STATE admin password '5678'", DeviceLog());
            StringAssert.DoesNotContain("5679", DeviceLog());
        }

        [Test]
        public void J10_SensorNamesWindowShowsChannels()
        {
            Login("1234", "--sensor=2:FDO 925=O2 A");
            List<string> Channels = null, Current = null, Original = null;
            OnWindow = w =>
            {
                DataGridView Grid = ((WorksheetSensorName)w).SensorNameGridView;
                Channels = Column(Grid, 0);
                Current = Column(Grid, 1);
                Original = Column(Grid, 2);
                w.Close();
            };
            Admin.SensorNameButton.PerformClick();
            Assert.AreEqual(new[] { "1", "2" }, Channels);
            Assert.AreEqual(new[] { "SenTix 940", "O2 A" }, Current);
            Assert.AreEqual(new[] { "SenTix 940", "FDO 925" }, Original);
            Admin.Close();

            Login("1234", "--sensor=2:silent");        // no answer for channel 2: left out
            Admin.SensorNameButton.PerformClick();
            Assert.AreEqual(new[] { "1" }, Channels);
        }

        // drives the sensor names window: Action on it, then OK in the channel dialog
        void SensorSheet(Action<WorksheetSensorName> Drive, List<object> Picked)
        {
            OnWindow = w =>
            {
                if (w is SensorNameStoreDialog)
                {
                    Picked.Add(w.Tag);
                    w.DialogResult = DialogResult.OK;
                }
                else
                    Drive((WorksheetSensorName)w);
            };
            Admin.SensorNameButton.PerformClick();
        }

        [Test]
        public void J11_ExchangesSensorNameOfPickedChannel()
        {
            Login("1234");
            var Picked = new List<object>();
            SensorSheet(s =>
            {
                Edit(s.SensorNameGridView, 0, 1, "pH 1");
                Click(s, "ApplyToolStripButton");
            }, Picked);
            Assert.AreEqual(new object[] { 1 }, Picked);
            string Log = DeviceLog();
            int[] Order = { Log.IndexOf("'A.1000'"), Log.IndexOf("'A.4205#1,SenTix 940'"), Log.IndexOf("'A.4204#1,pH 1'"),
                            Log.IndexOf("'A.1111'"), Log.IndexOf("STATE reset") };
            Assert.That(Order, Is.Ordered);
            Assert.That(Order[0], Is.GreaterThan(0));
            StringAssert.DoesNotContain("#2,", Log);
            Admin.Close();

            Login("1234", "--refuse=A.1000");          // no handshake: nothing is stored, no reset
            SensorSheet(s =>
            {
                Edit(s.SensorNameGridView, 0, 1, "pH 1");
                Click(s, "ApplyToolStripButton");
            }, Picked);
            StringAssert.DoesNotContain("'A.42", DeviceLog());
            StringAssert.DoesNotContain("STATE reset", DeviceLog());
            SensorSheet(s =>
            {
                Edit(s.SensorNameGridView, 0, 1, "pH 1");
                StopDevice();                           // the port is gone: its error alone, nothing written
                Click(s, "ApplyToolStripButton");
            }, Picked);
            Assert.AreEqual(1, Messages.Count);
        }

        [Test]
        public void J12_ResetsSensorNamesToOriginals()
        {
            Login("1234", "--sensor=1:SenTix 940=pH 1");
            var Picked = new List<object>();
            SensorSheet(s => Click(s, "ResetToolStripButton"), Picked);
            Assert.AreEqual(new object[] { 3 }, Picked);
            string Log = DeviceLog();
            StringAssert.Contains("STATE channel 1 reset to original name 'SenTix 940'", Log);
            StringAssert.Contains("'A.4104#2,FDO 925' -> TX '!'", Log);
            Assert.That(Log.IndexOf("STATE reset"), Is.GreaterThan(Log.IndexOf("'A.1111'")));
        }

        [Test]
        public void J13_LanguageFollowsMenuWorksheetAndNextStart()
        {
            Open();
            Admin.MiDeutsch.PerformClick();
            Assert.AreEqual("Benutzerkonten", Admin.UserAccountButton.Text);
            Assert.AreEqual(1, Settings.Default.LangCode);

            var Sheet = new WorksheetSensorName();
            Sheet.Show();
            Sheet.MiFrance.PerformClick();
            Assert.AreEqual(Text("T_ExchgSensName"), Sheet.Text);
            Sheet.Close();
            Assert.IsTrue(Admin.MiFrance.Checked);
            Assert.IsFalse(Admin.MiDeutsch.Checked);
            Assert.AreEqual("Langue", Admin.MiLanguage.Text);
            Assert.AreEqual("Comptes utilisateur", Admin.UserAccountButton.Text);

            Admin.Close();
            Settings.Default.Reload();
            Assert.AreEqual(2, Settings.Default.LangCode);
            Open();
            Assert.IsTrue(Admin.MiFrance.Checked);
            Assert.AreEqual("Noms des capteurs", Admin.SensorNameButton.Text);
        }

        [Test]
        public void J14_HelpContentsOpensManualOfLanguage()
        {
            string Bin = Path.Combine(Path.GetTempPath(), "xdg-" + Guid.NewGuid());
            Directory.CreateDirectory(Bin);
            File.WriteAllText(Path.Combine(Bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > \"$0.out\"\n");
            Process("chmod", "+x " + Path.Combine(Bin, "xdg-open"));
            string Path0 = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Bin + ":" + Path0);
            try
            {
                Open();
                Admin.MiDeutsch.PerformClick();
                Admin.MiContent.PerformClick();
                Pump(() => File.Exists(Path.Combine(Bin, "xdg-open.out")), 10);
                Assert.AreEqual("de/MultiLab_User_de.pdf\n", File.ReadAllText(Path.Combine(Bin, "xdg-open.out")));
                Assert.IsTrue(File.Exists("de/MultiLab_User_de.pdf"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", Path0);
            }
        }

        static void Process(string Name, string Arguments)
        {
            System.Diagnostics.Process.Start(Name, Arguments).WaitForExit();
        }

        [Test]
        public void J15_AboutShowsNameAndVersion()
        {
            Open();
            string Caption = null, Shown = null;
            OnWindow = w =>
            {
                Caption = w.Text;
                Shown = string.Join(" ", w.Controls.OfType<Label>().Select(l => l.Text));
                w.DialogResult = DialogResult.OK;
            };
            Admin.MiAbout.PerformClick();
            Assert.AreEqual(Text("T_HelpAboutCaption"), Caption);
            Assert.AreEqual("MultiLab User\nVersion 2.0.0.0", Shown);
        }
    }
}
