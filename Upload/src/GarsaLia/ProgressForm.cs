using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaLia
{
    /// <summary>
    /// Uploads every photo in order, showing each one's thumbnail and the progress. Cancel stops
    /// after the photo in flight. At the end it calls UploadContext.Done(cancelled) and closes.
    /// </summary>
    public class ProgressForm : Form
    {
        private UploadContext _context;
        private PictureBox Thumbnail;
        private Label labelProgress;
        private ProgressBar Progress;
        private Button ProgressCancel;
        private BackgroundWorker Uploader;

        public ProgressForm(UploadContext context)
        {
            _context = context;
            InitializeComponent();
            SetControlResources();
        }

        void InitializeComponent()
        {
            this.Thumbnail = new PictureBox();
            this.labelProgress = new Label();
            this.Progress = new ProgressBar();
            this.ProgressCancel = new Button();
            this.Uploader = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // Thumbnail
            // 
            this.Thumbnail.Location = new Point(100, 15);
            this.Thumbnail.Name = "Thumbnail";
            this.Thumbnail.Size = new Size(Upload.PhotoFile.THUMB_WIDTH, Upload.PhotoFile.THUMB_HEIGHT);
            this.Thumbnail.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new Point(20, 145);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(320, 20);
            // 
            // Progress
            // 
            this.Progress.Location = new Point(20, 170);
            this.Progress.Maximum = _context.Photos.Count;
            this.Progress.Name = "Progress";
            this.Progress.Size = new Size(320, 20);
            // 
            // ProgressCancel
            // 
            this.ProgressCancel.Location = new Point(260, 205);
            this.ProgressCancel.Name = "ProgressCancel";
            this.ProgressCancel.Size = new Size(80, 25);
            this.ProgressCancel.Click += new EventHandler(this.ProgressCancel_Click);
            // 
            // Uploader
            // 
            this.Uploader.WorkerReportsProgress = true;
            this.Uploader.WorkerSupportsCancellation = true;
            this.Uploader.DoWork += new DoWorkEventHandler(this.Uploader_DoWork);
            this.Uploader.ProgressChanged += new ProgressChangedEventHandler(this.Uploader_ProgressChanged);
            this.Uploader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Uploader_RunWorkerCompleted);
            // 
            // ProgressForm
            // 
            this.ClientSize = new Size(360, 245);
            this.Controls.Add(this.Thumbnail);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.ProgressCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.ProgressForm_Shown);
            this.ResumeLayout(false);
        }

        private void SetControlResources()
        {
            WelsaTor.WelsaTorManager resManager = WelsaTor.WelsaTorManager.GetInstance();

            ProgressCancel.Text = resManager.GetControlString(ProgressCancel);
            this.Text = resManager.GetControlString(this);
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            ShowPhoto(0);
            Uploader.RunWorkerAsync();
        }

        private void ShowPhoto(int index)
        {
            labelProgress.Text = UploadContext.Localized("InfoMsg_Uploading", index + 1, _context.Photos.Count);
            Thumbnail.Image = _context.Photos.Safe(index).Thumbnail;
        }

        private void Uploader_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < _context.Photos.Count; i++)
            {
                if (Uploader.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                Uploader.ReportProgress(i);
                _context.Upload(i);
            }
        }

        private void Uploader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ShowPhoto(e.ProgressPercentage);
            Progress.Value = e.ProgressPercentage;
        }

        private void Uploader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Progress.Value = Progress.Maximum;
            // Errors are reported here, as Application.ThreadException would, because this
            // handler runs from a posted call that the runtime may not pass on.
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }
                _context.Done(e.Cancelled);
            }
            catch (Exception ex)
            {
                UploadContext.Error.Show(ex);
            }
            Close();
        }

        private void ProgressCancel_Click(object sender, EventArgs e)
        {
            ProgressCancel.Enabled = false;
            Uploader.CancelAsync();
        }
    }
}
