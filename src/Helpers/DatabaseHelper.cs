/*
 * Small helpers that each open their own connection: an existence check, running a whole
 * statement, reading one setting from mstbl and filling a ComboBox. Failures in CheckDataExist,
 * the two Execute methods and FillCombo are logged and shown, then answered with false or an
 * unfilled combo; BacaPengaturan has no catch, so its errors reach the caller of LoadApiUrl or
 * AllowedOpd.
 */
#region

using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    /// <summary>
    /// Small queries shared by the controllers and forms. Table and column names are passed in by
    /// the code, values always go in as parameters.
    /// </summary>
    internal class DatabaseHelper : DbConnection
    {
        /// <summary>
        /// True when a row matches; a matching row whose kolom is NULL still counts, as
        /// ExecuteScalar returns DBNull rather than null. A failed query also yields false, after
        /// the message, so callers cannot tell it from a miss.
        /// </summary>
        public bool CheckDataExist(string kolom, string tabel, string kolomCari, object nilai)
        {
            try
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand($"SELECT {kolom} FROM {tabel} WHERE {kolomCari} = @p_nilai LIMIT 1", conn);
                cmd.Parameters.AddWithValue("@p_nilai", nilai);

                conn.Open();
                return cmd.ExecuteScalar() != null;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("DATABASE", "CEK DATA", nameof(DatabaseHelper), nameof(CheckDataExist), ex);
                return false;
            }
        }

        /// <summary>
        /// True only when the statement changed at least one row.
        /// </summary>
        public bool ExecuteSqlString(string mySql)
        {
            try
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn);

                conn.Open();
                // A statement that matches no rows and one that fails both give false; only the
                // failure is logged.
                return cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("DATABASE", "EKSEKUSI", nameof(DatabaseHelper), nameof(ExecuteSqlString), ex);
                return false;
            }
        }

        /// <summary>
        /// Same return rule as ExecuteSqlString, with the connection opened asynchronously.
        /// </summary>
        public async Task<bool> ExecuteSqlStringAsync(string mySql)
        {
            try
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn);

                await conn.OpenAsync();
                return await cmd.ExecuteNonQueryAsync() > 0;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("DATABASE", "EKSEKUSI", nameof(DatabaseHelper), nameof(ExecuteSqlStringAsync), ex);
                return false;
            }
        }

        // ── Pengaturan (mstbl) ────────────────────────────────────
        public Task<string> LoadApiUrl(string kode)
        {
            return BacaPengaturan("API", kode, "URL");
        }

        public Task<string> AllowedOpd()
        {
            return BacaPengaturan("APP", "OPD", "ALLOWED");
        }

        /// <summary>
        /// Reads TBTXT1 for the three-part key; no row and a NULL value both come back as an empty
        /// string.
        /// </summary>
        private async Task<string> BacaPengaturan(string tbcod, string tbkey, string tbtxt0)
        {
            using var conn = GetDbConnection();
            using var cmd = new MySqlCommand("SELECT TBTXT1 FROM mstbl WHERE TBCOD = @p_cod AND TBKEY = @p_key AND TBTXT0 = @p_txt0", conn);
            cmd.Parameters.AddWithValue("@p_cod", tbcod);
            cmd.Parameters.AddWithValue("@p_key", tbkey);
            cmd.Parameters.AddWithValue("@p_txt0", tbtxt0);

            await conn.OpenAsync();
            return (await cmd.ExecuteScalarAsync())?.ToString() ?? "";
        }

        // ── Combo ─────────────────────────────────────────────────
        /// <summary>
        /// Fills a combo with id/nama pairs. jenis "1" lists the accounts, "6" the OPDs that
        /// Globals.AllowedOpd allows. idPilih, when above 0, is selected after the fill; idInduk
        /// is for lists under a parent, which these two are not.
        /// </summary>
        public async Task FillCombo(ComboBox combo, string jenis, int idInduk, int idPilih, Form form)
        {
            // An unknown jenis throws before the wait cursor and outside the try, so the exception
            // reaches the caller.
            var mySql = jenis switch
            {
                "1" => "SELECT user_id AS id, nama_lengkap AS nama FROM users ORDER BY nama_lengkap",
                "6" => "SELECT opd_id AS id, nama_opd AS nama FROM opd WHERE FIND_IN_SET(opd_id, @p_allowed) ORDER BY nama_opd",
                _ => throw new ArgumentException($"Jenis combo '{jenis}' tidak dikenal.")
            };

            using (new Interfaces.WaitCursor(form, false))
            {
                try
                {
                    using var conn = GetDbConnection();
                    using var cmd = new MySqlCommand(mySql, conn);
                    // Bound for both lists, used only by "6". With AllowedOpd "3,7" FIND_IN_SET
                    // keeps OPDs 3 and 7; a null AllowedOpd becomes "", which matches no OPD.
                    cmd.Parameters.AddWithValue("@p_allowed", Globals.AllowedOpd ?? "");

                    await conn.OpenAsync();
                    var dt = new DataTable();
                    using (var rdr = await cmd.ExecuteReaderAsync()) dt.Load(rdr);

                    // Set before DataSource so the binding uses id and nama from the start.
                    combo.DisplayMember = "nama";
                    combo.ValueMember = "id";
                    combo.DataSource = dt;
                    if (idPilih > 0) combo.SelectedValue = idPilih;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("DATABASE", "COMBO", nameof(DatabaseHelper), nameof(FillCombo), ex);
                }
            }
        }
    }
}
