/*
 * Dialog that records the rejection of one proposal with a typed reason. The caller sets Posisi,
 * IdUsulan, NamaOrganisasi and NamaPic before showing it, and Load puts the two names into the
 * labels. TOLAK sends the trimmed reason with IdUsulan and Posisi to UsulanController.TolakUsulan
 * and closes with IsDataSaved true only when that call returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;

namespace id.go.torlator.siranboh.Views.Operator
{
    public sealed class TolakUsulan : Form
    {
        public string Posisi { get; set; }
        public int IdUsulan { get; set; }
        public string NamaOrganisasi { get; set; }
        public string NamaPic { get; set; }

        /// <summary>
        /// True once the rejection is saved; the caller reads it after the dialog closes.
        /// </summary>
        public bool IsDataSaved { get; set; }

        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private Label LabelH1;
        private Label LabelNama;
        private Label LabelPic;
        private Label LabelAlasan;
        private TextBoxExt TextAlasan;
        private RjButton ButtonSimpan;

        // ── Controller & Helper ───────────────────────────────────
        private readonly UsulanController _controller = new UsulanController();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        // ── Constructor ───────────────────────────────────────────
        public TolakUsulan()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        /// <summary>
        /// The names are copied once at Load, so values set after the dialog is shown do not
        /// appear.
        /// </summary>
        private void TolakUsulan_Load(object sender, EventArgs e)
        {
            LabelNama.Text = NamaOrganisasi;
            LabelPic.Text = NamaPic;
        }

        // ── Aksi ──────────────────────────────────────────────────
        private async void ButtonSimpan_Click(object sender, EventArgs e)
        {
            // A reason of only spaces trims to length 0 and is refused like an empty one.
            if (TextAlasan.Text.Trim().Length == 0)
            {
                _notifHelper.MsgBoxWarning("Masukan alasan penolakan.", "");
                return;
            }

            // On false the dialog stays open with the reason kept, so it can be sent again.
            if (!await _controller.TolakUsulan(IdUsulan, TextAlasan.Text.Trim(), Posisi, this)) return;

            IsDataSaved = true;
            // Close sets no DialogResult; the caller learns of the save from IsDataSaved, set just
            // before.
            Close();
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
            LabelNama = new Label();
            LabelPic = new Label();
            LabelAlasan = new Label();
            TextAlasan = new TextBoxExt();
            ButtonSimpan = new RjButton();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Text = "Tolak Usulan";

            // LabelNama
            LabelNama.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelNama.ForeColor = Color.DimGray;
            LabelNama.Location = new Point(16, 55);
            LabelNama.Name = "LabelNama";
            LabelNama.Size = new Size(520, 20);

            // LabelPic
            LabelPic.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            LabelPic.ForeColor = Color.Gray;
            LabelPic.Location = new Point(16, 80);
            LabelPic.Name = "LabelPic";
            LabelPic.Size = new Size(520, 15);

            // LabelAlasan
            LabelAlasan.AutoSize = true;
            LabelAlasan.Location = new Point(16, 110);
            LabelAlasan.Name = "LabelAlasan";
            LabelAlasan.Text = "Alasan Penolakan";

            // TextAlasan
            TextAlasan.Font = new Font("Segoe UI", 11.25f);
            TextAlasan.Location = new Point(19, 128);
            TextAlasan.MaxLength = 500;
            TextAlasan.Multiline = true;
            TextAlasan.Name = "TextAlasan";
            TextAlasan.Size = new Size(521, 100);
            TextAlasan.TabIndex = 0;

            // ButtonSimpan
            ButtonSimpan.BackgroundColor = Color.OrangeRed;
            ButtonSimpan.BorderRadius = 7;
            ButtonSimpan.BorderSize = 0;
            ButtonSimpan.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            ButtonSimpan.Location = new Point(442, 245);
            ButtonSimpan.Name = "ButtonSimpan";
            ButtonSimpan.Size = new Size(98, 38);
            ButtonSimpan.TabIndex = 1;
            ButtonSimpan.Text = "TOLAK";
            ButtonSimpan.TextColor = Color.White;
            ButtonSimpan.Click += ButtonSimpan_Click;

            // TolakUsulan
            ClientSize = new Size(559, 300);
            Controls.Add(LabelH1);
            Controls.Add(LabelNama);
            Controls.Add(LabelPic);
            Controls.Add(LabelAlasan);
            Controls.Add(TextAlasan);
            Controls.Add(ButtonSimpan);
            Font = new Font("Segoe UI", 8.25f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TolakUsulan";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tolak Usulan";
            Load += TolakUsulan_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
