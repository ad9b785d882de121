#region

using System;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    internal class AppHelper
    {
        /// <summary>
        /// Time between two moments as hours:minutes:seconds; hours go past 24.
        /// </summary>
        public string TimeDuration(DateTime mulai, DateTime selesai)
        {
            var durasi = selesai - mulai;
            return $"{(int)durasi.TotalHours:00}:{durasi.Minutes:00}:{durasi.Seconds:00}";
        }
    }
}
