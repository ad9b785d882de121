/*
 * Each method is one MessageBox.Show call with fixed buttons and icon and a default title;
 * MsgBoxQuestion alone returns the button pressed, Yes or No, for the caller to branch on.
 */
#region

using System.Windows.Forms;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    /// <summary>
    /// Message boxes with the program's standard buttons and icons.
    /// </summary>
    internal class NotifHelper
    {
        public void MsgBoxInfo(string pesan, string judul = "Informasi")
        {
            MessageBox.Show(pesan, judul, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void MsgBoxWarning(string pesan, string judul = "Peringatan")
        {
            MessageBox.Show(pesan, judul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public DialogResult MsgBoxQuestion(string pesan, string judul = "Konfirmasi")
        {
            return MessageBox.Show(pesan, judul, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// No icon and, by default, an empty caption.
        /// </summary>
        public void MsgBoxSilent(string pesan, string judul = "")
        {
            MessageBox.Show(pesan, judul, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }
}
