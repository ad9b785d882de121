#region

using System;
using System.Windows.Forms;

#endregion

namespace id.go.torlator.siranboh.Helpers.Interfaces
{
    /// <summary>
    /// Shows the wait cursor on a form until disposed; nonaktifkan also disables the form for
    /// that time.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Form _form;
        private readonly bool _nonaktifkan;

        public WaitCursor(Form form, bool nonaktifkan)
        {
            _form = form;
            _nonaktifkan = nonaktifkan;
            _form.Cursor = Cursors.WaitCursor;
            if (_nonaktifkan) _form.Enabled = false;
        }

        public void Dispose()
        {
            if (_form.IsDisposed) return;
            _form.Cursor = Cursors.Default;
            if (_nonaktifkan) _form.Enabled = true;
        }
    }
}
