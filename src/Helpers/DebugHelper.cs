#region

using System;
using MySql.Data.MySqlClient;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    /// <summary>
    /// Writes errors and user events to the shared log tables (log_error, log_event).
    /// </summary>
    internal static class DebugHelper
    {
        /// <summary>
        /// tampilkan says whether the user is told about the error.
        /// </summary>
        public static void ErrorLog(string modul, string aksi, string kelas, string metode, Exception ex,
            bool tampilkan = true)
        {
            SimpanLog("INSERT INTO log_error (user_id, modul, aksi, kelas, metode, pesan)" +
                      " VALUES (@p_user_id, @p_modul, @p_aksi, @p_kelas, @p_metode, @p_pesan)",
                ("@p_modul", modul), ("@p_aksi", aksi), ("@p_kelas", kelas), ("@p_metode", metode),
                ("@p_pesan", ex.ToString()));

            if (tampilkan)
                new NotifHelper().MsgBoxWarning($"Terjadi kesalahan ({modul} - {aksi}).\n{ex.Message}");
        }

        public static void EventLog(string modul, string aksi, string status, string ket)
        {
            SimpanLog("INSERT INTO log_event (user_id, modul, aksi, status, ket)" +
                      " VALUES (@p_user_id, @p_modul, @p_aksi, @p_status, @p_ket)",
                ("@p_modul", modul), ("@p_aksi", aksi), ("@p_status", status), ("@p_ket", ket));
        }

        private static void SimpanLog(string mySql, params (string Nama, string Nilai)[] parameter)
        {
            try
            {
                using var conn = DbConnection.GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn);
                cmd.Parameters.AddWithValue("@p_user_id", Globals.UserId);
                foreach (var (nama, nilai) in parameter) cmd.Parameters.AddWithValue(nama, nilai);

                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The log itself cannot be written; the console is all that is left.
                Console.WriteLine($"LOG GAGAL: {ex.Message}");
            }
        }
    }
}
