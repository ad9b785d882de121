/*
 * Shows the attachment files of one record in a dialog: a proposal when JenisData is "1" or an
 * organisation when it is "2". The caller sets JenisData and IdData before showing the form, and
 * IdOwner for "1". On Load, InitData picks the title and asks the matching controller to fill
 * ListViewFiles. A double-click, or the right-click menu, passes the selected item's Tag and this
 * form's temporary folder to that controller's download method: isOpen true opens the file, false
 * saves it. The temporary folder is deleted when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;

namespace id.go.torlator.siranboh.Views.Common
{
    public sealed class DataLampiran : Form
    {
        /// <summary>
        /// Any value other than "1" or "2" leaves the default title and an empty list, and makes
        /// every file action do nothing.
        /// </summary>
        public string JenisData { get; set; }
        public int IdData { get; set; }
        /// <summary>
        /// Used only on the "1" path, where it is passed on to DownloadLampiranUsulan.
        /// </summary>
        public int IdOwner { get; set; }

        private readonly UsulanController _controller = new UsulanController();
        private readonly OrganisasiController _orgController = new OrganisasiController();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        /// <summary>
        /// Temp path plus a random name, so each form instance gets its own folder. The constructor
        /// only builds the path; it does not create the folder.
        /// </summary>
        private readonly string _tempFolder;

        public DataLampiran()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
            // Inisialisasi _tempFolder di sini untuk memastikan nilainya selalu diisi.
            _tempFolder = System.IO.Path.GetTempPath() + System.IO.Path.GetRandomFileName();
        }

        /// <summary>
        /// Each controller receives the list view and this form, and fills the list from IdData.
        /// </summary>
        private void InitData()
        {
            switch (JenisData)
            {
                case "1":
                    // The chained assignment sets the window caption and the heading label to the
                    // same text.
                    Text = LabelH1.Text = "Daftar Lampiran";
                    _controller.GetLampiranUsulan(IdData, ListViewFiles, this);
                    break;

                case "2":
                    Text = LabelH1.Text = "Dokumen Organisasi";
                    _orgController.GetOrganisasiFiles(IdData, ListViewFiles, this);
                    break;
            }
        }

        private void DataLampiran_Load(object sender, EventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// The recursive delete also removes files that were opened from this folder. A failure,
        /// for example a file still held open by another program, is swallowed so closing the form
        /// is never blocked.
        /// </summary>
        private void DataLampiran_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hapus folder sementara yang sudah tidak terpakai saat form ditutup.
            try
            {
                if (System.IO.Directory.Exists(_tempFolder))
                {
                    System.IO.Directory.Delete(_tempFolder, true);
                }
            }
            catch (Exception)
            {
                // Diabaikan jika proses penghapusan gagal.
            }
        }

        private void DataLampiran_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            string message = "Klik dua kali pada file lampiran untuk membuka file." + Environment.NewLine + Environment.NewLine +
                "Klik kanan pada file lampiran akan menampilkan pilihan untuk membuka atau menyimpan file tersebut.";
            _notifHelper.MsgBoxSilent(message, "Lampiran");
        }

        /// <summary>
        /// async void because it is an event handler; awaiting keeps the UI responsive while the
        /// file downloads. The Tag of the first selected item identifies the file for the
        /// controller.
        /// </summary>
        private async void ListViewFiles_DoubleClick(object sender, EventArgs e)
        {
            switch (JenisData)
            {
                case "1":
                    await _controller.DownloadLampiranUsulan(_tempFolder, IdData, IdOwner, ListViewFiles.SelectedItems[0].Tag.ToString(), this, isOpen: true);
                    break;

                case "2":
                    await _orgController.DownloadOrganisasiFile(_tempFolder, IdData, ListViewFiles.SelectedItems[0].Tag.ToString(), this, isOpen: true);
                    break;
            }
        }

        /// <summary>
        /// The menu appears only when the right-click lands inside the focused item's bounds, not
        /// on empty list space. Cursor.Position is in screen coordinates, which is what Show
        /// expects.
        /// </summary>
        private void ListViewFiles_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var clickedItem = ListViewFiles.FocusedItem;
                if (clickedItem != null && clickedItem.Bounds.Contains(e.Location))
                {
                    cmsFile.Show(Cursor.Position);
                }
            }
        }

        private void ButtonTutup_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same calls as the double-click handler.
        /// </summary>
        private async void TsmBukaFile_Click(object sender, EventArgs e)
        {
            switch (JenisData)
            {
                case "1":
                    await _controller.DownloadLampiranUsulan(_tempFolder, IdData, IdOwner, ListViewFiles.SelectedItems[0].Tag.ToString(), this, isOpen: true);
                    break;

                case "2":
                    await _orgController.DownloadOrganisasiFile(_tempFolder, IdData, ListViewFiles.SelectedItems[0].Tag.ToString(), this, isOpen: true);
                    break;
            }
        }

        /// <summary>
        /// isOpen false makes the controller save the file instead of opening it.
        /// </summary>
        private async void TsmDownloadFile_Click(object sender, EventArgs e)
        {
            switch (JenisData)
            {
                case "1":
                    await _controller.DownloadLampiranUsulan(_tempFolder, IdData, IdOwner, ListViewFiles.SelectedItems[0].Tag.ToString(), this, isOpen: false);
                    break;

                case "2":
                    await _orgController.DownloadOrganisasiFile(_tempFolder, IdData, ListViewFiles.SelectedItems[0].Tag.ToString(), this, isOpen: false);
                    break;
            }
        }

        private IContainer components;
        private Label LabelH1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private RjButton ButtonTutup;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private ListView ListViewFiles;
        private Label label3;
        private ContextMenuStrip cmsFile;
        private ToolStripMenuItem TsmBukaFile;
        private ToolStripMenuItem TsmDownloadFile;

        /// <summary>
        /// components owns cmsFile, which was constructed with it, so disposing components also
        /// disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ListViewFiles starts hidden, so the "Tidak ada lampiran" label behind it is what shows
        /// until the list is made visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DataLampiran));
            LabelH1 = new Label();
            rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            ListViewFiles = new ListView();
            label3 = new Label();
            ButtonTutup = new RjButton();
            cmsFile = new ContextMenuStrip(components);
            TsmBukaFile = new ToolStripMenuItem();
            TsmDownloadFile = new ToolStripMenuItem();
            ((ISupportInitialize)gradientPanel1).BeginInit();
            gradientPanel1.SuspendLayout();
            cmsFile.SuspendLayout();
            SuspendLayout();
            // 
            // LabelH1
            // 
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Size = new Size(75, 20);
            LabelH1.TabIndex = 17;
            LabelH1.Text = "Lampiran";
            // 
            // rectangleShape1
            // 
            rectangleShape1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rectangleShape1.BorderColor = Color.White;
            rectangleShape1.FillColor = Color.White;
            rectangleShape1.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            rectangleShape1.Location = new Point(-8, 398);
            rectangleShape1.Name = "rectangleShape1";
            rectangleShape1.Size = new Size(549, 70);
            // 
            // shapeContainer1
            // 
            shapeContainer1.Location = new Point(0, 0);
            shapeContainer1.Margin = new Padding(0);
            shapeContainer1.Name = "shapeContainer1";
            shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { rectangleShape1 });
            shapeContainer1.Size = new Size(534, 461);
            shapeContainer1.TabIndex = 33;
            shapeContainer1.TabStop = false;
            // 
            // gradientPanel1
            // 
            gradientPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel1.BackColor = Color.White;
            gradientPanel1.Border3DStyle = Border3DStyle.Flat;
            gradientPanel1.Controls.Add(ListViewFiles);
            gradientPanel1.Controls.Add(label3);
            gradientPanel1.Location = new Point(19, 70);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new Size(496, 290);
            gradientPanel1.TabIndex = 36;
            // 
            // ListViewFiles
            // 
            ListViewFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListViewFiles.BorderStyle = BorderStyle.None;
            ListViewFiles.HideSelection = false;
            ListViewFiles.Location = new Point(3, 3);
            ListViewFiles.Name = "ListViewFiles";
            ListViewFiles.Size = new Size(486, 280);
            ListViewFiles.TabIndex = 2;
            ListViewFiles.UseCompatibleStateImageBehavior = false;
            ListViewFiles.Visible = false;
            ListViewFiles.DoubleClick += ListViewFiles_DoubleClick;
            ListViewFiles.MouseClick += ListViewFiles_MouseClick;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label3.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Silver;
            label3.Location = new Point(3, 123);
            label3.Name = "label3";
            label3.Size = new Size(486, 41);
            label3.TabIndex = 25;
            label3.Text = "Tidak ada lampiran";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ButtonTutup
            // 
            ButtonTutup.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonTutup.BackColor = Color.DarkRed;
            ButtonTutup.BackgroundColor = Color.DarkRed;
            ButtonTutup.BorderColor = Color.OrangeRed;
            ButtonTutup.BorderRadius = 7;
            ButtonTutup.BorderSize = 0;
            ButtonTutup.FlatAppearance.BorderSize = 0;
            ButtonTutup.FlatStyle = FlatStyle.Flat;
            ButtonTutup.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ButtonTutup.ForeColor = Color.White;
            ButtonTutup.Location = new Point(415, 411);
            ButtonTutup.Name = "ButtonTutup";
            ButtonTutup.Size = new Size(100, 38);
            ButtonTutup.TabIndex = 3;
            ButtonTutup.Text = "TUTUP";
            ButtonTutup.TextColor = Color.White;
            ButtonTutup.UseVisualStyleBackColor = false;
            ButtonTutup.Click += ButtonTutup_Click;
            // 
            // cmsFile
            // 
            cmsFile.Items.AddRange(new ToolStripItem[] { TsmBukaFile, TsmDownloadFile });
            cmsFile.Name = "cmsMenu";
            cmsFile.Size = new Size(185, 64);
            // 
            // TsmBukaFile
            // 
            TsmBukaFile.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            TsmBukaFile.Image = (Image)resources.GetObject("TsmBukaFile.Image");
            TsmBukaFile.ImageScaling = ToolStripItemImageScaling.None;
            TsmBukaFile.Name = "TsmBukaFile";
            TsmBukaFile.Size = new Size(184, 30);
            TsmBukaFile.Text = "Buka Lampiran";
            TsmBukaFile.Click += TsmBukaFile_Click;
            // 
            // TsmDownloadFile
            // 
            TsmDownloadFile.Image = (Image)resources.GetObject("TsmDownloadFile.Image");
            TsmDownloadFile.ImageScaling = ToolStripItemImageScaling.None;
            TsmDownloadFile.Name = "TsmDownloadFile";
            TsmDownloadFile.Size = new Size(184, 30);
            TsmDownloadFile.Text = "Simpan Lampiran...";
            TsmDownloadFile.Click += TsmDownloadFile_Click;
            // 
            // DataLampiran
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(534, 461);
            Controls.Add(ButtonTutup);
            Controls.Add(LabelH1);
            Controls.Add(gradientPanel1);
            Controls.Add(shapeContainer1);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            HelpButton = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DataLampiran";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Lampiran";
            HelpButtonClicked += DataLampiran_HelpButtonClicked;
            FormClosed += DataLampiran_FormClosed;
            Load += DataLampiran_Load;
            ((ISupportInitialize)gradientPanel1).EndInit();
            gradientPanel1.ResumeLayout(false);
            cmsFile.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
