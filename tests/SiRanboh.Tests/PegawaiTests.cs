/*
 * Exercises the Data Pegawai form from the main window. Buka signs in as an admin with group 0 and
 * opens the form from its menu button. Tests then work through combo boxes, buttons and the grid,
 * while SQL reads check the pegawai, users and log_event tables. One test also signs the newly
 * granted user in through Login to show the group takes effect.
 */
using System.Linq;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views;
using id.go.torlator.siranboh.Views.Admin;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

namespace SiRanboh.Tests
{
    /// <summary>
    /// Admin > Data Pegawai.
    /// </summary>
    public class PegawaiTests : Uji
    {
        private MainForm _main;

        private DataPegawai Buka()
        {
            var admin = Db.Akun("admin", "rahasia", "Admin", 0);
            _main = Layar.BukaMain(admin, "Admin", "0");
            Layar.Klik(_main, "SButtonAdminPegawai");
            // Single fails if the button opened no DataPegawai child or more than one.
            return _main.MdiChildren.OfType<DataPegawai>().Single();
        }

        private static GridGroupingControl Grid(Form form) => Layar.Cari<GridGroupingControl>(form, "DataGGC");

        [Fact]
        public void Buka_DiDalamJendelaUtamaDenganTotal()
        {
            Db.Akun("budi", "x", "Budi", 2);
            var form = Buka();
            Layar.Tunggu(() => Grid(form).Visible);

            Assert.False(Layar.Cari<Panel>(_main, "PanelMain").Visible);
            // Two accounts exist, the admin and the one created above, so both names and a header
            // total of 2 are expected.
            Assert.Equal(new[] { "Admin", "Budi" }, Layar.Kolom(Grid(form), "Nama"));
            // The id columns may exist in the data but must not be displayed.
            Assert.DoesNotContain("user_id", Layar.KolomTampil(Grid(form)));
            Assert.DoesNotContain("row_id", Layar.KolomTampil(Grid(form)));
            Assert.StartsWith("Data Pengguna [ Total: 2 ]", Grid(form).GridGroupDropArea.DragColumnHeaderText);

            form.Close();
            // Closing the child form brings PanelMain back.
            Assert.True(Layar.Cari<Panel>(_main, "PanelMain").Visible);
        }

        [Fact]
        public void Tambah_AkunDenganGrupLaluBisaMasukDenganTabGrupItu()
        {
            // This account is created with a null group, so it is not yet a pegawai and can be
            // added.
            Db.Akun("dinas", "sandi", "Dina", null, 1);
            var form = Buka();
            Layar.Sebentar();
            var akun = Layar.Cari<ComboBox>(form, "ComboUser");
            akun.SelectedIndex = akun.FindStringExact("Dina");
            // Index 3 is stored as grup '3', which the later query checks.
            Layar.Cari<ComboBox>(form, "ComboGrup").SelectedIndex = 3;
            Layar.Cari<RjButton>(form, "ButtonTambah").PerformClick();
            Layar.Sebentar();

            Assert.Equal(new[] { "Admin", "Dina" }, Layar.Kolom(Grid(form), "Nama"));
            Assert.Equal("3", Db.Teks("SELECT grup FROM pegawai p JOIN users u USING (user_id) WHERE u.user_name = 'dinas'"));
            Assert.Contains("Dina", Db.Teks("SELECT ket FROM log_event WHERE modul = 'PENGGUNA'"));

            // The new user signs in and sees the Operator Dinas tab.
            var login = new Login();
            // Signing in with the new credentials must set Globals.UserGrup to the granted group
            // and open a second MainForm beside _main.
            login.Show();
            Layar.Cari<RjTextBox>(login, "TextUser").Texts = "dinas";
            Layar.Cari<RjTextBox>(login, "TextPassword").Texts = "sandi";
            Layar.Cari<RjButton>(login, "ButtonMasuk").PerformClick();
            Layar.Sebentar();
            Assert.Equal("3", id.go.torlator.siranboh.Helpers.Globals.UserGrup);
            Assert.Single(Application.OpenForms.OfType<MainForm>().Where(m => m != _main));
        }

        [Fact]
        public void Tambah_AkunYangSudahPegawaiDitolak()
        {
            var form = Buka();
            Layar.Sebentar();
            // With only the admin present, the first entry is already a pegawai, so adding it is
            // refused and the count stays 1.
            Layar.Cari<ComboBox>(form, "ComboUser").SelectedIndex = 0;
            Layar.Cari<RjButton>(form, "ButtonTambah").PerformClick();
            Layar.Sebentar();

            Assert.Equal(new[] { "Data pegawai sudah ada." }, Layar.Pesan);
            Assert.Equal(1, Db.Id("SELECT COUNT(*) FROM pegawai"));
        }

        [Theory]
        [InlineData(DialogResult.Yes, new[] { "Admin" })]
        [InlineData(DialogResult.No, new[] { "Admin", "Budi" })]
        public void Hapus_PenggunaTerpilihSetelahKonfirmasi(DialogResult jawaban, string[] sisa)
        {
            Db.Akun("budi", "x", "Budi", 2);
            var form = Buka();
            Layar.Tunggu(() => Grid(form).Visible);
            // The row is picked by its Nama cell so the non-admin account is the one deleted.
            Layar.PilihBaris(Grid(form), r => r.Cells["Nama"].Value.ToString() == "Budi");

            Layar.Jawaban = jawaban;
            Layar.Cari<RjButton>(form, "ButtonHapus").PerformClick();
            Layar.Sebentar();

            Assert.Equal("Hapus data pengguna 'Budi'?", Layar.Pesan.Single());
            Assert.Equal(sisa, Layar.Kolom(Grid(form), "Nama"));
            // Yes removes the selected row from both grid and table, leaving one; No keeps both.
            Assert.Equal(sisa.Length, Db.Id("SELECT COUNT(*) FROM pegawai"));
        }
    }
}
