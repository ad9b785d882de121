using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms.Grid.Grouping;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SiRanboh.Tests
{
    /// <summary>
    /// Test data straight into the database, as the outside world (organisations, PICs) puts it.
    /// </summary>
    internal static class Db
    {
        public static object Scalar(string mySql, params object[] nilai)
        {
            using var conn = DbConnection.GetDbConnection();
            using var cmd = new MySqlCommand(mySql + "; SELECT LAST_INSERT_ID()", conn);
            for (var i = 0; i < nilai.Length; i++) cmd.Parameters.AddWithValue("@" + i, nilai[i]);
            conn.Open();
            using var rdr = cmd.ExecuteReader();
            // The first result set: the SELECT's own, or LAST_INSERT_ID after an INSERT.
            do
            {
                if (rdr.FieldCount > 0) return rdr.Read() ? rdr.GetValue(0) : null;
            } while (rdr.NextResult());
            return null;
        }

        /// <summary>
        /// Runs an INSERT and returns the new row's id (or the value of a SELECT).
        /// </summary>
        public static int Id(string mySql, params object[] nilai) => Convert.ToInt32(Scalar(mySql, nilai));

        public static string Teks(string mySql, params object[] nilai) => Scalar(mySql, nilai)?.ToString();

        public static void Kosongkan()
        {
            foreach (var tabel in new[] { "users", "pegawai", "opd", "jenis_org", "organisasi", "organisasi_files", "spbu",
                         "usulan", "usulan_files", "chat", "log_event", "log_error" })
                Scalar($"TRUNCATE {tabel}");
            Scalar("DELETE FROM mstbl WHERE TBKEY = 'UPDATE'");
        }

        public static int Akun(string userName, string password, string nama, int? grup, int? opd = null)
        {
            var id = Id("INSERT INTO users (user_name, password, nama_lengkap, opd_id) VALUES (@0, SHA2(@1, 256), @2, @3)",
                userName, password, nama, opd);
            if (grup.HasValue) Scalar("INSERT INTO pegawai (user_id, grup) VALUES (@0, @1)", id, grup.Value);
            return id;
        }

        public static void Masuk(int id, string nama, string grup)
        {
            Globals.UserId = id;
            Globals.UserNamaLengkap = nama;
            Globals.UserGrup = grup;
            Globals.UserLoginTime = DateTime.Now;
        }
    }

    /// <summary>
    /// The REST stand-in: Python's http.server over a temp folder.
    /// </summary>
    internal static class Rest
    {
        public static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private static readonly string Url;

        static Rest()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {Folder}")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            Url = $"http://127.0.0.1:{port}";

            Layar.Tunggu(() =>
            {
                try { return new WebClient().DownloadString(Url + "/") != null; }
                catch (WebException) { return false; }
            });
        }

        public static void Pakai()
        {
            Globals.ApiAppBaseUrl = Url;
        }

        /// <summary>
        /// Puts a file on the server: the text, or a 3×2 PNG when there is none.
        /// </summary>
        public static void Taruh(string path, string isi = null)
        {
            var file = Path.Combine(Folder, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            if (isi != null)
                File.WriteAllText(file, isi);
            else
                new System.Drawing.Bitmap(3, 2).Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }

        /// <summary>
        /// Answers a save dialog with the given path.
        /// </summary>
        public static void SimpanSebagai(Form dialog, string path)
        {
            const BindingFlags privat = BindingFlags.Instance | BindingFlags.NonPublic;
            var saveDialog = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic)
                .GetField("owner", privat).GetValue(dialog);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", privat).GetValue(saveDialog)).Text = path;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", privat).Invoke(saveDialog, new object[] { null, EventArgs.Empty });
        }
    }

    /// <summary>
    /// Base of the test classes: an empty database and a fresh Layar per test.
    /// </summary>
    public abstract class Uji : IDisposable
    {
        internal readonly Layar Layar = new Layar();

        protected Uji()
        {
            Db.Kosongkan();
        }

        public void Dispose() => Layar.Dispose();
    }

    /// <summary>
    /// Drives the forms as a user does, on the test's own thread: answers every message box that
    /// opens (Jawaban, Yes/OK by default) and keeps its text in Pesan.
    /// </summary>
    internal sealed class Layar : IDisposable
    {
        private static readonly Type MessageBoxForm =
            typeof(Form).Assembly.GetTypes().First(t => t.Name == "MessageBoxForm");

        private readonly Timer _timer = new Timer { Interval = 50 };
        public readonly List<string> Pesan = new List<string>();
        public DialogResult Jawaban = DialogResult.Yes;

        /// <summary>
        /// Called with each dialog (not a message box) that opens; the test closes it.
        /// </summary>
        public Action<Form> Dialog;

        private readonly HashSet<Form> _dilihat = new HashSet<Form>();

        public Layar()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType() == MessageBoxForm)
                    {
                        Pesan.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)
                            .GetValue(form));
                        form.DialogResult = Jawaban;
                    }
                    else if (form.Modal && _dilihat.Add(form))
                    {
                        // Outside the tick, so the callback may open further dialogs.
                        form.BeginInvoke(new Action(() => Dialog?.Invoke(form)));
                    }
                }
            };
            _timer.Start();
        }

        public static void Tunggu(Func<bool> syarat, int ms = 15000)
        {
            var batas = DateTime.Now.AddMilliseconds(ms);
            while (!syarat())
            {
                if (DateTime.Now > batas) throw new TimeoutException("Kondisi tidak tercapai.");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void Sebentar(int ms = 300)
        {
            var batas = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < batas)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Opens the main window for a user already signed in.
        /// </summary>
        public static id.go.torlator.siranboh.Views.MainForm BukaMain(int id, string nama, string grup)
        {
            Db.Masuk(id, nama, grup);
            var main = new id.go.torlator.siranboh.Views.MainForm();
            main.Show();
            Sebentar();
            return main;
        }

        /// <summary>
        /// Clicks a ribbon button of the main window (or any ToolStripItem field of a form).
        /// </summary>
        public static void Klik(Form form, string nama)
        {
            var item = (ToolStripItem)form.GetType().GetField(nama, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            item.PerformClick();
            Sebentar();
        }

        public static T Cari<T>(Control induk, string nama) where T : Control =>
            (T)induk.Controls.Find(nama, true).Single();

        public static void PilihBaris(GridGroupingControl grid, Func<DataGridViewRow, bool> syarat)
        {
            var dgv = grid.Controls.OfType<DataGridView>().Single();
            var baris = dgv.Rows.Cast<DataGridViewRow>().First(syarat);
            dgv.CurrentCell = baris.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Sebentar(100);
        }

        public static List<string> Kolom(GridGroupingControl grid, string nama)
        {
            var dgv = grid.Controls.OfType<DataGridView>().Single();
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[nama].Value?.ToString()).ToList();
        }

        public static List<string> KolomTampil(GridGroupingControl grid) =>
            grid.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible).Select(c => c.DataPropertyName).ToList();

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            foreach (var form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
        }
    }
}
