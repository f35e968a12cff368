/*
 * Base dialog that horizontally centers its OK button after layout and closes itself when Escape
 * is released; derived dialogs inherit both behaviours.
 */
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class MultiLabUserDialog : Form
    {
        #region Constructs

        public MultiLabUserDialog()
        {
            InitializeComponent();
            // For example, a form 235 wide gives (235 - 75) / 2 - 8 = 72.
            int x = (this.Width - OKButton.Width) / 2 - 8;	// 8 Breite Rahmen; OKButton auf Formular zentrieren
            OKButton.Location = new System.Drawing.Point(x, OKButton.Location.Y);
        }

        private void MultiLabUserDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see this key even while the OK button has focus.
            if (Keys.Escape == e.KeyCode)	// beendet Dialog
            {
                Close();
                return;
            }
        }
        #endregion
    }	// end class MultiLabUserDialog
}
