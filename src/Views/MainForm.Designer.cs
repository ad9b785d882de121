namespace id.go.torlator.siranboh.Views
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.RibbonMain = new Syncfusion.Windows.Forms.Tools.RibbonControlAdv();
            this.RtsAdmin = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.TsAdmin = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonAdminPegawai = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonAdminJenisOrg = new System.Windows.Forms.ToolStripButton();
            this.SButtonAdminOrg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonAdminInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonAdminUsulan = new System.Windows.Forms.ToolStripButton();
            this.SButtonAdminHisUsulan = new System.Windows.Forms.ToolStripButton();
            this.SButtonAdminHisProses = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonAdminPercakapan = new System.Windows.Forms.ToolStripButton();
            this.RtsOperator = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.TsOperator = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonOpOrganisasi = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonOpUsulanMasuk = new System.Windows.Forms.ToolStripButton();
            this.SButtonOpHisUsulan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonOpPercakapan = new System.Windows.Forms.ToolStripButton();
            this.RtsDinas = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.toolStripEx3 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonOpdOrganisasi = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonOpdUsulan = new System.Windows.Forms.ToolStripButton();
            this.SButtonOpdProses = new System.Windows.Forms.ToolStripButton();
            this.SButtonOpdRiwayat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonOpdPercakapan = new System.Windows.Forms.ToolStripButton();
            this.toolStripTabItem2 = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.toolStripEx2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.SButtonDashboard = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.SButtonLogout = new System.Windows.Forms.ToolStripButton();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelHari = new System.Windows.Forms.Label();
            this.labelTanggal = new System.Windows.Forms.Label();
            this.labelJam = new System.Windows.Forms.Label();
            this.LabelDinas = new System.Windows.Forms.Label();
            this.LabelNamaUser = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonMain)).BeginInit();
            this.RibbonMain.SuspendLayout();
            this.RtsAdmin.Panel.SuspendLayout();
            this.TsAdmin.SuspendLayout();
            this.toolStripEx1.SuspendLayout();
            this.RtsOperator.Panel.SuspendLayout();
            this.TsOperator.SuspendLayout();
            this.RtsDinas.Panel.SuspendLayout();
            this.toolStripEx3.SuspendLayout();
            this.toolStripTabItem2.Panel.SuspendLayout();
            this.toolStripEx2.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonMain
            // 
            this.RibbonMain.CaptionFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RibbonMain.CollapseBehavior = Syncfusion.Windows.Forms.Tools.CollapseBehavior.Default;
            this.RibbonMain.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RibbonMain.Header.AddMainItem(this.RtsAdmin);
            this.RibbonMain.Header.AddMainItem(this.RtsOperator);
            this.RibbonMain.Header.AddMainItem(this.RtsDinas);
            this.RibbonMain.Header.AddMainItem(this.toolStripTabItem2);
            this.RibbonMain.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.RibbonMain.Location = new System.Drawing.Point(1, 0);
            this.RibbonMain.MenuButtonFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RibbonMain.MenuButtonText = "";
            this.RibbonMain.MenuButtonVisible = false;
            this.RibbonMain.MenuButtonWidth = 56;
            this.RibbonMain.MenuColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.RibbonMain.Name = "RibbonMain";
            this.RibbonMain.OfficeColorScheme = Syncfusion.Windows.Forms.Tools.ToolStripEx.ColorScheme.Silver;
            // 
            // RibbonMain.OfficeMenu
            // 
            this.RibbonMain.OfficeMenu.Name = "OfficeMenu";
            this.RibbonMain.OfficeMenu.ShowItemToolTips = true;
            this.RibbonMain.OfficeMenu.Size = new System.Drawing.Size(12, 65);
            this.RibbonMain.QuickPanelImageLayout = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.RibbonMain.RibbonHeaderImage = Syncfusion.Windows.Forms.Tools.RibbonHeaderImage.None;
            this.RibbonMain.RibbonStyle = Syncfusion.Windows.Forms.Tools.RibbonStyle.Office2010;
            this.RibbonMain.SelectedTab = this.RtsAdmin;
            this.RibbonMain.ShowLauncher = false;
            this.RibbonMain.ShowMinimizeButton = false;
            this.RibbonMain.ShowQuickItemsDropDownButton = false;
            this.RibbonMain.ShowRibbonDisplayOptionButton = false;
            this.RibbonMain.Size = new System.Drawing.Size(998, 175);
            this.RibbonMain.SystemText.QuickAccessDialogDropDownName = "Start menu";
            this.RibbonMain.SystemText.RenameDisplayLabelText = "&Display Name:";
            this.RibbonMain.TabIndex = 1;
            this.RibbonMain.ThemeName = "Office2010";
            this.RibbonMain.ThemeStyle.MoreCommandsStyle.PropertyGridViewBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.RibbonMain.TitleColor = System.Drawing.Color.Black;
            // 
            // RtsAdmin
            // 
            this.RtsAdmin.AutoToolTip = false;
            this.RtsAdmin.Name = "RtsAdmin";
            // 
            // RibbonMain.ribbonPanel1
            // 
            this.RtsAdmin.Panel.Controls.Add(this.TsAdmin);
            this.RtsAdmin.Panel.Controls.Add(this.toolStripEx1);
            this.RtsAdmin.Panel.Name = "ribbonPanel1";
            this.RtsAdmin.Panel.Padding = new System.Windows.Forms.Padding(10, 1, 0, 0);
            this.RtsAdmin.Panel.ScrollPosition = 0;
            this.RtsAdmin.Panel.TabIndex = 2;
            this.RtsAdmin.Panel.Text = "Admin";
            this.RtsAdmin.Position = 0;
            this.RtsAdmin.Size = new System.Drawing.Size(60, 25);
            this.RtsAdmin.Tag = "1";
            this.RtsAdmin.Text = "Admin";
            // 
            // TsAdmin
            // 
            this.TsAdmin.Dock = System.Windows.Forms.DockStyle.None;
            this.TsAdmin.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TsAdmin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TsAdmin.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsAdmin.Image = null;
            this.TsAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonAdminPegawai,
            this.toolStripSeparator3,
            this.SButtonAdminJenisOrg,
            this.SButtonAdminOrg,
            this.toolStripSeparator1,
            this.SButtonAdminInfo});
            this.TsAdmin.Location = new System.Drawing.Point(10, 1);
            this.TsAdmin.Name = "TsAdmin";
            this.TsAdmin.Office12Mode = false;
            this.TsAdmin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TsAdmin.Size = new System.Drawing.Size(297, 116);
            this.TsAdmin.TabIndex = 0;
            this.TsAdmin.Text = "Admin";
            // 
            // SButtonAdminPegawai
            // 
            this.SButtonAdminPegawai.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminPegawai.Image")));
            this.SButtonAdminPegawai.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminPegawai.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminPegawai.Name = "SButtonAdminPegawai";
            this.SButtonAdminPegawai.Size = new System.Drawing.Size(64, 100);
            this.SButtonAdminPegawai.Text = "Data\r\nPengguna";
            this.SButtonAdminPegawai.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminPegawai.ToolTipText = "Data Pengguna";
            this.SButtonAdminPegawai.Click += new System.EventHandler(this.SButtonAdminPegawai_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonAdminJenisOrg
            // 
            this.SButtonAdminJenisOrg.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminJenisOrg.Image")));
            this.SButtonAdminJenisOrg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminJenisOrg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminJenisOrg.Name = "SButtonAdminJenisOrg";
            this.SButtonAdminJenisOrg.Size = new System.Drawing.Size(66, 100);
            this.SButtonAdminJenisOrg.Text = "Jenis\r\nOrganisasi";
            this.SButtonAdminJenisOrg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminJenisOrg.ToolTipText = "Jenis\r\nOrganisasi";
            this.SButtonAdminJenisOrg.Click += new System.EventHandler(this.SButtonAdminJenisOrg_Click);
            // 
            // SButtonAdminOrg
            // 
            this.SButtonAdminOrg.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminOrg.Image")));
            this.SButtonAdminOrg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminOrg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminOrg.Name = "SButtonAdminOrg";
            this.SButtonAdminOrg.Size = new System.Drawing.Size(66, 100);
            this.SButtonAdminOrg.Text = "Data\r\nOrganisasi";
            this.SButtonAdminOrg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminOrg.ToolTipText = "Data Organisasi";
            this.SButtonAdminOrg.Click += new System.EventHandler(this.SButtonAdminOrg_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonAdminInfo
            // 
            this.SButtonAdminInfo.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminInfo.Image")));
            this.SButtonAdminInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminInfo.Name = "SButtonAdminInfo";
            this.SButtonAdminInfo.Size = new System.Drawing.Size(82, 100);
            this.SButtonAdminInfo.Text = "Pengumuman\r\n";
            this.SButtonAdminInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminInfo.Click += new System.EventHandler(this.SButtonAdminInfo_Click);
            // 
            // toolStripEx1
            // 
            this.toolStripEx1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx1.Image = null;
            this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonAdminUsulan,
            this.SButtonAdminHisUsulan,
            this.SButtonAdminHisProses,
            this.toolStripSeparator4,
            this.SButtonAdminPercakapan});
            this.toolStripEx1.Location = new System.Drawing.Point(309, 1);
            this.toolStripEx1.Name = "toolStripEx1";
            this.toolStripEx1.Office12Mode = false;
            this.toolStripEx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripEx1.Size = new System.Drawing.Size(241, 116);
            this.toolStripEx1.TabIndex = 1;
            this.toolStripEx1.Text = "Usulan";
            // 
            // SButtonAdminUsulan
            // 
            this.SButtonAdminUsulan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminUsulan.Image")));
            this.SButtonAdminUsulan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminUsulan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminUsulan.Name = "SButtonAdminUsulan";
            this.SButtonAdminUsulan.Size = new System.Drawing.Size(50, 100);
            this.SButtonAdminUsulan.Text = "Usulan \r\nMasuk";
            this.SButtonAdminUsulan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminUsulan.ToolTipText = "Data Usulan Masuk";
            this.SButtonAdminUsulan.Click += new System.EventHandler(this.SButtonAdminUsulan_Click);
            // 
            // SButtonAdminHisUsulan
            // 
            this.SButtonAdminHisUsulan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminHisUsulan.Image")));
            this.SButtonAdminHisUsulan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminHisUsulan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminHisUsulan.Name = "SButtonAdminHisUsulan";
            this.SButtonAdminHisUsulan.Size = new System.Drawing.Size(54, 100);
            this.SButtonAdminHisUsulan.Text = "Riwayat \r\nUsulan";
            this.SButtonAdminHisUsulan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminHisUsulan.Click += new System.EventHandler(this.SButtonAdminHisUsulan_Click);
            // 
            // SButtonAdminHisProses
            // 
            this.SButtonAdminHisProses.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminHisProses.Image")));
            this.SButtonAdminHisProses.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminHisProses.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminHisProses.Name = "SButtonAdminHisProses";
            this.SButtonAdminHisProses.Size = new System.Drawing.Size(54, 100);
            this.SButtonAdminHisProses.Text = "Riwayat \r\nProses";
            this.SButtonAdminHisProses.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminHisProses.Click += new System.EventHandler(this.SButtonAdminHisProses_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonAdminPercakapan
            // 
            this.SButtonAdminPercakapan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonAdminPercakapan.Image")));
            this.SButtonAdminPercakapan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonAdminPercakapan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonAdminPercakapan.Name = "SButtonAdminPercakapan";
            this.SButtonAdminPercakapan.Size = new System.Drawing.Size(70, 100);
            this.SButtonAdminPercakapan.Text = "Percakapan\r\nUmum";
            this.SButtonAdminPercakapan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonAdminPercakapan.ToolTipText = "Komentar Proses Pengajuan";
            this.SButtonAdminPercakapan.Click += new System.EventHandler(this.SButtonAdminPercakapan_Click);
            // 
            // RtsOperator
            // 
            this.RtsOperator.AutoToolTip = false;
            this.RtsOperator.Name = "RtsOperator";
            this.RtsOperator.Padding = new System.Windows.Forms.Padding(0);
            // 
            // RibbonMain.ribbonPanel2
            // 
            this.RtsOperator.Panel.Controls.Add(this.TsOperator);
            this.RtsOperator.Panel.Name = "ribbonPanel2";
            this.RtsOperator.Panel.Padding = new System.Windows.Forms.Padding(10, 1, 0, 0);
            this.RtsOperator.Panel.ScrollPosition = 0;
            this.RtsOperator.Panel.TabIndex = 4;
            this.RtsOperator.Panel.Text = "Operator";
            this.RtsOperator.Position = 1;
            this.RtsOperator.Size = new System.Drawing.Size(74, 25);
            this.RtsOperator.Tag = "1";
            this.RtsOperator.Text = "Operator";
            // 
            // TsOperator
            // 
            this.TsOperator.Dock = System.Windows.Forms.DockStyle.None;
            this.TsOperator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.TsOperator.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TsOperator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TsOperator.Image = null;
            this.TsOperator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonOpOrganisasi,
            this.toolStripSeparator2,
            this.SButtonOpUsulanMasuk,
            this.SButtonOpHisUsulan,
            this.toolStripSeparator6,
            this.SButtonOpPercakapan});
            this.TsOperator.Location = new System.Drawing.Point(10, 1);
            this.TsOperator.Name = "TsOperator";
            this.TsOperator.Office12Mode = false;
            this.TsOperator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TsOperator.Size = new System.Drawing.Size(249, 116);
            this.TsOperator.TabIndex = 3;
            this.TsOperator.Text = "Operator";
            // 
            // SButtonOpOrganisasi
            // 
            this.SButtonOpOrganisasi.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpOrganisasi.Image")));
            this.SButtonOpOrganisasi.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpOrganisasi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpOrganisasi.Name = "SButtonOpOrganisasi";
            this.SButtonOpOrganisasi.Size = new System.Drawing.Size(66, 100);
            this.SButtonOpOrganisasi.Text = "Data\r\nOrganisasi";
            this.SButtonOpOrganisasi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpOrganisasi.ToolTipText = "Data Organisasi";
            this.SButtonOpOrganisasi.Click += new System.EventHandler(this.SButtonOpOrganisasi_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonOpUsulanMasuk
            // 
            this.SButtonOpUsulanMasuk.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpUsulanMasuk.Image")));
            this.SButtonOpUsulanMasuk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpUsulanMasuk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpUsulanMasuk.Name = "SButtonOpUsulanMasuk";
            this.SButtonOpUsulanMasuk.Size = new System.Drawing.Size(50, 100);
            this.SButtonOpUsulanMasuk.Text = "Usulan \r\nMasuk";
            this.SButtonOpUsulanMasuk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpUsulanMasuk.ToolTipText = "Data Usulan Masuk";
            this.SButtonOpUsulanMasuk.Click += new System.EventHandler(this.SButtonOpUsulanMasuk_Click);
            // 
            // SButtonOpHisUsulan
            // 
            this.SButtonOpHisUsulan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpHisUsulan.Image")));
            this.SButtonOpHisUsulan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpHisUsulan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpHisUsulan.Name = "SButtonOpHisUsulan";
            this.SButtonOpHisUsulan.Size = new System.Drawing.Size(54, 100);
            this.SButtonOpHisUsulan.Text = "Riwayat \r\nUsulan";
            this.SButtonOpHisUsulan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpHisUsulan.Click += new System.EventHandler(this.SButtonOpHisUsulan_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonOpPercakapan
            // 
            this.SButtonOpPercakapan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpPercakapan.Image")));
            this.SButtonOpPercakapan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpPercakapan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpPercakapan.Name = "SButtonOpPercakapan";
            this.SButtonOpPercakapan.Size = new System.Drawing.Size(60, 113);
            this.SButtonOpPercakapan.Text = "Komentar\r\nUsulan";
            this.SButtonOpPercakapan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpPercakapan.ToolTipText = "Komentar Proses Pengajuan";
            this.SButtonOpPercakapan.Click += new System.EventHandler(this.SButtonOpPercakapan_Click);
            // 
            // RtsDinas
            // 
            this.RtsDinas.Name = "RtsDinas";
            // 
            // RibbonMain.ribbonPanel3
            // 
            this.RtsDinas.Panel.Controls.Add(this.toolStripEx3);
            this.RtsDinas.Panel.Name = "ribbonPanel3";
            this.RtsDinas.Panel.ScrollPosition = 0;
            this.RtsDinas.Panel.TabIndex = 6;
            this.RtsDinas.Panel.Text = "Operator Dinas";
            this.RtsDinas.Position = 2;
            this.RtsDinas.Size = new System.Drawing.Size(106, 25);
            this.RtsDinas.Tag = "1";
            this.RtsDinas.Text = "Operator Dinas";
            // 
            // toolStripEx3
            // 
            this.toolStripEx3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripEx3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx3.Image = null;
            this.toolStripEx3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonOpdOrganisasi,
            this.toolStripSeparator7,
            this.SButtonOpdUsulan,
            this.SButtonOpdProses,
            this.SButtonOpdRiwayat,
            this.toolStripSeparator8,
            this.SButtonOpdPercakapan});
            this.toolStripEx3.Location = new System.Drawing.Point(0, 1);
            this.toolStripEx3.Name = "toolStripEx3";
            this.toolStripEx3.Office12Mode = false;
            this.toolStripEx3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripEx3.Size = new System.Drawing.Size(292, 116);
            this.toolStripEx3.TabIndex = 0;
            // 
            // SButtonOpdOrganisasi
            // 
            this.SButtonOpdOrganisasi.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpdOrganisasi.Image")));
            this.SButtonOpdOrganisasi.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpdOrganisasi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpdOrganisasi.Name = "SButtonOpdOrganisasi";
            this.SButtonOpdOrganisasi.Size = new System.Drawing.Size(66, 100);
            this.SButtonOpdOrganisasi.Text = "Data\r\nOrganisasi";
            this.SButtonOpdOrganisasi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpdOrganisasi.ToolTipText = "Data Organisasi";
            this.SButtonOpdOrganisasi.Click += new System.EventHandler(this.SButtonOpdOrganisasi_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonOpdUsulan
            // 
            this.SButtonOpdUsulan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpdUsulan.Image")));
            this.SButtonOpdUsulan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpdUsulan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpdUsulan.Name = "SButtonOpdUsulan";
            this.SButtonOpdUsulan.Size = new System.Drawing.Size(50, 100);
            this.SButtonOpdUsulan.Text = "Usulan \r\nMasuk";
            this.SButtonOpdUsulan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpdUsulan.ToolTipText = "Data Usulan Masuk";
            this.SButtonOpdUsulan.Click += new System.EventHandler(this.SButtonOpdUsulan_Click);
            // 
            // SButtonOpdProses
            // 
            this.SButtonOpdProses.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpdProses.Image")));
            this.SButtonOpdProses.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpdProses.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpdProses.Name = "SButtonOpdProses";
            this.SButtonOpdProses.Size = new System.Drawing.Size(47, 100);
            this.SButtonOpdProses.Text = "Proses\r\nUsulan";
            this.SButtonOpdProses.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpdProses.ToolTipText = "Data Proses Usulan";
            this.SButtonOpdProses.Click += new System.EventHandler(this.SButtonOpdProses_Click);
            // 
            // SButtonOpdRiwayat
            // 
            this.SButtonOpdRiwayat.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpdRiwayat.Image")));
            this.SButtonOpdRiwayat.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpdRiwayat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpdRiwayat.Name = "SButtonOpdRiwayat";
            this.SButtonOpdRiwayat.Size = new System.Drawing.Size(54, 100);
            this.SButtonOpdRiwayat.Text = "Riwayat \r\nUsulan";
            this.SButtonOpdRiwayat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpdRiwayat.Click += new System.EventHandler(this.SButtonOpdRiwayat_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 103);
            // 
            // SButtonOpdPercakapan
            // 
            this.SButtonOpdPercakapan.Image = ((System.Drawing.Image)(resources.GetObject("SButtonOpdPercakapan.Image")));
            this.SButtonOpdPercakapan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonOpdPercakapan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonOpdPercakapan.Name = "SButtonOpdPercakapan";
            this.SButtonOpdPercakapan.Size = new System.Drawing.Size(60, 113);
            this.SButtonOpdPercakapan.Text = "Komentar\r\nUsulan";
            this.SButtonOpdPercakapan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonOpdPercakapan.ToolTipText = "Komentar Proses Pengajuan";
            this.SButtonOpdPercakapan.Click += new System.EventHandler(this.SButtonOpdPercakapan_Click);
            // 
            // toolStripTabItem2
            // 
            this.toolStripTabItem2.Name = "toolStripTabItem2";
            this.toolStripTabItem2.Padding = new System.Windows.Forms.Padding(0);
            // 
            // RibbonMain.ribbonPanel4
            // 
            this.toolStripTabItem2.Panel.Controls.Add(this.toolStripEx2);
            this.toolStripTabItem2.Panel.Name = "ribbonPanel4";
            this.toolStripTabItem2.Panel.Padding = new System.Windows.Forms.Padding(10, 1, 0, 0);
            this.toolStripTabItem2.Panel.ScrollPosition = 0;
            this.toolStripTabItem2.Panel.TabIndex = 5;
            this.toolStripTabItem2.Panel.Text = "Lain-Lain";
            this.toolStripTabItem2.Position = 3;
            this.toolStripTabItem2.Size = new System.Drawing.Size(73, 25);
            this.toolStripTabItem2.Tag = "2";
            this.toolStripTabItem2.Text = "Lain-Lain";
            // 
            // toolStripEx2
            // 
            this.toolStripEx2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStripEx2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx2.Image = null;
            this.toolStripEx2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SButtonDashboard,
            this.toolStripButton4,
            this.toolStripSeparator5,
            this.SButtonLogout});
            this.toolStripEx2.Location = new System.Drawing.Point(10, 1);
            this.toolStripEx2.Name = "toolStripEx2";
            this.toolStripEx2.Office12Mode = false;
            this.toolStripEx2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripEx2.Size = new System.Drawing.Size(183, 116);
            this.toolStripEx2.TabIndex = 4;
            this.toolStripEx2.Text = "Dispacher Dinas";
            // 
            // SButtonDashboard
            // 
            this.SButtonDashboard.Enabled = false;
            this.SButtonDashboard.Image = ((System.Drawing.Image)(resources.GetObject("SButtonDashboard.Image")));
            this.SButtonDashboard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonDashboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonDashboard.Name = "SButtonDashboard";
            this.SButtonDashboard.Size = new System.Drawing.Size(68, 100);
            this.SButtonDashboard.Text = "Dashboard";
            this.SButtonDashboard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonDashboard.Visible = false;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(42, 100);
            this.toolStripButton4.Text = "Berita";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 103);
            this.toolStripSeparator5.Visible = false;
            // 
            // SButtonLogout
            // 
            this.SButtonLogout.Image = ((System.Drawing.Image)(resources.GetObject("SButtonLogout.Image")));
            this.SButtonLogout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SButtonLogout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SButtonLogout.Name = "SButtonLogout";
            this.SButtonLogout.Size = new System.Drawing.Size(64, 100);
            this.SButtonLogout.Text = "Ganti\r\nPengguna";
            this.SButtonLogout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SButtonLogout.Click += new System.EventHandler(this.SButtonLogout_Click);
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.panel4);
            this.PanelMain.Controls.Add(this.LabelDinas);
            this.PanelMain.Controls.Add(this.LabelNamaUser);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelMain.Location = new System.Drawing.Point(7, 176);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(986, 517);
            this.PanelMain.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.labelHari);
            this.panel4.Controls.Add(this.labelTanggal);
            this.panel4.Controls.Add(this.labelJam);
            this.panel4.Location = new System.Drawing.Point(263, 154);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(460, 209);
            this.panel4.TabIndex = 6;
            // 
            // labelHari
            // 
            this.labelHari.BackColor = System.Drawing.Color.Transparent;
            this.labelHari.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHari.ForeColor = System.Drawing.Color.LightGray;
            this.labelHari.Location = new System.Drawing.Point(1, 94);
            this.labelHari.Name = "labelHari";
            this.labelHari.Size = new System.Drawing.Size(457, 71);
            this.labelHari.TabIndex = 2;
            this.labelHari.Text = "DayOfTheWeek";
            this.labelHari.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelTanggal
            // 
            this.labelTanggal.BackColor = System.Drawing.Color.Transparent;
            this.labelTanggal.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTanggal.ForeColor = System.Drawing.Color.LightGray;
            this.labelTanggal.Location = new System.Drawing.Point(1, 164);
            this.labelTanggal.Name = "labelTanggal";
            this.labelTanggal.Size = new System.Drawing.Size(457, 49);
            this.labelTanggal.TabIndex = 4;
            this.labelTanggal.Text = "00/00/0000";
            this.labelTanggal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelJam
            // 
            this.labelJam.BackColor = System.Drawing.Color.Transparent;
            this.labelJam.Font = new System.Drawing.Font("Segoe UI", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJam.ForeColor = System.Drawing.Color.LightGray;
            this.labelJam.Location = new System.Drawing.Point(3, -23);
            this.labelJam.Name = "labelJam";
            this.labelJam.Size = new System.Drawing.Size(454, 115);
            this.labelJam.TabIndex = 1;
            this.labelJam.Text = "00:00";
            this.labelJam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelDinas
            // 
            this.LabelDinas.AutoSize = true;
            this.LabelDinas.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDinas.Location = new System.Drawing.Point(20, 20);
            this.LabelDinas.Name = "LabelDinas";
            this.LabelDinas.Size = new System.Drawing.Size(152, 32);
            this.LabelDinas.TabIndex = 4;
            this.LabelDinas.Text = "DASHBOARD";
            // 
            // LabelNamaUser
            // 
            this.LabelNamaUser.AutoSize = true;
            this.LabelNamaUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNamaUser.ForeColor = System.Drawing.Color.Gray;
            this.LabelNamaUser.Location = new System.Drawing.Point(23, 50);
            this.LabelNamaUser.Name = "LabelNamaUser";
            this.LabelNamaUser.Size = new System.Drawing.Size(102, 21);
            this.LabelNamaUser.TabIndex = 5;
            this.LabelNamaUser.Text = "SUPERVISOR";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.RibbonMain);
            this.Controls.Add(this.PanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(1000, 700);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SiRanboh";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonMain)).EndInit();
            this.RibbonMain.ResumeLayout(false);
            this.RibbonMain.PerformLayout();
            this.RtsAdmin.Panel.ResumeLayout(false);
            this.RtsAdmin.Panel.PerformLayout();
            this.TsAdmin.ResumeLayout(false);
            this.TsAdmin.PerformLayout();
            this.toolStripEx1.ResumeLayout(false);
            this.toolStripEx1.PerformLayout();
            this.RtsOperator.Panel.ResumeLayout(false);
            this.RtsOperator.Panel.PerformLayout();
            this.TsOperator.ResumeLayout(false);
            this.TsOperator.PerformLayout();
            this.RtsDinas.Panel.ResumeLayout(false);
            this.RtsDinas.Panel.PerformLayout();
            this.toolStripEx3.ResumeLayout(false);
            this.toolStripEx3.PerformLayout();
            this.toolStripTabItem2.Panel.ResumeLayout(false);
            this.toolStripTabItem2.Panel.PerformLayout();
            this.toolStripEx2.ResumeLayout(false);
            this.toolStripEx2.PerformLayout();
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.RibbonControlAdv RibbonMain;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem RtsAdmin;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx TsAdmin;
        private System.Windows.Forms.Panel PanelMain;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem RtsOperator;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem toolStripTabItem2;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx TsOperator;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton SButtonLogout;
        private System.Windows.Forms.ToolStripButton SButtonDashboard;
        private System.Windows.Forms.Label LabelDinas;
        private System.Windows.Forms.Label LabelNamaUser;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelHari;
        private System.Windows.Forms.Label labelTanggal;
        private System.Windows.Forms.Label labelJam;
        private System.Windows.Forms.ToolStripButton SButtonAdminPegawai;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton SButtonAdminInfo;
        private System.Windows.Forms.ToolStripButton SButtonAdminJenisOrg;
        private System.Windows.Forms.ToolStripButton SButtonAdminOrg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SButtonOpPercakapan;
        private System.Windows.Forms.ToolStripButton SButtonOpUsulanMasuk;
        private System.Windows.Forms.ToolStripButton SButtonOpHisUsulan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private Syncfusion.Windows.Forms.Tools.ToolStripTabItem RtsDinas;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton SButtonOpOrganisasi;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx1;
        private System.Windows.Forms.ToolStripButton SButtonAdminUsulan;
        private System.Windows.Forms.ToolStripButton SButtonAdminHisUsulan;
        private System.Windows.Forms.ToolStripButton SButtonAdminHisProses;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx3;
        private System.Windows.Forms.ToolStripButton SButtonOpdOrganisasi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton SButtonOpdUsulan;
        private System.Windows.Forms.ToolStripButton SButtonOpdRiwayat;
        private System.Windows.Forms.ToolStripButton SButtonOpdPercakapan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton SButtonOpdProses;
        private System.Windows.Forms.ToolStripButton SButtonAdminPercakapan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
