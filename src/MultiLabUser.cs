using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Resources;

using ValvaNia;



namespace MultiLabUser
{
    #region Login Form
    public class CUserList
    {
        public class CUserAccount
        {
            private const int FLAG_PASSWORD = 0x0001;
            private const int FLAG_PROFILE = 0x0006;

            private string _UserName;
            private string _Password;
            private int _Key;

            public void SetPasswordOn(bool PwIsOn)
            {
                _Key &= ~FLAG_PASSWORD;
                if (PwIsOn)
                    _Key |= FLAG_PASSWORD;
            }

            public bool IsPasswordOn()
            {
                if (FLAG_PASSWORD == (_Key & FLAG_PASSWORD))
                    return true;
                else
                    return false;
            }

            public void SetUserAccount(string[] Parts)
            {
                _UserName = Parts[3];
                _Password = Parts[4];
                _Key = Convert.ToInt32(Parts[5]);
            }

            public string GetUserAccount()
            {
                return _UserName + "," + _Password + "," + _Key.ToString() + CDataTranfer.GetTerminator;
            }

            public int UserKey
            {
                get { return _Key; }
                set { _Key = value; }
            }
            public short UserKeyToProfile
            {
                get { return (short)((_Key & FLAG_PROFILE) >> 1); }
                set
                {
                    _Key &= ~FLAG_PROFILE;
                    _Key |= (value << 1);
                }
            }
            public string UserName
            {
                get { return _UserName; }
                set { _UserName = value; }
            }
            public string Password
            {
                get { return _Password; }
                set { _Password = value; }
            }
            public void Copy(CUserAccount src)
            {
                _UserName = src._UserName;
                _Password = src._Password;
                _Key = src._Key;
            }

            public CUserAccount()
            {
                Password = "ÿÿÿÿ";
            }
        }

        public class CUserTable
        {
            private short _Count;
            private short _AssUser;
            private string _AdminPassword;
            private bool _ListIsOff;
            private int _SelUser;
            private short _Profile;

            public List<CUserAccount> MyList;

            public short StoredCount
            {
                get { return _Count; }
                set { _Count = value; }
            }
            public short AssUser
            {
                get { return _AssUser; }
                set { _AssUser = value; }
            }
            public string AdminPassword
            {
                get { return _AdminPassword; }
                set {_AdminPassword = value;}
            }
            public bool IsListOff()
            {
                return _ListIsOff;
            }
            public void SetListOff(bool value)
            {
                _ListIsOff = value;
            }

            public int SelUser
            {
                get { return _SelUser; }
                set { _SelUser = value; }
            }
            public short Profile
            {
                get { return _Profile; }
                set { _Profile = value; }
            }
            public CUserTable()
            {
                AssUser = 1;
            }
        }

        public const uint CmdNewUserList = 1000;
        public const uint CmdUserList = 1001;
        public const int UserMax = 50;
        public static bool NewListIsOn = false;

        public static string DeviceSerNum;

        public class CUserListEventHandler
        {
            public CUserListEventHandler(uint ActCommand)
            {
                // create command event specific args object.
                WorksheetUserAccount.CCommandEventArgs args = new WorksheetUserAccount.CCommandEventArgs(ActCommand);
                DoCommand(this, args);
            }

            private void DoCommand(object sender, WorksheetUserAccount.CCommandEventArgs e)
            {
                if (e.UintCmd == CUserList.CmdNewUserList)
                    NewListIsOn = true;
            }
        }


        public bool GetUserList(ref CUserTable UserList, string PassWord, ref ToolStripProgressBar MyProgressBar, SendUserListDelegate SendNewList)
        {
            bool ReturnValue = true;

            if (NewListIsOn)
            {
                CUserAccount Admin = new CUserAccount(){UserName = "Admin", Password = PassWord};
                Admin.SetPasswordOn(true);

                if (DialogResult.OK == AskForNewList())
                {
                    if (null == Program.e_Commun.MainForm.ActAccountTable.MyList)
                    {
                        Program.e_Commun.MainForm.ActAccountTable.MyList = new List<CUserAccount>();
                        UserList.MyList.Add(Admin);
                        UserList.AssUser = 1;
                        UserList.AdminPassword = PassWord;
                        ReturnValue = SendNewList();
                    }
                    else
                    {
                        UserList.MyList[0].Password = PassWord;
                        UserList.AssUser = 1;
                        ReturnValue = SendNewList();
                        UserList.AdminPassword = PassWord;
                    }
                }
                else
                    ReturnValue = false;
            }
            else
            {
                int Em = 0;
                int Count = UserList.StoredCount;

                UserList.MyList.RemoveRange(1, UserList.MyList.Count - 1);

                MyProgressBar.Maximum = Count;

                for (short i = 1; i < Count; i++)
                {
                    CUserAccount NewUser = new CUserAccount();

                    short ActUserIdx = (short)(i + 1);
                    if (CDataTranfer.GetUser(ref NewUser, UserList.AdminPassword, ActUserIdx))
                    {
                        MyProgressBar.Value++;
                        UserList.MyList.Add(NewUser);
                        Em = 0;
                    }
                    else
                        if (3 <= Em)
                        {
                            NewListIsOn = true;
                            ReturnValue = GetUserList(ref UserList, PassWord, ref MyProgressBar, SendNewList);
                            break;
                        }
                        else
                        {
                            i--;
                            Em++;
                        }
                }
            }

            return ReturnValue;
        }

        public bool SetUserList(ref CUserTable UserTable, DataGridView UserGrid, ref ToolStripProgressBar MyProgressBar)
        {
            bool ReturnValue = true;
            int Count = UserTable.MyList.Count;

            CUserList m_list = new CUserList();

            MyProgressBar.Maximum = Count + 1;
            MyProgressBar.Value = 1;

            for (int i = 0; i < Count; i++)
            {
                object CellText;
                DataGridViewCheckBoxCell CheckCell;
                object ProfileText;

                CellText = UserGrid.Rows[i].Cells[0].Value;
                CheckCell = (DataGridViewCheckBoxCell)UserGrid.Rows[i].Cells[1];
                ProfileText = UserGrid.Rows[i].Cells[2].Value;

                m_list.AppendAccount(ref UserTable, i, CellText, CheckCell, ProfileText);
            }

            int Em = 0;
            Count = UserTable.MyList.Count;
            bool GoOn = true;

            while (GoOn)
            {
                if (CDataTranfer.SetUser(UserTable.MyList[0], UserTable.AdminPassword, 1))
                {
                    Em = 0;
                    MyProgressBar.PerformStep();
                    GoOn = false;
                }
                else
                    if (3 <= Em)
                        return false;
                    else
                    {
                        Em++;
                    }
            }

            Em = 0;

            for (int i = 1; i < Count; i++)
            {
                short ActIdx = (short)(i + 1);
                if (CDataTranfer.SetUser(UserTable.MyList[i], UserTable.MyList[0].Password, ActIdx))
                {
                    Em = 0;
                    MyProgressBar.PerformStep();
                }
                else if (3 <= Em)
                    {
                        ReturnValue = false;
                        break;
                    }
                    else
                    {
                        i--;
                        Em++;
                    }
            }

            int Activate;

            if (!UserTable.IsListOff())
                Activate = 0x0100;
            else
                Activate = 0x0101;

            CDataTranfer.ActivateUser(UserTable.AdminPassword, Activate);

            if (ReturnValue)
                CDataTranfer.ResetDevice();
            
            return ReturnValue;
        }



        public void AppendAccount(ref CUserTable ActTable, int RowIdx, object CellText, DataGridViewCheckBoxCell CheckCell, object ProfileText)
        {
            if (!String.IsNullOrEmpty((string)CellText))
            {

                if (RowIdx >= ActTable.MyList.Count)
                {
                    CUserAccount Account = new CUserAccount();
                    ActTable.MyList.Add(Account);
                }

                ActTable.MyList[RowIdx].UserName = CellText.ToString();

                if (null == CheckCell.Value)
                    ActTable.MyList[RowIdx].SetPasswordOn(false);
                else
                    if ((bool)CheckCell.TrueValue == (bool)CheckCell.Value)
                        ActTable.MyList[RowIdx].SetPasswordOn(true);
                    else
                        ActTable.MyList[RowIdx].SetPasswordOn(false);

                ActTable.MyList[RowIdx].UserKeyToProfile = Convert.ToInt16(ProfileText);
            }
        }


        public bool IsPasswordOkay(string DevicePassword, string InputPassword)
        {
            if (!DevicePassword.Equals(InputPassword))
            {
                Int64 Input;
                Int64 Buff = Convert.ToInt32(DeviceSerNum);

                // calc user password 2012
                Input = ((Buff % 10) + 1) * 1111111 + ((Int64)(Buff * 1.4 / 10));
                Input = Input % 10000000;

                // calc user password 2013
                Buff = Input;
                Input = (Int64)(((Buff % 10) + 1.2) * 111111) + ((Int64)(Buff * 1.3 / 10));
                Input = Input % 1000000;

                // calc user password 2014
                Buff = Input;
                Input = (Int64)(((Buff % 10) + 0.9) * 11111) + ((Int64)(Buff * 1.2 / 10));
                Input = Input % 100000;

                // calc user password 2015
                Buff = Input;
                Input = (Int64)(((Buff % 10) + 0.1) * 1111) + ((Int64)(Buff * 2.5 / 10));
                Input = Input % 10000;



                DevicePassword = string.Format("{0:D4}", Input);

                if (InputPassword.Equals(DevicePassword))
                    return true;
                else
                    return false;
            }

            return true;
        }

        private DialogResult AskForNewList()
        {
            ResourceManager ResManager = Program.e_Resource;
            string MessageText = ResManager.GetString("T_MsgQuestionNewUser");
            string Caption = ResManager.GetString("T_MsgBoxQuestion");
            return MessageBox.Show(MessageText, Caption, MessageBoxButtons.OKCancel);
        }
    }

    #endregion Login Form

    #region class CSerialCommand
    public class CSerialCmd
    {
        public string Text;
        public uint IdNr;

        public CSerialCmd()
        {
        }
    }
    #endregion class CSerialCommand

    #region class CDataTranfer
    public class CDataTranfer
    {
        private static readonly string _Terminator = "\r\n";

        public static string GetTerminator { get { return _Terminator; } }

        public static void AskForUser(Object ObjAttr)
        {
            Program.CCommunication e = (Program.CCommunication)ObjAttr;
            CSerialCom SerCom = new CSerialCom();
            string Answer = "";

            int TryCount = 0;
            while (3 > TryCount)
            {
                if (SerCom.OpenPort(e.ComName, e.Baudrate))
                {
                    TryCount = 3;
                    double DeviceMinVersion;

                    if (Program.DEVICE_TYPE_PHOTO_TURB == e.DeviceType)
                        DeviceMinVersion = 2.73;
                    else
                        DeviceMinVersion = 2.09;

                    Answer = GetSoftwareVersion(SerCom, e.DeviceType);

                    CDeviceScan Scan = new CDeviceScan();

                    if (IsVersionOk(Answer, DeviceMinVersion, Scan.GetUserFctQuality(e.DeviceNr), Program.e_Resource.GetString("T_UserAdministration"), e.DeviceType))
                    {
                        string Command = "U.604" + GetTerminator;

                        SerCom.SendAndReceive(ref Answer, Command, 13);
                        Answer = "";
                        if (SerCom.SendAndReceive(ref Answer, Command, 13))
                        {
                            if (CheckUserCount(Answer))
                            {
                                new CUserList.CUserListEventHandler(CUserList.CmdUserList);

                                bool SerNumReceived = false;

                                Answer = "";
                                string[] SerNumCmd = {"A.4001", "A.4102"};

                                if (Program.DEVICE_TYPE_NOT_DEFINED == e.DeviceType)
                                {
                                    Command = SerNumCmd[0] + GetTerminator;
                                    if (SerCom.SendAndReceive(ref Answer, Command, 13))
                                        SerNumReceived = true;
                                }
                                else
                                {
                                    Command = SerNumCmd[1] + GetTerminator;
                                    if (SerCom.SendAndReceive(ref Answer, Command))
                                        SerNumReceived = true;
                                }

                                if (SerNumReceived)
                                    CUserList.DeviceSerNum = GetSerNum(ref Answer, e.DeviceType);
                                else
                                    CUserList.DeviceSerNum = "00000000";
                            }
                            else
                            {
                                new CUserList.CUserListEventHandler(CUserList.CmdNewUserList);
                            }

                            SerCom.ClosePort();

                            try
                            {
                                e.MainForm.Invoke(e.MainForm.InputPassword);
                            }
                            catch (Exception exc)
                            {
                                if (null != exc.Data)
                                    break;
                            }
                        }
                        else // get user failed
                        {
                            ResourceManager ResManager = Program.e_Resource;
                            string Caption = ResManager.GetString("T_MsgBoxError");
                            string MessageText;

                            if (Program.DEVICE_TYPE_PHOTO_TURB == Program.e_Commun.DeviceType)
                                MessageText = ResManager.GetString("T_MsgDoResetPhoto");
                            else
                                MessageText = ResManager.GetString("T_MsgDoReset");

                            MessageBox.Show(MessageText, Caption, MessageBoxButtons.OK);
                            Application.Exit();
                        }
                    }
                    else
                        Application.Exit();

                }
                else
                    TryCount++;
            }
        }

        public static bool GetUser(ref CUserList.CUserAccount Account, string Password, short Idx)
        {
            bool ReturnValue = false;
            CSerialCom SerCom = new CSerialCom();

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string Answer = "";
                string IdxText = Convert.ToString(Idx);
                string Command = "U.605#" + Password + "," + IdxText + GetTerminator;

                if (SerCom.SendAndReceive(ref Answer, Command, 13))
                {
                    string[] Parts = Answer.Split('#', '\r');
                    if (1 < Parts.Length)
                    {
                        if (3 > Parts.Length) // => Trap
                        {
                            Parts = Answer.Split('#', ',', '\r');
                            if (Parts[0].Equals("I.605") && Parts[2].Equals(IdxText))
                            {
                                Account.SetUserAccount(Parts);
                                ReturnValue = true;
                            }
                        }
                        else
                        {
                            if (Parts[0].Equals("I.605"))
                            {
                                Parts = Answer.Split('.', ',', '\r');

                                if (Parts[2].Equals(IdxText))
                                {
                                    Account.SetUserAccount(Parts);
                                    ReturnValue = true;
                                }
                            }
                        }
                    }
                }

                SerCom.ClosePort();
            }
            
            return ReturnValue;
        }

        public static bool SetUser(CUserList.CUserAccount Account, string AdminPw, short Idx)
        {
            bool ReturnValue = false;
            CSerialCom SerCom = new CSerialCom();

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string Answer = "";
                string Command = "U.603#" + AdminPw + "," + Idx.ToString() + "," + Account.GetUserAccount();
                if (SerCom.SendAndReceive(ref Answer, Command, 13))
                    if (Answer.Equals("!"))
                        ReturnValue = true;

                SerCom.ClosePort();
            }

            return ReturnValue;
        }

        public static bool ActivateUser(string AdminPw, int Num)
        {
            bool ReturnValue = false;
            CSerialCom SerCom = new CSerialCom();

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string Command = "U.602#" + AdminPw + "," + Num.ToString() + GetTerminator;

                if (WriteToDevice(SerCom, Command))
                    ReturnValue = true;

                SerCom.ClosePort();
            }

            return ReturnValue;
        }

        public static void ResetDevice()
        {
            CSerialCom SerCom = new CSerialCom();

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string Answer = "";
                string Command = "U.606" + GetTerminator;

                SerCom.SendAndReceive(ref Answer, Command, 13);

                SerCom.ClosePort();

                Thread.Sleep(1500); // wait for end of restart

            }
            
        }


        public static void AskForSensorname(ref List<WorksheetSensorName.CSensorName> SensList)
        {
            CSerialCom SerCom = new CSerialCom();
            string Answer;
            string Command;

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string[] Parts;

                for (uint i = 1; i < 4; i++)
                {
                    WorksheetSensorName.CSensorName n_SensName = new WorksheetSensorName.CSensorName();

                    n_SensName.Channel = i;
                    string ChanText = Convert.ToString(i);

                    Command = "A.2107#" + ChanText + GetTerminator;
                    Answer = "";

                    if (!SerCom.SendAndReceive(ref Answer, Command, 13))
                        continue; // no answer: nothing to show for this channel

                    if (!Answer.Contains("?"))
                    {
                        Parts = Answer.Split(new Char[] {'#','\r'});

                        n_SensName.Current = Parts[1]; // alias sensor name

                        if (Parts[0].Equals("I.207"))
                        {
                            n_SensName.Original = Parts[1];
                            // original sensor name
                            n_SensName.Code = WorksheetSensorName.CSensorName.ERR_NoName;
                        }
                        else
                        {
                            Command = "A.2207#" + ChanText + GetTerminator;
                        	Answer = "";

                            if (!SerCom.SendAndReceive(ref Answer, Command, 13))
                                continue; // no answer: nothing to show for this channel

                            if (!Answer.Contains("?"))
                            {
                                Parts = Answer.Split(new char[] { '#', '\r' });
                                n_SensName.Original = Parts[1]; // original sensor name
                            }
                            else
                            {
                                Parts = Answer.Split(new char[] { '-', '\r' });
                                short Code = Convert.ToInt16(Parts[1]);
                                
                                if (WorksheetSensorName.CSensorName.EER_NameToSmall <= Code)
                                {
                                    n_SensName.Original = n_SensName.Current;
                                    n_SensName.Code = (uint)Code;
                                }
                            }
                        }
                        
                        SensList.Add(n_SensName);
                    }
                    else
                    {
                        Parts = Answer.Split(new char[] { '-', '\r' });
                        short Code = Convert.ToInt16(Parts[1]);
                        if (WorksheetSensorName.CSensorName.ERR_FalseSensConnect == Code)
                        {
                            n_SensName.Code = (uint)Code;
                            SensList.Add(n_SensName);
                        }
                    }
                }

                SerCom.ClosePort();
            }
        }


        public static bool SaveOriginalSensorname(CSerialCom SerCom, WorksheetSensorName.CSensorName SensorName)
        {
            bool ReturnValue = false;
            
            string Command = "A.4205#" + SensorName.Channel.ToString() + "," + SensorName.Original + GetTerminator;
            
            ReturnValue = WriteToDevice(SerCom, Command);

            return ReturnValue;
        }


        public static bool SaveAliasSensorname(CSerialCom SerCom, WorksheetSensorName.CSensorName SensorName)
        {
            bool ReturnValue = false;

            string Command = "A.4204#" + SensorName.Channel.ToString() + "," + SensorName.Current + GetTerminator;

            ReturnValue = WriteToDevice(SerCom, Command);

            return ReturnValue;
        }

        public static bool ResetSensorname(CSerialCom SerCom, WorksheetSensorName.CSensorName SensorName)
        {
            bool ReturnValue = false;

            string Command = "A.4104#" + SensorName.Channel.ToString() + "," + SensorName.Original + GetTerminator;

            ReturnValue = WriteToDevice(SerCom, Command);

            return ReturnValue;
        }


        //
        // Gets the software version. The answer depends on the device: 
        // - Type == -1 .... Flexi ECO Probe
        // - Type == 1 ..... Turbimax Photo
        // - Type == 0 ..... Photoflex MIC
        //
        public static string GetSoftwareVersion(CSerialCom SerCom, int Type)
        {
            string Answer = "";

            if (null != SerCom)
            { 
                // ask software version.
                string Command;
                string[] Commands = {"A.2001", "U.597"};

                if (Program.DEVICE_TYPE_NOT_DEFINED == Type)
                {
                    Command = Commands[0] + GetTerminator;
                    SerCom.SendAndReceive(ref Answer, Command, 13);
                }
                else
                    Command = Commands[1] + GetTerminator;

                if (Program.DEVICE_TYPE_PHOTO_TURB == Type || Program.DEVICE_TYPE_PHOTO_FLEX == Type)
                {
                    SerCom.SendAndReceive(ref Answer, Command);

                    // strip off leading '\r' and '\n'. Turbimax answer is wrong !!!
                    char[] del = {'\r','\n'};
                    Answer = Answer.TrimStart(del);

                    // strip off after expected length. There will come unwanted
                    int i = Answer.IndexOf("\r");
                    if (0 < i)
                        Answer = Answer.Remove(i);
                }
            }
            return Answer;
        }
        

        private static bool CheckUserCount(string Answer)
        {
            bool ReturnValue = false;
            string[] Parts = Answer.Split('#',',','\r');

            if (1 < Parts.Length)
                if (Parts[0].Equals("I.604"))
                    if (null != Parts[1])
                    {
                        ReturnValue = true;
                        int Length = Parts[1].Length;

                        for (int i = 0; i < Length; i++)
                        {
                            if (Parts[1][i] < '0' || Parts[1][i] > '9')
                            {
                                ReturnValue = false;
                                break;
                            }
                        }
                        try {
                        // put information into sheet.
                        // -------------------------
                        int UserInfo = Convert.ToInt32(Parts[2]);

                        CUserList.CUserAccount Admin = new CUserList.CUserAccount();
                        Admin.UserName = "Admin";
                        Admin.Password = Parts[1];
                        Admin.UserKey = 1;
        
                        Program.e_Commun.MainForm.ActAccountTable.MyList = new List<CUserList.CUserAccount>();
                        Program.e_Commun.MainForm.ActAccountTable.MyList.Add(Admin);

                        Program.e_Commun.MainForm.ActAccountTable.SetListOff (0x010000 == (UserInfo & 0x010000) ? true : false);
                        Program.e_Commun.MainForm.ActAccountTable.SelUser = UserInfo & 0x00ff00;
                	    // User sector starting from 01, 0x3200 is max.    
                        UserInfo = UserInfo - (UserInfo / 0x010000 * 0x010000);
                        if ((0 >= UserInfo) || (0x3200 < UserInfo))
                            UserInfo = 0x0100;
                        Program.e_Commun.MainForm.ActAccountTable.AssUser = (short)(UserInfo / 0x0100);
                        Program.e_Commun.MainForm.ActAccountTable.StoredCount = (short)(UserInfo - (Program.e_Commun.MainForm.ActAccountTable.AssUser * 0x0100));
                        Program.e_Commun.MainForm.ActAccountTable.AdminPassword = Parts[1];
                        }
            	        catch
			            {
				            ReturnValue = false;
			            }
                    }

            return ReturnValue;
        }


        private static string GetSerNum(ref string Answer, int Type)
        {
            string SerNum = "00000000";

            string[] Commands = { "I.205", "I.302" };
            int CmdIdx;

            if (Program.DEVICE_TYPE_NOT_DEFINED == Type)
                CmdIdx = 0;
            else
                CmdIdx = 1;

            string[] Parts = Answer.Split('#', ',', '\r');
            if (1 < Parts.Length)
                if (Parts[0].Equals(Commands[CmdIdx]))
                    SerNum = Parts[1];
            
            return SerNum;
        }



        public static bool IsVersionOk(string Answer, double RequiredVersion, CDeviceScan.EVersionQuality Quality, string MsgText, int Type)
        {
            bool ReturnValue = false;
            bool Valid = false;
            string[] Parts;
            string VersionText = "";

            if (Program.DEVICE_TYPE_NOT_DEFINED == Type)
            {
                Parts = Answer.Split('#', ',', '\r');
                if (1 < Parts.Length)
                {
                    if (Parts[0].Equals("I.21"))
                    {
                        if (null != Parts[1])
                        {
                            VersionText = Parts[1];
                            Valid = true;
                        }
                    }
                }
            }
            else // Photo
            {
                if (string.Empty != Answer)
                {
                    VersionText = Answer;
                    Valid = true;
                }
            }

            if (Valid)
            {
                NumberFormatInfo nfi = CultureInfo.InvariantCulture.NumberFormat;

                try
                {
                    if (CDeviceScan.EVersionQuality._Valid != Quality)
                    {
                        if (CDeviceScan.EVersionQuality._RestrictedValid == Quality)
                        {
                            if (RequiredVersion <= double.Parse(VersionText, nfi))
                                ReturnValue = true;
                            else
                            {
                                CDataTranfer Trans = new CDataTranfer();
                                Trans.WrongVersionExit(MsgText, RequiredVersion.ToString(CultureInfo.InvariantCulture));
                            }
                        }
                    }
                    else
                        ReturnValue = true;
                }
                catch
                {
                    try
                    {
                        int Length = VersionText.Length;
                        VersionText = VersionText.Substring(0, Length - 1);
                        if (RequiredVersion <= double.Parse(VersionText, nfi))
                            ReturnValue = true;
                        else
                        {
                            CDataTranfer Trans = new CDataTranfer();
                            Trans.WrongVersionExit(MsgText, RequiredVersion.ToString(CultureInfo.InvariantCulture));
                        }
                    }
                    catch
                    {
                        CDataTranfer Trans = new CDataTranfer();
                        Trans.WrongVersionExit(MsgText, RequiredVersion.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }

            return ReturnValue;
        }

        public void WrongVersionExit(string MsgFct, string Version)
        {
            ResourceManager ResManager = Program.e_Resource;
            string Text = string.Format(ResManager.GetString("T_MsgWrongVersion"), MsgFct, Version);
            string Caption = ResManager.GetString("T_MsgBoxError");

            MessageBox.Show(Text, Caption, MessageBoxButtons.OK);
        }

        private static bool WriteToDevice(CSerialCom SerCom, string Command)
        {
            if (SerCom != null)
            {
                int TryCount = 0;
                string Answer;

                do
                {
                    Answer = "";
                    SerCom.SendAndReceive(ref Answer, Command, 13);
                    TryCount++;
                } while (!Answer.Equals("!") && 3 > TryCount);

                if (Answer.Equals("!"))
                    return true;
            }
            return false;
        }
    }
    #endregion class CDataTranfer


    #region class Program
    static class Program
    {
        // Software type definitions
        public const int DEVICE_TYPE_NOT_DEFINED = -1;
        public const int DEVICE_TYPE_PHOTO_TURB = 1;
        public const int DEVICE_TYPE_PHOTO_FLEX = 0;

        // static properities
        public static System.Resources.ResourceManager e_Resource = new System.Resources.ResourceManager("MultiLabUser.WinFormStrings", Assembly.GetExecutingAssembly());

        public static CCommunication e_Commun = new CCommunication();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            e_Commun.MainForm = new AdminForm();
            Application.Run(e_Commun.MainForm);
        }

        public class CCommunication
        {
            public string ComName;
            public uint Baudrate;
            public AdminForm MainForm;

            public int SoftVer;
            public int DeviceNr;
            public string DevName;
            public int DeviceType;
        }
    }
    #endregion class Program
}
