using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace GarsaLia
{
    public class SigninForm : Form
    {
        static int Margin = 20;

        static string BACK_IMG = "SignIn_DlgBG.png";
        static string SIGN_IN_UP = "SignIn_up.png";
        static string SIGN_IN_OVER = "SignIn_over.png";
        static string SIGN_IN_DOWN = "SignIn_down.png";
        static string REGISTER_UP = "CreateAccount_up.png";
        static string REGISTER_OVER = "CreateAccount_over.png";
        static string REGISTER_DOWN = "CreateAccount_down.png";

        static string LINK_FORGOTPASS = "WEBPAGE_FORGOTPASS";
        static string LINK_VIEW = "WEBPAGE_VIEW";
        static string LINK_PRIVACY = "PRIVACY_PAGE";
        static string LINK_REGISTER = "WEBPAGE_REGISTER";

        private UploadContext _context;
        private System.Windows.Forms.ImageList SigninImage;
        private System.Windows.Forms.ImageList RegisterImage;
        private System.Windows.Forms.Button SignInFormCancel;
        private System.Windows.Forms.TextBox Email;
        private System.Windows.Forms.TextBox Passwd;
        private System.Windows.Forms.CheckBox RememberMe;
        private System.Windows.Forms.LinkLabel ForgotPasswd;
        private System.Windows.Forms.Button Signin;
        private System.Windows.Forms.Button Register;
        private Label labelCreateDiscription1;
        private LinkLabel Privacy;
        private Label labelAddress;
        private Label labelPassword;
        private Label labelSingin;
        private Label labelCreateAccount;
        private Timer ClickTimer;
        private LinkLabel linkLabelDescription;
        private Label labelCreateDescription2;
        private System.ComponentModel.IContainer components;

        private void ChangeButtonImage(Button button, int index)
        {
            Image image = null;
            ImageList images = null;

            images = button.ImageList;
            if (images != null && index < images.Images.Count)
            {
                image = button.BackgroundImage;
                button.BackgroundImage = button.ImageList.Images[index];

                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
            }
        }

        public SigninForm(UploadContext context, string[] account)
        {
            _context = context;
            bool initialized = false;
            try
            {
                InitializeComponent();

                ChangeButtonImage(Signin, 0);
                ChangeButtonImage(Register, 0);

                if (account != null)
                {
                    Email.Text = account[0];
                    Passwd.Text = account[1];
                    RememberMe.Checked = true;
                }

                SetControlResources();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseComponents()
        {
            if (this.components != null) { this.components.Dispose(); this.components = null; }
        }

        #region custom code
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(SigninForm));
            this.SignInFormCancel = new System.Windows.Forms.Button();
            this.Email = new System.Windows.Forms.TextBox();
            this.Passwd = new System.Windows.Forms.TextBox();
            this.RememberMe = new System.Windows.Forms.CheckBox();
            this.ForgotPasswd = new System.Windows.Forms.LinkLabel();
            this.Signin = new System.Windows.Forms.Button();
            this.Privacy = new System.Windows.Forms.LinkLabel();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.Register = new System.Windows.Forms.Button();
            this.labelSingin = new System.Windows.Forms.Label();
            this.linkLabelDescription = new System.Windows.Forms.LinkLabel();
            this.labelCreateAccount = new System.Windows.Forms.Label();
            this.labelCreateDescription2 = new System.Windows.Forms.Label();
            this.SigninImage = new System.Windows.Forms.ImageList(this.components);
            this.RegisterImage = new System.Windows.Forms.ImageList(this.components);
            this.ClickTimer = new System.Windows.Forms.Timer(this.components);
            this.labelCreateDiscription1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SignInFormCancel
            // 
            resources.ApplyResources(this.SignInFormCancel, "SignInFormCancel");
            this.SignInFormCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SignInFormCancel.Name = "SignInFormCancel";
            this.SignInFormCancel.UseVisualStyleBackColor = true;
            this.SignInFormCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Email
            // 
            resources.ApplyResources(this.Email, "Email");
            this.Email.Name = "Email";
            // 
            // Passwd
            // 
            resources.ApplyResources(this.Passwd, "Passwd");
            this.Passwd.Name = "Passwd";
            // 
            // RememberMe
            // 
            resources.ApplyResources(this.RememberMe, "RememberMe");
            this.RememberMe.BackColor = System.Drawing.Color.Transparent;
            this.RememberMe.Name = "RememberMe";
            this.RememberMe.UseVisualStyleBackColor = false;
            // 
            // ForgotPasswd
            // 
            resources.ApplyResources(this.ForgotPasswd, "ForgotPasswd");
            this.ForgotPasswd.BackColor = System.Drawing.Color.Transparent;
            this.ForgotPasswd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ForgotPasswd.Name = "ForgotPasswd";
            this.ForgotPasswd.TabStop = true;
            this.ForgotPasswd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Form_LinkClicked);
            // 
            // Signin
            // 
            resources.ApplyResources(this.Signin, "Signin");
            this.Signin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Signin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Signin.FlatAppearance.BorderSize = 0;
            this.Signin.ImageList = this.SigninImage;
            this.Signin.Name = "Signin";
            this.Signin.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.Signin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_Move);
            this.Signin.Click += new System.EventHandler(this.Signin_Click);
            this.Signin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Down);
            this.Signin.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // SigninImage
            // 
            this.SigninImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SigninImage.ImageStream")));
            this.SigninImage.TransparentColor = System.Drawing.Color.Transparent;
            this.SigninImage.Images.SetKeyName(0, "SignIn_up.png");
            this.SigninImage.Images.SetKeyName(1, "SignIn_over.png");
            this.SigninImage.Images.SetKeyName(2, "SignIn_down.png");
            // 
            // Privacy
            // 
            resources.ApplyResources(this.Privacy, "Privacy");
            this.Privacy.BackColor = System.Drawing.Color.Transparent;
            this.Privacy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Privacy.Name = "Privacy";
            this.Privacy.TabStop = true;
            this.Privacy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Form_LinkClicked);
            // 
            // labelAddress
            // 
            resources.ApplyResources(this.labelAddress, "labelAddress");
            this.labelAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress.Name = "labelAddress";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPassword.Name = "labelPassword";
            // 
            // Register
            // 
            resources.ApplyResources(this.Register, "Register");
            this.Register.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Register.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Register.FlatAppearance.BorderSize = 0;
            this.Register.ImageList = this.RegisterImage;
            this.Register.Name = "Register";
            this.Register.MouseLeave += new System.EventHandler(this.Button_Leave);
            this.Register.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_Move);
            this.Register.Click += new System.EventHandler(this.Register_Click);
            this.Register.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Down);
            this.Register.MouseEnter += new System.EventHandler(this.Button_Enter);
            // 
            // labelSingin
            // 
            resources.ApplyResources(this.labelSingin, "labelSingin");
            this.labelSingin.BackColor = System.Drawing.Color.Transparent;
            this.labelSingin.ForeColor = System.Drawing.Color.DarkGreen;
            this.labelSingin.Name = "labelSingin";
            // 
            // labelCreateAccount
            // 
            resources.ApplyResources(this.labelCreateAccount, "labelCreateAccount");
            this.labelCreateAccount.BackColor = System.Drawing.Color.Transparent;
            this.labelCreateAccount.ForeColor = System.Drawing.Color.DarkGreen;
            this.labelCreateAccount.Name = "labelCreateAccount";
            // 
            // RegisterImage
            // 
            this.RegisterImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RegisterImage.ImageStream")));
            this.RegisterImage.TransparentColor = System.Drawing.Color.Transparent;
            this.RegisterImage.Images.SetKeyName(0, "CreateAccount_up.png");
            this.RegisterImage.Images.SetKeyName(1, "CreateAccount_over.png");
            this.RegisterImage.Images.SetKeyName(2, "CreateAccount_down.png");
            // 
            // ClickTimer
            // 
            this.ClickTimer.Tick += new System.EventHandler(this.Button_Release);
            // 
            // linkLabelDescription
            // 
            resources.ApplyResources(this.linkLabelDescription, "linkLabelDescription");
            this.linkLabelDescription.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelDescription.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelDescription.Name = "linkLabelDescription";
            this.linkLabelDescription.TabStop = true;
            this.linkLabelDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Form_LinkClicked);
            // 
            // labelCreateDiscription1
            // 
            resources.ApplyResources(this.labelCreateDiscription1, "labelCreateDiscription1");
            this.labelCreateDiscription1.BackColor = System.Drawing.Color.Transparent;
            this.labelCreateDiscription1.Name = "labelCreateDiscription1";
            // 
            // labelCreateDescription2
            // 
            resources.ApplyResources(this.labelCreateDescription2, "labelCreateDescription2");
            this.labelCreateDescription2.BackColor = System.Drawing.Color.Transparent;
            this.labelCreateDescription2.Name = "labelCreateDescription2";
            // 
            // SigninForm
            // 
            this.AcceptButton = this.Signin;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SignInFormCancel;
            this.Controls.Add(this.labelCreateDescription2);
            this.Controls.Add(this.linkLabelDescription);
            this.Controls.Add(this.Privacy);
            this.Controls.Add(this.Register);
            this.Controls.Add(this.Signin);
            this.Controls.Add(this.ForgotPasswd);
            this.Controls.Add(this.RememberMe);
            this.Controls.Add(this.Passwd);
            this.Controls.Add(this.Email);
            this.Controls.Add(this.SignInFormCancel);
            this.Controls.Add(this.labelCreateAccount);
            this.Controls.Add(this.labelSingin);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelCreateDiscription1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SigninForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void Signin_Click(object sender, EventArgs e)
        {
            ChangeButtonImage(Signin, 2);
            ClickTimer.Start();

            if (string.IsNullOrEmpty(Email.Text.Trim()))
            {
                Email.Select();
                return;
            }

            if (string.IsNullOrEmpty(Passwd.Text))
            {
                Passwd.Select();
                return;
            }

            if (_context.Login(Email.Text.Trim(), Passwd.Text, RememberMe.Checked))
            {
                Close();
            }
        }

        private void Register_Click(object sender, EventArgs e)
        {
            ChangeButtonImage(Register, 2);
            ClickTimer.Start();

            Process.Start(UploadContext.Property(LINK_REGISTER));
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLabel = null;
            string uri = null;

            linkLabel = sender as LinkLabel;
            if (linkLabel != null)
            {
                linkLabel.Links[linkLabel.Links.IndexOf(e.Link)].Visited = true;
            }

            uri = e.Link.LinkData as string;
            if (!string.IsNullOrEmpty(uri))
            {
                Process.Start(uri);
            }
        }

        private void Button_Down(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ChangeButtonImage(sender as Button, 2);
            }
        }

        private void Button_Enter(object sender, EventArgs e)
        {
            ChangeButtonImage(sender as Button, 1);
        }

        private void Button_Move(object sender, MouseEventArgs e)
        {
            Button button = null;

            if (e.Button == MouseButtons.Left)
            {
                button = (Button)sender;
                Point p = e.Location;
                Rectangle r = button.ClientRectangle;

                ChangeButtonImage(button, r.Contains(p) ? 2 : 1);
            }
        }

        private void Button_Leave(object sender, EventArgs e)
        {
            ClickTimer.Stop();
            ChangeButtonImage(sender as Button, 0);
        }

        private void Button_Release(object sender, EventArgs e)
        {
            Point cursor;
            Point client;
            int signin, register;

            ClickTimer.Stop();

            signin = 0;
            register = 0;

            cursor = MousePosition;
            client = Signin.PointToClient(cursor);
            if (Signin.ClientRectangle.Contains(client))
            {
                signin = 1;
            }

            if (signin == 0)
            {
                client = Register.PointToClient(cursor);
                if (Register.ClientRectangle.Contains(client))
                {
                    register = 1;
                }
            }

            ChangeButtonImage(Signin, signin == 1 ? 1 : 0);
            ChangeButtonImage(Register, register == 1 ? 1 : 0);
        }

        private void SetControlResources()
        {
            WelsaTor.WelsaTorManager resManager = null;

            resManager = WelsaTor.WelsaTorManager.GetInstance();

            labelSingin.Text = resManager.GetControlString(labelSingin);
            labelAddress.Text = resManager.GetControlString(labelAddress);
            labelPassword.Text = resManager.GetControlString(labelPassword);
            RememberMe.Text = resManager.GetControlString(RememberMe);
            ForgotPasswd.Text = resManager.GetControlString(ForgotPasswd);
            labelCreateAccount.Text = resManager.GetControlString(labelCreateAccount);
            labelCreateDiscription1.Text = resManager.GetControlString(labelCreateDiscription1);
            linkLabelDescription.Text = resManager.GetControlString(linkLabelDescription);
            labelCreateDescription2.Text = resManager.GetControlString(labelCreateDescription2);
            Privacy.Text = resManager.GetControlString(Privacy);
            SignInFormCancel.Text = resManager.GetControlString(SignInFormCancel);
            this.Text = resManager.GetControlString(this);

            Image signIn_up, signIn_over, signIn_down;
            Image register_up, register_over, register_down;
            Image back_img;

            signIn_up = resManager.GetImage(SIGN_IN_UP);
            signIn_over = resManager.GetImage(SIGN_IN_OVER);
            signIn_down = resManager.GetImage(SIGN_IN_DOWN);
            if (signIn_up != null && signIn_over != null && signIn_down != null)
            {
                for (int i = 0; i < SigninImage.Images.Count; i++)
                {
                    SigninImage.Images[i].Dispose();
                }
                SigninImage.Images.Clear();

                SigninImage.Images.Add(SIGN_IN_UP, signIn_up);
                SigninImage.Images.Add(SIGN_IN_OVER, signIn_over);
                SigninImage.Images.Add(SIGN_IN_DOWN, signIn_down);
                Signin.BackgroundImage = Signin.ImageList.Images[0];
            }
            if (signIn_up != null) { signIn_up.Dispose(); signIn_up = null; }
            if (signIn_over != null) { signIn_over.Dispose(); signIn_over = null; }
            if (signIn_down != null) { signIn_down.Dispose(); signIn_down = null; }

            register_up = resManager.GetImage(REGISTER_UP);
            register_over = resManager.GetImage(REGISTER_OVER);
            register_down = resManager.GetImage(REGISTER_DOWN);
            if (register_up != null && register_over != null && register_down != null)
            {
                for (int i = 0; i < RegisterImage.Images.Count; i++)
                {
                    RegisterImage.Images[i].Dispose();
                }
                RegisterImage.Images.Clear();

                RegisterImage.Images.Add(SIGN_IN_UP, register_up);
                RegisterImage.Images.Add(SIGN_IN_OVER, register_over);
                RegisterImage.Images.Add(SIGN_IN_DOWN, register_down);
                Register.BackgroundImage = Register.ImageList.Images[0];
            }
            if (register_up != null) { register_up.Dispose(); register_up = null; }
            if (register_over != null) { register_over.Dispose(); register_over = null; }
            if (register_down != null) { register_down.Dispose(); register_down = null; }

            back_img = resManager.GetImage(BACK_IMG);
            if (back_img != null)
            {
                if (BackgroundImage != null) { BackgroundImage.Dispose(); }
                BackgroundImage = back_img;
            }

            ForgotPasswd.Links.Clear();
            ForgotPasswd.Links.Add(0, ForgotPasswd.Text.Length, UploadContext.Property(LINK_FORGOTPASS));

            linkLabelDescription.Links.Clear();
            linkLabelDescription.Links.Add(0, linkLabelDescription.Text.Length, UploadContext.Property(LINK_VIEW));

            Privacy.Links.Clear();
            Privacy.Links.Add(0, Privacy.Text.Length, UploadContext.Property(LINK_PRIVACY));

            ControlsReplace();
        }

        private void ControlsReplace()
        {
            int pos;
            Point newPoint;
            int endPos;

            pos = Email.Location.X - labelAddress.Size.Width;
            labelAddress.Location = new Point(pos, labelAddress.Location.Y);
            pos = Passwd.Location.X - labelPassword.Size.Width;
            labelPassword.Location = new Point(pos, labelPassword.Location.Y);

            int emailMargin = labelAddress.Location.X - Margin;
            int passwordMargin = labelPassword.Location.X - Margin;

            if (emailMargin < 0 || passwordMargin < 0)
            {
                int newWidth = Email.Size.Width;
                int newX = 0;
                if (emailMargin < passwordMargin)
                {
                    newWidth += emailMargin;

                    labelAddress.Location = new Point(Margin, labelAddress.Location.Y);
                    newX = labelAddress.Location.X + labelAddress.Size.Width;
                }
                else
                {
                    newWidth += passwordMargin;

                    labelPassword.Location = new Point(Margin, labelPassword.Location.Y);
                    newX = labelPassword.Location.X + labelPassword.Size.Width;
                }

                Email.Size = new Size(newWidth, Email.Size.Height);
                Email.Location = new Point(newX, Email.Location.Y);
                Passwd.Size = Email.Size;
                Passwd.Location = new Point(newX, Passwd.Location.Y);

                if (emailMargin < passwordMargin)
                {
                    pos = Passwd.Location.X - labelPassword.Size.Width;
                    labelPassword.Location = new Point(pos, labelPassword.Location.Y);
                }
                else
                {
                    pos = Email.Location.X - labelAddress.Size.Width;
                    labelAddress.Location = new Point(pos, labelAddress.Location.Y);
                }
            }

            endPos = Passwd.Location.X + Passwd.Size.Width;
            ForgotPasswd.Location = new Point(endPos - ForgotPasswd.Size.Width, ForgotPasswd.Location.Y);

            pos = RememberMe.Location.X + RememberMe.Size.Width;
            if (ForgotPasswd.Location.X < pos)
            {
                RememberMe.Location = new Point(
                    ForgotPasswd.Location.X - (Margin + RememberMe.Size.Width),
                    RememberMe.Location.Y);
            }

            endPos = linkLabelDescription.Location.X + linkLabelDescription.Size.Width;
            labelCreateDescription2.Location = new Point(endPos, labelCreateDescription2.Location.Y);
        }
        #endregion

        #region Dispose code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
