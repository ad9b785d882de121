/*
 * Loads application settings and starts update checks. GetPengaturan awaits the main API base URL
 * and then the allowed OPD list, storing both in Globals through a static DatabaseHelper.
 * CekUpdate reads an update URL from the mstbl table and passes it to AutoUpdater.NET as a forced,
 * mandatory update.
 */
#region

using System;
using System.Threading.Tasks;
using id.go.torlator.siranboh.Helpers;
using MySql.Data.MySqlClient;

#endregion

namespace id.go.torlator.siranboh.Controllers
{
    internal class PengaturanController : DbConnection
    {
        /// <summary>
        /// Static so that the static GetPengaturan can use it without an instance.
        /// </summary>
        private static readonly DatabaseHelper DbHelper = new DatabaseHelper();

        public static async Task GetPengaturan()
        {
            // API URL
            Globals.ApiAppBaseUrl = await DbHelper.LoadApiUrl("MAIN");

            Globals.AllowedOpd = await DbHelper.AllowedOpd();
        }

        /// <summary>
        /// Only the first matching row's TBTXT1 is used; with no row the updater is not started.
        /// Failures are logged, not rethrown.
        /// </summary>
        public void CekUpdate()
        {
            using (MySqlConnection conn = GetDbConnection())
            using (MySqlCommand cmd = new MySqlCommand("SELECT TBTXT1 FROM mstbl " +
                                                       "WHERE TBCOD = 'APP' AND TBKEY = 'UPDATE' AND TBTXT0 = 'URL'",
                           conn) { CommandType = System.Data.CommandType.Text })
            {
                try
                {
                    conn.Open();
                    using (MySqlDataReader rdr = cmd.ExecuteReader())
                    {
                        if (!rdr.HasRows) return;
                        rdr.Read();

                        AutoUpdaterDotNET.AutoUpdater.HttpUserAgent = "SiRANBOH Updater";
                        AutoUpdaterDotNET.AutoUpdater.Mandatory = true;
                        AutoUpdaterDotNET.AutoUpdater.UpdateMode = AutoUpdaterDotNET.Mode.Forced;
                        AutoUpdaterDotNET.AutoUpdater.Start(rdr.GetString(0));
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("UPDATE", "CEK UPDATE", nameof(PengaturanController),
                        nameof(CekUpdate), ex, false);
                }
            }
        }
    }
}
