/*
 * Finds the serial port and baud rate at which a supported measuring device answers, and
 * classifies devices by their number. ScanForDevice starts one thread per COM port, each running
 * PingForDevice, which tries several baud rates, sends an identification request and parses the
 * reply with CheckAnswer; a reply without a usable number falls back to the two-command probe in
 * TestForPhotoDevice. The threads share the static ComNum counter: a thread decrements it when it
 * gives up, and the thread that brings it to zero tells the form that no device was found. A found
 * device passes its port, baud rate and number through Program.e_Commun to CDataTranfer.AskForUser
 * on a new thread. The instance methods map a device number to a version quality, an option grid
 * flag and whether sensor names may be exchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using MultiLabUser;
using MultiLabUser.Properties;

namespace ValvaNia
{
    public class CDeviceScan
    {
        #region ### MULTILAB device numbers ###
        /// <summary>
        /// Number of scan threads that have not yet given up; ScanForDevice sets it to the port
        /// count, and the scan threads change it only through Interlocked because several of them
        /// may finish at the same moment.
        /// </summary>
        private static int ComNum = 0;

        // MULTILAB/IDS sensor systems

        private const int Multi3430 = 25391;
        private const int Multi3430X = 25392;
        private const int Multi3420 = 25386;
        private const int Multi3410 = 25381;
        private const int IDS_USB_Adapter = 25490;

        private const int Multi9310X = 26111;
        private const int Multi9310 = 26005;
        private const int Multi9310P = 26006;
        private const int Multi9420 = 26786;
        private const int Multi9430 = 26787;

        private const int Multi4010_1 = 27701;
        private const int Multi4010_1a = 27634;
        private const int Multi4010_2 = 27709;
        private const int Multi4010_2a = 27635;
        private const int Multi4010_3 = 27715;
        private const int Multi4010_3a = 27636;
        
        // HandyLab680
        private const int HandyLab680 = 28234;

        private const int Multi3310IDS_JUBI = 29693;
        private const int Lab875 = 29591;
        private const int Lab875P = 29592;
        private const int ProLab2500 = 29593;
        private const int Multi3510IDS = 29805;
        private const int Multi3620IDS = 29931;
        private const int Multi3630IDS = 29932;
        private const int Multi9620IDS = 29942;
        private const int Multi9630IDS = 29943;
            
        private const int Turb750IR = 30909;
        private const int Turb750T = 30910;
        #endregion

        #region private_thread_class

        /// <summary>
        /// Bundles what one scan thread needs: its own Thread, its own CSerialCom and the port
        /// name. It is passed as the single object argument of PingForDevice.
        /// </summary>
        private class CScanThread
        {
            public Thread  ScanThread = null;
            public CSerialCom SerCom = null;
            public string ComName = "";
        }
        #endregion

        /// <summary>
        /// enum declaring the userfct quality
        /// </summary>
        public enum EVersionQuality
        {
            _NotValid = 0,
            _Valid,
            /// <summary>
            /// IsSensorNameExchangeAllowed passes this level to CDataTranfer.IsVersionOk, and
            /// GetUserFctQuality gives it to the Multi34xx and Turb750 numbers.
            /// </summary>
            _RestrictedValid
        }

        private const int COLUMN_PROFILE = 1;

        /// <summary>
        /// Start scanning all comports for the main device can be found. 
        /// For each comport will start a thread to test.
        /// </summary>
        /// <param name="Admin">pointer to main application window</param>
        public static void ScanForDevice(AdminForm Admin)
        {
            Admin.Invoke(Admin.PortNameDelegate, "");
            // Sets the UI culture from the stored language code so that the resource strings shown
            // during the scan come in that language; any unknown code falls back to English.
            switch (Settings.Default.LangCode)
            {
                case (uint)FrameForm.LanguageId._liDe:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                    break;
                case (uint)FrameForm.LanguageId._liFr:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    break;
                case (uint)FrameForm.LanguageId._liEs:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                    break;
                default:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    break;
            }

            Admin.Invoke(Admin.BaudrateAsStringDelegate, Program.e_Resource.GetString("T_LoginSearchDevice"));
            string[] ListOfComPortNames = SerialPort.GetPortNames();
            // ComNum must hold the thread count before any thread starts, because each thread
            // decrements it when it finishes and expects zero to mean that it was the last one.
            int nMaxNumComPorts = ComNum = ListOfComPortNames.Length;
            if ( 0 < nMaxNumComPorts)
            {
                CScanThread MyThread;
                for (int i = 0; i < nMaxNumComPorts; i++)
                {
                    MyThread = new CScanThread();
                    var ScanComPort = new Thread(PingForDevice);
                    // Copies the chosen UI culture to the new thread so that resource strings
                    // looked up there use the same language.
                    ScanComPort.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    MyThread.ScanThread = ScanComPort;
                    MyThread.ComName = (string) ListOfComPortNames.GetValue(i);
                    // Every port gets its own CSerialCom, so each port is opened independently and
                    // has its own busy flag.
                    MyThread.SerCom = new CSerialCom();
                    ScanComPort.Name = MyThread.ComName + "Scan";
                    // MyThread becomes the object parameter that PingForDevice casts back to
                    // CScanThread.
                    ScanComPort.Start(MyThread);
                }
            }
            else
            {
                // With no ports, no thread is started, so the error text is shown and the start
                // control restored here directly.
                Admin.Invoke(Admin.PortNameDelegate, "");
                Admin.Invoke(Admin.BaudrateAsStringDelegate, Program.e_Resource.GetString("T_LoginDeviceError"));
                Admin.Invoke(Admin.MakeStartVisibleDelegate);
                Admin.Cursor = Cursors.Default;
                return;
        }
        }

        /// <summary>
        /// checks if a device is version compatible with this software
        /// </summary>
        /// <param name="DeviceNr">device number</param>
        /// <returns>_NotValid, if userfct is not compatible with this software</returns>
        public EVersionQuality GetUserFctQuality(int DeviceNr)
        {
            EVersionQuality Ret;
            // Any number not listed, including 0 and negative values, is _NotValid; CheckAnswer
            // turns that result into 0, which PingForDevice reports as a wrong device.
            switch (DeviceNr)
            {
                case Multi3410:
                case Multi3420:
                case Multi3430:
                case Multi3430X:
                case Turb750IR:
                case Turb750T:
                    Ret = EVersionQuality._RestrictedValid;
                    break;
                case IDS_USB_Adapter:
                case Multi9310P:
                case Multi9310:
                case Multi9310X:
                case Multi9420:
                case Multi9430:
                case HandyLab680:
                case Lab875:
                case Lab875P:
                case ProLab2500:
                case Multi3310IDS_JUBI:
                case Multi3510IDS:
                case Multi3620IDS:
                case Multi3630IDS:
                case Multi9620IDS:
                case Multi9630IDS:
                    Ret = EVersionQuality._Valid;
                    break;
                default:
                    Ret = EVersionQuality._NotValid;
                    break;
            }
            return Ret;
        }

        public int GetOptionGrid(int DeviceNr)
        {
            int Ret;
            // Returns 1 for the listed numbers and 0 for all others, so devices that
            // GetUserFctQuality accepts, such as the Multi34xx or HandyLab680, still get 0 here.
            switch (DeviceNr)
            {
                case Multi9310P:
                case Multi9310:
                case Multi9310X:
                case Multi3510IDS:
                case Multi3620IDS:
                case Multi3630IDS:
                case Multi9620IDS:
                case Multi9630IDS:
                case Lab875:
                case Lab875P:
                case ProLab2500:
                case Multi3310IDS_JUBI:
                case Turb750IR:
                case Turb750T:
                    Ret = 1;
                    break;
                default:
                    Ret = 0;
                    break;
            }
            return Ret;
        }
        /// <summary>
        /// Test if the selected device allows to exchange the sensornames
        /// </summary>
        /// <param name="DeviceNr">device number</param>
        /// <returns>true, if device is allowed</returns>
        public bool IsSensorNameExchangeAllowed(int DeviceNr)
        {
            bool bRet = false;
            // Only these five numbers lead to any port traffic; every other number returns false
            // without opening a port.
            if ((ProLab2500 == DeviceNr) || (Multi3620IDS == DeviceNr) || (Multi3630IDS == DeviceNr) || (Multi9620IDS == DeviceNr) || (Multi9630IDS == DeviceNr))
            {
                var SerCom = new CSerialCom();
                // Uses the port name and baud rate that the scan stored in Program.e_Commun; if
                // the open fails the result stays false.
                if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
                {
                    string Answer = CDataTranfer.GetSoftwareVersion(SerCom, Program.DEVICE_TYPE_NOT_DEFINED);
                    // The port is closed right after the version is read, before any version check
                    // or dialog.
                    SerCom.ClosePort();
                    if ("" != Answer)
                    {
                        // Stays 0 only for a number outside the five cases, which the outer
                        // condition already excludes.
                        double RequiredVersion = 0;
                        switch (DeviceNr)
                        {
                            case ProLab2500:
                                RequiredVersion = 1.05;
                                break;
                            case Multi3620IDS:
                            case Multi3630IDS:
                                RequiredVersion = 2.06;
                                break;
                            case Multi9620IDS:
                            case Multi9630IDS:
                                RequiredVersion = 2.05;
                                break;
                        }
                        // bRet takes the result of IsVersionOk; when it is false, WrongVersionExit
                        // gets the required version formatted with the invariant culture, so 2.06
                        // prints with a dot in every language.
                        if (true != (bRet = CDataTranfer.IsVersionOk(Answer, RequiredVersion, EVersionQuality._RestrictedValid, Program.e_Resource.GetString("T_ExchgSensName"), Program.e_Commun.DeviceType)))
                        {
                            var DataTransfer = new CDataTranfer();
                            DataTransfer.WrongVersionExit(Program.e_Resource.GetString("T_ExchgSensName"), RequiredVersion.ToString(CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// This method is used to test every accessable serial port whether a multilab or
        /// fe possible device is available.
        /// </summary>
        /// <param name="ObjThread">CScanThread object is needed to get access to method parameters.</param>
        private static void PingForDevice(object ObjThread)
        {
            // Rates are tried in this order, and the first rate that yields a recognized answer
            // ends the loop.
            var PossibleBaudrates = new List<uint>(new uint[] { 4800, 9600, 19200, 1200, 2400});
            // Identification request; CheckAnswer reads the device number from the reply.
            string SendString = "A.2000" + CDataTranfer.GetTerminator;
            string Answer = "";
            var Thrd = (CScanThread) ObjThread;
            AdminForm Admin = Program.e_Commun.MainForm;
            foreach (uint ActBaudRate in PossibleBaudrates)
            {
                Answer = ""; // SendAndReceive appends: each rate starts empty
                // If the port cannot be opened this thread counts itself as finished; the last
                // finished thread shows the error text before Abort stops this thread.
                if (true != Thrd.SerCom.OpenPort(Thrd.ComName, ActBaudRate))
                {
                    if (0 == Interlocked.Decrement(ref ComNum)) // no other port still searched
                    {
                        Admin.Invoke(Admin.PortNameDelegate, "");
                        Admin.Invoke(Admin.BaudrateAsStringDelegate, Program.e_Resource.GetString("T_LoginDeviceError"));
                        Admin.Invoke(Admin.MakeStartVisibleDelegate);
                    }
                    Thrd.ScanThread.Abort();
                }
                else if (Thrd.SerCom.SendAndReceive(ref Answer, SendString))
                {
                    // CheckAnswer yields a positive number for a supported device, 0 for a
                    // readable but unsupported one, and -1 for a reply without '#' or with a
                    // non-numeric field.
                    int DevNr = CheckAnswer(Answer);
                    if (0 < DevNr )
                    {
                        // The port is closed before AskForUser starts so that the next thread can
                        // open the same port.
                        Thrd.SerCom.ClosePort();
                        Admin.Invoke(Admin.PortNameDelegate, Thrd.ComName);
                        Admin.Invoke(Admin.BaudrateAsIntDelegate, ActBaudRate);
                        var Handle = new Thread(CDataTranfer.AskForUser);
                        Handle.Name = "AskForUser";
                        Program.CCommunication Attr = Program.e_Commun;
                        Attr.Baudrate = ActBaudRate;
                        Attr.ComName = Thrd.ComName;
                        Attr.DeviceNr = DevNr;
                        Attr.DeviceType = Program.DEVICE_TYPE_NOT_DEFINED;
                        Handle.Start(Attr);
                        // Offsets the decrement after the loop. Example with two ports: ComNum is
                        // 2, the finder raises it to 3 and lowers it to 2 again, and the other
                        // thread lowers it to 1, so zero is never reached and no error text
                        // replaces the found port.
                        Interlocked.Increment(ref ComNum);
                        break;
                    }
                    // A readable number that GetUserFctQuality rejects: the device name is
                    // requested with A.4005 and shown in an error message before this thread
                    // stops.
                    if( 0 == DevNr)
                    {
                        SendString = "A.4005" + CDataTranfer.GetTerminator;
                        Answer = "";
                        Thrd.SerCom.SendAndReceive(ref Answer, SendString);
                        var Scanner = new CDeviceScan();
                        string ErrDevName = Scanner.GetName(Answer);
                        Thrd.SerCom.ClosePort();
                        string Err = ErrDevName + Program.e_Resource.GetString("T_MsgWrongDevice");
                        string Cap = Program.e_Resource.GetString("T_MsgBoxError");
                        MessageBox.Show(Err, Cap, MessageBoxButtons.OK);
                        Admin.Invoke(Admin.PortNameDelegate, "");
                        Admin.Invoke(Admin.BaudrateAsStringDelegate, Program.e_Resource.GetString(""));
                        Admin.Invoke(Admin.MakeStartVisibleDelegate);
                        Thrd.ScanThread.Abort();
                        return;
                    }
                    // DevNr is -1 here, so the device may be a photometer that does not understand
                    // A.2000.
                    Program.CCommunication Attr2 = Program.e_Commun;
                    Attr2.DeviceType = Program.DEVICE_TYPE_NOT_DEFINED;
                    if (TestForPhotoDevice(ref Attr2, ref Thrd, ActBaudRate))
                    {
                        Thrd.SerCom.ClosePort();
                        Admin.Invoke(Admin.PortNameDelegate, Thrd.ComName);
                        Admin.Invoke(Admin.BaudrateAsIntDelegate, ActBaudRate);
                        var Handle = new Thread(CDataTranfer.AskForUser);
                        Handle.Name = "AskForUser";
                        Attr2.Baudrate = ActBaudRate;
                        Attr2.ComName = Thrd.ComName;
                        Handle.Start(Attr2);
                        Interlocked.Increment(ref ComNum);
                        break;
                    }
                }
                // Closing before the next rate lets OpenPort reopen the port at the new baud rate.
                Thrd.SerCom.ClosePort();
            }
            // finally if no device was found, fill the combobox with a default line
            if (0 == Interlocked.Decrement(ref ComNum))
            {
                Admin.Invoke(Admin.PortNameDelegate, "");
                Admin.Invoke(Admin.BaudrateAsStringDelegate, Program.e_Resource.GetString("T_LoginDeviceError"));
                Admin.Invoke(Admin.MakeStartVisibleDelegate);
            }
            Thrd.ScanThread.Abort();
        }

        /// <summary>
        /// This method analyzes the device answer, whether a device was found or not.
        /// </summary>
        /// <param name="Answer">the string containing the answer.</param>
        /// <returns>device number, 0 if invalid answer -1 if the answer process is to long or garbled.</returns>
        private static int CheckAnswer(string Answer)
        {
            var Scanner = new CDeviceScan();
            var DevNr = 0;
            // Example: the reply "X#26005.1" splits into "X" and "26005.1", the second part gives
            // "26005", which parses to 26005, a _Valid number. A field above 65535 fails the
            // UInt16 parse and yields -1; an empty field such as "X#.1" leaves 0. Text after a
            // second '#' is ignored.
            var AnswerElements = Answer.Split('#');
            if (1 < AnswerElements.Length)
            {
                AnswerElements = AnswerElements[1].Split('.');
                ushort Number;
                if (0 < AnswerElements[0].Length)
                {
                    if (!UInt16.TryParse(AnswerElements[0], out Number))
                        return -1; // garbled answer, e.g. at a wrong baud rate
                    DevNr = Number;
                    // don't accept partly unsupported devices
                    if (CDeviceScan.EVersionQuality._NotValid == Scanner.GetUserFctQuality(DevNr)) 
                    {
                        DevNr = 0;
                    }
                }
            }
            else
            {
                DevNr = -1;
            }
            return DevNr;
        }

        /// <summary>
        /// extract device name
        /// </summary>
        /// <param name="Answer">Device answer</param>
        /// <returns>Name</returns>
        private string GetName(string Answer)
        {
            string DevName;
            // Example: "X#Name,1" gives "Name". A reply without '#' gives the localized default
            // name from the resources.
            var AnswerElements = Answer.Split('#');
            if (1 < AnswerElements.Length)
            {
                AnswerElements = AnswerElements[1].Split(',');
                DevName = AnswerElements[0];
            }
            else
            {
                DevName = Program.e_Resource.GetString("T_DevName");
            }
            return DevName;
        }

        /// <summary>
        /// This method is used to make sure a photometer LP2W will be accepted. These
        /// one is not supporting the command "A.2000",13 instead of this command the device needs
        /// a "U.592",13 and give an answer like e.g. "0018/".
        /// </summary>
        /// <param name="Attr">please take a look at the CCommunication object.</param>
        /// <param name="ActThread">defines the actually used serial port.</param>
        /// <param name="ActBaudRate">selects the applied baud rate.</param>
        /// <returns>true for positiv answer.</returns>
        private static bool TestForPhotoDevice(ref Program.CCommunication Attr, ref CDeviceScan.CScanThread ActThread, uint ActBaudRate)
        {
            bool RetVal = false;
            string Answer = "";
            var RemoveChars = new[] {'\r', '\n', '0'};
            string SendString = "U.592" + CDataTranfer.GetTerminator;
            // A terminator of 0 makes SendAndReceive append every byte until the read times out,
            // returning true if anything arrived.
            if (ActThread.SerCom.SendAndReceive(ref Answer, SendString, 0))
            {
                // Leading CR, LF and '0' characters are removed, so "0018/" becomes "18/" and then
                // "18", giving device number 18.
                Answer = Answer.TrimStart(RemoveChars);
                int Start = Answer.IndexOf("/");
                // Requires at least one character before '/'; a reply of only zeros such as "000/"
                // trims to "/" and fails.
                if (0 < Start)
                {
                    Answer = Answer.Remove(Start);
                    ushort Number;
                    if (0 < Answer.Length && UInt16.TryParse(Answer, out Number))
                    {
                        Attr.DeviceNr = Number;
                        RetVal = true;
                    }
                }
            }
            if (RetVal)
            {
                Answer = "";
                RetVal = false;
                // Second query for the device name, which is cut at the first CR; it runs only if
                // a device number was found.
                SendString = "U.595" + CDataTranfer.GetTerminator;
                if (ActThread.SerCom.SendAndReceive(ref Answer, SendString, 0))
                {
                    Answer = Answer.TrimStart(RemoveChars);
                    int Start = Answer.IndexOf("\r");
                    if (0 < Start)
                    {
                        Answer = Answer.Remove(Start);
                        if (0 < Answer.Length)
                        {
                            Attr.DevName = Answer;
                            RetVal = true;
                        }
                    }
                }
                if (RetVal)
                {
                    // An ordinal, case-sensitive search: a name containing "Flex" gives the Flex
                    // type, and any other name the Turb type.
                    if (-1 != (Answer.IndexOf("Flex", System.StringComparison.Ordinal)))
                    {
                        Attr.DeviceType = Program.DEVICE_TYPE_PHOTO_FLEX;
                    }
                    else
                    {
                        Attr.DeviceType = Program.DEVICE_TYPE_PHOTO_TURB;
                    }
                }
            }
            return RetVal;
        }
    }
}
