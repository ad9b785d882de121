/*
 * Admin screen for adding and removing program users. On load, DatabaseHelper fills ComboUser and
 * PenggunaController fills the grid. TAMBAH saves the chosen account with ComboGrup's index as its
 * group, and HAPUS deletes the row selected in the grid. Each of them reloads the grid when the
 * controller reports success. Selecting a row stores its user_id and Nama and enables HAPUS.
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

namespace id.go.torlator.siranboh.Views.Admin
{
    /// <summary>
    /// The program's users: an account joined to a group in pegawai.
    /// </summary>
    public sealed class DataPegawai : Form
    {
        // ── State ─────────────────────────────────────────────────
        private int? _idUser;
        /// <summary>
        /// Read from the same selected row as _idUser; both go to HapusDataPengguna.
        /// </summary>
        private string _nama;

        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private Label LabelH1;
        private Label LabelUser;
        private Label LabelGrup;
        private ComboBox ComboUser;
        /// <summary>
        /// Holds five fixed items, and the designer preselects index 2, OPERATOR, so TAMBAH sends 2
        /// unless another group is picked.
        /// </summary>
        private ComboBox ComboGrup;
        private GradientPanel gradientPanel2;
        private GridGroupingControl DataGGC;
        private RjButton ButtonTambah;
        /// <summary>
        /// Starts disabled until a row with an id above 0 is selected.
        /// </summary>
        private RjButton ButtonHapus;

        // ── Controller & Helper ───────────────────────────────────
        private readonly PenggunaController _controller = new PenggunaController();
        /// <summary>
        /// Used only to fill ComboUser on load.
        /// </summary>
        private readonly DatabaseHelper _dbHelper = new DatabaseHelper();

        // ── Constructor ───────────────────────────────────────────
        public DataPegawai()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        // ── Data Loading ──────────────────────────────────────────
        private async void DataPegawai_Load(object sender, EventArgs e)
        {
            // The dashboard panel would cover this screen while it is open.
            if (MdiParent is MainForm main) main.ShowPanel = false;

            // ComboUser is filled before the grid, so an account can be chosen even while the grid
            // is still loading.
            await _dbHelper.FillCombo(ComboUser, "1", 0, 0, this);
            await _controller.GetDataPengguna(DataGGC, this);
        }

        private void DataPegawai_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiParent is MainForm main) main.ShowPanel = true;
        }

        // ── Aksi ──────────────────────────────────────────────────
        private async void ButtonTambah_Click(object sender, EventArgs e)
        {
            // With no account chosen in ComboUser, there is nothing to save.
            if (ComboUser.SelectedValue == null) return;

            // The group's code is its place in ComboGrup.
            if (!_controller.SimpanDataPengguna(Convert.ToInt32(ComboUser.SelectedValue), ComboGrup.SelectedIndex,
                    ComboUser.Text, this)) return;

            // SimpanDataPengguna is called without await, so this reload starts only after it has
            // returned true.
            await _controller.GetDataPengguna(DataGGC, this);
        }

        private async void ButtonHapus_Click(object sender, EventArgs e)
        {
            if (!_idUser.HasValue) return;

            // Reload only when the controller reports the delete went through.
            if (await _controller.HapusDataPengguna(_idUser.Value, _nama, this))
                await _controller.GetDataPengguna(DataGGC, this);
        }

        // ── DataGGC Events ────────────────────────────────────────
        private void DataGGC_SelectedRecordsChanged(object sender, SelectedRecordsChangedEventArgs e)
        {
            _idUser = DataGridHelper.GetCellValue<int>(DataGGC, "user_id");
            _nama = DataGridHelper.GetCellValue<string>(DataGGC, "Nama");
            // A lifted comparison with null is false, so HAPUS stays off unless the id is above 0.
            ButtonHapus.Enabled = _idUser > 0;
        }

        // ── Designer ──────────────────────────────────────────────
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LabelH1 = new Label();
            LabelUser = new Label();
            LabelGrup = new Label();
            ComboUser = new ComboBox();
            ComboGrup = new ComboBox();
            gradientPanel2 = new GradientPanel();
            DataGGC = new GridGroupingControl();
            ButtonTambah = new RjButton();
            ButtonHapus = new RjButton();
            gradientPanel2.SuspendLayout();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Text = "Data Pengguna";

            // LabelUser
            LabelUser.AutoSize = true;
            LabelUser.Location = new Point(16, 52);
            LabelUser.Name = "LabelUser";
            LabelUser.Text = "Akun";

            // ComboUser
            ComboUser.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboUser.Font = new Font("Segoe UI", 11.25f);
            ComboUser.Location = new Point(19, 70);
            ComboUser.Name = "ComboUser";
            ComboUser.Size = new Size(300, 28);
            ComboUser.TabIndex = 0;

            // LabelGrup
            LabelGrup.AutoSize = true;
            LabelGrup.Location = new Point(331, 52);
            LabelGrup.Name = "LabelGrup";
            LabelGrup.Text = "Grup";

            // ComboGrup
            ComboGrup.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboGrup.Font = new Font("Segoe UI", 11.25f);
            ComboGrup.Items.AddRange(new object[] { "SUPER ADMIN", "ADMIN", "OPERATOR", "OPERATOR DINAS", "DINAS" });
            ComboGrup.Location = new Point(334, 70);
            ComboGrup.Name = "ComboGrup";
            ComboGrup.SelectedIndex = 2;
            ComboGrup.Size = new Size(200, 28);
            ComboGrup.TabIndex = 1;

            // ButtonTambah
            ButtonTambah.BackgroundColor = Color.SeaGreen;
            ButtonTambah.BorderRadius = 5;
            ButtonTambah.BorderSize = 0;
            ButtonTambah.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold);
            ButtonTambah.Location = new Point(546, 67);
            ButtonTambah.Name = "ButtonTambah";
            ButtonTambah.Size = new Size(98, 34);
            ButtonTambah.TabIndex = 2;
            ButtonTambah.Text = "TAMBAH";
            ButtonTambah.TextColor = Color.White;
            ButtonTambah.Click += ButtonTambah_Click;

            // ButtonHapus
            ButtonHapus.BackgroundColor = Color.Red;
            ButtonHapus.BorderRadius = 5;
            ButtonHapus.BorderSize = 0;
            ButtonHapus.Enabled = false;
            ButtonHapus.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold);
            ButtonHapus.Location = new Point(650, 67);
            ButtonHapus.Name = "ButtonHapus";
            ButtonHapus.Size = new Size(88, 34);
            ButtonHapus.TabIndex = 3;
            ButtonHapus.Text = "HAPUS";
            ButtonHapus.TextColor = Color.White;
            ButtonHapus.Click += ButtonHapus_Click;

            // gradientPanel2
            gradientPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel2.BackColor = Color.White;
            gradientPanel2.Controls.Add(DataGGC);
            gradientPanel2.Location = new Point(19, 115);
            gradientPanel2.Name = "gradientPanel2";
            gradientPanel2.Size = new Size(846, 390);

            // DataGGC
            DataGGC.Dock = DockStyle.Fill;
            DataGGC.Font = new Font("Segoe UI", 9.75f);
            DataGGC.Name = "DataGGC";
            DataGGC.Visible = false;
            DataGGC.SelectedRecordsChanged += DataGGC_SelectedRecordsChanged;

            // DataPegawai
            ClientSize = new Size(884, 524);
            Controls.Add(LabelH1);
            Controls.Add(LabelUser);
            Controls.Add(ComboUser);
            Controls.Add(LabelGrup);
            Controls.Add(ComboGrup);
            Controls.Add(ButtonTambah);
            Controls.Add(ButtonHapus);
            Controls.Add(gradientPanel2);
            Font = new Font("Segoe UI", 8.25f);
            FormBorderStyle = FormBorderStyle.None;
            Name = "DataPegawai";
            Text = "Data Pengguna";
            WindowState = FormWindowState.Maximized;
            FormClosed += DataPegawai_FormClosed;
            Load += DataPegawai_Load;
            gradientPanel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
