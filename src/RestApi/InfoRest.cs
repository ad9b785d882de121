#region

using System;
using System.Net;
using System.Threading.Tasks;
using id.go.torlator.siranboh.Helpers;

#endregion

namespace id.go.torlator.siranboh.RestApi
{
    /// <summary>
    /// File downloads from the REST server at Globals.ApiAppBaseUrl. Each call returns the file's
    /// bytes, or null when the download fails; the caller tells the user.
    /// </summary>
    internal class InfoRest
    {
        /// <summary>
        /// ukuran is the size folder on the server, e.g. "normal".
        /// </summary>
        public Task<byte[]> DownloadFileOrganisasi(int idOrg, string fileName, string ukuran)
        {
            return Download($"organisasi/{idOrg}/{ukuran}/", fileName);
        }

        public Task<byte[]> DownloadFileUsulan(int idOrg, int idUsulan, string fileName)
        {
            return Download($"usulan/{idOrg}/{idUsulan}/", fileName);
        }

        private static async Task<byte[]> Download(string folder, string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;

            try
            {
                var url = $"{Globals.ApiAppBaseUrl?.TrimEnd('/')}/{folder}{Uri.EscapeDataString(fileName)}";
                using var client = new WebClient();
                return await client.DownloadDataTaskAsync(url);
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("REST", "DOWNLOAD", nameof(InfoRest), nameof(Download), ex, false);
                return null;
            }
        }
    }
}
