/*
 * Follows a usulan through its stages. It arrives in the incoming list with status N, is forwarded
 * to an allowed OPD (T), processed by that OPD (P) or rejected (B), and also appears in the admin
 * history views and attachments. The constructor seeds three OPDs, one organisation and
 * Globals.AllowedOpd, and Usulan inserts a row in a chosen status. Most tests open a list through
 * a menu button and react to each window in Layar.Dialog, switching on its type where one dialog
 * opens the next. Others show a detail form or call UsulanController directly, then read the
 * usulan row back through SQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views;
using id.go.torlator.siranboh.Views.Common;
using id.go.torlator.siranboh.Views.Operator;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace SiRanboh.Tests
{
    /// <summary>
    /// proposals from arrival through forwarding, processing, rejection and history.
    /// </summary>
    public class UsulanTests : Uji
    {
        private readonly int _org;
        private MainForm _main;

        public UsulanTests()
        {
            // Inserted in this order, the OPDs get ids 1, 2 and 3, which AllowedOpd '1,3' and the
            // opd_id checks rely on.
            Db.Scalar("INSERT INTO opd (nama_opd) VALUES ('DINAS SOSIAL'), ('DINAS PENDIDIKAN'), ('DINAS KESEHATAN')");
            _org = Db.Id("INSERT INTO organisasi (nama_org, alamat, pic, no_telp, foto_lokasi)" +
                         " VALUES ('KOPERASI MAJU', 'JL. MAWAR 1', 'ANI', '0812', 'foto.png')");
            Rest.Pakai();
            // Only OPDs 1 and 3 may be offered when forwarding; one case clears this so that none
            // are offered.
            Globals.AllowedOpd = "1,3";
        }

        /// <summary>
        /// Every row shares the same organisation, time, total 1500000 and account number; ket
        /// tells rows apart, and opd_id stays null unless given.
        /// </summary>
        private int Usulan(string status, string ket, int? opd = null) =>
            Db.Id("INSERT INTO usulan (org_id, pic_id, nama_pic, tanggal, total, ket, no_rek, status, opd_id)" +
                  " VALUES (@0, 7, 'ANI', '2026-12-01 10:00:00', 1500000, @1, '123-456', @2, @3)", _org, ket, status, opd);

        private DataUsulan Buka(int grup, string tombol, int? opd = null)
        {
            // The account gets the group and, for OPD staff, an opd; the group is passed to
            // BukaMain as text, so 2 opens tab '2'.
            _main = Layar.BukaMain(Db.Akun("user", "x", "Petugas", grup, opd), "Petugas", grup.ToString());
            Layar.Klik(_main, tombol);
            var form = _main.MdiChildren.OfType<DataUsulan>().Single();
            Layar.Sebentar();
            return form;
        }

        private static GridGroupingControl Grid(Form form) => Layar.Cari<GridGroupingControl>(form, "DataGGC");

        /// <summary>
        /// A hidden grid counts as an empty list, because the grid hides once its last row leaves.
        /// </summary>
        private static string[] Daftar(Form form) =>
            Grid(form).Visible ? Layar.Kolom(Grid(form), "Keterangan").ToArray() : new string[0];

        /// <summary>
        /// Selects the row by its Keterangan and opens it; the caller's Layar.Dialog handles
        /// whatever window follows.
        /// </summary>
        private static void Buka(Form daftar, string ket)
        {
            Layar.PilihBaris(Grid(daftar), r => r.Cells["Keterangan"].Value.ToString() == ket);
            Layar.Cari<RjButton>(daftar, "ButtonBuka").PerformClick();
        }

        [Fact]
        public void UsulanMasuk_MembukaDetailDenganFotoOrganisasi()
        {
            // Only the N row belongs in the incoming list; the forwarded T row must be left out.
            Usulan("N", "BANTUAN ALAT");
            Usulan("T", "SUDAH DITERUSKAN", 1);
            Rest.Taruh($"organisasi/{_org}/normal/foto.png");
            var form = Buka(2, "SButtonOpUsulanMasuk");
            Assert.False(Layar.Cari<Panel>(_main, "PanelMain").Visible);
            Assert.Equal(new[] { "BANTUAN ALAT" }, Daftar(form));
            string[] label = null;
            System.Drawing.Size foto = default;
            Layar.Dialog = dialog =>
            {
                Layar.Tunggu(() => Layar.Cari<PictureBox>(dialog, "PictureProfil").Image != null);
                label = new[] { "LabelNama", "LabelPemohon", "LabelNoTelp", "LabelAlamat", "LabelTotal", "LabelNoRek", "LabelKet" }
                    .Select(n => Layar.Cari<Label>(dialog, n).Text).ToArray();
                foto = Layar.Cari<PictureBox>(dialog, "PictureProfil").Image.Size;
                Assert.Contains("2026", Layar.Cari<Label>(dialog, "LabelTanggal").Text);
                // Group 2 may act on the proposal, so ButtonProses is enabled.
                Assert.True(Layar.Cari<RjButton>(dialog, "ButtonProses").Enabled);
                dialog.Close();
            };

            Buka(form, "BANTUAN ALAT");

            // The expected total uses the current culture's N0 format, so it matches the label
            // whatever thousands separator applies.
            Assert.Equal(new[] { "KOPERASI MAJU", "ANI", "0812", "JL. MAWAR 1", $"Rp. {1500000:N0}", "123-456", "BANTUAN ALAT" }, label);
            Assert.Equal(new System.Drawing.Size(3, 2), foto);
        }

        [Fact]
        public void Detail_TanpaFotoDiServerMemakaiGambarKosong()
        {
            // FotoLokasi names a file never put on the server, so the photo download fails.
            var proses = new ProsesUsulan { Posisi = "1", IdUsulan = Usulan("N", "A"), IdOrganisasi = _org, FotoLokasi = "tidak-ada.png" };
            Db.Masuk(1, "Petugas", "4");
            proses.Show();
            Layar.Tunggu(() => Layar.Cari<PictureBox>(proses, "PictureProfil").Image != null);

            // A missing photo still yields an image, recognised here by its 32x32 size.
            Assert.Equal(new System.Drawing.Size(32, 32), Layar.Cari<PictureBox>(proses, "PictureProfil").Image.Size);
            // Group 4 may only read.
            Assert.False(Layar.Cari<RjButton>(proses, "ButtonProses").Enabled);
            Assert.False(Layar.Cari<RjButton>(proses, "ButtonTolak").Enabled);
        }

        [Fact]
        public void Proses_MeneruskanKeOpdYangDiizinkanLaluHilangDariDaftar()
        {
            var id = Usulan("N", "BANTUAN ALAT");
            var form = Buka(2, "SButtonOpUsulanMasuk");
            string[] opd = null;
            Layar.Dialog = dialog =>
            {
                // ProsesUsulan opens TerimaUsulan, so the same callback handles both, one per
                // type.
                switch (dialog)
                {
                    case ProsesUsulan proses:
                        Layar.Tunggu(() => Layar.Cari<PictureBox>(proses, "PictureProfil").Image != null);
                        Layar.Cari<RjButton>(proses, "ButtonProses").PerformClick();
                        break;
                    case TerimaUsulan terima:
                        var combo = Layar.Cari<ComboBox>(terima, "ComboOpd");
                        Layar.Tunggu(() => combo.Items.Count > 0);
                        // Combo items are DataRowView rows, and their nama column holds the
                        // displayed OPD name.
                        opd = combo.Items.Cast<System.Data.DataRowView>().Select(r => r["nama"].ToString()).ToArray();
                        combo.SelectedIndex = combo.FindStringExact("DINAS SOSIAL");
                        Layar.Cari<RjButton>(terima, "ButtonSimpan").PerformClick();
                        break;
                }
            };

            Buka(form, "BANTUAN ALAT");
            Layar.Tunggu(() => !Grid(form).Visible);

            // Only the allowed OPDs 1 and 3 appear, in name order; DINAS PENDIDIKAN, id 2, is
            // excluded.
            Assert.Equal(new[] { "DINAS KESEHATAN", "DINAS SOSIAL" }, opd);
            // Choosing DINAS SOSIAL stores status T with opd_id 1.
            Assert.Equal("T|1", Db.Teks("SELECT CONCAT_WS('|', status, opd_id) FROM usulan WHERE usulan_id = @0", id));
            // The TERIMA log entry must mention the usulan id in the '#id' form.
            Assert.Contains($"ID: #{id}", Db.Teks("SELECT ket FROM log_event WHERE modul = 'USULAN' AND aksi = 'TERIMA'"));
            // The detail form must have closed itself after forwarding.
            Assert.Empty(Application.OpenForms.OfType<ProsesUsulan>());
        }

        /// <summary>
        /// Keeps what an async void handler throws; Mono's message loop would drop it silently.
        /// </summary>
        private sealed class KonteksCatat : SynchronizationContext
        {
            /// <summary>
            /// _ui is read from Current when the instance is created, so it must be constructed
            /// while the UI context is still current, before SetSynchronizationContext installs it.
            /// Post then forwards every callback there inside a try/catch, keeping the last
            /// exception in Galat.
            /// </summary>
            private readonly SynchronizationContext _ui = Current;
            public Exception Galat;

            public override void Post(SendOrPostCallback d, object state) =>
                _ui.Post(s => { try { d(s); } catch (Exception ex) { Galat = ex; } }, state);
        }

        [Fact]
        public void Proses_TanpaOpdDipilihTidakMeneruskan()
        {
            var id = Usulan("N", "BANTUAN ALAT");
            // An empty AllowedOpd leaves nothing to choose, so saving must do nothing and throw
            // nothing.
            Globals.AllowedOpd = "";
            Db.Masuk(1, "Petugas", "2");
            var terima = new TerimaUsulan { IdUsulan = id };
            terima.Show();
            Layar.Sebentar();
            var ui = SynchronizationContext.Current;
            var konteks = new KonteksCatat();
            // Installed only around the click so continuations posted by the async handler pass
            // through the catcher.
            SynchronizationContext.SetSynchronizationContext(konteks);

            Layar.Cari<RjButton>(terima, "ButtonSimpan").PerformClick();
            Layar.Sebentar();
            // The original context is restored before the assertions so later code runs on it
            // again.
            SynchronizationContext.SetSynchronizationContext(ui);

            // No exception from the async handler, the form still open and status still N together
            // show the save was skipped.
            Assert.Null(konteks.Galat);
            Assert.False(terima.IsDisposed);
            Assert.Equal("N", Db.Teks("SELECT status FROM usulan WHERE usulan_id = @0", id));
        }

        [Fact]
        public void Tolak_DenganAlasanMenolakDanTanpaAlasanDitolak()
        {
            var id = Usulan("N", "BANTUAN ALAT");
            Db.Masuk(1, "Petugas", "2");
            var tolak = new TolakUsulan { Posisi = "2", IdUsulan = id, NamaOrganisasi = "KOPERASI MAJU", NamaPic = "ANI" };
            tolak.Show();
            Layar.Sebentar();

            // Saving with an empty reason is refused with a message and leaves status N.
            Layar.Cari<RjButton>(tolak, "ButtonSimpan").PerformClick();
            Layar.Sebentar();
            Assert.Equal(new[] { "Masukan alasan penolakan." }, Layar.Pesan);
            Assert.Equal("N", Db.Teks("SELECT status FROM usulan"));

            Layar.Cari<TextBoxExt>(tolak, "TextAlasan").Text = "BERKAS TIDAK LENGKAP";
            Layar.Cari<RjButton>(tolak, "ButtonSimpan").PerformClick();
            // With a reason the form closes itself; IsDataSaved and the stored status B with the
            // reason confirm the save.
            Layar.Tunggu(() => tolak.IsDisposed);

            Assert.True(tolak.IsDataSaved);
            Assert.Equal("B|BERKAS TIDAK LENGKAP", Db.Teks("SELECT CONCAT_WS('|', status, alasan_tolak) FROM usulan"));
        }

        [Fact]
        public void Tolak_DariDetailMenutupDetailDanMemperbaruiDaftar()
        {
            Usulan("N", "BANTUAN ALAT");
            var form = Buka(2, "SButtonOpUsulanMasuk");
            Layar.Dialog = dialog =>
            {
                switch (dialog)
                {
                    // Here the detail's reject button leads to TolakUsulan, which the second case
                    // fills and saves.
                    case ProsesUsulan proses:
                        Layar.Tunggu(() => Layar.Cari<PictureBox>(proses, "PictureProfil").Image != null);
                        Layar.Cari<RjButton>(proses, "ButtonTolak").PerformClick();
                        break;
                    case TolakUsulan tolak:
                        Layar.Cari<TextBoxExt>(tolak, "TextAlasan").Text = "GANDA";
                        Layar.Cari<RjButton>(tolak, "ButtonSimpan").PerformClick();
                        break;
                }
            };

            Buka(form, "BANTUAN ALAT");
            Layar.Tunggu(() => !Grid(form).Visible);

            Assert.Equal("B", Db.Teks("SELECT status FROM usulan"));
        }

        [Fact]
        public void Dinas_MemprosesUsulanOpdnyaLaluPindahKeDaftarProses()
        {
            // Two forwarded rows for OPDs 1 and 3; a user of OPD 1 must see only its own.
            Usulan("T", "UNTUK SOSIAL", 1);
            Usulan("T", "UNTUK KESEHATAN", 3);
            var form = Buka(3, "SButtonOpdUsulan", 1);
            Assert.Equal(new[] { "UNTUK SOSIAL" }, Daftar(form));
            Layar.Dialog = dialog =>
            {
                Layar.Tunggu(() => Layar.Cari<PictureBox>(dialog, "PictureProfil").Image != null);
                Layar.Cari<RjButton>(dialog, "ButtonProses").PerformClick();
            };

            Buka(form, "UNTUK SOSIAL");
            Layar.Tunggu(() => !Grid(form).Visible);

            // The processed row must now appear in the DataProses list opened from
            // SButtonOpdProses.
            Layar.Klik(_main, "SButtonOpdProses");
            Layar.Sebentar();
            Assert.Equal(new[] { "UNTUK SOSIAL" }, Daftar(_main.MdiChildren.OfType<DataProses>().Single()));
            Assert.Equal("P", Db.Teks("SELECT status FROM usulan WHERE ket = 'UNTUK SOSIAL'"));
        }

        [Theory]
        [InlineData("SButtonAdminUsulan", new[] { "BARU", "DITERUSKAN", "DIPROSES", "DITOLAK DINAS", "DITOLAK" })]
        [InlineData("SButtonAdminHisUsulan", new[] { "DITERUSKAN", "DIPROSES", "DITOLAK DINAS" })]
        [InlineData("SButtonAdminHisProses", new[] { "DIPROSES" })]
        public void Riwayat_MenurutJenisnya(string tombol, string[] hasil)
        {
            Usulan("N", "BARU");
            Usulan("T", "DITERUSKAN", 1);
            Usulan("P", "DIPROSES", 1);
            Usulan("B", "DITOLAK DINAS", 1);
            Usulan("B", "DITOLAK");
            var form = Buka(1, tombol);

            Assert.IsType<DataRiwayat>(form);
            // Both sides are sorted, so only membership counts. SButtonAdminUsulan lists all five
            // rows, SButtonAdminHisUsulan the three rows with an opd_id, and SButtonAdminHisProses
            // only the P row.
            Assert.Equal(hasil.OrderBy(x => x), Daftar(form).OrderBy(x => x));
            // History lists offer no ButtonBuka.
            Assert.False(Layar.Cari<RjButton>(form, "ButtonBuka").Visible);
        }

        [Fact]
        public void Lampiran_TampilDanBisaDiunduh()
        {
            var id = Usulan("N", "BANTUAN ALAT");
            Db.Scalar("INSERT INTO usulan_files (usulan_id, judul, nama_file, ext) VALUES (@0, 'RAB', 'rab.xlsx', 'xlsx')", id);
            // Usulan attachments are looked up under usulan/{organisation id}/{usulan id}/.
            Rest.Taruh($"usulan/{_org}/{id}/rab.xlsx", "isi rab");
            var proses = new ProsesUsulan { Posisi = "1", IdUsulan = id, IdOrganisasi = _org };
            Db.Masuk(1, "Petugas", "2");
            proses.Show();
            var tujuan = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            string[] item = null;
            // The callback sees DataLampiran first, then the save dialog raised by
            // TsmDownloadFile, which the else branch answers with tujuan.
            Layar.Dialog = dialog =>
            {
                if (dialog is DataLampiran lampiran)
                {
                    var list = Layar.Cari<ListView>(lampiran, "ListViewFiles");
                    item = list.Items.Cast<ListViewItem>().Select(i => $"{i.Text}:{i.Tag}:{i.ImageIndex}").ToArray();
                    list.Items[0].Selected = true;
                    Layar.Klik(lampiran, "TsmDownloadFile");
                    // Closing waits for the file so the download is not cut short.
                    Layar.Tunggu(() => File.Exists(tujuan));
                    lampiran.Close();
                }
                else
                {
                    Rest.SimpanSebagai(dialog, tujuan);
                }
            };

            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Layar.Cari<PictureBox>(proses, "PictureLampiran"), new object[] { System.EventArgs.Empty });

            // xlsx gets icon index 1, the same as for organisation documents.
            Assert.Equal(new[] { "#RAB:rab.xlsx:1" }, item);
            Assert.Equal("isi rab", File.ReadAllText(tujuan));
        }

        [Theory]
        [InlineData("N", "TERIMA", "T")]
        [InlineData("T", "TERIMA", "T")]
        [InlineData("T", "PROSES", "P")]
        [InlineData("N", "PROSES", "N")]
        [InlineData("P", "TOLAK", "P")]
        [InlineData("T", "TOLAK", "B")]
        public void Status_HanyaBerpindahDariTahapSebelumnya(string awal, string aksi, string akhir)
        {
            // N rows get no opd_id; rows in other statuses belong to OPD 3.
            var id = Usulan(awal, "X", awal == "N" ? null : 3);
            var c = new UsulanController();
            // TERIMA forwards to OPD 1, PROSES processes, and any other action rejects with a
            // reason.
            var berhasil = aksi switch
            {
                "TERIMA" => c.TerimaUsulan(id, 1, new Form()).Result,
                "PROSES" => c.TerimaProses(id, new Form()).Result,
                _ => c.TolakUsulan(id, "ALASAN", "2", new Form()).Result
            };

            // A call succeeds only when it changes the status: N to T by TERIMA, T to P by PROSES
            // and T to B by TOLAK. T with TERIMA, N with PROSES and P with TOLAK fail, keep the
            // status and show the already-processed message once.
            Assert.Equal(awal != akhir, berhasil);
            Assert.Equal(akhir, Db.Teks("SELECT status FROM usulan"));
            Assert.Equal(berhasil ? new string[0] : new[] { "Usulan sudah diproses sebelumnya." }, Layar.Pesan);
        }
    }
}
