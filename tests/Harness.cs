using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MultiLabUser.Properties;
using NUnit.Framework;

namespace MultiLabUser.Tests
{
    // Shared set-up: a device stand-in of the test's own (stubs/multilab_device.py) on a port of
    // its own, a pump for the UI thread and an answerer for the dialogs the program opens.
    // Runs inside stubs/run-with-device (MULTILAB_STUBS) under Xvfb.
    public abstract class Harness
    {
        static int PortCount;
        static Exception UiError;
        Process Device;
        string DeviceLogPath;
        System.Threading.Timer Poller;
        readonly HashSet<Form> Seen = new HashSet<Form>();

        protected readonly List<string> Messages = new List<string>();   // texts of the message boxes answered
        protected readonly Queue<string> Inputs = new Queue<string>();   // entries for InputBoxDialog; none left: Cancel
        protected int InputsAsked;
        protected DialogResult MessageAnswer = DialogResult.OK;
        protected Action<Form> OnWindow;                                  // drives any other modal window
        protected AdminForm Admin;

        static Harness()
        {
            Application.ThreadException += (s, e) => UiError = e.Exception;
        }

        [SetUp]
        public void SetUpHarness()
        {
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(AdminForm).Assembly.Location);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Settings.Default.LangCode = 0;
            CUserList.NewListIsOn = false;
            Program.e_Commun.DeviceType = Program.DEVICE_TYPE_NOT_DEFINED;
            UiError = null;
            Messages.Clear();
            Inputs.Clear();
            InputsAsked = 0;
            MessageAnswer = DialogResult.OK;
            OnWindow = null;
            Admin = null;
            RemovePorts();
            Poller = new System.Threading.Timer(Poll, null, 250, 250);
        }

        [TearDown]
        public void TearDownHarness()
        {
            if (Admin != null && !Admin.IsDisposed)
                Admin.Close();
            Poller.Dispose();
            StopDevice();
            Assert.IsNull(UiError, "exception in the UI: " + UiError);
        }

        void Poll(object State)
        {
            Form[] Forms;
            try { Forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form Window in Forms)
            {
                lock (Seen)
                {
                    if (!Window.Modal || !Window.Visible || Seen.Contains(Window))
                        continue;
                    Seen.Add(Window);
                }
                Window.BeginInvoke((MethodInvoker)delegate { Answer(Window); });
            }
        }

        void Answer(Form Window)
        {
            FieldInfo BoxText = Window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (BoxText != null)
            {
                lock (Messages) Messages.Add((string)BoxText.GetValue(Window));
                Window.DialogResult = MessageAnswer;
            }
            else if (Window is InputBoxDialog)
            {
                InputsAsked++;
                string Entry = Inputs.Count > 0 ? Inputs.Dequeue() : null;
                if (Entry != null)
                    Window.Controls.OfType<TextBox>().First().Text = Entry;
                Window.DialogResult = Entry != null ? DialogResult.OK : DialogResult.Cancel;
            }
            else
            {
                try { OnWindow(Window); }
                catch (Exception e) { UiError = e; Window.Close(); }
            }
        }

        protected static string Text(string Key)
        {
            return Program.e_Resource.GetString(Key);
        }

        protected static void Pump(Func<bool> Done, int Seconds = 40)
        {
            DateTime End = DateTime.Now.AddSeconds(Seconds);
            while (!Done())
            {
                if (DateTime.Now > End)
                    Assert.Fail("timed out waiting");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void RemovePorts()
        {
            foreach (string Port in Directory.GetFiles("/dev", "ttyUSB*"))
                File.Delete(Port);
        }

        // starts the device stand-in with the given options on a new port, the only one
        protected string StartDevice(params string[] Options)
        {
            StopDevice();
            string Port = "/dev/ttyUSB" + (++PortCount);
            DeviceLogPath = Path.GetTempFileName();
            string Script = Path.Combine(Environment.GetEnvironmentVariable("MULTILAB_STUBS"), "multilab_device.py");
            string Arguments = string.Join(" ", new[] { Script, "--link", Port, "--log", DeviceLogPath }.Concat(Options).Select(a => "\"" + a + "\""));
            Device = Process.Start(new ProcessStartInfo("python3", Arguments) { UseShellExecute = false });
            Pump(() => File.Exists(Port), 10);
            Program.e_Commun.ComName = Port;
            Program.e_Commun.Baudrate = 4800;
            return Port;
        }

        protected void StopDevice()
        {
            if (Device != null && !Device.HasExited)
            {
                Device.Kill();
                Device.WaitForExit();
            }
            RemovePorts();
        }

        protected string DeviceLog()
        {
            return File.ReadAllText(DeviceLogPath);
        }

        protected void Open()
        {
            Admin = new AdminForm();
            Program.e_Commun.MainForm = Admin;
            Admin.Show();
        }

        // J1-J3 as the user does them: the window finds the device and accepts the password
        protected void Login(string Password, params string[] Options)
        {
            StartDevice(Options);
            Inputs.Enqueue(Password);
            Open();
            Pump(() => Admin.UserAccountButton.Enabled);
        }

        // opens the user worksheet from the main window, drives it with Drive and closes it
        protected void UserSheet(Action<WorksheetUserAccount> Drive)
        {
            OnWindow = w => { Drive((WorksheetUserAccount)w); w.Close(); };
            Admin.UserAccountButton.PerformClick();
        }

        protected static object Get(object Owner, string Name)
        {
            for (Type t = Owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(Owner);
            }
            throw new MissingFieldException(Name);
        }

        protected static object Call(object Owner, string Name, params object[] Args)
        {
            return Owner.GetType().GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(Owner, Args);
        }

        protected static void Click(object Owner, string Name)
        {
            object Item = Get(Owner, Name);
            if (Item is ToolStripItem)
                ((ToolStripItem)Item).PerformClick();
            else
                ((Button)Item).PerformClick();
        }

        // types Value into a cell as a user does, the new row included
        protected static void Edit(DataGridView Grid, int Row, int Column, string Value)
        {
            Grid.CurrentCell = Grid.Rows[Row].Cells[Column];
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = Value;
            Grid.EndEdit();
            Application.DoEvents();
        }

        // a click on a check box cell
        protected static void Check(DataGridView Grid, int Row, int Column)
        {
            Grid.CurrentCell = Grid.Rows[Row].Cells[Column];
            Call(Grid, "OnCellContentClick", new DataGridViewCellEventArgs(Column, Row));
        }
    }
}
