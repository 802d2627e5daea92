using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaLia
{
    /// <summary>
    /// Lists the account's albums by name. The user picks one or types a new name, and OK opens
    /// that album for the upload through UploadContext.Prepare(album).
    /// </summary>
    public class AlbumForm : Form
    {
        private UploadContext _context;
        private Label labelAlbums;
        private ListBox AlbumList;
        private Label labelAlbumName;
        private TextBox AlbumName;
        private Button AlbumOK;
        private Button AlbumCancel;

        public AlbumForm(UploadContext context)
        {
            _context = context;
            InitializeComponent();
            SetControlResources();

            foreach (var album in _context.Albums)
            {
                AlbumList.Items.Add(album.Name);
            }
        }

        void InitializeComponent()
        {
            this.labelAlbums = new Label();
            this.AlbumList = new ListBox();
            this.labelAlbumName = new Label();
            this.AlbumName = new TextBox();
            this.AlbumOK = new Button();
            this.AlbumCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAlbums
            // 
            this.labelAlbums.AutoSize = true;
            this.labelAlbums.Location = new Point(20, 15);
            this.labelAlbums.Name = "labelAlbums";
            // 
            // AlbumList
            // 
            this.AlbumList.Location = new Point(20, 40);
            this.AlbumList.Name = "AlbumList";
            this.AlbumList.Size = new Size(320, 160);
            this.AlbumList.SelectedIndexChanged += new EventHandler(this.AlbumList_SelectedIndexChanged);
            // 
            // labelAlbumName
            // 
            this.labelAlbumName.AutoSize = true;
            this.labelAlbumName.Location = new Point(20, 215);
            this.labelAlbumName.Name = "labelAlbumName";
            // 
            // AlbumName
            // 
            this.AlbumName.Location = new Point(20, 240);
            this.AlbumName.Name = "AlbumName";
            this.AlbumName.Size = new Size(320, 20);
            this.AlbumName.TextChanged += new EventHandler(this.AlbumName_TextChanged);
            // 
            // AlbumOK
            // 
            this.AlbumOK.Enabled = false;
            this.AlbumOK.Location = new Point(170, 280);
            this.AlbumOK.Name = "AlbumOK";
            this.AlbumOK.Size = new Size(80, 25);
            this.AlbumOK.Click += new EventHandler(this.AlbumOK_Click);
            // 
            // AlbumCancel
            // 
            this.AlbumCancel.DialogResult = DialogResult.Cancel;
            this.AlbumCancel.Location = new Point(260, 280);
            this.AlbumCancel.Name = "AlbumCancel";
            this.AlbumCancel.Size = new Size(80, 25);
            this.AlbumCancel.Click += new EventHandler(this.AlbumCancel_Click);
            // 
            // AlbumForm
            // 
            this.AcceptButton = this.AlbumOK;
            this.CancelButton = this.AlbumCancel;
            this.ClientSize = new Size(360, 320);
            this.Controls.Add(this.labelAlbums);
            this.Controls.Add(this.AlbumList);
            this.Controls.Add(this.labelAlbumName);
            this.Controls.Add(this.AlbumName);
            this.Controls.Add(this.AlbumOK);
            this.Controls.Add(this.AlbumCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlbumForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetControlResources()
        {
            WelsaTor.WelsaTorManager resManager = WelsaTor.WelsaTorManager.GetInstance();

            labelAlbums.Text = resManager.GetControlString(labelAlbums);
            labelAlbumName.Text = resManager.GetControlString(labelAlbumName);
            AlbumOK.Text = resManager.GetControlString(AlbumOK);
            AlbumCancel.Text = resManager.GetControlString(AlbumCancel);
            this.Text = resManager.GetControlString(this);
        }

        private void AlbumList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AlbumList.SelectedItem != null)
            {
                AlbumName.Text = (string)AlbumList.SelectedItem;
            }
        }

        private void AlbumName_TextChanged(object sender, EventArgs e)
        {
            AlbumOK.Enabled = AlbumName.Text.Trim().Length > 0;
        }

        private void AlbumOK_Click(object sender, EventArgs e)
        {
            _context.Prepare(AlbumName.Text.Trim());
            Close();
        }

        private void AlbumCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
