using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace SiRanboh.Tests
{
    /// <summary>
    /// start, sign-in, the ribbon tabs per group, logout.
    /// </summary>
    public class AwalTests : Uji
    {
        [Fact]
        public void Start_MembacaPengaturanDanMelewatiCekUpdateTanpaBaris()
        {
            // GetPengaturan is async, so blocking on it here ensures both globals are filled
            // before the asserts read them.
            PengaturanController.GetPengaturan().GetAwaiter().GetResult();
            Assert.Equal("http://127.0.0.1:8800", Globals.ApiAppBaseUrl);
            Assert.Equal("1,2,3", Globals.AllowedOpd);

            // No update row is inserted in mstbl in this test, so CekUpdate must finish without
            // showing any message.
            new PengaturanController().CekUpdate();
            Layar.Sebentar();
            Assert.Empty(Layar.Pesan);
        }

        [Fact]
        public void CekUpdate_VersiLebihBaruDiberitahukan()
        {
            var feed = Path.GetTempFileName();
            File.WriteAllText(feed, "<item><version>99.0.0.0</version><url>http://127.0.0.1/setup.exe</url></item>");
            // AbsoluteUri turns the temp path into a file: URI, so CekUpdate reads the feed from
            // disk.
            Db.Scalar("INSERT INTO mstbl VALUES ('APP', 'UPDATE', 'URL', @0)", new Uri(feed).AbsoluteUri);

            new PengaturanController().CekUpdate();
            // The notice arrives asynchronously, so this waits for it instead of pausing for a
            // fixed time.
            Layar.Tunggu(() => Layar.Pesan.Count > 0);
            Assert.Contains("99.0.0.0", Layar.Pesan[0]);
            Assert.Contains("wajib", Layar.Pesan[0]);

            // The same version as the running program: nothing to tell.
            File.WriteAllText(feed, $"<item><version>{typeof(PengaturanController).Assembly.GetName().Version}</version><url>x</url></item>");
            new PengaturanController().CekUpdate();
            Layar.Sebentar();
            // Still one message: the one from the first check, because an equal version adds none.
            Assert.Single(Layar.Pesan);
        }

        private static MainForm MasukSebagai(string user, string password)
        {
            var login = new Login();
            login.Show();
            Layar.Cari<RjTextBox>(login, "TextUser").Texts = user;
            Layar.Cari<RjTextBox>(login, "TextPassword").Texts = password;
            Layar.Cari<RjButton>(login, "ButtonMasuk").PerformClick();
            Layar.Sebentar();
            // Null when sign-in is refused. SingleOrDefault also throws if a second MainForm is
            // already open.
            return Application.OpenForms.OfType<MainForm>().SingleOrDefault();
        }

        /// <summary>
        /// The name must match a private field of MainForm exactly; otherwise GetField returns null
        /// and the cast line throws.
        /// </summary>
        private static bool Tab(MainForm main, string nama) =>
            ((ToolStripTabItem)typeof(MainForm).GetField(nama, System.Reflection.BindingFlags.NonPublic |
                                                                 System.Reflection.BindingFlags.Instance).GetValue(main)).Visible;

        [Theory]
        [InlineData(1, true, false, false)]
        [InlineData(2, false, true, false)]
        [InlineData(3, false, false, true)]
        public void Masuk_MenampilkanNamaDanTabSesuaiGrup(int grup, bool admin, bool op, bool dinas)
        {
            Db.Akun("budi", "rahasia", "Budi Santoso", grup);

            var main = MasukSebagai("budi", "rahasia");

            Assert.NotNull(main);
            Assert.Empty(Layar.Pesan);
            // The full name is shown in upper case, whatever case it was stored in.
            Assert.Equal("BUDI SANTOSO", Layar.Cari<Label>(main, "LabelNamaUser").Text);
            Assert.Matches(@"^\d\d:\d\d$", Layar.Cari<Label>(main, "labelJam").Text);
            // Exactly one group tab is visible per group, and toolStripTabItem2 is visible for
            // every group.
            Assert.Equal(new[] { admin, op, dinas, true },
                new[] { Tab(main, "RtsAdmin"), Tab(main, "RtsOperator"), Tab(main, "RtsDinas"), Tab(main, "toolStripTabItem2") });
            Assert.Equal(grup.ToString(), Globals.UserGrup);
            Assert.Equal("SUCCESS", Db.Teks("SELECT status FROM log_event WHERE aksi = 'LOGIN'"));
        }

        [Theory]
        [InlineData("budi", "salah", "Nama pengguna atau kata sandi salah.")]
        [InlineData("", "rahasia", "Masukan nama pengguna dan kata sandi.")]
        [InlineData("tanpa", "rahasia", "Nama pengguna atau kata sandi salah.")]
        public void Masuk_DitolakUntukSandiSalahKosongAtauTanpaPegawai(string user, string password, string pesan)
        {
            Db.Akun("budi", "rahasia", "Budi", 2);
            // An account created with a null group gets the same refusal as a wrong password.
            Db.Akun("tanpa", "rahasia", "Tanpa Pegawai", null);

            Assert.Null(MasukSebagai(user, password));
            Assert.Equal(new[] { pesan }, Layar.Pesan);
        }

        [Fact]
        public void Tutup_JendelaUtamaMengakhiriProgram()
        {
            var main = Layar.BukaMain(Db.Akun("budi", "rahasia", "Budi", 2), "Budi", "2");
            var lain = new Login();
            lain.Show();

            // Closing the main window must also dispose the other open Login form, leaving no open
            // forms.
            main.Close();
            Layar.Sebentar();

            Assert.True(lain.IsDisposed);
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void Keluar_KembaliKeLoginDanMencatatDurasi()
        {
            Db.Akun("budi", "rahasia", "Budi", 2);
            var main = MasukSebagai("budi", "rahasia");

            // Answering No keeps the main form open. Both questions are still recorded, as the
            // check below expects.
            Layar.Jawaban = DialogResult.No;
            Layar.Klik(main, "SButtonLogout");
            Assert.False(main.IsDisposed);

            Layar.Jawaban = DialogResult.Yes;
            Layar.Klik(main, "SButtonLogout");

            Assert.Equal(new[] { "Ganti pengguna?", "Ganti pengguna?" }, Layar.Pesan);
            Assert.True(main.IsDisposed);
            Assert.Single(Application.OpenForms.OfType<Login>());
            Assert.Matches(@"Duration: '\d\d:\d\d:\d\d'", Db.Teks("SELECT ket FROM log_event WHERE aksi = 'LOGOUT'"));
        }
    }
}
