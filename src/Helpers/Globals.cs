#region

using System;
using System.Drawing;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    /// <summary>
    /// Values shared by every screen: the signed-in user (filled at sign-in) and the settings read
    /// from mstbl at start.
    /// </summary>
    internal static class Globals
    {
        public static Color PrimaryBgColor = Color.FromArgb(242, 244, 247);

        public static int UserId;
        public static string UserNamaLengkap;
        public static string UserGrup;
        public static DateTime UserLoginTime;

        public static string ApiAppBaseUrl;

        /// <summary>
        /// Comma-separated opd_id values that may receive proposals.
        /// </summary>
        public static string AllowedOpd;
    }
}
