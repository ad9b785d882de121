/*
 * Loads organisation lists and organisation-type lists from MySQL into grouping grids, adds and
 * deletes organisation types, accepts or rejects organisations, lists and downloads an
 * organisation's files, and saves or deletes SPBU rows. Direct queries open their own connection
 * from the inherited GetDbConnection, and every method holds a wait cursor on the passed form
 * while it runs. The two grid loaders share BindData and IsDataExist, so the last loader called
 * decides what the binding holds and what the flag reports. GetOrganisasiFiles sets IsFilesExist
 * the same way for the file list. The save and delete methods disable the form while they work and
 * re-enable it in finally.
 */
#region

using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.RestApi;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms.Grid.Grouping;

#endregion

namespace id.go.torlator.siranboh.Controllers
{
    internal class OrganisasiController : DbConnection
    {
        /// <summary>
        /// Shared by GetDataOrganisasi and GetDataJenisOrganisasi; each load replaces its
        /// DataSource with a fresh table, including an empty one when the query returns no rows.
        /// </summary>
        public BindingSource BindData = new BindingSource();

        /// <summary>
        /// Runs the duplicate-name checks and the raw SQL statements, each outside this class's own
        /// connections.
        /// </summary>
        private readonly DatabaseHelper _dbHelper = new DatabaseHelper();
        /// <summary>
        /// Used only by DownloadOrganisasiFile to fetch file bytes.
        /// </summary>
        private readonly InfoRest _infoRest = new InfoRest();

        private readonly NotifHelper _notifHelper = new NotifHelper();

        /// <summary>
        /// True after a grid load that returned at least one row, false after one that returned
        /// none; a load that throws leaves it unchanged.
        /// </summary>
        public bool IsDataExist;
        /// <summary>
        /// Mirrors whether the last GetOrganisasiFiles query returned rows; unchanged when that
        /// call throws.
        /// </summary>
        public bool IsFilesExist;

        public string WorkFolder { private get; set; }

        #region Organisasi

        /// <summary>
        /// Runs sp_list_organisasi, loads the rows into a DataTable behind BindData, and on a
        /// non-empty result binds the grid, hides the internal columns and formats it. Exceptions
        /// are logged and swallowed, so the caller sees a failed load only through an unchanged
        /// grid and IsDataExist.
        /// </summary>
        public async Task GetDataOrganisasi(GridGroupingControl dataGrid, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                var dt = new DataTable();

                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand("sp_list_organisasi", conn) { CommandType = CommandType.StoredProcedure };

                try
                {
                    conn.Open();
                    using var rdr = await cmd.ExecuteReaderAsync();
                    dt.Load(rdr);

                    // Set before the row check, so BindData holds the new table even when it is
                    // empty.
                    BindData.DataSource = dt;

                    // On an empty result the grid keeps its previous binding but is hidden below.
                    if (dt.Rows.Count > 0)
                    {
                        dataGrid.DataSource = BindData;
                        // Only the grid display drops these columns; they stay in the DataTable
                        // and can still be read through BindData's current row.
                        dataGrid.TableDescriptor.VisibleColumns.Remove("tanggal_hibah");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("status_hibah");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("kode_bank");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("foto_lokasi");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("gps_lat");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("gps_lng");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("org_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("flg");

                        DataGridHelper.FormatTable(dataGrid);

                        IsDataExist = true;
                    }
                    else
                    {
                        IsDataExist = false;
                    }

                    // Show table
                    dataGrid.Visible = dt.Rows.Count > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LOAD DATA", "ORGANISASI", nameof(OrganisasiController),
                        nameof(GetDataOrganisasi), ex);
                }
            }
        }

        /// <summary>
        /// Follows the same load-and-bind flow as GetDataOrganisasi, using a plain query on
        /// jenis_org sorted by name. It also turns off the group drop area.
        /// </summary>
        public async Task GetDataJenisOrganisasi(GridGroupingControl dataGrid, Form form)
        {
            // Jenis and Keterangan are aliased to serve as column headers; flg and jenis_id are
            // selected so they exist in the bound rows, then hidden below.
            const string mySql = "SELECT nama_jenis as Jenis, ket as Keterangan, flg, jenis_id " +
                                 " FROM jenis_org ORDER BY nama_jenis";

            using (new Interfaces.WaitCursor(form, false))
            {
                var dt = new DataTable();

                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text };

                try
                {
                    conn.Open();
                    using var rdr = await cmd.ExecuteReaderAsync();
                    dt.Load(rdr);

                    BindData.DataSource = dt;

                    if (dt.Rows.Count > 0)
                    {
                        dataGrid.DataSource = BindData;
                        dataGrid.TableDescriptor.VisibleColumns.Remove("jenis_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("flg");
                        dataGrid.ShowGroupDropArea = false;

                        DataGridHelper.FormatTable(dataGrid);

                        IsDataExist = true;
                    }
                    else
                    {
                        IsDataExist = false;
                    }

                    // Show table
                    dataGrid.Visible = dt.Rows.Count > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LOAD DATA", "ORGANISASI", nameof(OrganisasiController),
                        nameof(GetDataJenisOrganisasi), ex);
                }
            }
        }

        /// <summary>
        /// Inserts a jenis_org row with flg 'N' unless a row with the same nama_jenis already
        /// exists. Returns true when the insert affected a row. The duplicate check runs through
        /// DatabaseHelper before this method opens its connection, so the check and the insert are
        /// two separate steps.
        /// </summary>
        public async Task<bool> SimpanJenisOrganisasi(string jenis, string ket, Form form)
        {
            const string mySql = "INSERT INTO jenis_org (nama_jenis, ket, flg)" +
                                 " VALUES (@p_jenis, @p_ket, 'N')";

            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using MySqlCommand cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text };

                try
                {
                    // Disable form
                    form.Enabled = false;

                    // On a duplicate name the user is told and false is returned before the
                    // connection opens; finally still re-enables the form.
                    if (_dbHelper.CheckDataExist("nama_jenis", "jenis_org", "nama_jenis", jenis))
                    {
                        _notifHelper.MsgBoxInfo("Data jenis organisasi sudah ada.");
                        return false;
                    }

                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_jenis", jenis);
                    cmd.Parameters.AddWithValue("@p_ket", ket);

                    // ExecuteNonQueryAsync returns the affected row count, so a one-row insert
                    // gives 1 and true.
                    return await cmd.ExecuteNonQueryAsync() != 0;
                }
                catch (DataException ex)
                {
                    if (!ex.ToString().Contains("ERROR RESULT")) _notifHelper.MsgBoxWarning("Gagal simpan data jenis kendaraan.");

                    DebugHelper.ErrorLog("JENIS ORGANISASI", "TAMBAH", nameof(OrganisasiController),
                        nameof(SimpanJenisOrganisasi), ex);
                    return false;
                }
                finally
                {
                    // Enable form
                    form.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the jenis_org row with this id only while its flg is
        /// 'N'. The work is synchronous, so each result is wrapped in an already-completed Task.
        /// </summary>
        public Task<bool> HapusJenisOrganisasi(int jenisId, string nama, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                try
                {
                    // Disable form
                    form.Enabled = false;

                    // Answering No returns false before any delete; finally still re-enables the
                    // form.
                    if (_notifHelper.MsgBoxQuestion($"Hapus data jenis organisasi '{nama}'?") == DialogResult.No)
                        return Task.FromResult(false);

                    // A false result from ExecuteSqlString is turned into an exception, so the
                    // catch below logs it and returns false.
                    if (!_dbHelper.ExecuteSqlString($"DELETE FROM jenis_org WHERE jenis_id = {jenisId} AND flg = 'N'"))
                        throw new Exception(@"ExecuteSqlString(query) ERROR");

                    DebugHelper.EventLog("JENIS ORGANISASI", "HAPUS", "SUCCESS", $"Nama: '{nama}'");

                    return Task.FromResult(true);
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("JENIS ORGANISASI", "HAPUS", nameof(OrganisasiController),
                        nameof(HapusJenisOrganisasi), ex);
                    return Task.FromResult(false);
                }
                finally
                {
                    // Enable form
                    form.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Asks the user to confirm, then sets organisasi.flg to 'A' when terima is true or 'B'
        /// when it is false. On success it logs the decision with the signed-in user's full name
        /// from Globals. This method does not disable the form and has no try/catch, so an
        /// exception from ExecuteSqlStringAsync reaches the caller.
        /// </summary>
        public async Task<bool> ProsesOrganisasi(int orgId, string namaOrg, bool terima, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                // The question text depends on terima; answering No to either returns false with
                // no update.
                if (terima
                        ? _notifHelper.MsgBoxQuestion($"Terima dan verifikasi organisasi a/n '{namaOrg}' ini?") ==
                          DialogResult.No
                        : _notifHelper.MsgBoxQuestion($"Tolak organisasi a/n '{namaOrg}' ini?") ==
                          DialogResult.No)
                    return false;

                var flg = terima ? "A" : "B";
                // With orgId 12 and terima true this gives UPDATE organisasi SET flg = 'A' WHERE
                // org_id = 12.
                var mySql = $"UPDATE organisasi SET flg = '{flg}' WHERE org_id = {orgId}";

                var result = await _dbHelper.ExecuteSqlStringAsync(mySql);

                if (result)
                {
                    var ket = terima ? "DITERIMA" : "DITOLAK";
                    DebugHelper.EventLog("ORGANISASI", "VERIFIKASI", ket,
                        $"ID: #{orgId} / {namaOrg}. Diproses oleh {Globals.UserNamaLengkap}");
                }

                return result;
            }
        }

        /// <summary>
        /// Calls sp_list_organisasi_files for one organisation and fills the ListView with one
        /// large-icon item per row. Column 0 becomes the text after '#', column 1 goes into Tag and
        /// column 2, an extension, picks the icon. The call is synchronous, unlike the grid
        /// loaders.
        /// </summary>
        public void GetOrganisasiFiles(int orgId, ListView listView, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand("sp_list_organisasi_files", conn) { CommandType = CommandType.StoredProcedure };
                try
                {
                    conn.Open();

                    cmd.Parameters.AddWithValue("@p_org_id", orgId);

                    using (var rdr = cmd.ExecuteReader())
                    {
                        // Items are cleared only when rows come back; with no rows the old items
                        // stay, but the list is hidden below.
                        if (rdr.HasRows)
                        {
                            listView.Items.Clear();
                            listView.View = View.LargeIcon;
                            // A new image list is built on each call; the ImageIndex values below
                            // index into it.
                            listView.LargeImageList = new ImageHelper().ListViewIcon();
                            listView.Refresh();

                            while (rdr.Read())
                            {
                                var item = new ListViewItem
                                {
                                    Text = $@"#{rdr.GetString(0)}",
                                    Tag = rdr.GetString(1)
                                };

                                // The match ignores case: "PDF" gives 0, "xlsx" gives 1, "DOCX"
                                // gives 2 and "Jpg" gives 3. Any other extension leaves ImageIndex
                                // at its default of -1, so the item has no icon.
                                switch (rdr.GetString(2).ToLower())
                                {
                                    case "pdf":
                                        item.ImageIndex = 0;
                                        break;
                                    case "xls":
                                    case "xlsx":
                                        item.ImageIndex = 1;
                                        break;
                                    case "doc":
                                    case "docx":
                                        item.ImageIndex = 2;
                                        break;
                                    case "bmp":
                                    case "png":
                                    case "jpg":
                                    case "jpeg":
                                        item.ImageIndex = 3;
                                        break;
                                }

                                listView.Items.Add(item);
                            }
                        }

                        // HasRows keeps its value after the loop has read every row, so it still
                        // reflects whether any file was returned.
                        IsFilesExist = rdr.HasRows;
                        listView.Visible = IsFilesExist;
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LAMPIRAN", "USULAN", nameof(UsulanController),
                        nameof(UsulanController.GetLampiranUsulan), ex);
                }
            }
        }

        /// <summary>
        /// Fetches a file's bytes over REST and writes them into tempFolder under fileName. It then
        /// either starts the file (isOpen true) or offers a save dialog and copies the temp file to
        /// the chosen path. A null download or a failed write shows a warning and stops; other
        /// exceptions are logged.
        /// </summary>
        public async Task DownloadOrganisasiFile(string tempFolder, int idOrg, string fileName, Form form,
            bool isOpen = true)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                try
                {
                    // Creates the folder if it is missing so the write below has a target.
                    if (!System.IO.Directory.Exists(tempFolder)) System.IO.Directory.CreateDirectory(tempFolder);

                    var destFn = System.IO.Path.Combine(tempFolder, fileName);
                    var bytes = await _infoRest.DownloadFileOrganisasi(idOrg, fileName, "normal");

                    if (bytes == null)
                    {
                        _notifHelper.MsgBoxWarning("Gagal download file organisasi.");
                        return;
                    }

                    // A false result means the bytes were not written to destFn, so there is
                    // nothing to open or copy.
                    if (!new FileHelper().BytesToFile(bytes, destFn))
                    {
                        _notifHelper.MsgBoxWarning("Gagal buka file organisasi.");
                        return;
                    }

                    if (isOpen)
                    {
                        // Starts the file from its temp path; the temp copy stays in tempFolder
                        // afterwards.
                        System.Diagnostics.Process.Start(destFn);
                    }
                    else
                    {
                        // The extension without its dot drives the dialog: "laporan.pdf" gives
                        // "pdf", the filter "PDF file|*.pdf" and DefaultExt "pdf".
                        var ext = System.IO.Path.GetExtension(destFn)?.Replace(".", "");

                        using var saveFileDialog = new SaveFileDialog
                        {
                            Title = @"Simpan file lampiran",
                            Filter = $@"{ext?.ToUpper()} file|*.{ext}",
                            DefaultExt = ext,
                            AddExtension = true
                        };

                        // The copy overwrites an existing file at the chosen path; cancelling
                        // leaves only the temp file.
                        if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.CheckPathExists)
                        {
                            // Copy & rename
                            System.IO.File.Copy(destFn, saveFileDialog.FileName, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LAMPIRAN", "USULAN", nameof(UsulanController),
                        nameof(UsulanController.DownloadLampiranUsulan), ex);
                }
            }
        }

        #endregion

        #region SPBU

        /// <summary>
        /// Inserts (op 'N') or updates (op 'E') an SPBU through sp_save_spbu, passing spbuId only
        /// when editing and NULL otherwise. The procedure's scalar result decides the outcome: 2
        /// returns true. Codes 0 and 1 warn the user first; they and any other code are then thrown
        /// as a DataException marked "ERROR RESULT", which the catch logs before returning false.
        /// </summary>
        public async Task<bool> SimpanDataSpbu(bool isEdit, string noSpbu, string namaSpbu, string alamat, string pemilik,
            string noTelp, double gpsLat, double gpsLng, int spbuId, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using MySqlCommand cmd = new MySqlCommand("sp_save_spbu", conn) { CommandType = CommandType.StoredProcedure };

                try
                {
                    // Disable form
                    form.Enabled = false;

                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_data_op", isEdit ? "E" : "N");
                    cmd.Parameters.AddWithValue("@p_no_spbu", noSpbu);
                    cmd.Parameters.AddWithValue("@p_nama_spbu", namaSpbu);
                    cmd.Parameters.AddWithValue("@p_alamat", alamat);
                    cmd.Parameters.AddWithValue("@p_pemilik", pemilik);
                    cmd.Parameters.AddWithValue("@p_no_telp", noTelp);
                    cmd.Parameters.AddWithValue("@p_gps_lat", gpsLat);
                    cmd.Parameters.AddWithValue("@p_gps_lng", gpsLng);
                    // The object cast gives both branches of the conditional a common type with
                    // DBNull.Value.
                    cmd.Parameters.AddWithValue("@p_spbu_id", isEdit ? (object)spbuId : DBNull.Value);

                    var result = await cmd.ExecuteScalarAsync();
                    // A null scalar converts to 0 and takes the failed-save branch.
                    switch (Convert.ToInt16(result))
                    {
                        case 0: // Gagal simpan
                            _notifHelper.MsgBoxWarning("Gagal simpan data SPBU.");
                            throw new DataException($"ERROR RESULT: {Convert.ToInt16(result)}");
                        case 1: // Data spbu sudah ada
                            _notifHelper.MsgBoxWarning("Data SPBU sudah ada.");
                            throw new DataException($"ERROR RESULT: {Convert.ToInt16(result)}");
                        case 2: // Success
                            DebugHelper.EventLog("SPBU", isEdit ? "UPDATE" : "TAMBAH", "SUCCESS",
                                $"[{(isEdit ? "UPDATE" : "TAMBAH")}] Nama: '{namaSpbu}'");
                            return true;
                        default: // Other
                            throw new DataException($"ERROR RESULT: {Convert.ToInt16(result)}");
                    }
                }
                catch (DataException ex)
                {
                    // The exceptions thrown above carry "ERROR RESULT" and have already warned the
                    // user, or stayed silent for unknown codes. This box appears only for a
                    // DataException raised some other way.
                    if (!ex.ToString().Contains("ERROR RESULT")) _notifHelper.MsgBoxWarning("Gagal simpan data jenis kendaraan.");

                    DebugHelper.ErrorLog("SPBU", isEdit ? "UPDATE" : "TAMBAH", nameof(OrganisasiController),
                        nameof(SimpanDataSpbu), ex);
                    return false;
                }
                finally
                {
                    // Enable form
                    form.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Follows the same confirm-then-delete flow as HapusJenisOrganisasi on the spbu table,
        /// deleting only while flg is 'N'. It throws and catches DataException, so exceptions of
        /// other types propagate to the caller after finally re-enables the form.
        /// </summary>
        public Task<bool> HapusDataSpbu(int spbuId, string nama, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                try
                {
                    // Disable form
                    form.Enabled = false;

                    if (_notifHelper.MsgBoxQuestion($"Hapus data SPBU '{nama}'?") == DialogResult.No)
                        return Task.FromResult(false);

                    if (!_dbHelper.ExecuteSqlString($"DELETE FROM spbu WHERE spbu_id = {spbuId} AND flg = 'N'"))
                        throw new DataException(@"ExecuteSqlString(query) ERROR");

                    DebugHelper.EventLog("SPBU", "HAPUS", "SUCCESS", $"Nama: '{nama}'");

                    return Task.FromResult(true);
                }
                catch (DataException ex)
                {
                    DebugHelper.ErrorLog("SPBU", "HAPUS", nameof(OrganisasiController),
                        nameof(HapusDataSpbu), ex);
                    return Task.FromResult(false);
                }
                finally
                {
                    // Enable form
                    form.Enabled = true;
                }
            }
        }

        #endregion
    }
}
