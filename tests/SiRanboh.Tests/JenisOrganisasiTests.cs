using System.Linq;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views.Admin;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace SiRanboh.Tests
{
    /// <summary>
    /// Admin > Jenis Organisasi.
    /// </summary>
    public class JenisOrganisasiTests : Uji
    {
        private static DataJenisOrganisasi Buka()
        {
            var form = new DataJenisOrganisasi();
            form.Show();
            Layar.Sebentar();
            return form;
        }

        private static GridGroupingControl Grid(Form form) => Layar.Cari<GridGroupingControl>(form, "DataGGC");

        [Fact]
        public void Dialog_DariMenuAdminMenampilkanJenisUrutNama()
        {
            // Inserted as YAYASAN, KOPERASI but expected in reverse order, so the grid must sort
            // by name.
            Db.Scalar("INSERT INTO jenis_org (nama_jenis, ket) VALUES ('YAYASAN', 'x'), ('KOPERASI', NULL)");
            var main = Layar.BukaMain(1, "Admin", "1");
            string[] nama = null, kolom = null;
            // The values are captured inside the callback and the form is closed there, before the
            // asserts after Klik read them.
            Layar.Dialog = form =>
            {
                Layar.Sebentar();
                nama = Layar.Kolom(Grid(form), "Jenis").ToArray();
                kolom = Layar.KolomTampil(Grid(form)).ToArray();
                form.Close();
            };

            Layar.Klik(main, "SButtonAdminJenisOrg");

            Assert.Equal(new[] { "KOPERASI", "YAYASAN" }, nama);
            // Only these two headers are visible; the other columns must stay hidden.
            Assert.Equal(new[] { "Jenis", "Keterangan" }, kolom);
        }

        [Fact]
        public void Dialog_TanpaJenisGridTersembunyi()
        {
            // With no rows in jenis_org, the grid stays hidden.
            Assert.False(Grid(Buka()).Visible);
        }

        [Fact]
        public void Tambah_MenyimpanDenganFlagNDanMengosongkanNama()
        {
            var form = Buka();
            Layar.Cari<TextBoxExt>(form, "TextNama").Text = "YAYASAN";
            Layar.Cari<TextBoxExt>(form, "TextKet").Text = "SOSIAL";
            Layar.Cari<RjButton>(form, "ButtonTambah").PerformClick();
            // The grid becomes visible only once a row exists, so this waits for the save to land.
            Layar.Tunggu(() => Grid(form).Visible);

            // New rows get flg N, which is the only flag that later allows deletion.
            Assert.Equal("YAYASAN|SOSIAL|N", Db.Teks("SELECT CONCAT_WS('|', nama_jenis, ket, flg) FROM jenis_org"));
            Assert.Equal(new[] { "YAYASAN" }, Layar.Kolom(Grid(form), "Jenis"));
            Assert.Equal("", Layar.Cari<TextBoxExt>(form, "TextNama").Text);
        }

        [Theory]
        [InlineData("", "Masukan nama layanan.")]
        [InlineData("KOPERASI", "Data jenis organisasi sudah ada.")]
        public void Tambah_NamaKosongAtauSudahAdaDitolak(string nama, string pesan)
        {
            Db.Scalar("INSERT INTO jenis_org (nama_jenis) VALUES ('KOPERASI')");
            var form = Buka();
            Layar.Cari<TextBoxExt>(form, "TextNama").Text = nama;
            Layar.Cari<RjButton>(form, "ButtonTambah").PerformClick();
            Layar.Sebentar();

            Assert.Equal(new[] { pesan }, Layar.Pesan);
            // Both refusals leave the single seeded row in place.
            Assert.Equal(1, Db.Id("SELECT COUNT(*) FROM jenis_org"));
        }

        [Theory]
        [InlineData("kop", new[] { "KOPERASI" })]
        [InlineData("50%", new[] { "DANA 50%" })]
        [InlineData("'S", new[] { "RUMAH 'SEHAT'" })]
        public void Cari_MenyaringNamaDenganKarakterKhususSebagaiTeks(string cari, string[] hasil)
        {
            // DANA 500 must not match "50%", so % is taken as text. "kop" matching KOPERASI shows
            // the search ignores case.
            Db.Scalar("INSERT INTO jenis_org (nama_jenis) VALUES ('KOPERASI'), ('DANA 50%'), ('DANA 500'), ('RUMAH ''SEHAT''')");
            var form = Buka();

            Layar.Cari<RjTextBox>(form, "TextCari").Texts = cari;
            Layar.Sebentar();

            Assert.Equal(hasil, Layar.Kolom(Grid(form), "Jenis"));
        }

        [Theory]
        [InlineData("N", DialogResult.Yes, 0)]
        [InlineData("N", DialogResult.No, 1)]
        public void Hapus_BertanyaDanMenghapusHanyaJikaYa(string flg, DialogResult jawaban, int sisa)
        {
            // Only rows with flg N can be deleted, and only after a Yes answer.
            Db.Scalar("INSERT INTO jenis_org (nama_jenis, flg) VALUES ('KOPERASI', @0)", flg);
            var form = Buka();
            Layar.PilihBaris(Grid(form), r => true);
            var hapus = Layar.Cari<RjButton>(form, "ButtonHapus");
            Assert.True(hapus.Enabled);

            Layar.Jawaban = jawaban;
            hapus.PerformClick();
            Layar.Sebentar();

            Assert.Equal("Hapus data jenis organisasi 'KOPERASI'?", Layar.Pesan.First());
            Assert.Equal(sisa, Db.Id("SELECT COUNT(*) FROM jenis_org"));
        }

        [Fact]
        public void Hapus_JenisBerflagLainTidakBisaDihapus()
        {
            // A row with flg A gets a disabled delete button.
            var id = Db.Id("INSERT INTO jenis_org (nama_jenis, flg) VALUES ('KOPERASI', 'A')");
            var form = Buka();
            Layar.PilihBaris(Grid(form), r => true);
            Assert.False(Layar.Cari<RjButton>(form, "ButtonHapus").Enabled);

            // The delete's own flag condition holds even when it is reached.
            var hasil = new id.go.torlator.siranboh.Controllers.OrganisasiController().HapusJenisOrganisasi(id, "KOPERASI", form).Result;
            Assert.False(hasil);
            Assert.Equal(1, Db.Id("SELECT COUNT(*) FROM jenis_org"));
        }
    }
}
