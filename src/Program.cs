#region

using System;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Views;

#endregion

namespace id.go.torlator.siranboh
{
    internal static class Program
    {
        /// <summary>
        /// Settings are read before anything else, because every REST call reads them from
        /// Globals; then the update check runs and Login opens.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            PengaturanController.GetPengaturan().GetAwaiter().GetResult();
            new PengaturanController().CekUpdate();

            // The loop has no main form: Login and MainForm each end the program when they are
            // closed by the user, and hand over to each other on sign-in and logout.
            new Login().Show();
            Application.Run();
        }
    }
}
