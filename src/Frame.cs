/*
 * Main window that localizes its menus: the constructor reads the stored language code, sets the
 * thread's UI culture, checks the matching menu item and then loads the control texts from
 * Program.e_Resource. The language items share one click handler, which moves the check mark,
 * switches the culture, stores the new code and reloads the texts. The code is only saved to disk
 * when the form closes. The help entry opens a PDF chosen by the same code, and the about entry
 * shows a dialog.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.ComponentModel;       // Win32Exception-Ausnahme
using System.Resources;
using MultiLabUser.Properties;     // Settings

namespace MultiLabUser
{
    public partial class FrameForm : Form
    {       
        #region Definitions
        /// <summary>
        /// These values are the numbers kept in Settings.Default.LangCode, and any stored value
        /// outside 0 to 3 falls to the English default in every switch below.
        /// </summary>
        public enum LanguageId : uint
        {
            _liEn = 0,
            _liDe = 1,
            _liFr = 2,
            _liEs = 3
        }
        #endregion       
           
        #region Constructs
        public FrameForm()
        {
            InitializeComponent();
            // A stored code of 2, for example, gives the culture "fr" and checks MiFrance, while
            // an unknown code such as 7 gives "en" and MiEnglish.
            switch (Settings.Default.LangCode)
            {
                case (uint)LanguageId._liDe:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                    MiDeutsch.Checked = true;
                    break;
                case (uint)LanguageId._liFr:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    MiFrance.Checked = true;
                    break;
                case (uint)LanguageId._liEs:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                    MiSpain.Checked = true;
                    break;
                default:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    MiEnglish.Checked = true;
                    break;
            }
            // Runs after the culture is set, so the texts are read again under the chosen
            // language.
            SetMyControlTexts();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shared handler for the four language items, and any other clicked item is treated as
        /// English.
        /// </summary>
        private void ChangeLanguage_Click(object sender, EventArgs e)
        {
            // zuerst bisherige Sprache unchecken
            switch (Settings.Default.LangCode)
            {
                // The old item is found from the stored code, so that code must match the checked
                // item for only one item to stay checked.
                case (uint)LanguageId._liDe:
                    MiDeutsch.Checked = false;
                    break;
                case (uint)LanguageId._liFr:
                    MiFrance.Checked = false;
                    break;
                case (uint)LanguageId._liEs:
                    MiSpain.Checked = false;
                    break;
                default:
                    MiEnglish.Checked = false;
                    break;
            }
            // The cast throws if the handler is wired to anything but a ToolStripMenuItem, and
            // clicking the current language unchecks and then rechecks the same item.
            ToolStripMenuItem NewLanguage = (ToolStripMenuItem)sender;
            NewLanguage.Checked = true;
            if (NewLanguage == MiDeutsch)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                // Only the in-memory setting changes here, and it is written out by
                // Settings.Default.Save when the form closes.
                Settings.Default.LangCode = (uint)LanguageId._liDe;
            }
            else if(NewLanguage == MiFrance)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                Settings.Default.LangCode = (uint)LanguageId._liFr;
            }
            else if (NewLanguage == MiSpain)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                Settings.Default.LangCode = (uint)LanguageId._liEs;
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                Settings.Default.LangCode = (uint)LanguageId._liEn;
            }
            SetMyControlTexts();
        }
        /// <summary>
        /// Only the caption and these four menu items are refreshed, so other controls keep the
        /// texts they already have.
        /// </summary>
        private void SetMyControlTexts()
        {
            // Caption Main-Frame
            this.Text = Program.e_Resource.GetString("T_FormCaption");
            // Menü-Items
            MiLanguage.Text = Program.e_Resource.GetString("T_MenuLanguage");
            // Help-Menu
            MiHelp.Text = Program.e_Resource.GetString("T_MenuHelp");
            MiContent.Text = Program.e_Resource.GetString("T_MenuContent");
            MiAbout.Text = Program.e_Resource.GetString("T_MenuAbout");

        }
        /// <summary>
        /// Saving here makes the next start restore the last chosen language.
        /// </summary>
        private void FrameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Speichern der Settings
            Settings.Default.Save();
        }
        public void MiAbout_Click(object sender, EventArgs e)
        {
            About AboutBox = new About(this);
            AboutBox.FormCaption = MultiLabUser.Program.e_Resource.GetString("T_HelpAboutCaption");
            AboutBox.ShowDialog();
        }
        public void MiContent_Click(Object sender, EventArgs e)
        {
            // starten der MultiLab_User.pdf
            System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
            string FileName;
            // The path is relative to the working directory, for example code 1 gives
            // "de\MultiLab_User_de.pdf".
            switch (Settings.Default.LangCode)
            {
                case (uint)LanguageId._liDe:
                    FileName= "de" + "\\" + "MultiLab_User_de.pdf";
                    break;
                case (uint)LanguageId._liEs:
                    FileName = "es" + "\\" + "MultiLab_User_es.pdf";
                    break;
                case (uint)LanguageId._liFr:
                    FileName = "fr" + "\\" + "MultiLab_User_fr.pdf";
                    break;
                default:
                    FileName = "en" + "\\" + "MultiLab_User_en.pdf";
                    break;
            } 
            // On Unix the separator becomes '/', giving "de/MultiLab_User_de.pdf".
            FileName = FileName.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            myProcess.StartInfo.FileName = FileName;
            // xdg-open is used only when the file exists, and otherwise the PDF path itself is
            // started, so a failure reaches the catch below.
            if (Environment.OSVersion.Platform == PlatformID.Unix && System.IO.File.Exists(FileName))
            {
                // Mono doesn't open a document itself: hand it to the desktop's opener
                myProcess.StartInfo.FileName = "xdg-open";
                // The quotes keep a path that contains spaces together as a single argument.
                myProcess.StartInfo.Arguments = "\"" + FileName + "\"";
            }
            try
            {
                myProcess.Start();
             }
            catch (Win32Exception ew)
            {
                // Shows the system error text followed by the relative path that was tried.
                string MsgText = ew.Message + ": ...\\" + FileName;
                string Title = Program.e_Resource.GetString("T_MsgBoxInfo");
                MessageBox.Show(MsgText, Title, MessageBoxButtons.OK);
            }
            // Reached after a successful start or a caught Win32Exception, but any other exception
            // skips this Dispose.
            myProcess.Dispose();
        }
        #endregion
    }
}
