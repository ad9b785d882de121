/*
 * Shows one list of proposals inside the main window: UsulanController fills the DataGGC grid, and
 * the BUKA button opens the selected row in a ProsesUsulan dialog filled from that row's cells.
 * Load hides the main window's dashboard panel, sets the title and heading from JenisData and
 * loads the grid; FormClosed shows the panel again. BUKA is enabled only while the id column named
 * by KolomId holds a value above zero, and a dialog that reports a save makes the list reload.
 * InitData, KolomId and BukaData are virtual, so derived lists can change how rows are loaded,
 * identified and opened.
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

namespace id.go.torlator.siranboh.Views.Operator
{
    /// <summary>
    /// A list of proposals inside the main window. JenisData picks the list (see
    /// UsulanController.GetDataUsulan); BUKA opens the selected one in ProsesUsulan. The lists
    /// that derive from it load and open rows in their own way.
    /// </summary>
    public class DataUsulan : Form
    {
        /// <summary>
        /// Read on Load for the heading, by InitData as the controller's list key and by BukaData
        /// to pick Posisi, so it must be set before the form is shown; DataRiwayat keeps its lists
        /// here with a "Riwayat" prefix.
        /// </summary>
        public string JenisData { get; set; } = "UsulanMasuk";

        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private Label LabelH1;
        private GradientPanel gradientPanel2;
        /// <summary>
        /// Protected so derived forms can read the grid's cells and change the button, as
        /// DataRiwayat hides ButtonBuka.
        /// </summary>
        protected GridGroupingControl DataGGC;
        protected RjButton ButtonBuka;

        // ── Controller ────────────────────────────────────────────
        private readonly UsulanController _controller = new UsulanController();

        // ── Constructor ───────────────────────────────────────────
        public DataUsulan()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        // ── Data Loading ──────────────────────────────────────────
        protected virtual async Task InitData()
        {
            // Runs on Load and again after a dialog reports a save; the grid and this form are
            // handed to the controller, which does the loading.
            await _controller.GetDataUsulan(JenisData, DataGGC, this);
        }

        /// <summary>
        /// The hidden id column of the selected row; 0 while no row is selected.
        /// </summary>
        protected virtual string KolomId => "usulan_id";

        private async void DataUsulan_Load(object sender, EventArgs e)
        {
            // The dashboard panel would cover this screen while it is open.
            if (MdiParent is MainForm main) main.ShowPanel = false;

            // Window title and heading get the same text; values not listed, including
            // "UsulanMasuk" and "ProsesMasuk", fall back to "Usulan Masuk". For example,
            // "RiwayatTerimaUsulan" gives "Riwayat Usulan Diteruskan".
            Text = LabelH1.Text = JenisData switch
            {
                "ProsesUsulan" => "Proses Usulan",
                "RiwayatUsulanMasuk" => "Riwayat Usulan Masuk",
                "RiwayatTerimaUsulan" => "Riwayat Usulan Diteruskan",
                "RiwayatProsesUsulan" => "Riwayat Proses Usulan",
                "Percakapan" => "Percakapan",
                _ => "Usulan Masuk"
            };
            // The heading is set before the await, so it is already shown while the rows load.
            await InitData();
        }

        private void DataUsulan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Undoes the hiding done in Load; a form whose parent is not a MainForm touches no
            // panel.
            if (MdiParent is MainForm main) main.ShowPanel = true;
        }

        // ── Aksi ──────────────────────────────────────────────────
        private async void ButtonBuka_Click(object sender, EventArgs e)
        {
            // A value of 0, which KolomId gives while no row is selected, skips the dialog.
            var id = DataGridHelper.GetCellValue<int>(DataGGC, KolomId);
            if (id > 0) await BukaData(id);
        }

        protected virtual async Task BukaData(int idUsulan)
        {
            // The using disposes the dialog after it closes, so IsDataSaved is read inside its
            // scope. Every JenisData other than "UsulanMasuk", history lists included, opens at
            // Posisi "2"; all other fields are copied from the same selected row by column name.
            using var proses = new ProsesUsulan
            {
                // Posisi "1": an operator forwards a new proposal; "2": the OPD processes it.
                Posisi = JenisData == "UsulanMasuk" ? "1" : "2",
                IdUsulan = idUsulan,
                IdOrganisasi = DataGridHelper.GetCellValue<int>(DataGGC, "org_id"),
                IdPic = DataGridHelper.GetCellValue<int>(DataGGC, "pic_id"),
                Tanggal = DataGridHelper.GetCellValue<string>(DataGGC, "Tanggal"),
                NamaOrganisasi = DataGridHelper.GetCellValue<string>(DataGGC, "Organisasi"),
                NamaPic = DataGridHelper.GetCellValue<string>(DataGGC, "PIC"),
                NoTelp = DataGridHelper.GetCellValue<string>(DataGGC, "No Telp"),
                Alamat = DataGridHelper.GetCellValue<string>(DataGGC, "Alamat"),
                NoRek = DataGridHelper.GetCellValue<string>(DataGGC, "No Rekening"),
                KetUsulan = DataGridHelper.GetCellValue<string>(DataGGC, "Keterangan"),
                TotalUsulan = DataGridHelper.GetCellValue<long>(DataGGC, "Total"),
                FotoLokasi = DataGridHelper.GetCellValue<string>(DataGGC, "foto_lokasi")
            };
            proses.ShowDialog(this);

            // Only a save reloads, so a cancelled dialog leaves the list as it was.
            if (proses.IsDataSaved) await InitData();
        }

        // ── DataGGC Events ────────────────────────────────────────
        private void DataGGC_SelectedRecordsChanged(object sender, SelectedRecordsChangedEventArgs e)
        {
            // Re-evaluated on each selection change; the designer starts the button disabled, so
            // it stays off until a row with a positive id is selected.
            ButtonBuka.Enabled = DataGridHelper.GetCellValue<int>(DataGGC, KolomId) > 0;
        }

        // ── Designer ──────────────────────────────────────────────
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is created hidden, the button disabled, and the borderless form maximized so it
        /// fills the area of its parent window.
        /// </summary>
        private void InitializeComponent()
        {
            LabelH1 = new Label();
            gradientPanel2 = new GradientPanel();
            DataGGC = new GridGroupingControl();
            ButtonBuka = new RjButton();
            gradientPanel2.SuspendLayout();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";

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

            // ButtonBuka
            ButtonBuka.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonBuka.BackgroundColor = Color.SteelBlue;
            ButtonBuka.BorderRadius = 5;
            ButtonBuka.BorderSize = 0;
            ButtonBuka.Enabled = false;
            ButtonBuka.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold);
            ButtonBuka.Location = new Point(767, 12);
            ButtonBuka.Name = "ButtonBuka";
            ButtonBuka.Size = new Size(98, 34);
            ButtonBuka.Text = "BUKA";
            ButtonBuka.TextColor = Color.White;
            ButtonBuka.Click += ButtonBuka_Click;

            // DataUsulan
            ClientSize = new Size(884, 524);
            Controls.Add(ButtonBuka);
            Controls.Add(LabelH1);
            Controls.Add(gradientPanel2);
            Font = new Font("Segoe UI", 8.25f);
            FormBorderStyle = FormBorderStyle.None;
            Name = "DataUsulan";
            WindowState = FormWindowState.Maximized;
            FormClosed += DataUsulan_FormClosed;
            Load += DataUsulan_Load;
            gradientPanel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
