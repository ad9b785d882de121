/*
 * Tests the chat form Percakapan, built on Telerik RadChat, and its room list DataPercakapan. The
 * constructor creates the operator account and one usulan whose id doubles as a chat room id.
 * Pesan seeds chat rows with controlled times, and Item and Teks read back what RadChat displays.
 * Rooms are opened directly through BukaRoom, through main-window buttons or from the usulan
 * detail, and SQL reads check what was stored or marked read.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Views.Operator;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Telerik.WinControls.UI;
using Xunit;

namespace SiRanboh.Tests
{
    /// <summary>
    /// chat rooms, messages, sending, read status.
    /// </summary>
    public class PercakapanTests : Uji
    {
        /// <summary>
        /// Used as the user_id of the operator's own messages; _usulan serves as a room_id.
        /// </summary>
        private readonly int _saya;
        private readonly int _usulan;

        public PercakapanTests()
        {
            _saya = Db.Akun("op", "x", "Operator Satu", 2);
            var org = Db.Id("INSERT INTO organisasi (nama_org, foto_lokasi) VALUES ('KOPERASI MAJU', 'foto.png')");
            // pic_id 7 matches the IdPic later given to Percakapan and ProsesUsulan.
            _usulan = Db.Id("INSERT INTO usulan (org_id, pic_id, nama_pic) VALUES (@0, 7, 'ANI')", org);
            Rest.Pakai();
        }

        /// <summary>
        /// waktu is now plus detik minus 100 seconds, so detik 1 is 99 s ago and detik 2 is 98 s
        /// ago. A larger detik therefore sorts later, which fixes message order. dibaca defaults to
        /// N.
        /// </summary>
        private void Pesan(int room, int user, string nama, string pesan, int detik, string dibaca = "N") =>
            Db.Scalar("INSERT INTO chat (room_id, user_id, nama, pesan, waktu, dibaca) VALUES (@0, @1, @2, @3, @4, @5)",
                room, user, nama, pesan, DateTime.Now.AddSeconds(detik - 100), dibaca);

        private static ChatItemCollection Item(Form chat) =>
            Layar.Cari<RadChat>(chat, "RadPercakapan").ChatElement.MessagesViewElement.Items;

        /// <summary>
        /// Each message is cast to ChatTextMessage; any other message kind would throw
        /// InvalidCastException.
        /// </summary>
        private static string[] Teks(Form chat) =>
            Enumerable.Range(0, Item(chat).Count).Select(i => ((ChatTextMessage)Item(chat)[i].Message).Message).ToArray();

        private Percakapan BukaRoom(int room)
        {
            Db.Masuk(_saya, "Operator Satu", "2");
            var chat = new Percakapan { IdRoom = room, IdPic = 7, RoomName = "KOPERASI MAJU", AvatarPic = new System.Drawing.Bitmap(5, 5) };
            chat.Show();
            Layar.Sebentar();
            return chat;
        }

        [Fact]
        public void Umum_MembukaRoom0DenganPesanSendiriTanpaAvatar()
        {
            // The room 5 message must not appear, so room 0 shows exactly two items.
            Pesan(0, 0, "ANI", "Selamat pagi", 1);
            Pesan(0, _saya, "Operator Satu", "Pagi juga", 2);
            Pesan(5, 0, "BUDI", "Room lain", 3);
            var main = Layar.BukaMain(_saya, "Operator Satu", "1");
            string judul = null;
            string[] teks = null;
            bool[] avatar = null;
            Layar.Dialog = chat =>
            {
                Layar.Tunggu(() => Item(chat).Count == 2);
                judul = Layar.Cari<Label>(chat, "LabelJenis").Text;
                teks = Teks(chat);
                // DrawImage per item must be true for the other party's message and false for the
                // operator's own.
                avatar = Enumerable.Range(0, 2).Select(i => Item(chat)[i].AvatarPictureElement.DrawImage).ToArray();
                Assert.False(Item(chat)[0].IsOwnMessage);
                Assert.True(Item(chat)[1].IsOwnMessage);
                chat.Close();
            };

            Layar.Klik(main, "SButtonAdminPercakapan");

            // Room 0 is titled with a fixed name rather than with a RoomName.
            Assert.Equal("SiRanboh", judul);
            Assert.Equal(new[] { "Selamat pagi", "Pagi juga" }, teks);
            Assert.Equal(new[] { true, false }, avatar);
        }

        [Fact]
        public void Kirim_DisimpanDuluBaruTampilDanYangDitolakTidakTampil()
        {
            var chat = BukaRoom(_usulan);
            var input = Layar.Cari<RadChat>(chat, "RadPercakapan").ChatElement;

            input.InputTextBox.Text = "Berkas sudah kami terima";
            input.SendButtonElement.PerformClick();
            Layar.Tunggu(() => Item(chat).Count == 1);
            // The stored row carries the room id, RoomName, the sender's user_id, IdPic and the
            // text.
            Assert.Equal($"{_usulan}|KOPERASI MAJU|{_saya}|7|Berkas sudah kami terima",
                Db.Teks("SELECT CONCAT_WS('|', room_id, room_name, user_id, pic_id, pesan) FROM chat"));

            // Longer than the store takes: refused, so not shown.
            input.InputTextBox.Text = new string('x', 1001);
            input.SendButtonElement.PerformClick();
            Layar.Tunggu(() => Layar.Pesan.Count > 0);
            // After the refused send, both the view and the table still hold one message.
            Assert.Equal(1, Item(chat).Count);
            Assert.Equal(1, Db.Id("SELECT COUNT(*) FROM chat"));
        }

        [Fact]
        public void Daftar_MembukaRoomDanMenutupnyaMenandaiDibaca()
        {
            Pesan(_usulan, 0, "ANI", "Mohon dicek", 1);
            Pesan(_usulan, 0, "ANI", "Terima kasih", 2);
            var main = Layar.BukaMain(_saya, "Operator Satu", "2");
            Layar.Klik(main, "SButtonOpPercakapan");
            var daftar = main.MdiChildren.OfType<DataPercakapan>().Single();
            var grid = Layar.Cari<GridGroupingControl>(daftar, "DataGGC");
            Layar.Tunggu(() => grid.Visible);
            Assert.False(Layar.Cari<Panel>(main, "PanelMain").Visible);
            Assert.Equal(new[] { "KOPERASI MAJU" }, Layar.Kolom(grid, "Organisasi"));
            // The two unread messages show as 2 before the room is opened, and as 0 once the chat
            // closes.
            Assert.Equal(new[] { "2" }, Layar.Kolom(grid, "Belum Dibaca"));
            string[] teks = null;
            Layar.Dialog = chat =>
            {
                Layar.Tunggu(() => Item(chat).Count == 2);
                teks = Teks(chat);
                chat.Close();
            };

            // The single usulan room is the only row, so the always-true predicate selects it.
            Layar.PilihBaris(grid, r => true);
            Layar.Cari<RjButton>(daftar, "ButtonBuka").PerformClick();
            Layar.Sebentar();

            Assert.Equal(new[] { "Mohon dicek", "Terima kasih" }, teks);
            Assert.Equal(new[] { "0" }, Layar.Kolom(grid, "Belum Dibaca"));
        }

        [Fact]
        public void DariDetailUsulan_RoomUsulanDenganFotoOrganisasi()
        {
            Pesan(_usulan, 0, "ANI", "Halo", 1);
            // The photo path is built from IdOrganisasi 1 and FotoLokasi, matching the values set
            // on ProsesUsulan below.
            Rest.Taruh("organisasi/1/normal/foto.png");
            Db.Masuk(_saya, "Operator Satu", "2");
            var proses = new ProsesUsulan { Posisi = "1", IdUsulan = _usulan, IdOrganisasi = 1, IdPic = 7, NamaOrganisasi = "KOPERASI MAJU", FotoLokasi = "foto.png" };
            proses.Show();
            var gambar = Layar.Cari<PictureBox>(proses, "PictureProfil");
            // The profile photo must be loaded before the chat opens so it can serve as the
            // message author's avatar.
            Layar.Tunggu(() => gambar.Image != null);
            System.Drawing.Size avatar = default;
            string judul = null;
            Layar.Dialog = chat =>
            {
                Layar.Tunggu(() => Item(chat).Count == 1);
                avatar = Item(chat)[0].Message.Author.Avatar.Size;
                judul = Layar.Cari<Label>(chat, "LabelJenis").Text;
                chat.Close();
            };

            // PictureBox has no PerformClick, so its protected OnClick is invoked through
            // reflection to raise Click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Layar.Cari<PictureBox>(proses, "PictureChat"), new object[] { EventArgs.Empty });

            Assert.Equal("KOPERASI MAJU", judul);
            Assert.Equal(new System.Drawing.Size(3, 2), avatar);
        }

        [Fact]
        public void Refresh_MenampilkanPesanYangBaruMasuk()
        {
            Pesan(_usulan, 0, "ANI", "Pesan pertama", 1);
            var chat = BukaRoom(_usulan);
            Layar.Tunggu(() => Item(chat).Count == 1);

            // This row is inserted after the form loaded, so only the refresh can bring it into
            // view.
            Pesan(_usulan, 0, "ANI", "Pesan kedua", 2);
            Layar.Cari<RjButton>(chat, "ButtonRefresh").PerformClick();
            Layar.Tunggu(() => Item(chat).Count == 2);

            Assert.Equal(new[] { "Pesan pertama", "Pesan kedua" }, Teks(chat));
        }

        [Fact]
        public void Tutup_MenghentikanMuatUlangBerkala()
        {
            Pesan(_usulan, 0, "ANI", "Pesan pertama", 1);
            var chat = BukaRoom(_usulan);
            // rad is captured before Close so the control can still be inspected afterwards.
            var rad = Layar.Cari<RadChat>(chat, "RadPercakapan");
            Layar.Tunggu(() => Item(chat).Count == 1);
            chat.Close();

            // Past the 60-second pause of the timed reload.
            Pesan(_usulan, 0, "ANI", "Pesan kedua", 2);
            Layar.Sebentar(62000);

            Assert.Equal(1, rad.ChatElement.MessagesViewElement.Items.Count);
            // No log_error rows may appear after the wait.
            Assert.Equal(0, Db.Id("SELECT COUNT(*) FROM log_error"));
        }
    }
}
