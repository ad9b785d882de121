/*
 * Sign-in window that checks the typed name and password through PenggunaController. On success it
 * opens MainForm and closes itself. _isMasuk tells that hand-over apart from the user closing the
 * window, which ends the program in Login_FormClosed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;

namespace id.go.torlator.siranboh.Views
{
    public sealed class Login : Form
    {
        // ── State ─────────────────────────────────────────────────
        private bool _isMasuk;

        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private Label LabelH1;
        private Label LabelUser;
        private Label LabelPassword;
        private RjTextBox TextUser;
        private RjTextBox TextPassword;
        /// <summary>
        /// Set as AcceptButton, so pressing Enter in either box signs in.
        /// </summary>
        private RjButton ButtonMasuk;

        // ── Controller & Helper ───────────────────────────────────
        private readonly PenggunaController _controller = new PenggunaController();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        // ── Constructor ───────────────────────────────────────────
        public Login()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        // ── Aksi ──────────────────────────────────────────────────
        private void ButtonMasuk_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is not, so a name of only spaces counts as
            // empty while spaces in a password are kept.
            if (TextUser.Texts.Trim().Length == 0 || TextPassword.Texts.Length == 0)
            {
                _notifHelper.MsgBoxWarning("Masukan nama pengguna dan kata sandi.", "");
                return;
            }

            // The name is trimmed again, so the check gets the same value that passed the empty
            // check.
            if (!_controller.CekLogin(TextUser.Texts.Trim(), TextPassword.Texts, this))
            {
                _notifHelper.MsgBoxWarning("Nama pengguna atau kata sandi salah.", "");
                // Writing through Texts clears the box; the name is kept so the user can retype
                // just the password.
                TextPassword.Texts = "";
                return;
            }

            // Must be set before Close, because Close raises FormClosed, whose handler reads this
            // flag.
            _isMasuk = true;
            // MainForm is shown before Close, so the message loop still has an open window after
            // Login goes.
            new MainForm().Show();
            Close();
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window without signing in ends the program.
            if (!_isMasuk) Application.Exit();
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
            LabelPassword = new Label();
            TextUser = new RjTextBox();
            TextPassword = new RjTextBox();
            ButtonMasuk = new RjButton();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Text = "Masuk SiRanboh";

            // LabelUser
            LabelUser.AutoSize = true;
            LabelUser.Location = new Point(16, 60);
            LabelUser.Name = "LabelUser";
            LabelUser.Text = "Nama Pengguna";

            // TextUser
            TextUser.Font = new Font("Segoe UI", 10.5f);
            TextUser.Location = new Point(19, 78);
            TextUser.Name = "TextUser";
            TextUser.Padding = new Padding(10, 7, 10, 7);
            TextUser.Size = new Size(300, 34);
            TextUser.TabIndex = 0;

            // LabelPassword
            LabelPassword.AutoSize = true;
            LabelPassword.Location = new Point(16, 122);
            LabelPassword.Name = "LabelPassword";
            LabelPassword.Text = "Kata Sandi";

            // TextPassword
            TextPassword.Font = new Font("Segoe UI", 10.5f);
            TextPassword.Location = new Point(19, 140);
            TextPassword.Name = "TextPassword";
            TextPassword.Padding = new Padding(10, 7, 10, 7);
            TextPassword.PasswordChar = true;
            TextPassword.Size = new Size(300, 34);
            TextPassword.TabIndex = 1;

            // ButtonMasuk
            ButtonMasuk.BackgroundColor = Color.SteelBlue;
            ButtonMasuk.BorderRadius = 5;
            ButtonMasuk.BorderSize = 0;
            ButtonMasuk.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            ButtonMasuk.Location = new Point(221, 190);
            ButtonMasuk.Name = "ButtonMasuk";
            ButtonMasuk.Size = new Size(98, 38);
            ButtonMasuk.TabIndex = 2;
            ButtonMasuk.Text = "MASUK";
            ButtonMasuk.TextColor = Color.White;
            ButtonMasuk.Click += ButtonMasuk_Click;

            // Login
            AcceptButton = ButtonMasuk;
            ClientSize = new Size(340, 245);
            Controls.Add(LabelH1);
            Controls.Add(LabelUser);
            Controls.Add(TextUser);
            Controls.Add(LabelPassword);
            Controls.Add(TextPassword);
            Controls.Add(ButtonMasuk);
            Font = new Font("Segoe UI", 9f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SiRanboh";
            FormClosed += Login_FormClosed;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
