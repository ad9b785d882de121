/*
 * Admin screen listing organisations in a grid that OrganisasiController fills. Selecting a row
 * stores its org_id and name and enables the three buttons. Accept and reject both go through
 * Proses, which reloads the grid when the controller reports success. DOKUMEN opens DataLampiran
 * for the selected organisation. While the form is an MDI child of MainForm, loading it hides
 * MainForm's panel and closing it shows the panel again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views.Common;

namespace id.go.torlator.siranboh.Views.Admin
{
    /// <summary>
    /// Registered organisations: accept or reject the selected one, or read its documents.
    /// </summary>
    public sealed class DataOrganisasi : Form
    {
        // ── State ─────────────────────────────────────────────────
        private int? _idOrg;
        /// <summary>
        /// Read from the same selected row as _idOrg; both go to ProsesOrganisasi together.
        /// </summary>
        private string _namaOrg;

        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private Label LabelH1;
        private GradientPanel gradientPanel2;
        /// <summary>
        /// Starts hidden (Visible is false in InitializeComponent).
        /// </summary>
        private GridGroupingControl DataGGC;
        /// <summary>
        /// Built by BuatTombol, which sets Enabled to false, so nothing can be processed until a
        /// row is selected.
        /// </summary>
        private RjButton ButtonTerima;
        private RjButton ButtonTolak;
        private RjButton ButtonDokumen;

        // ── Controller ────────────────────────────────────────────
        private readonly OrganisasiController _controller = new OrganisasiController();

        // ── Constructor ───────────────────────────────────────────
        public DataOrganisasi()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        // ── Data Loading ──────────────────────────────────────────
        private async Task InitData()
        {
            // Reloads the whole grid. It runs on load and after each successful accept or reject.
            await _controller.GetDataOrganisasi(DataGGC, this);
        }

        private async void DataOrganisasi_Load(object sender, EventArgs e)
        {
            // The dashboard panel would cover this screen while it is open.
            if (MdiParent is MainForm main) main.ShowPanel = false;
            // The panel is hidden before the await, so it is already gone while the grid loads.
            await InitData();
        }

        private void DataOrganisasi_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Gives MainForm its panel back.
            if (MdiParent is MainForm main) main.ShowPanel = true;
        }

        // ── Aksi ──────────────────────────────────────────────────
        private async Task Proses(bool terima)
        {
            // With no row selected there is nothing to process.
            if (!_idOrg.HasValue) return;

            // The grid is reloaded only on success, so a failed or cancelled call leaves the grid
            // as it is.
            if (await _controller.ProsesOrganisasi(_idOrg.Value, _namaOrg, terima, this))
                await InitData();
        }

        private async void ButtonTerima_Click(object sender, EventArgs e)
        {
            // Event handlers have to be async void, so the await happens here.
            await Proses(true);
        }

        private async void ButtonTolak_Click(object sender, EventArgs e)
        {
            await Proses(false);
        }

        private void ButtonDokumen_Click(object sender, EventArgs e)
        {
            // Same guard as Proses: no selected organisation, no documents.
            if (!_idOrg.HasValue) return;

            // ShowDialog doesn't dispose a form when it closes, so the using disposes the dialog
            // after it returns.
            using var lampiran = new DataLampiran { JenisData = "2", IdData = _idOrg.Value };
            lampiran.ShowDialog(this);
        }

        // ── DataGGC Events ────────────────────────────────────────
        private void DataGGC_SelectedRecordsChanged(object sender, SelectedRecordsChangedEventArgs e)
        {
            // A lifted comparison with null is false, so the buttons below enable only for an id
            // above 0.
            _idOrg = DataGridHelper.GetCellValue<int>(DataGGC, "org_id");
            _namaOrg = DataGridHelper.GetCellValue<string>(DataGGC, "Organisasi");
            ButtonTerima.Enabled = ButtonTolak.Enabled = ButtonDokumen.Enabled = _idOrg > 0;
        }

        // ── Designer ──────────────────────────────────────────────
        protected override void Dispose(bool disposing)
        {
            // The form's Dispose pattern: components are disposed only when disposing is true.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the three action buttons one style, so that only their name, caption, colour and x
        /// differ. At x 559, 663 and 767 with width 98, each gap is 6 pixels, and the last button
        /// ends at 865, the right edge of gradientPanel2.
        /// </summary>
        private static RjButton BuatTombol(string nama, string teks, Color warna, int x, EventHandler klik)
        {
            var tombol = new RjButton
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                BackgroundColor = warna,
                BorderRadius = 5,
                BorderSize = 0,
                Enabled = false,
                Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold),
                Location = new Point(x, 12),
                Name = nama,
                Size = new Size(98, 34),
                Text = teks,
                TextColor = Color.White
            };
            // The click handler is attached here, so InitializeComponent wires it when it builds
            // each button.
            tombol.Click += klik;
            return tombol;
        }

        /// <summary>
        /// Layout is suspended while the controls are set up and resumed once at the end, so the
        /// form lays them out only once.
        /// </summary>
        private void InitializeComponent()
        {
            LabelH1 = new Label();
            gradientPanel2 = new GradientPanel();
            DataGGC = new GridGroupingControl();
            ButtonTerima = BuatTombol("ButtonTerima", "TERIMA", Color.SeaGreen, 559, ButtonTerima_Click);
            ButtonTolak = BuatTombol("ButtonTolak", "TOLAK", Color.OrangeRed, 663, ButtonTolak_Click);
            ButtonDokumen = BuatTombol("ButtonDokumen", "DOKUMEN", Color.SteelBlue, 767, ButtonDokumen_Click);
            gradientPanel2.SuspendLayout();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Text = "Data Organisasi";

            // gradientPanel2
            gradientPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel2.BackColor = Color.White;
            gradientPanel2.Controls.Add(DataGGC);
            gradientPanel2.Location = new Point(19, 55);
            gradientPanel2.Name = "gradientPanel2";
            gradientPanel2.Size = new Size(846, 450);

            // DataGGC
            DataGGC.Dock = DockStyle.Fill;
            DataGGC.Font = new Font("Segoe UI", 9.75f);
            DataGGC.Name = "DataGGC";
            DataGGC.Visible = false;
            DataGGC.SelectedRecordsChanged += DataGGC_SelectedRecordsChanged;

            // DataOrganisasi
            ClientSize = new Size(884, 524);
            Controls.Add(ButtonTerima);
            Controls.Add(ButtonTolak);
            Controls.Add(ButtonDokumen);
            Controls.Add(LabelH1);
            Controls.Add(gradientPanel2);
            Font = new Font("Segoe UI", 8.25f);
            FormBorderStyle = FormBorderStyle.None;
            Name = "DataOrganisasi";
            Text = "Data Organisasi";
            WindowState = FormWindowState.Maximized;
            FormClosed += DataOrganisasi_FormClosed;
            Load += DataOrganisasi_Load;
            gradientPanel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
