/*
 * Admin form for maintaining organisation types: it lists them in a grouping grid, adds a new
 * entry from the name and description boxes, deletes the selected entry, and filters the list by
 * name as the user types in the search box. All loading, saving and deleting goes through one
 * OrganisasiController instance, and the search filter is set on that controller's BindData.
 * Selecting a grid row caches that row's id, name and flag in fields, and the delete handler reads
 * them later. The grid is reloaded after each successful save or delete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;

namespace id.go.torlator.siranboh.Views.Admin
{
    public sealed class DataJenisOrganisasi : Form
    {
        // ── State ─────────────────────────────────────────────────
        private int? _idData;
        private string _namaJenis;
        private string _ket;
        private string _flg;
        private bool _isEdit = false;

        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private System.Windows.Forms.Label LabelH1;
        private System.Windows.Forms.Label LabelCari;
        private GradientPanel gradientPanel2;
        private TextBoxExt TextNama;
        private GridGroupingControl DataGGC;
        private RjTextBox TextCari;
        private RjButton ButtonHapus;
        private RjButton ButtonTambah;
        private System.Windows.Forms.Label LabelTotal;
        private TextBoxExt TextKet;
        private System.Windows.Forms.Label label1;

        // ── Controller & Helper ───────────────────────────────────
        private readonly OrganisasiController _controller = new OrganisasiController();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        // ── Constructor ───────────────────────────────────────────
        public DataJenisOrganisasi()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        // ── Validasi ──────────────────────────────────────────────
        private bool ValidasiInput()
        {
            try
            {
                // Trimming makes a name of only spaces count as empty. The exception is caught
                // below and shown as a warning, so callers get false instead of an exception.
                if (TextNama.Text.Trim().Length == 0)
                    throw new Exception("Masukan nama layanan.");

                return true;
            }
            catch (Exception e)
            {
                _notifHelper.MsgBoxWarning(e.Message, "");
                return false;
            }
        }

        // ── Data Loading ──────────────────────────────────────────
        private async Task InitData()
        {
            await _controller.GetDataJenisOrganisasi(DataGGC, this);
        }

        private async void DataJenisOrganisasi_Load(object sender, EventArgs e)
        {
            await InitData();
        }

        // ── Aksi ──────────────────────────────────────────────────
        private async void ButtonTambah_Click(object sender, EventArgs e)
        {
            if (!ValidasiInput()) return;

            // Both values arrive upper-cased because the text boxes use CharacterCasing.Upper. On
            // a failed save the inputs are left as typed so the user can correct them.
            var saved = await _controller.SimpanJenisOrganisasi(
                TextNama.Text.Trim(),
                TextKet.Text.Trim(),
                this);

            if (!saved) return;

            await _controller.GetDataJenisOrganisasi(DataGGC, this);

            // Only the name box is cleared; the description stays for the next entry.
            TextNama.Text = "";
            TextNama.Focus();
        }

        private async void ButtonHapus_Click(object sender, EventArgs e)
        {
            // Without a selected row there is no id to delete, so the click does nothing.
            if (!_idData.HasValue) return;

            var success = await _controller.HapusJenisOrganisasi(
                _idData.Value,
                _namaJenis,
                this);

            if (success)
                await _controller.GetDataJenisOrganisasi(DataGGC, this);
        }

        // ── DataGGC Events ────────────────────────────────────────
        private void DataGGC_TableControlCurrentCellActivating(
            object sender,
            GridTableControlCurrentCellActivatingEventArgs e)
        {
            // Forces the activating cell into column 0, so whichever cell is clicked, the current
            // cell stays in the first column.
            e.Inner.ColIndex = 0;
        }

        private void DataGGC_SelectedRecordsChanged(
            object sender,
            SelectedRecordsChangedEventArgs e)
        {
            // Reads the selected record's cells by column name; these must match the column names
            // in the data the controller loads.
            _idData = DataGridHelper.GetCellValue<int>(DataGGC, "jenis_id");
            _namaJenis = DataGridHelper.GetCellValue<string>(DataGGC, "Jenis");
            _ket = DataGridHelper.GetCellValue<string>(DataGGC, "Keterangan");
            _flg = DataGridHelper.GetCellValue<string>(DataGGC, "flg");

            // Selecting a row clears the name box, so a new entry always starts from an empty
            // name.
            TextNama.Text = "";
            _isEdit = false;

            if (!_idData.HasValue) return;

            // Delete is enabled only when the flag is exactly "N"; any other value, including
            // null, disables it.
            ButtonHapus.Enabled = (_flg == "N");
        }

        // ── Pencarian ─────────────────────────────────────────────
        private void TextCari__TextChanged(object sender, EventArgs e)
        {
            // The grid starts hidden in the designer, so typing before it is shown sets no filter.
            if (DataGGC.Visible)
                _controller.BindData.Filter =
                    $"[Jenis] LIKE '%{EscapeFilterValue(TextCari.Texts.Trim())}%'";
        }

        /// <summary>
        /// Makes user text literal inside the quoted LIKE pattern: a quote is doubled to stay
        /// inside the string, and *, %, [ and ] are wrapped in brackets so they lose their wildcard
        /// meaning. For example O'K 5% becomes O''K 5[%].
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                if (c == '\'')
                    sb.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        // ── Designer ──────────────────────────────────────────────
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the grid starts hidden and the delete button starts disabled until a
        /// suitable row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DataJenisOrganisasi));
            LabelH1 = new System.Windows.Forms.Label();
            LabelCari = new System.Windows.Forms.Label();
            gradientPanel2 = new GradientPanel();
            DataGGC = new GridGroupingControl();
            TextNama = new TextBoxExt();
            LabelTotal = new System.Windows.Forms.Label();
            ButtonHapus = new RjButton();
            ButtonTambah = new RjButton();
            TextCari = new RjTextBox();
            TextKet = new TextBoxExt();
            label1 = new System.Windows.Forms.Label();
            ((ISupportInitialize)gradientPanel2).BeginInit();
            gradientPanel2.SuspendLayout();
            ((ISupportInitialize)DataGGC).BeginInit();
            ((ISupportInitialize)TextNama).BeginInit();
            ((ISupportInitialize)TextKet).BeginInit();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Size = new Size(121, 20);
            LabelH1.TabIndex = 17;
            LabelH1.Text = "Jenis Organisasi";

            // LabelCari
            LabelCari.AutoSize = true;
            LabelCari.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelCari.Location = new Point(16, 70);
            LabelCari.Name = "LabelCari";
            LabelCari.Size = new Size(67, 15);
            LabelCari.TabIndex = 19;
            LabelCari.Text = "Nama Jenis";

            // gradientPanel2
            gradientPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel2.BackColor = Color.White;
            gradientPanel2.Border3DStyle = Border3DStyle.Flat;
            gradientPanel2.Controls.Add(DataGGC);
            gradientPanel2.Location = new Point(19, 233);
            gradientPanel2.Name = "gradientPanel2";
            gradientPanel2.Size = new Size(496, 315);
            gradientPanel2.TabIndex = 5;

            // DataGGC
            DataGGC.AlphaBlendSelectionColor = Color.FromArgb(130, 240, 240, 240);
            DataGGC.Appearance.ColumnHeaderCell.Interior = new BrushInfo(SystemColors.Control);
            DataGGC.BackColor = SystemColors.Window;
            DataGGC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            DataGGC.ColorStyles = Syncfusion.Windows.Forms.ColorStyles.Office2016Colorful;
            DataGGC.Dock = DockStyle.Fill;
            DataGGC.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DataGGC.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Office2016;
            DataGGC.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2016Colorful;
            DataGGC.Location = new Point(0, 0);
            DataGGC.Name = "DataGGC";
            DataGGC.Office2016ScrollBarsColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Colorful;
            DataGGC.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            DataGGC.Size = new Size(492, 311);
            DataGGC.TabIndex = 0;
            DataGGC.TableDescriptor.AllowNew = false;
            DataGGC.TableDescriptor.TableOptions.CaptionRowHeight = 32;
            DataGGC.TableDescriptor.TableOptions.ColumnHeaderRowHeight = 28;
            DataGGC.TableDescriptor.TableOptions.RecordRowHeight = 28;
            DataGGC.TableOptions.SelectionBackColor = Color.FromArgb(240, 240, 240);
            DataGGC.TableOptions.SelectionTextColor = Color.DimGray;
            DataGGC.TopLevelGroupOptions.ShowColumnHeaders = true;
            DataGGC.UseRightToLeftCompatibleTextBox = true;
            DataGGC.VersionInfo = "17.3460.0.26";
            DataGGC.Visible = false;
            DataGGC.TableControlCurrentCellActivating += DataGGC_TableControlCurrentCellActivating;
            DataGGC.SelectedRecordsChanged += DataGGC_SelectedRecordsChanged;

            // TextNama
            TextNama.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextNama.BackColor = Color.White;
            TextNama.BeforeTouchSize = new Size(496, 27);
            TextNama.CharacterCasing = CharacterCasing.Upper;
            TextNama.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextNama.Location = new Point(19, 88);
            TextNama.MaxLength = 200;
            TextNama.Name = "TextNama";
            TextNama.Size = new Size(496, 27);
            TextNama.TabIndex = 0;

            // LabelTotal
            LabelTotal.AutoSize = true;
            LabelTotal.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelTotal.Location = new Point(16, 569);
            LabelTotal.Name = "LabelTotal";
            LabelTotal.Size = new Size(0, 15);
            LabelTotal.TabIndex = 23;

            // ButtonHapus
            ButtonHapus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonHapus.BackColor = Color.Red;
            ButtonHapus.BackgroundColor = Color.Red;
            ButtonHapus.BorderColor = Color.Red;
            ButtonHapus.BorderRadius = 5;
            ButtonHapus.BorderSize = 0;
            ButtonHapus.Enabled = false;
            ButtonHapus.FlatAppearance.BorderSize = 0;
            ButtonHapus.FlatStyle = FlatStyle.Flat;
            ButtonHapus.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ButtonHapus.ForeColor = Color.White;
            ButtonHapus.Image = (Image)resources.GetObject("ButtonHapus.Image");
            ButtonHapus.ImageAlign = ContentAlignment.MiddleLeft;
            ButtonHapus.Location = new Point(428, 187);
            ButtonHapus.Name = "ButtonHapus";
            ButtonHapus.Size = new Size(88, 34);
            ButtonHapus.TabIndex = 4;
            ButtonHapus.Text = "HAPUS";
            ButtonHapus.TextAlign = ContentAlignment.MiddleRight;
            ButtonHapus.TextColor = Color.White;
            ButtonHapus.UseVisualStyleBackColor = false;
            ButtonHapus.Click += ButtonHapus_Click;

            // ButtonTambah
            ButtonTambah.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonTambah.BackColor = Color.SeaGreen;
            ButtonTambah.BackgroundColor = Color.SeaGreen;
            ButtonTambah.BorderColor = Color.SeaGreen;
            ButtonTambah.BorderRadius = 5;
            ButtonTambah.BorderSize = 0;
            ButtonTambah.FlatAppearance.BorderSize = 0;
            ButtonTambah.FlatStyle = FlatStyle.Flat;
            ButtonTambah.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ButtonTambah.ForeColor = Color.White;
            ButtonTambah.Image = (Image)resources.GetObject("ButtonTambah.Image");
            ButtonTambah.ImageAlign = ContentAlignment.MiddleLeft;
            ButtonTambah.Location = new Point(324, 187);
            ButtonTambah.Name = "ButtonTambah";
            ButtonTambah.Size = new Size(98, 34);
            ButtonTambah.TabIndex = 3;
            ButtonTambah.Text = "TAMBAH";
            ButtonTambah.TextAlign = ContentAlignment.MiddleRight;
            ButtonTambah.TextColor = Color.White;
            ButtonTambah.UseVisualStyleBackColor = false;
            ButtonTambah.Click += ButtonTambah_Click;

            // TextCari
            TextCari.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextCari.BackColor = SystemColors.Window;
            TextCari.BorderColor = Color.Silver;
            TextCari.BorderFocusColor = Color.DarkOrange;
            TextCari.BorderRadius = 5;
            TextCari.BorderSize = 1;
            TextCari.Font = new Font("Segoe UI", 10.5f);
            TextCari.ForeColor = Color.FromArgb(64, 64, 64);
            TextCari.Location = new Point(19, 187);
            TextCari.Margin = new Padding(4);
            TextCari.Multiline = false;
            TextCari.Name = "TextCari";
            TextCari.Padding = new Padding(10, 7, 10, 7);
            TextCari.PasswordChar = false;
            TextCari.PlaceholderColor = Color.DarkGray;
            TextCari.PlaceholderText = "CARI DATA";
            TextCari.Size = new Size(297, 34);
            TextCari.TabIndex = 2;
            TextCari.Texts = "";
            TextCari.UnderlinedStyle = false;
            TextCari._TextChanged += TextCari__TextChanged;

            // TextKet
            TextKet.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextKet.BackColor = Color.White;
            TextKet.BeforeTouchSize = new Size(496, 27);
            TextKet.CharacterCasing = CharacterCasing.Upper;
            TextKet.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextKet.Location = new Point(19, 143);
            TextKet.MaxLength = 200;
            TextKet.Name = "TextKet";
            TextKet.Size = new Size(496, 27);
            TextKet.TabIndex = 1;

            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(16, 125);
            label1.Name = "label1";
            label1.Size = new Size(67, 15);
            label1.TabIndex = 25;
            label1.Text = "Keterangan";

            // DataJenisOrganisasi
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(534, 566);
            Controls.Add(TextKet);
            Controls.Add(label1);
            Controls.Add(LabelTotal);
            Controls.Add(ButtonHapus);
            Controls.Add(ButtonTambah);
            Controls.Add(TextCari);
            Controls.Add(TextNama);
            Controls.Add(LabelCari);
            Controls.Add(LabelH1);
            Controls.Add(gradientPanel2);
            Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DataJenisOrganisasi";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Jenis Organisasi";
            Load += DataJenisOrganisasi_Load;
            ((ISupportInitialize)gradientPanel2).EndInit();
            gradientPanel2.ResumeLayout(false);
            ((ISupportInitialize)DataGGC).EndInit();
            ((ISupportInitialize)TextNama).EndInit();
            ((ISupportInitialize)TextKet).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
