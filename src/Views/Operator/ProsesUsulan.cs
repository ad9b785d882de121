/*
 * Shows one proposal in a modal WinForms dialog: the organisation, the applicant, the date, the
 * total, the account number and a note. All of these come from public properties, which must be
 * set before the form loads. On Load, InitData copies them into labels and downloads the
 * organisation's photo. It also enables the two action buttons only for user groups "2" and "3".
 * Reject and accept each either open a child dialog or call UsulanController. The outcome is
 * stored in IsDataSaved, and the form closes itself only when that is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Syncfusion.Windows.Forms.Tools;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.Interfaces;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Properties;
using id.go.torlator.siranboh.RestApi;
using id.go.torlator.siranboh.Views.Common;

namespace id.go.torlator.siranboh.Views.Operator;

public sealed class ProsesUsulan : Form
{
    /// <summary>
    /// Copied from the child dialog's flag or the controller's result after a reject or accept; it
    /// stays false when the user cancels.
    /// </summary>
    public bool IsDataSaved;

    private IContainer components;
    private Label LabelH1;
    private Label LabelCari;
    private GradientPanel gradientPanel1;
    private RectangleShape rectangleShape1;
    private ShapeContainer shapeContainer1;
    private RjButton ButtonProses;
    private PictureBox PictureProfil;
    private Label LabelNama;
    private Label LabelAlamat;
    private Label LabelNoTelp;
    private Label LabelPemohon;
    private PictureBox pictureBox4;
    private PictureBox pictureBox3;
    private PictureBox pictureBox2;
    private GradientPanel gradientPanel2;
    private Label label8;
    private RjButton ButtonTolak;
    private PictureBox PictureLampiran;
    private ToolTip toolTip1;
    private Label LabelTotal;
    private Label LabelTanggal;
    private PictureBox PictureChat;
    private PictureBox PictureKet;
    private Label label1;
    private Label label4;
    private Label LabelKet;
    private Label label2;
    private Label LabelNoRek;

    /// <summary>
    /// Chooses the accept path in ButtonProses_Click: "1" opens TerimaUsulan, and any other value,
    /// including null, calls the controller directly.
    /// </summary>
    public string Posisi { get; set; }

    public int IdUsulan { get; set; }

    public int IdOrganisasi { get; set; }

    public int IdPic { get; set; }

    public string Tanggal { get; set; }

    public string NamaOrganisasi { get; set; }

    public string NamaPic { get; set; }

    public string NoTelp { get; set; }

    public string Alamat { get; set; }

    public string NoRek { get; set; }

    public string KetUsulan { get; set; }

    public long TotalUsulan { get; set; }

    public string FotoLokasi { get; set; }

    private readonly UsulanController _controller = new();

    private readonly ImageHelper _imageHelper = new();

    /// <summary>
    /// A random name under the temp directory, fixed for this form instance and handed to the
    /// controller as its WorkFolder in InitData.
    /// </summary>
    private readonly string _tempFolder = Path.GetTempPath() + Path.GetRandomFileName();

    public ProsesUsulan()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    /// <summary>
    /// Reads the properties only once, so changing them after Load does not refresh the labels.
    /// </summary>
    private async Task InitData()
    {
        // The wait cursor lasts until the method ends, which includes the awaited photo download.
        using var _ = new WaitCursor(this, false);

        _controller.WorkFolder = _tempFolder;
        LabelNama.Text = NamaOrganisasi;
        LabelPemohon.Text = NamaPic;
        LabelNoTelp.Text = NoTelp;
        LabelAlamat.Text = Alamat;
        LabelTanggal.Text = "Tanggal: " + Tanggal;
        // N0 groups thousands and drops decimals using the current culture, so 1500000 shows as
        // "Rp. 1,500,000" under en-US.
        LabelTotal.Text = $"Rp. {TotalUsulan:N0}";
        LabelNoRek.Text = NoRek;
        LabelKet.Text = KetUsulan;

        var result = await new InfoRest().DownloadFileOrganisasi(IdOrganisasi, FotoLokasi, "normal");
        // A null download falls back to a new Bitmap built from the bundled no_image resource, so
        // the picture box never stays empty.
        PictureProfil.Image = result != null
            ? _imageHelper.BytesToImage(result)
            : new Bitmap(Resources.no_image);

        // Any other group, or null, leaves both buttons disabled.
        ButtonProses.Enabled = Globals.UserGrup is "2" or "3";
        ButtonTolak.Enabled = Globals.UserGrup is "2" or "3";
    }

    private async void ProsesUsulan_Load(object sender, EventArgs e)
    {
        await InitData();
    }

    private void PictureProfil_Click(object sender, EventArgs e)
    {
    }

    private void PictureLampiran_Click(object sender, EventArgs e)
    {
        using var lampiran = new DataLampiran
        {
            JenisData = "1",
            IdData = IdUsulan,
            IdOwner = IdOrganisasi
        };
        lampiran.ShowDialog();
    }

    private void PictureChat_Click(object sender, EventArgs e)
    {
        // Passes whatever PictureProfil shows right now, so the avatar is the downloaded photo or
        // the placeholder.
        using var percakapan = new Percakapan
        {
            IdRoom = IdUsulan,
            IdPic = IdPic,
            RoomName = NamaOrganisasi,
            AvatarPic = PictureProfil.Image
        };
        percakapan.ShowDialog();
    }

    private void ButtonTolak_Click(object sender, EventArgs e)
    {
        // The reject dialog always gets Posisi "2", whatever this form's own Posisi is.
        using var tolak = new TolakUsulan
        {
            Posisi = "2",
            IdUsulan = IdUsulan,
            NamaOrganisasi = NamaOrganisasi,
            NamaPic = NamaPic
        };

        // ShowDialog blocks until the child closes, so its IsDataSaved is final when it is copied
        // here.
        tolak.ShowDialog(this);
        IsDataSaved = tolak.IsDataSaved;

        if (!IsDataSaved)
            return;

        Close();
    }

    private async void ButtonProses_Click(object sender, EventArgs e)
    {
        if (Posisi == "1")
        {
            using var terima = new TerimaUsulan
            {
                IdUsulan = IdUsulan,
                NamaOrganisasi = NamaOrganisasi,
                NamaPic = NamaPic
            };

            terima.ShowDialog(this);
            IsDataSaved = terima.IsDataSaved;

            if (!IsDataSaved)
                return;

            Close();
        }
        else
        {
            // The form stays open when the controller returns false.
            IsDataSaved = await _controller.TerimaProses(IdUsulan, this);

            if (!IsDataSaved)
                return;

            Close();
        }
    }

    private void PictureKet_Click(object sender, EventArgs e)
    {
        Console.WriteLine($"{IdOrganisasi} / {TotalUsulan} / {IdOrganisasi} / {FotoLokasi}");
    }

    protected override void Dispose(bool disposing)
    {
        // components owns toolTip1, so disposing it also releases the tooltip.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(ProsesUsulan));
        LabelH1 = new Label();
        LabelCari = new Label();
        gradientPanel1 = new GradientPanel();
        LabelAlamat = new Label();
        LabelNoTelp = new Label();
        LabelPemohon = new Label();
        pictureBox4 = new PictureBox();
        pictureBox3 = new PictureBox();
        pictureBox2 = new PictureBox();
        LabelNama = new Label();
        PictureProfil = new PictureBox();
        PictureKet = new PictureBox();
        PictureLampiran = new PictureBox();
        rectangleShape1 = new RectangleShape();
        shapeContainer1 = new ShapeContainer();
        gradientPanel2 = new GradientPanel();
        label4 = new Label();
        LabelKet = new Label();
        label2 = new Label();
        LabelNoRek = new Label();
        label1 = new Label();
        PictureChat = new PictureBox();
        LabelTanggal = new Label();
        LabelTotal = new Label();
        label8 = new Label();
        toolTip1 = new ToolTip(components);
        ButtonTolak = new RjButton();
        ButtonProses = new RjButton();
        ((ISupportInitialize)gradientPanel1).BeginInit();
        gradientPanel1.SuspendLayout();
        ((ISupportInitialize)pictureBox4).BeginInit();
        ((ISupportInitialize)pictureBox3).BeginInit();
        ((ISupportInitialize)pictureBox2).BeginInit();
        ((ISupportInitialize)PictureProfil).BeginInit();
        ((ISupportInitialize)PictureKet).BeginInit();
        ((ISupportInitialize)PictureLampiran).BeginInit();
        ((ISupportInitialize)gradientPanel2).BeginInit();
        gradientPanel2.SuspendLayout();
        ((ISupportInitialize)PictureChat).BeginInit();
        SuspendLayout();
        // 
        // LabelH1
        // 
        LabelH1.AutoSize = true;
        LabelH1.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelH1.ForeColor = Color.DimGray;
        LabelH1.Location = new Point(15, 15);
        LabelH1.Name = "LabelH1";
        LabelH1.Size = new Size(107, 20);
        LabelH1.TabIndex = 17;
        LabelH1.Text = "Proses Usulan";
        LabelH1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // LabelCari
        // 
        LabelCari.AutoSize = true;
        LabelCari.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        LabelCari.Location = new Point(16, 70);
        LabelCari.Name = "LabelCari";
        LabelCari.Size = new Size(86, 15);
        LabelCari.TabIndex = 19;
        LabelCari.Text = "Info Organisasi";
        // 
        // gradientPanel1
        // 
        gradientPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        gradientPanel1.BackColor = Color.White;
        gradientPanel1.Border3DStyle = Border3DStyle.Flat;
        gradientPanel1.BorderColor = Color.LightGray;
        gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
        gradientPanel1.Controls.Add(LabelAlamat);
        gradientPanel1.Controls.Add(LabelNoTelp);
        gradientPanel1.Controls.Add(LabelPemohon);
        gradientPanel1.Controls.Add(pictureBox4);
        gradientPanel1.Controls.Add(pictureBox3);
        gradientPanel1.Controls.Add(pictureBox2);
        gradientPanel1.Controls.Add(LabelNama);
        gradientPanel1.Controls.Add(PictureProfil);
        gradientPanel1.Controls.Add(PictureKet);
        gradientPanel1.Location = new Point(19, 88);
        gradientPanel1.Name = "gradientPanel1";
        gradientPanel1.Size = new Size(596, 123);
        gradientPanel1.TabIndex = 0;
        // 
        // LabelAlamat
        // 
        LabelAlamat.BackColor = Color.Transparent;
        LabelAlamat.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelAlamat.ForeColor = Color.Gray;
        LabelAlamat.Location = new Point(145, 88);
        LabelAlamat.Name = "LabelAlamat";
        LabelAlamat.Size = new Size(444, 15);
        LabelAlamat.TabIndex = 89;
        LabelAlamat.Text = "Mengambil data...";
        // 
        // LabelNoTelp
        // 
        LabelNoTelp.BackColor = Color.Transparent;
        LabelNoTelp.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelNoTelp.ForeColor = Color.Gray;
        LabelNoTelp.Location = new Point(145, 65);
        LabelNoTelp.Name = "LabelNoTelp";
        LabelNoTelp.Size = new Size(444, 15);
        LabelNoTelp.TabIndex = 88;
        LabelNoTelp.Text = "Mengambil data...";
        // 
        // LabelPemohon
        // 
        LabelPemohon.BackColor = Color.Transparent;
        LabelPemohon.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelPemohon.ForeColor = Color.Gray;
        LabelPemohon.Location = new Point(145, 41);
        LabelPemohon.Name = "LabelPemohon";
        LabelPemohon.Size = new Size(444, 15);
        LabelPemohon.TabIndex = 87;
        LabelPemohon.Text = "Mengambil data...";
        // 
        // pictureBox4
        // 
        pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
        pictureBox4.Location = new Point(119, 86);
        pictureBox4.Name = "pictureBox4";
        pictureBox4.Size = new Size(20, 20);
        pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox4.TabIndex = 21;
        pictureBox4.TabStop = false;
        // 
        // pictureBox3
        // 
        pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
        pictureBox3.Location = new Point(119, 38);
        pictureBox3.Name = "pictureBox3";
        pictureBox3.Size = new Size(20, 20);
        pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox3.TabIndex = 20;
        pictureBox3.TabStop = false;
        // 
        // pictureBox2
        // 
        pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
        pictureBox2.Location = new Point(119, 62);
        pictureBox2.Name = "pictureBox2";
        pictureBox2.Size = new Size(20, 20);
        pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox2.TabIndex = 19;
        pictureBox2.TabStop = false;
        // 
        // LabelNama
        // 
        LabelNama.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelNama.ForeColor = Color.DimGray;
        LabelNama.Location = new Point(115, 12);
        LabelNama.Name = "LabelNama";
        LabelNama.Size = new Size(424, 20);
        LabelNama.TabIndex = 18;
        LabelNama.Text = "Mengambil data...";
        // 
        // PictureProfil
        // 
        PictureProfil.BackColor = Color.WhiteSmoke;
        PictureProfil.Location = new Point(15, 15);
        PictureProfil.Name = "PictureProfil";
        PictureProfil.Size = new Size(91, 91);
        PictureProfil.SizeMode = PictureBoxSizeMode.Zoom;
        PictureProfil.TabIndex = 0;
        PictureProfil.TabStop = false;
        PictureProfil.Click += PictureProfil_Click;
        // 
        // PictureKet
        // 
        PictureKet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        PictureKet.Cursor = Cursors.Hand;
        PictureKet.Image = (Image)resources.GetObject("PictureKet.Image");
        PictureKet.Location = new Point(545, 8);
        PictureKet.Name = "PictureKet";
        PictureKet.Size = new Size(28, 28);
        PictureKet.SizeMode = PictureBoxSizeMode.CenterImage;
        PictureKet.TabIndex = 93;
        PictureKet.TabStop = false;
        toolTip1.SetToolTip(PictureKet, "Lampiran Pengajuan...");
        PictureKet.Visible = false;
        PictureKet.Click += PictureKet_Click;
        // 
        // PictureLampiran
        // 
        PictureLampiran.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        PictureLampiran.Cursor = Cursors.Hand;
        PictureLampiran.Image = (Image)resources.GetObject("PictureLampiran.Image");
        PictureLampiran.Location = new Point(511, 9);
        PictureLampiran.Name = "PictureLampiran";
        PictureLampiran.Size = new Size(28, 28);
        PictureLampiran.SizeMode = PictureBoxSizeMode.CenterImage;
        PictureLampiran.TabIndex = 90;
        PictureLampiran.TabStop = false;
        toolTip1.SetToolTip(PictureLampiran, "Lampiran Pengajuan...");
        PictureLampiran.Click += PictureLampiran_Click;
        // 
        // rectangleShape1
        // 
        rectangleShape1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        rectangleShape1.BorderColor = Color.White;
        rectangleShape1.FillColor = Color.White;
        rectangleShape1.FillStyle = FillStyle.Solid;
        rectangleShape1.Location = new Point(-8, 487);
        rectangleShape1.Name = "rectangleShape1";
        rectangleShape1.Size = new Size(649, 70);
        // 
        // shapeContainer1
        // 
        shapeContainer1.Location = new Point(0, 0);
        shapeContainer1.Margin = new Padding(0);
        shapeContainer1.Name = "shapeContainer1";
        shapeContainer1.Shapes.AddRange(new Shape[] { rectangleShape1 });
        shapeContainer1.Size = new Size(634, 551);
        shapeContainer1.TabIndex = 33;
        shapeContainer1.TabStop = false;
        // 
        // gradientPanel2
        // 
        gradientPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        gradientPanel2.BackColor = Color.Transparent;
        gradientPanel2.Border3DStyle = Border3DStyle.Flat;
        gradientPanel2.BorderColor = Color.LightGray;
        gradientPanel2.BorderStyle = BorderStyle.FixedSingle;
        gradientPanel2.Controls.Add(label4);
        gradientPanel2.Controls.Add(LabelKet);
        gradientPanel2.Controls.Add(label2);
        gradientPanel2.Controls.Add(LabelNoRek);
        gradientPanel2.Controls.Add(label1);
        gradientPanel2.Controls.Add(PictureLampiran);
        gradientPanel2.Controls.Add(PictureChat);
        gradientPanel2.Controls.Add(LabelTanggal);
        gradientPanel2.Controls.Add(LabelTotal);
        gradientPanel2.Location = new Point(19, 239);
        gradientPanel2.Name = "gradientPanel2";
        gradientPanel2.Size = new Size(596, 211);
        gradientPanel2.TabIndex = 1;
        // 
        // label4
        // 
        label4.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
        label4.ForeColor = Color.DimGray;
        label4.Location = new Point(12, 139);
        label4.Name = "label4";
        label4.Size = new Size(493, 15);
        label4.TabIndex = 99;
        label4.Text = "Keterangan";
        // 
        // LabelKet
        // 
        LabelKet.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelKet.ForeColor = Color.DimGray;
        LabelKet.Location = new Point(11, 154);
        LabelKet.Name = "LabelKet";
        LabelKet.Size = new Size(562, 45);
        LabelKet.TabIndex = 98;
        LabelKet.Text = "-";
        // 
        // label2
        // 
        label2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
        label2.ForeColor = Color.DimGray;
        label2.Location = new Point(12, 92);
        label2.Name = "label2";
        label2.Size = new Size(493, 15);
        label2.TabIndex = 97;
        label2.Text = "Nomor Rekening";
        // 
        // LabelNoRek
        // 
        LabelNoRek.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelNoRek.ForeColor = Color.DimGray;
        LabelNoRek.Location = new Point(11, 107);
        LabelNoRek.Name = "LabelNoRek";
        LabelNoRek.Size = new Size(562, 25);
        LabelNoRek.TabIndex = 96;
        LabelNoRek.Text = "-";
        // 
        // label1
        // 
        label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
        label1.ForeColor = Color.DimGray;
        label1.Location = new Point(12, 45);
        label1.Name = "label1";
        label1.Size = new Size(493, 15);
        label1.TabIndex = 95;
        label1.Text = "Total";
        // 
        // PictureChat
        // 
        PictureChat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        PictureChat.Cursor = Cursors.Hand;
        PictureChat.Image = (Image)resources.GetObject("PictureChat.Image");
        PictureChat.Location = new Point(545, 9);
        PictureChat.Name = "PictureChat";
        PictureChat.Size = new Size(28, 28);
        PictureChat.SizeMode = PictureBoxSizeMode.CenterImage;
        PictureChat.TabIndex = 94;
        PictureChat.TabStop = false;
        toolTip1.SetToolTip(PictureChat, "Lampiran Pengajuan...");
        PictureChat.Click += PictureChat_Click;
        // 
        // LabelTanggal
        // 
        LabelTanggal.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
        LabelTanggal.ForeColor = Color.DimGray;
        LabelTanggal.Location = new Point(12, 16);
        LabelTanggal.Name = "LabelTanggal";
        LabelTanggal.Size = new Size(493, 15);
        LabelTanggal.TabIndex = 45;
        LabelTanggal.Text = "Tanggal";
        // 
        // LabelTotal
        // 
        LabelTotal.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelTotal.ForeColor = Color.DimGray;
        LabelTotal.Location = new Point(11, 60);
        LabelTotal.Name = "LabelTotal";
        LabelTotal.Size = new Size(562, 25);
        LabelTotal.TabIndex = 35;
        LabelTotal.Text = "Rp. 0";
        // 
        // label8
        // 
        label8.AutoSize = true;
        label8.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label8.Location = new Point(16, 221);
        label8.Name = "label8";
        label8.Size = new Size(43, 15);
        label8.TabIndex = 34;
        label8.Text = "Usulan";
        // 
        // ButtonTolak
        // 
        ButtonTolak.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ButtonTolak.BackColor = Color.OrangeRed;
        ButtonTolak.BackgroundColor = Color.OrangeRed;
        ButtonTolak.BorderColor = Color.Red;
        ButtonTolak.BorderRadius = 5;
        ButtonTolak.BorderSize = 0;
        ButtonTolak.FlatAppearance.BorderSize = 0;
        ButtonTolak.FlatStyle = FlatStyle.Flat;
        ButtonTolak.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonTolak.ForeColor = Color.White;
        ButtonTolak.Location = new Point(413, 501);
        ButtonTolak.Name = "ButtonTolak";
        ButtonTolak.Size = new Size(98, 38);
        ButtonTolak.TabIndex = 2;
        ButtonTolak.Text = "TOLAK";
        ButtonTolak.TextColor = Color.White;
        ButtonTolak.UseVisualStyleBackColor = false;
        ButtonTolak.Click += ButtonTolak_Click;
        // 
        // ButtonProses
        // 
        ButtonProses.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ButtonProses.BackColor = Color.SteelBlue;
        ButtonProses.BackgroundColor = Color.SteelBlue;
        ButtonProses.BorderColor = Color.OrangeRed;
        ButtonProses.BorderRadius = 7;
        ButtonProses.BorderSize = 0;
        ButtonProses.FlatAppearance.BorderSize = 0;
        ButtonProses.FlatStyle = FlatStyle.Flat;
        ButtonProses.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonProses.ForeColor = Color.White;
        ButtonProses.Location = new Point(517, 501);
        ButtonProses.Name = "ButtonProses";
        ButtonProses.Size = new Size(98, 38);
        ButtonProses.TabIndex = 3;
        ButtonProses.Text = "PROSES";
        ButtonProses.TextColor = Color.White;
        ButtonProses.UseVisualStyleBackColor = false;
        ButtonProses.Click += ButtonProses_Click;
        // 
        // ProsesUsulan
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(634, 551);
        Controls.Add(ButtonTolak);
        Controls.Add(gradientPanel2);
        Controls.Add(label8);
        Controls.Add(ButtonProses);
        Controls.Add(gradientPanel1);
        Controls.Add(LabelCari);
        Controls.Add(LabelH1);
        Controls.Add(shapeContainer1);
        Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ProsesUsulan";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Proses Usulan";
        Load += ProsesUsulan_Load;
        ((ISupportInitialize)gradientPanel1).EndInit();
        gradientPanel1.ResumeLayout(false);
        ((ISupportInitialize)pictureBox4).EndInit();
        ((ISupportInitialize)pictureBox3).EndInit();
        ((ISupportInitialize)pictureBox2).EndInit();
        ((ISupportInitialize)PictureProfil).EndInit();
        ((ISupportInitialize)PictureKet).EndInit();
        ((ISupportInitialize)PictureLampiran).EndInit();
        ((ISupportInitialize)gradientPanel2).EndInit();
        gradientPanel2.ResumeLayout(false);
        ((ISupportInitialize)PictureChat).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
