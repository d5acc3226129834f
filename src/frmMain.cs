/*
 * Main window that holds, in public fields, what login hands it; closing it ends the application.
 */
using System;
using System.Windows.Forms;

namespace client
{
    public partial class frmMain : Form
    {
        public string kfglid;
        public string kfgldl;
        public string kfglmm;
        public string url;
        public string kfgldxqf;
        public string kfglwbfs;
        public string kfgldxqfwg;
        public string kfglkf;
        public string kfglwgdx;
        public string kfglxxsc;
        public string kfglsjdx;
        public string kfgldownkf;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The hidden login window still runs the message loop, so closing only this window
            // would leave the program running.
            Application.Exit();
        }
    }
}
