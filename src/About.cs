using System;
using System.Windows.Forms;

namespace PasswordMaker
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            // l_version exists only after InitializeComponent, so the version text is set here,
            // from the application's product version.
            l_version.Text = "Version " + Application.ProductVersion;
        }
    }
}
