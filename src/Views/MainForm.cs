/*
 * MainForm is the ribbon shell shown after login. On load it puts the user's name on the
 * dashboard, shows only the ribbon tabs allowed for Globals.UserGrup, and starts a clock loop that
 * refreshes the time, day and date labels. Most ribbon buttons first close every open MDI child
 * and then open one new child form inside this form, so only one child shows at a time. A few
 * buttons open modal dialogs instead. On closing, the form writes one logout event log entry, then
 * either shows the Login form again (after the logout button) or exits the application.
 */
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Views.Admin;
using id.go.torlator.siranboh.Views.Common;
using id.go.torlator.siranboh.Views.Operator;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace id.go.torlator.siranboh.Views
{
    public partial class MainForm : RibbonForm
    {

        #region CTOR
        /// <summary>
        /// GWL_EXSTYLE selects the window's extended-style word; WS_EX_CLIENTEDGE is the sunken
        /// border bit that RemoveChildBorder clears from it.
        /// </summary>
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_CLIENTEDGE = 0x00000200;

        /// <summary>
        /// These flags are OR-ed together in RemoveChildBorder so that SetWindowPos only
        /// recalculates the frame; NOMOVE and NOSIZE make it ignore the zero position and size
        /// arguments.
        /// </summary>
        private const UInt32 SWP_NOACTIVATE = 0x0010;
        private const UInt32 SWP_NOMOVE = 0x0002;
        private const UInt32 SWP_NOSIZE = 0x0001;
        private const UInt32 SWP_NOZORDER = 0x0004;
        private const UInt32 SWP_NOOWNERZORDER = 0x200;
        private const UInt32 SWP_FRAMECHANGED = 0x0020;

        [DllImport("User32.Dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("User32.Dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Set only by the logout button after the user confirms; FormClosing reads it to choose
        /// between reopening Login and exiting.
        /// </summary>
        private bool _isLogout;
        /// <summary>
        /// Starts true and is cleared after the first logout log entry, so a repeated FormClosing
        /// on this form does not log twice.
        /// </summary>
        private bool _writeLog = true;
        /// <summary>
        /// Used only for the day name; the '/' in the date format takes the current culture's date
        /// separator, not this one's.
        /// </summary>
        private readonly CultureInfo _cultureInfo = new CultureInfo("id-ID");
        public MainForm()
        {
            InitializeComponent();

            RibbonMain.Height = 175;
            PanelMain.BackColor = Globals.PrimaryBgColor;
        }
        public bool ShowPanel
        {
            set { PanelMain.Visible = value; }
        }
        /// <summary>
        /// Group "0" or "1" sees Admin, "2" sees Operator, and "3" or "4" sees Operator Dinas; any
        /// other value hides all three, leaving only the Lain-Lain tab.
        /// </summary>
        private void SetPermission()
        {
            RtsAdmin.Visible = Globals.UserGrup == "0" || Globals.UserGrup == "1";
            RtsOperator.Visible = Globals.UserGrup == "2";
            RtsDinas.Visible = Globals.UserGrup == "3" || Globals.UserGrup == "4";
        }
        /// <summary>
        /// MdiChildren returns an array, so closing forms inside the loop does not change the
        /// sequence being walked.
        /// </summary>
        private void CloseChildForms()
        {
            foreach (var childForm in MdiChildren)
            {
                childForm.Close();
                childForm.Dispose();
            }
        }
        /// <summary>
        /// Finds the first MdiClient among the form's controls and clears its client-edge style;
        /// without the SetWindowPos call with FRAMECHANGED, the cached frame keeps the old border
        /// until the window is redrawn for another reason.
        /// </summary>
        public void RemoveChildBorder()
        {
            foreach (Control ctl in Controls)
            {
                if (ctl is MdiClient)
                {
                    int windowLong = GetWindowLong(ctl.Handle, GWL_EXSTYLE);
                    // Clears only that one bit, e.g. 0x0204 becomes 0x0004; all other extended
                    // styles stay as they were.
                    windowLong = windowLong & ~WS_EX_CLIENTEDGE;
                    SetWindowLong(ctl.Handle, GWL_EXSTYLE, windowLong);

                    SetWindowPos(ctl.Handle, IntPtr.Zero, 0, 0, 0, 0,
                        SWP_FRAMECHANGED | SWP_NOACTIVATE | SWP_NOZORDER | SWP_NOOWNERZORDER | SWP_NOMOVE | SWP_NOSIZE);

                    break;
                }
            }
        }
        /// <summary>
        /// Runs for the life of the form, until it is disposed, and is never awaited. Each await
        /// resumes on the UI thread, so the labels can be set directly.
        /// </summary>
        private async Task DoTanggalJam()
        {
            while (!IsDisposed)
            {
                // Reading the clock once per pass keeps the hour, day name and date consistent
                // when a tick crosses midnight.
                DateTime dt = DateTime.Now;
                labelJam.Text = dt.ToString("HH") + ":" + dt.ToString("mm");
                labelHari.Text = dt.ToString("dddd", _cultureInfo);
                labelTanggal.Text = dt.ToString("dd/MM/yyyy");

                // With a one-second wait, a new minute appears on screen at most about a second
                // late.
                await Task.Delay(TimeSpan.FromSeconds(1));
            }
        }
        #endregion

        #region MAIN FORM EVENT
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Globals.UserNamaLengkap must already be set, because ToUpper is called on it.
            LabelNamaUser.Text = Globals.UserNamaLengkap.ToUpper();

            SetPermission();
            // The returned task is discarded, so an exception thrown inside the clock loop stays
            // in that task and never reaches this handler.
            DoTanggalJam();
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_writeLog)
            {
                var logoutTime = DateTime.Now;
                // The same login and logout times used for the duration are also written into the
                // log text.
                string duration = new AppHelper().TimeDuration(Globals.UserLoginTime, logoutTime);

                DebugHelper.EventLog("AUTH", "LOGOUT", "SUCCESS", "[LOGOUT] ID: #" + Globals.UserId + "; " +
                    "Nama: '" + Globals.UserNamaLengkap + "'; Start: '" + Globals.UserLoginTime + "'; End: '" + logoutTime + "'; Duration: '" + duration + "'");
                _writeLog = false;
            }
            // On logout, a new Login window is shown and Application.Exit is skipped.
            if (_isLogout)
            {
                var login = new Login();
                login.Show();
            }
            else if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                // Application.Exit raises FormClosing on this form again; under Mono it does not
                // guard against that, so only the user's close starts it.
                Application.Exit();
            }
        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region ADMIN MENU IN CLICK
        private void SButtonAdminPegawai_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataPegawai data = new DataPegawai { MdiParent = this };
            data.Show();
        }
        private void SButtonAdminOrg_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataOrganisasi data = new DataOrganisasi { MdiParent = this };
            data.Show();
        }
        private void SButtonAdminJenisOrg_Click(object sender, EventArgs e)
        {
            // Opens modally with this form as owner and leaves any open MDI child in place; using
            // disposes the dialog once ShowDialog returns.
            using var jenisOrganisasi = new DataJenisOrganisasi();
            jenisOrganisasi.ShowDialog(this);
        }
        private void SButtonAdminUsulan_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            // One DataRiwayat form serves three lists chosen by JenisRiwayat: "UsulanMasuk",
            // "TerimaUsulan" and "ProsesUsulan". The operator and dinas buttons reuse the last
            // two.
            DataRiwayat data = new DataRiwayat { MdiParent = this, JenisRiwayat = "UsulanMasuk" };
            data.Show();
        }
        private void SButtonAdminHisUsulan_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataRiwayat data = new DataRiwayat { MdiParent = this, JenisRiwayat = "TerimaUsulan" };
            data.Show();
        }
        private void SButtonAdminHisProses_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataRiwayat data = new DataRiwayat { MdiParent = this, JenisRiwayat = "ProsesUsulan" };
            data.Show();
        }
        private void SButtonAdminInfo_Click(object sender, EventArgs e)
        {
        }
        private void SButtonAdminPercakapan_Click(object sender, EventArgs e)
        {
            // A copy of the user resource image is handed over as the avatar; both the copy and
            // the dialog are disposed when ShowDialog returns.
            using var avatar = new Bitmap(Properties.Resources.user);
            using var percakapan = new Percakapan() { IdRoom = 0, IdPic = 0, RoomName = "SiRanboh", AvatarPic = avatar };
            percakapan.ShowDialog();
        }
        #endregion

        #region OPERATOR MENU IN CLICK
        private void SButtonOpOrganisasi_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataOrganisasi data = new DataOrganisasi { MdiParent = this };
            data.Show();
        }
        private void SButtonOpUsulanMasuk_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataUsulan data = new DataUsulan { MdiParent = this };
            data.Show();
        }
        private void SButtonOpHisUsulan_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataRiwayat data = new DataRiwayat { MdiParent = this, JenisRiwayat = "TerimaUsulan" };
            data.Show();
        }
        private void SButtonOpPercakapan_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataPercakapan percakapan = new DataPercakapan { MdiParent = this };
            percakapan.Show();
        }
        #endregion

        #region OPERATOR DINAS MENU IN CLICK
        private void SButtonOpdOrganisasi_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataOrganisasi data = new DataOrganisasi { MdiParent = this };
            data.Show();
        }
        private void SButtonOpdUsulan_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            // DataProses switches on JenisData: "ProsesMasuk" here and "ProsesUsulan" for the next
            // button.
            DataProses data = new DataProses { MdiParent = this, JenisData = "ProsesMasuk" };
            data.Show();
        }
        private void SButtonOpdProses_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataProses data = new DataProses { MdiParent = this, JenisData = "ProsesUsulan" };
            data.Show();
        }
        private void SButtonOpdRiwayat_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataRiwayat data = new DataRiwayat { MdiParent = this, JenisRiwayat = "ProsesUsulan" };
            data.Show();
        }
        private void SButtonOpdPercakapan_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            DataPercakapan percakapan = new DataPercakapan { MdiParent = this };
            percakapan.Show();
        }
        #endregion
        private void SButtonLogout_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes goes on; any other answer keeps the session open. Close then
            // raises FormClosing, which logs the logout and shows Login.
            var konfirmasi = new NotifHelper().MsgBoxQuestion("Ganti pengguna?", "");
            if (konfirmasi != DialogResult.Yes) { return; }
            _isLogout = true;
            Close();
        }
    }
}
