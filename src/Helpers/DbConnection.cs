#region

using System.Configuration;
using MySql.Data.MySqlClient;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    /// <summary>
    /// Base of the controllers: every method opens its own connection to the shared database
    /// named "SiRanboh" in the program's config file.
    /// </summary>
    internal class DbConnection
    {
        public static MySqlConnection GetDbConnection()
        {
            return new MySqlConnection(ConfigurationManager.ConnectionStrings["SiRanboh"].ConnectionString);
        }
    }
}
