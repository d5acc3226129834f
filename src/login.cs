/*
 * Runs the login window: it checks that both fields are filled, sends the credentials to the
 * server named in the hidden url box, and on success reads permission flags from the reply into a
 * new frmMain, shows it and hides itself. The form has no border, so the three mouse handlers
 * share isMouseDown and mouseOffset to let the user drag it by any empty spot. Enter in the
 * username box moves to the password box, and Enter there starts the login.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace client
{
    public partial class login : Form
    {
        /// <summary>
        /// Set only by a left-button press and cleared only by a left-button release, so moves with
        /// no button held are ignored.
        /// </summary>
        bool isMouseDown = false;
        Point mouseOffset;

        public login()
        {
            InitializeComponent();


        }
        private void frmLogin_Load(object sender, EventArgs e)
        {
         
 
           
            this.kfgldl.Focus();

        }
        private void login_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negated cursor position inside the form, adjusted by the
                // system frame and caption sizes; MouseMove adds it to the screen cursor position,
                // so the form keeps the same spot under the cursor while dragging.
                int xOffset = (-e.X) - SystemInformation.FrameBorderSize.Width - SystemInformation.FrameBorderSize.Width + 10  ;
                int yOffset = (-e.Y) - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height + 30;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        private void login_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void login_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void login_Load(object sender, EventArgs e)
        {

        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this window.
            Application.Exit(); 
        }

        private void buttonX11_Click(object sender, EventArgs e)
        {
            try 
	        {
                if (kfgldl.Text == "")
                {
                    MessageBox.Show("用户名不能为空", "温馨小提示！", MessageBoxButtons.OK);
                    kfgldl.Focus();
                }
                else if (kfglmm.Text == "")
                {
                    MessageBox.Show("密码不能为空", "温馨小提示！", MessageBoxButtons.OK);
                    kfglmm.Focus();
                }
                
                else
                {
                    string kfgldl1;
                    // Both fields are URL-encoded as GB2312 bytes before they go into the query
                    // string.
                    kfgldl1 = System.Web.HttpUtility.UrlEncode(this.kfgldl.Text, System.Text.Encoding.GetEncoding("GB2312"));
                    string kfglmm1 = System.Web.HttpUtility.UrlEncode(this.kfglmm.Text, System.Text.Encoding.GetEncoding("GB2312"));
                    string sURL;
                    sURL = url.Text + "/client/login.asp?kfgldl=" + kfgldl1 + "&kfglmm=" + kfglmm1;
                    byte[] retdata;
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        // Backslashes anywhere in the address, including ones typed into the
                        // fields, become forward slashes.
                        retdata = client.DownloadData(sURL.Replace("\\", "/"));
                    }
                    // The reply is decoded as UTF-8, and the exact text "0" means the login was
                    // rejected.
                    string s = System.Text.Encoding.UTF8.GetString(retdata);
                    if (s != "0")
                    {

                        frmMain frmmain = new frmMain();
                        // The text before the first '#' is the id, and the eight flags are single
                        // characters at every second position after it. For example,
                        // "42#1,0,1,1,0,0,1,1" gives id "42" and kfgldxqf "1" from i+1. A reply
                        // with no '#' or fewer characters makes Substring throw, and the catch
                        // below shows it.
                        int i = s.IndexOf("#");
                        string s1 = s.Substring(0, i);
                        frmmain.kfgldxqf = s.Substring(i + 1, 1);
                        frmmain.kfglwbfs = s.Substring(i + 3, 1);
                        frmmain.kfgldxqfwg = s.Substring(i + 5, 1);
                        frmmain.kfglkf = s.Substring(i + 7, 1);
                        frmmain.kfglwgdx = s.Substring(i + 9, 1);
                        frmmain.kfglxxsc = s.Substring(i + 11, 1);
                        frmmain.kfglsjdx = s.Substring(i + 13, 1);
                        frmmain.kfgldownkf = s.Substring(i + 15, 1);
                        frmmain.kfglid = s1;
                        frmmain.kfgldl = this.kfgldl.Text;
                        frmmain.kfglmm = this.kfglmm.Text;
                        frmmain.url = this.url.Text;
                        frmmain.Show();
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show("用户名或者密码错误！", "温馨小提示！", MessageBoxButtons.OK);
                    }


                } 
	        }
	        catch (Exception ed)
	        {
                MessageBox.Show(ed.ToString());                
	        }

        }

        private void kfglmm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Runs the same checks and request as the login button.
                buttonX11_Click(sender, e); 
            } 
       }

        private void kfgldl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (kfgldl.Text == "")
                {
                    MessageBox.Show("用户名不能为空", "温馨小提示！", MessageBoxButtons.OK);
                    kfgldl.Focus();
                }
                else
                {
                    kfglmm.Focus();
                }
            }
     }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Opens the registration page with the system's default handler for the address.
            System.Diagnostics.Process.Start(url.Text + "/zennevio_reg.html");
        }


    }
}
