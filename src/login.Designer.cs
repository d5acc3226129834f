namespace client
{
    partial class login
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(login));
            this.kfgldl = new System.Windows.Forms.TextBox();
            this.kfglmm = new System.Windows.Forms.TextBox();
            this.url = new System.Windows.Forms.TextBox();
            this.buttonX11 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // kfgldl
            // 
            this.kfgldl.Location = new System.Drawing.Point(213, 304);
            this.kfgldl.Name = "kfgldl";
            this.kfgldl.Size = new System.Drawing.Size(105, 21);
            this.kfgldl.TabIndex = 0;
            this.kfgldl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.kfgldl_KeyPress);
            // 
            // kfglmm
            // 
            this.kfglmm.Location = new System.Drawing.Point(377, 304);
            this.kfglmm.Name = "kfglmm";
            this.kfglmm.PasswordChar = '*';
            this.kfglmm.Size = new System.Drawing.Size(105, 21);
            this.kfglmm.TabIndex = 1;
            this.kfglmm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.kfglmm_KeyPress);
            // 
            // url
            // 
            this.url.Location = new System.Drawing.Point(310, 141);
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(141, 21);
            this.url.TabIndex = 4;
            this.url.Text = "http://www.sms-portal.example";
            this.url.Visible = false;
            // 
            // buttonX11
            // 
            this.buttonX11.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX11.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX11.Location = new System.Drawing.Point(398, 346);
            this.buttonX11.Name = "buttonX11";
            this.buttonX11.Size = new System.Drawing.Size(84, 29);
            this.buttonX11.TabIndex = 14;
            this.buttonX11.Text = "登录";
            this.buttonX11.Tooltip = "登录平台";
            this.buttonX11.Click += new System.EventHandler(this.buttonX11_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(528, 346);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(84, 29);
            this.buttonX1.TabIndex = 15;
            this.buttonX1.Text = "取消";
            this.buttonX1.Tooltip = "取消登录";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(71, 299);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(84, 29);
            this.buttonX2.TabIndex = 16;
            this.buttonX2.Text = "注册";
            this.buttonX2.Tooltip = "注册用户";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(674, 402);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.buttonX11);
            this.Controls.Add(this.url);
            this.Controls.Add(this.kfglmm);
            this.Controls.Add(this.kfgldl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短信通";
            this.Load += new System.EventHandler(this.login_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.login_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.login_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.login_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox kfgldl;
        private System.Windows.Forms.TextBox kfglmm;
        private System.Windows.Forms.TextBox url;
        private DevComponents.DotNetBar.ButtonX buttonX11;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
    }
}
