/*
 * Drives the organisation screens end to end. Each test either opens MainForm through a group's
 * menu button or shows a form directly. It then acts on the Syncfusion grid or the attachment list
 * and checks what is displayed, alongside SQL reads of the same rows. The constructor seeds one
 * organisation whose id, _org, keys both its organisasi_files rows and the Rest.Taruh paths, so
 * the always-true row selection picks that single record. The SPBU case calls OrganisasiController
 * directly and reads the spbu table after each call.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views;
using id.go.torlator.siranboh.Views.Admin;
using id.go.torlator.siranboh.Views.Common;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

namespace SiRanboh.Tests
{
    /// <summary>
    /// Data Organisasi, its documents, and the SPBU calls.
    /// </summary>
    public class OrganisasiTests : Uji
    {
        /// <summary>
        /// Set by Buka and kept so the main window's panels can be inspected while the child form
        /// is open.
        /// </summary>
        private MainForm _main;
        private int _org;

        public OrganisasiTests()
        {
            // The jenis_org id is passed as @0, so the organisation row refers to an existing
            // jenis_org row.
            var jenis = Db.Id("INSERT INTO jenis_org (nama_jenis) VALUES ('KOPERASI')");
            // The returned id is kept in _org; attachment rows and the server paths under
            // organisasi/{_org}/normal/ must use it to belong to this organisation.
            _org = Db.Id("INSERT INTO organisasi (nama_org, jenis_id, alamat, pic, no_telp, no_rek, foto_lokasi, gps_lat)" +
                         " VALUES ('KOPERASI MAJU', @0, 'JL. MAWAR 1', 'ANI', '0812', '123', 'foto.png', 1.5)", jenis);
            Rest.Pakai();
        }

        private DataOrganisasi Buka(string grup, string tombol)
        {
            // grup is a digit string: it is parsed for the account ("2" becomes 2) and passed
            // unchanged as the tab to open, so the two stay in step.
            _main = Layar.BukaMain(Db.Akun("op", "x", "Operator Satu", int.Parse(grup)), "Operator Satu", grup);
            Layar.Klik(_main, tombol);
            // Single throws unless the menu button opened exactly one DataOrganisasi child, so a
            // missing form or a duplicate copy both fail here.
            var form = _main.MdiChildren.OfType<DataOrganisasi>().Single();
            // Returning before the grid is visible would let callers read a grid that has not
            // loaded yet.
            Layar.Tunggu(() => Grid(form).Visible);
            return form;
        }

        private static GridGroupingControl Grid(Form form) => Layar.Cari<GridGroupingControl>(form, "DataGGC");

        [Theory]
        [InlineData("1", "SButtonAdminOrg")]
        [InlineData("2", "SButtonOpOrganisasi")]
        [InlineData("3", "SButtonOpdOrganisasi")]
        public void Buka_DariTiapTabMenampilkanOrganisasiTanpaKolomTersembunyi(string grup, string tombol)
        {
            var form = Buka(grup, tombol);

            // PanelMain of the main window must be hidden while the MDI child is open.
            Assert.False(Layar.Cari<Panel>(_main, "PanelMain").Visible);
            Assert.Equal(new[] { "KOPERASI MAJU" }, Layar.Kolom(Grid(form), "Organisasi"));
            // The exact ordered list proves that no id or other helper column is displayed.
            Assert.Equal(new[] { "Organisasi", "Jenis", "Alamat", "PIC", "No Telp", "No Rekening", "Status" },
                Layar.KolomTampil(Grid(form)));
        }

        [Theory]
        [InlineData("ButtonTerima", DialogResult.Yes, "A", "Terima dan verifikasi organisasi a/n 'KOPERASI MAJU' ini?")]
        [InlineData("ButtonTolak", DialogResult.Yes, "B", "Tolak organisasi a/n 'KOPERASI MAJU' ini?")]
        [InlineData("ButtonTerima", DialogResult.No, "N", "Terima dan verifikasi organisasi a/n 'KOPERASI MAJU' ini?")]
        public void Proses_MenerimaAtauMenolakSetelahKonfirmasi(string tombol, DialogResult jawaban, string flg, string tanya)
        {
            var form = Buka("2", "SButtonOpOrganisasi");
            // With one seeded organisation, the always-true predicate selects its single row.
            Layar.PilihBaris(Grid(form), r => true);

            // The answer is set before the click; in the third case No leaves flg at N and the
            // grid at BARU, yet the same question must still appear once.
            Layar.Jawaban = jawaban;
            Layar.Cari<RjButton>(form, tombol).PerformClick();
            Layar.Sebentar();

            Assert.Equal(tanya, Layar.Pesan.Single());
            Assert.Equal(flg, Db.Teks("SELECT flg FROM organisasi"));
            // flg maps to the status text as N to BARU, A to DITERIMA and otherwise DITOLAK, so
            // the grid must refresh after the update.
            Assert.Equal(flg == "N" ? "BARU" : flg == "A" ? "DITERIMA" : "DITOLAK", Layar.Kolom(Grid(form), "Status").Single());
            // A log_event entry naming the acting operator is checked only when the status
            // actually changed.
            if (flg != "N")
                Assert.Contains("Operator Satu", Db.Teks("SELECT ket FROM log_event WHERE modul = 'ORGANISASI'"));
        }

        [Fact]
        public void Dokumen_TampilSebagaiIkonMenurutEkstensi()
        {
            // ext is stored in mixed case ('XLSX') to show that icon choice ignores case; zip is a
            // type with no icon.
            Db.Scalar("INSERT INTO organisasi_files (org_id, judul, nama_file, ext) VALUES" +
                      " (@0, 'AKTA', 'akta.pdf', 'pdf'), (@0, 'RAB', 'rab.xlsx', 'XLSX'), (@0, 'SURAT', 's.docx', 'docx')," +
                      " (@0, 'FOTO', 'f.jpg', 'jpg'), (@0, 'LAIN', 'x.zip', 'zip')", _org);
            var form = Buka("1", "SButtonAdminOrg");
            Layar.PilihBaris(Grid(form), r => true);
            // Filled inside the dialog callback; if the dialog never appears it stays null and the
            // final Equal fails.
            string[] item = null;
            Layar.Dialog = dialog =>
            {
                var list = Layar.Cari<ListView>(dialog, "ListViewFiles");
                item = list.Items.Cast<ListViewItem>().Select(i => $"{i.Text}:{i.Tag}:{i.ImageIndex}").ToArray();
                Assert.True(list.Visible);
                // Four images back the four known types; ImageIndex -1 for zip means no image is
                // drawn.
                Assert.Equal(4, list.LargeImageList.Images.Count);
                dialog.Close();
            };

            Layar.Cari<RjButton>(form, "ButtonDokumen").PerformClick();

            // Each entry is '#' plus judul, then nama_file as Tag, then the icon index: pdf 0,
            // xlsx 1, docx 2, jpg 3, anything else -1, in insert order.
            Assert.Equal(new[] { "#AKTA:akta.pdf:0", "#RAB:rab.xlsx:1", "#SURAT:s.docx:2", "#FOTO:f.jpg:3", "#LAIN:x.zip:-1" }, item);
        }

        /// <summary>
        /// Shows DataLampiran for a single attachment named file and selects it, so the
        /// context-menu commands have a target. Callers either put a matching server file first or,
        /// for the missing-file case, do not.
        /// </summary>
        private DataLampiran Lampiran(string file = "akta.pdf")
        {
            Db.Scalar("INSERT INTO organisasi_files (org_id, judul, nama_file, ext) VALUES (@0, 'AKTA', @1, 'pdf')", _org, file);
            var form = new DataLampiran { JenisData = "2", IdData = _org };
            form.Show();
            Layar.Sebentar();
            var list = Layar.Cari<ListView>(form, "ListViewFiles");
            list.Items[0].Selected = true;
            return form;
        }

        /// <summary>
        /// _tempFolder is private, so reflection reads it; if the field is renamed, GetField
        /// returns null and the GetValue call throws NullReferenceException.
        /// </summary>
        private static string FolderSementara(DataLampiran form) =>
            (string)typeof(DataLampiran).GetField("_tempFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void Dokumen_TidakAdaLampiran()
        {
            // No organisasi_files rows exist for _org here, so the list stays hidden and the label
            // reports the absence.
            var form = new DataLampiran { JenisData = "2", IdData = _org };
            form.Show();
            Layar.Sebentar();

            Assert.False(Layar.Cari<ListView>(form, "ListViewFiles").Visible);
            Assert.Equal("Tidak ada lampiran", Layar.Cari<Label>(form, "label3").Text);
        }

        [Fact]
        public void Buka_MengunduhKeFolderSementaraDanMenghapusnyaSaatTutup()
        {
            Rest.Taruh($"organisasi/{_org}/normal/akta.pdf", "isi akta");
            var form = Lampiran();
            var file = Path.Combine(FolderSementara(form), "akta.pdf");

            // Opening it then goes to the system's program for .pdf files.
            Layar.Klik(form, "TsmBukaFile");
            // The download may finish after the click returns, hence the wait before reading the
            // file.
            Layar.Tunggu(() => File.Exists(file));
            Assert.Equal("isi akta", File.ReadAllText(file));

            form.Close();
            // The field is read again after Close, and the folder it names must be gone.
            Assert.False(Directory.Exists(FolderSementara(form)));
        }

        [Fact]
        public void Simpan_MenyalinKeTempatPilihanPengguna()
        {
            Rest.Taruh($"organisasi/{_org}/normal/akta.pdf", "isi akta");
            // A random file name under the temp folder keeps separate runs from colliding.
            var tujuan = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            var form = Lampiran();
            // The save-as dialog is answered with tujuan in place of user input.
            Layar.Dialog = dialog => Rest.SimpanSebagai(dialog, tujuan);

            Layar.Klik(form, "TsmDownloadFile");

            Layar.Tunggu(() => File.Exists(tujuan));
            Assert.Equal("isi akta", File.ReadAllText(tujuan));
        }

        [Fact]
        public void Buka_FileYangTidakAdaDiServerMemberiPesanTanpaMenulis()
        {
            // hilang.pdf has a row but no server file, so the download fails.
            var form = Lampiran("hilang.pdf");

            Layar.Klik(form, "TsmBukaFile");
            Layar.Tunggu(() => Layar.Pesan.Count > 0);

            Assert.Equal(new[] { "Gagal download file organisasi." }, Layar.Pesan);
            // On failure nothing may be written to the temporary folder.
            Assert.False(File.Exists(Path.Combine(FolderSementara(form), "hilang.pdf")));
        }

        [Fact]
        public void Spbu_SimpanBaruDuplikatUbahDanHapusHanyaFlagN()
        {
            var c = new OrganisasiController();
            var form = new Form();

            // The first save of number 54.1 (false, so a new record) succeeds. The second, with
            // the same number but other details, is refused as a duplicate.
            Assert.True(c.SimpanDataSpbu(false, "54.1", "SPBU A", "JL. A", "BUDI", "01", 1.5, 2.5, 0, form).Result);
            Assert.False(c.SimpanDataSpbu(false, "54.1", "SPBU B", "JL. B", "ANI", "02", 0, 0, 0, form).Result);
            Assert.Equal("Data SPBU sudah ada.", Layar.Pesan[0]);

            // Only one spbu row exists, so this reads the saved record's id.
            var id = Db.Id("SELECT spbu_id FROM spbu");
            // true with that id edits the record in place: the values change and the row count
            // stays 1.
            Assert.True(c.SimpanDataSpbu(true, "54.1", "SPBU BARU", "JL. C", "BUDI", "03", 3, 4, id, form).Result);
            Assert.Equal("SPBU BARU|JL. C|3|4", Db.Teks("SELECT CONCAT_WS('|', nama_spbu, alamat, gps_lat, gps_lng) FROM spbu"));
            Assert.Equal(1, Db.Id("SELECT COUNT(*) FROM spbu"));

            // A row with flg 'A' cannot be deleted, while the row saved through the controller
            // can, leaving only 54.2.
            var lain = Db.Id("INSERT INTO spbu (no_spbu, flg) VALUES ('54.2', 'A')");
            Assert.False(c.HapusDataSpbu(lain, "SPBU LAIN", form).Result);
            Assert.True(c.HapusDataSpbu(id, "SPBU BARU", form).Result);
            Assert.Equal("54.2", Db.Teks("SELECT GROUP_CONCAT(no_spbu) FROM spbu"));
        }
    }
}
