/*
 * An about dialog that puts the executing assembly's version into its version label when built;
 * OK, also the accept button, closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace RoboconTimer
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void OnClickOK(object sender, EventArgs e)
        {
            Close();
        }
    }
}
