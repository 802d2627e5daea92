using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaLia
{
    /// <summary>
    /// Shown briefly at start. With automatic sign-in and saved credentials it signs in with them,
    /// so that the album window follows without the sign-in window.
    /// </summary>
    public class SplashForm : Form
    {
        static int SHOW_TIME = 1500;

        private UploadContext _context;
        private Label labelTitle;
        private Label labelLoading;
        private Timer ShowTimer;
        private System.ComponentModel.IContainer components;

        public SplashForm(UploadContext context)
        {
            _context = context;
            InitializeComponent();
            SetControlResources();
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new Label();
            this.labelLoading = new Label();
            this.ShowTimer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new Font(this.Font.FontFamily, 16F, FontStyle.Bold);
            this.labelTitle.ForeColor = Color.DarkGreen;
            this.labelTitle.Location = new Point(20, 30);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(320, 40);
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelLoading
            // 
            this.labelLoading.Location = new Point(20, 90);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new Size(320, 20);
            this.labelLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ShowTimer
            // 
            this.ShowTimer.Interval = SHOW_TIME;
            this.ShowTimer.Tick += new EventHandler(this.ShowTimer_Tick);
            // 
            // SplashForm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 140);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelLoading);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.SplashForm_Shown);
            this.ResumeLayout(false);
        }

        private void SetControlResources()
        {
            WelsaTor.WelsaTorManager resManager = WelsaTor.WelsaTorManager.GetInstance();

            labelTitle.Text = resManager.GetControlString(labelTitle);
            labelLoading.Text = resManager.GetControlString(labelLoading);
            this.Text = resManager.GetControlString(this);
        }

        private void SplashForm_Shown(object sender, EventArgs e)
        {
            ShowTimer.Start();
        }

        private void ShowTimer_Tick(object sender, EventArgs e)
        {
            ShowTimer.Stop();

            string[] account = Globals.SavedCredentials();
            if (_context.AutoLogin && account != null)
            {
                _context.Login(account[0], account[1], true);
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
                this.components = null;
            }
            base.Dispose(disposing);
        }
    }
}
