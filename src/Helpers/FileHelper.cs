/*
 * Writes a byte array to a path, replacing any file there, and answers false when the write
 * throws, logging the error without showing it.
 */
#region

using System;
using System.IO;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    internal class FileHelper
    {
        public bool BytesToFile(byte[] bytes, string namaFile)
        {
            try
            {
                File.WriteAllBytes(namaFile, bytes);
                return true;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("FILE", "SIMPAN", nameof(FileHelper), nameof(BytesToFile), ex, false);
                return false;
            }
        }
    }
}
