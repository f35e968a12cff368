using System.Reflection;
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class About : MultiLabUserDialog
    {
        #region Constructs
        public About(Form owner)
        {
            InitializeComponent();
            Owner = owner;
            Assembly Program = Assembly.GetExecutingAssembly();
            string Title = ((AssemblyTitleAttribute)Program.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
            InfoLabel.Text = Title + "\nVersion " + Program.GetName().Version.ToString();
        }
        #endregion

        #region Properties
        public string FormCaption { get { return Text; } set { Text = value; } }
        #endregion
    }
}
