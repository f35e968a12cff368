using System;
using System.Windows.Forms;	
using System.Collections.Generic;

namespace MultiLabUser
{
    public partial class SensorNameStoreDialog : MultiLabUserDialog
    {
        #region Constructs
        /// <summary> Anzeige aktiver Kanäle und Sensornamen Übernahme als Check-Box
        /// <param name="UsedChn">Abspeicherung bisher aktiver Kanäle als Bitwerte</param>
        /// <param name="CheckIsOn">übernimmt IstWert der zugehörigen CheckBox (erster aktiver Kanal zeigt auf Index 0)</param>
        /// <param name="Title">Übergabe Dialog-Titel</param>
        /// <param name="MsgText">Übergabe Information im Dialog</param>
        /// <param name="SensName">Übergabe der bisher verwendeten Sensornamen<see cref="SensorNameStoreDialog"/></param>
        /// </summary>
        public SensorNameStoreDialog(uint UsedChn, List<bool> CheckIsOn, string Title, string MsgText, List<string> SensName)
        {
            InitializeComponent();
            // Checkbox texts must be set first, because the AutoSize width of Chn3CheckBox fixes
            // the label column in SetCheckBox.
            SetControlTexts();
            this.Text = Title;
            MsgLabel.Text = MsgText;
            // CheckIsOn and SensName are indexed per active channel, so each needs one entry per
            // set bit among bits 0 to 2.
            SetCheckBox((int)UsedChn, CheckIsOn, SensName);
        }
        #endregion
        #region Membervariables
        private bool _Chn1IsOn;  
        public bool Chn1IsOn { get { return _Chn1IsOn; } set { _Chn1IsOn = value; } }    
        
        private bool _Chn2IsOn;
        public bool Chn2IsOn { get { return _Chn2IsOn; } set { _Chn2IsOn = value; } } 
        
        private bool _Chn3IsOn;
        public bool Chn3IsOn { get { return _Chn3IsOn; } set { _Chn3IsOn = value; } }
        #endregion
        #region Methods
        private void OKButton_Click(Object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the Click handler is wired in this
            // dialog's designer code.
            DialogResult = DialogResult.OK;
        }
        /// <summary> setzt alle notwendige CheckBoxen je nach Kanäle incl. Grösse Dialog-Box
        /// <param name="UsedChn">übernimmt die bisher verwendeten Kanäle, die mit weiteren Kanälen ergänzt oder reduziert werden können</param>
        /// <param name="CheckIsOn">übernimmt IstWert der zugehörigen CheckBox (erster aktiver Kanal zeigt auf Index 0)</param>
        /// <param name="SensName">Übergabe der bisher verwendeten Sensornamen</param>
        /// Result ist this.Tag enthält gesetzte Kanäle + ev.geänderter Dialog-Box Breite
        /// </summary>
        private void SetCheckBox(int UsedChn, List<bool> CheckIsOn, List<string> SensName)  // UsedChn jeweils gesetzte Kanäle; CheckIsOn übernimmt der Benutzer-Auswahl
        {
            int width1 = 0;
            int width2 = 0;
            int width3 = 0;
            int SensIndex = 0;
            // One label column for all rows, measured before any checkbox is moved.
            int xOffset = Chn3CheckBox.Location.X + Chn3CheckBox.Width + 5;
            Sens1Label.Location = new System.Drawing.Point(xOffset, Sens1Label.Location.Y);	// re Checkbox
            Sens2Label.Location = new System.Drawing.Point(xOffset, Sens2Label.Location.Y);	// re Checkbox
            Sens3Label.Location = new System.Drawing.Point(xOffset, Sens3Label.Location.Y);	// re Checkbox
            // Bit 0 is channel 1, bit 1 channel 2, bit 2 channel 3.
            if ((UsedChn & 0x01) == 0)
            {
                Chn1CheckBox.Visible = false;
                Chn1CheckBox.Checked = false;
                Sens1Label.Visible = false;
                // Chn3 must take Chn2's old spot before Chn2 moves up, and likewise Sens3 before
                // Sens2.
                Chn3CheckBox.Location = new System.Drawing.Point(Chn2CheckBox.Location.X, Chn2CheckBox.Location.Y);	// Chn3 rückt an Chn2
                Chn2CheckBox.Location = new System.Drawing.Point(Chn1CheckBox.Location.X, Chn1CheckBox.Location.Y);	// Chn2 rückt an 1
                Sens3Label.Location = new System.Drawing.Point(xOffset, Sens2Label.Location.Y);
                Sens2Label.Location = new System.Drawing.Point(xOffset, Sens1Label.Location.Y);
            }
            else
            {
                // Example: UsedChn 0b101 reads index 0 for channel 1 and index 1 for channel 3.
                if (CheckIsOn[SensIndex] == false)
                {
                    Chn1CheckBox.Checked = false;
                    // An unchecked channel stays visible so the user can check it again, but it is
                    // dropped from the result bits.
                    UsedChn &= ~0x01;			// lösche Chn 1
                }
                Sens1Label.Text = SensName[SensIndex];
                // Adds 10% margin, e.g. xOffset 67 and label 50 give (int)(1.1 * 117) = 128.
                width1 = (int)(1.1 * (xOffset + Sens1Label.Width));
                SensIndex++;
            }
            if ((UsedChn & 0x02) == 0)
            {
                Chn2CheckBox.Visible = false;
                Chn2CheckBox.Checked = false;
                Sens2Label.Visible = false;
                // If channel 1 is hidden too, Chn2 already sits in row 1, so Chn3 moves to row 1.
                Chn3CheckBox.Location = new System.Drawing.Point(Chn2CheckBox.Location.X, Chn2CheckBox.Location.Y);	// Chn3 rückt an Chn2
                Sens3Label.Location = new System.Drawing.Point(xOffset, Sens2Label.Location.Y);
            }
            else
            {
                if (CheckIsOn[SensIndex] == false)
                {
                    Chn2CheckBox.Checked = false;
                    UsedChn &= ~0x02;			// lösche Chn 2
                }
                Sens2Label.Text = SensName[SensIndex];
                width2 = (int)(1.1 * (xOffset + Sens2Label.Width));
                SensIndex++;
            }
            if ((UsedChn & 0x04) == 0)
            {
                Chn3CheckBox.Visible = false;
                Chn3CheckBox.Checked = false;
                Sens3Label.Visible = false;
            }
            else
            {
                if (CheckIsOn[SensIndex] == false)
                {
                    Chn3CheckBox.Checked = false;
                    UsedChn &= ~0x04;			// lösche Chn 3
                }
                Sens3Label.Text = SensName[SensIndex];
                width3 = (int)(1.1 * (xOffset + Sens3Label.Width));
            }
            int width4 = (int)(1.1 * (MsgLabel.Location.X + MsgLabel.Width));
            int width = Math.Max(width1, Math.Max(width2, Math.Max(width4, width3)));
            // The dialog only grows; it never gets narrower than the designer size.
            if (this.Width < width)					// falls Dialog-Box zu schmal Breite verbreitern
            {
                this.Width = width;
                int x = (this.Width - OKButton.Width) / 2 - 8;	// 8 Breite Rahmen; OKButton auf Formular zentrieren
                OKButton.Location = new System.Drawing.Point(x, OKButton.Location.Y);
            }
            // The caller reads the checked channels from Tag as a boxed int.
            this.Tag = UsedChn;                     // Übergabe UsedChn mit gesetzten Bits an Aufrufer
        }
        /// <summary> Übernimmt den Zustand der angeklickten CheckBox in die gesetzten Kanäle
        /// <param name="sender"> CheckBox, die angeschaut wird</param>
        /// <param name="e"> nicht verwendet</param>
        /// </summary>
        private void AllCheckBox_Click(object sender, EventArgs e)
        {
            // Tag is always set by the constructor before any click can happen.
            int UsedChn = Convert.ToInt32(this.Tag);
            CheckBox checkBox = (CheckBox)sender;
            if (Chn1CheckBox == checkBox)
            {
                if (checkBox.Checked == true)
                    UsedChn |= 0x01;
                else UsedChn &= ~0x01;			// lösche Chn 1
            }
            else if (Chn2CheckBox == checkBox)
            {
                if (checkBox.Checked == true)
                    UsedChn |= 0x02;
                else UsedChn &= ~0x02;			// lösche Chn 2
            }
            else
            {
                // Any sender other than channels 1 and 2 counts as channel 3; only the three
                // checkboxes subscribe.
                if (checkBox.Checked == true)
                    UsedChn |= 0x04;
                else UsedChn &= ~0x04;			// lösche Chn 3
            }
            this.Tag = UsedChn;                     // Übergabe UsedChn mit gesetzten Bits an Aufrufer
        }
        private void SetControlTexts()
        {
            Chn1CheckBox.Text = Program.e_Resource.GetString("T_Channel") + " 1:";
            Chn2CheckBox.Text = Program.e_Resource.GetString("T_Channel") + " 2:";
            Chn3CheckBox.Text = Program.e_Resource.GetString("T_Channel") + " 3:";
        }
        private void SensorNameStoreDialog_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion
    }
}
