/*
 * Handles users of the application: signing in against the users and pegawai tables, listing users
 * in a grouping grid, giving a user a pegawai row with a group, and removing that row. CekLogin
 * fills this instance's profile properties and the session fields in Globals; ProsesOrganisasi
 * reads Globals.UserNamaLengkap from those fields. Adding and deleting act only on pegawai; users
 * rows are not written here.
 */
#region

using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms.Grid.Grouping;

#endregion

namespace id.go.torlator.siranboh.Controllers
{
    internal class PenggunaController : DbConnection
    {
        /// <summary>
        /// Replaced with a fresh table on each GetDataPengguna call.
        /// </summary>
        public BindingSource BindData = new BindingSource();

        private readonly DatabaseHelper _dbHelper = new DatabaseHelper();
        /// <summary>
        /// Hashes the entered password so the query compares hash to stored value, not plain text.
        /// </summary>
        private readonly CryptoHelper _crypto = new CryptoHelper();

        private readonly NotifHelper _notifHelper = new NotifHelper();

        /// <summary>
        /// True after a load with rows, false after an empty one, unchanged after a failed one.
        /// </summary>
        public bool IsDataExist;

        /// <summary>
        /// The signed-in user's profile, filled by CekLogin.
        /// </summary>
        public string Nik { get; private set; }

        public string Nip { get; private set; }

        public string NamaPengguna { get; private set; }

        public string Grup { get; private set; }

        public string Jabatan { get; private set; }

        public string Email { get; private set; }

        public int DewanId { get; private set; }

        /// <summary>
        /// Signs a user in: the password must match and the account must have a pegawai row, whose
        /// grup becomes the user's group. On success the profile properties and Globals are filled
        /// and the sign-in is logged.
        /// </summary>
        public bool CekLogin(string namaUser, string password, Form form)
        {
            // The inner join makes an account with no pegawai row return no result, so it fails
            // exactly like a wrong password.
            const string mySql = "SELECT u.user_id, u.nama_lengkap, u.nik, u.nip, u.jabatan, u.email, p.grup" +
                                 " FROM users u JOIN pegawai p ON p.user_id = u.user_id" +
                                 " WHERE u.user_name = @p_user_name AND u.password = @p_password";

            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text };

                try
                {
                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_user_name", namaUser);
                    cmd.Parameters.AddWithValue("@p_password", _crypto.Sha256(password));

                    using var rdr = cmd.ExecuteReader();
                    // No row means a wrong name, a wrong password or no pegawai row; false is
                    // returned with Globals untouched.
                    if (!rdr.Read()) return false;

                    NamaPengguna = rdr.GetString("nama_lengkap");
                    // The as string casts turn NULL into null for these optional columns, while
                    // GetString on a NULL nama_lengkap would throw and end in the catch.
                    Nik = rdr["nik"] as string;
                    Nip = rdr["nip"] as string;
                    Jabatan = rdr["jabatan"] as string;
                    Email = rdr["email"] as string;
                    // ToString accepts a numeric grup column; SimpanDataPengguna writes it as an
                    // int.
                    Grup = rdr["grup"].ToString();

                    Globals.UserId = rdr.GetInt32("user_id");
                    Globals.UserNamaLengkap = NamaPengguna;
                    Globals.UserGrup = Grup;
                    Globals.UserLoginTime = DateTime.Now;

                    DebugHelper.EventLog("AUTH", "LOGIN", "SUCCESS",
                        $"[LOGIN] ID: #{Globals.UserId}; Nama: '{NamaPengguna}'");
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception counts as a failed login; the profile properties may already
                    // be partly filled if a later read threw.
                    DebugHelper.ErrorLog("AUTH", "LOGIN", nameof(PenggunaController), nameof(CekLogin), ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Follows the same load-and-bind flow as the organisation grids, using sp_list_pengguna,
        /// and hides row_id and user_id. The row count goes into the drop-area text: 15 rows gives
        /// "Data Pengguna [ Total: 15 ]".
        /// </summary>
        public async Task GetDataPengguna(GridGroupingControl dataGrid, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                var dt = new DataTable();

                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand("sp_list_pengguna", conn) { CommandType = CommandType.StoredProcedure };

                try
                {
                    conn.Open();
                    using var rdr = await cmd.ExecuteReaderAsync();
                    dt.Load(rdr);

                    BindData.DataSource = dt;

                    if (dt.Rows.Count > 0)
                    {
                        dataGrid.DataSource = BindData;
                        dataGrid.GridGroupDropArea.DragColumnHeaderText =
                            $@"Data Pengguna [ Total: {dt.Rows.Count} ]. Tarik judul kolom ke area ini untuk grup.";
                        dataGrid.TableDescriptor.VisibleColumns.Remove("row_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("user_id");

                        DataGridHelper.FormatTable(dataGrid);

                        IsDataExist = true;
                    }
                    else
                    {
                        IsDataExist = false;
                    }

                    // Show table
                    dataGrid.Visible = dt.Rows.Count > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LOAD DATA", "PENGGUNA", nameof(PenggunaController),
                        nameof(GetDataPengguna), ex);
                }
            }
        }

        /// <summary>
        /// Adds a pegawai row linking an existing user_id to a group, and refuses when that user
        /// already has one. It does not disable the form or check affected rows, so true only means
        /// the insert ran without throwing.
        /// </summary>
        public bool SimpanDataPengguna(int idUser, int grup, string logNama, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                // The duplicate check uses DatabaseHelper's own connection before this method
                // opens its own, so the check and the insert are separate steps.
                if (_dbHelper.CheckDataExist("user_id", "pegawai", "user_id", idUser))
                {
                    _notifHelper.MsgBoxInfo("Data pegawai sudah ada.");
                    return false;
                }

                const string mySql = "INSERT INTO pegawai (user_id, grup)" +
                                     " VALUES (@p_user_id, @p_grup)";

                using (MySqlConnection conn = GetDbConnection())
                using (MySqlCommand cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text })
                {
                    try
                    {
                        conn.Open();

                        cmd.Parameters.AddWithValue("@p_user_id", idUser);
                        cmd.Parameters.AddWithValue("@p_grup", grup);

                        cmd.ExecuteNonQuery();

                        DebugHelper.EventLog("PENGGUNA", "TAMBAH", "SUCCESS",
                            $"[TAMBAH] ID: #{idUser}, Nama: '{logNama}'");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        DebugHelper.ErrorLog("PENGGUNA", "DATA PEGAWAI", nameof(PenggunaController),
                            "SimpanDataPegawai", ex);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes the user's pegawai row. The users row stays, but
        /// CekLogin's join no longer matches it, so that account can no longer sign in.
        /// </summary>
        public Task<bool> HapusDataPengguna(int userId, string userName, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                try
                {
                    // Disable form
                    form.Enabled = false;

                    if (_notifHelper.MsgBoxQuestion($"Hapus data pengguna '{userName}'?") ==
                        DialogResult.No)
                        return Task.FromResult(false);

                    // A false result is turned into an exception so the catch logs it and returns
                    // false.
                    if (!_dbHelper.ExecuteSqlString($"DELETE FROM pegawai WHERE user_id = {userId}"))
                        throw new Exception(@"ExecuteSqlString(query) ERROR");

                    DebugHelper.EventLog("PENGGUNA", "HAPUS", "SUCCESS", $"Nama: '{userName}'");

                    return Task.FromResult(true);
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("PENGGUNA", "HAPUS", nameof(PenggunaController),
                        nameof(HapusDataPengguna), ex);
                    return Task.FromResult(false);
                }
                finally
                {
                    // Enable form
                    form.Enabled = true;
                }
            }
        }
    }
}
