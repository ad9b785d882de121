/*
 * Loads each stage's proposal list into a grid, moves a proposal's status with a guarded UPDATE,
 * and lists and fetches its attachments. The three status methods differ only in the statement and
 * value they hand to UbahStatus, which runs it with the form disabled and turns zero changed rows
 * into a warning and false. Each statement's WHERE names the status the step starts from, so a
 * step already taken changes nothing. Attachment bytes come from InfoRest, are written to a temp
 * folder by FileHelper, then opened or copied.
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
    /// <summary>
    /// Proposals (usulan) sent by the organisations: the lists of each stage, their attachments,
    /// and the status steps N (new) → T (forwarded to an OPD) → P (processed by the OPD), or B
    /// (rejected) from N or T. A step only applies to a proposal still in the stage before it.
    /// </summary>
    internal class UsulanController : DbConnection
    {
        /// <summary>
        /// Holds the last loaded list, empty ones included; the grid is bound only when rows exist.
        /// </summary>
        public BindingSource BindData = new BindingSource();

        /// <summary>
        /// Only the attachment download goes through this client.
        /// </summary>
        private readonly InfoRest _infoRest = new InfoRest();
        private readonly NotifHelper _notifHelper = new NotifHelper();

        public string WorkFolder { private get; set; }

        /// <summary>
        /// Matches proposals whose opd_id equals the signed-in user's own. When that user has no
        /// opd_id the subquery yields NULL and the comparison matches nothing, so both OPD lists
        /// come back empty.
        /// </summary>
        private const string OpdPengguna = "u.opd_id = (SELECT opd_id FROM users WHERE user_id = @p_user_id)";

        #region Usulan

        /// <summary>
        /// jenis picks the list: "UsulanMasuk" new proposals, "ProsesMasuk" / "ProsesUsulan" those
        /// forwarded to / processed by the signed-in user's OPD, and the histories
        /// "RiwayatUsulanMasuk" (all received), "RiwayatTerimaUsulan" (forwarded by an operator)
        /// and "RiwayatProsesUsulan" (processed by a dinas).
        /// </summary>
        public async Task GetDataUsulan(string jenis, GridGroupingControl dataGrid, Form form)
        {
            // Only fixed texts reach the WHERE clause, e.g. "ProsesMasuk" gives u.status = 'T'
            // plus the OPD match. An unknown jenis throws here, before the wait cursor and outside
            // the try, so the caller's task faults instead of an error being logged.
            var kondisi = jenis switch
            {
                "UsulanMasuk" => "u.status = 'N'",
                "ProsesMasuk" => "u.status = 'T' AND " + OpdPengguna,
                "ProsesUsulan" => "u.status = 'P' AND " + OpdPengguna,
                "RiwayatUsulanMasuk" => "TRUE",
                "RiwayatTerimaUsulan" => "u.opd_id IS NOT NULL",
                "RiwayatProsesUsulan" => "u.status = 'P'",
                _ => throw new ArgumentException($"Jenis usulan '{jenis}' tidak dikenal.")
            };

            // Status values other than N, T and P, B included, show as DITOLAK. The LEFT JOIN
            // keeps proposals not yet forwarded, with an empty OPD; the inner join leaves out
            // proposals without an organisation row.
            var mySql = "SELECT u.tanggal AS Tanggal, o.nama_org AS Organisasi, u.nama_pic AS PIC, o.no_telp AS 'No Telp'," +
                        " o.alamat AS Alamat, u.total AS Total, u.no_rek AS 'No Rekening', u.ket AS Keterangan," +
                        " d.nama_opd AS OPD, CASE u.status WHEN 'N' THEN 'BARU' WHEN 'T' THEN 'DITERUSKAN'" +
                        " WHEN 'P' THEN 'DIPROSES' ELSE 'DITOLAK' END AS Status, u.alasan_tolak AS 'Alasan Tolak'," +
                        " u.usulan_id, u.org_id, u.pic_id, o.foto_lokasi" +
                        " FROM usulan u JOIN organisasi o ON o.org_id = u.org_id LEFT JOIN opd d ON d.opd_id = u.opd_id" +
                        $" WHERE {kondisi} ORDER BY u.tanggal DESC";

            using (new Interfaces.WaitCursor(form, false))
            {
                var dt = new DataTable();

                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text };
                // Bound for every jenis; only the two lists using OpdPengguna refer to it.
                cmd.Parameters.AddWithValue("@p_user_id", Globals.UserId);

                try
                {
                    conn.Open();
                    using var rdr = await cmd.ExecuteReaderAsync();
                    dt.Load(rdr);

                    BindData.DataSource = dt;

                    if (dt.Rows.Count > 0)
                    {
                        dataGrid.DataSource = BindData;
                        dataGrid.GridGroupDropArea.DragColumnHeaderText =
                            $@"Data Usulan [ Total: {dt.Rows.Count} ]. Tarik judul kolom ke area ini untuk grup.";
                        // Hidden, not dropped: the records keep these values for reading by column
                        // name, such as the idUsulan and idOrg the attachment methods take.
                        dataGrid.TableDescriptor.VisibleColumns.Remove("usulan_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("org_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("pic_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("foto_lokasi");

                        DataGridHelper.FormatTable(dataGrid);
                    }

                    // Show table
                    dataGrid.Visible = dt.Rows.Count > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LOAD DATA", "USULAN", nameof(UsulanController), nameof(GetDataUsulan), ex);
                }
            }
        }

        /// <summary>
        /// Forwards a new proposal to an OPD (N → T).
        /// </summary>
        public Task<bool> TerimaUsulan(int idUsulan, int idOpd, Form form)
        {
            // @p_nilai carries the OPD id. Only a proposal still at N matches, so a second
            // forward, or one after a rejection, changes no row and yields false.
            return UbahStatus("TERIMA", "UPDATE usulan SET status = 'T', opd_id = @p_nilai" +
                                        " WHERE usulan_id = @p_usulan_id AND status = 'N'", idUsulan, idOpd, form);
        }

        /// <summary>
        /// The OPD processes a proposal forwarded to it (T → P).
        /// </summary>
        public Task<bool> TerimaProses(int idUsulan, Form form)
        {
            // Only a proposal at T moves; one already processed or rejected changes no row and
            // yields false.
            return UbahStatus("PROSES", "UPDATE usulan SET status = 'P'" +
                                        " WHERE usulan_id = @p_usulan_id AND status = 'T'", idUsulan, null, form);
        }

        /// <summary>
        /// Rejects a proposal that is new or forwarded (→ B), keeping the reason.
        /// </summary>
        public Task<bool> TolakUsulan(int idUsulan, string alasan, string posisi, Form form)
        {
            // posisi only goes into the logged action, e.g. "OPD" gives TOLAK POSISI OPD; @p_nilai
            // carries the reason. Processed or already rejected proposals fall outside the IN list
            // and stay as they are.
            return UbahStatus($"TOLAK POSISI {posisi}", "UPDATE usulan SET status = 'B', alasan_tolak = @p_nilai" +
                                                       " WHERE usulan_id = @p_usulan_id AND status IN ('N', 'T')",
                idUsulan, alasan, form);
        }

        /// <summary>
        /// The wait cursor leaves the form enabled, so the form is disabled here and re-enabled in
        /// finally, which runs on every return and on an exception, before the cursor is restored.
        /// aksi labels both the event and the error log.
        /// </summary>
        private async Task<bool> UbahStatus(string aksi, string mySql, int idUsulan, object nilai, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text };

                try
                {
                    // Disable form
                    form.Enabled = false;

                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_usulan_id", idUsulan);
                    cmd.Parameters.AddWithValue("@p_nilai", nilai);

                    // Zero rows means the status guard failed or the id does not exist; both get
                    // the same warning.
                    if (await cmd.ExecuteNonQueryAsync() == 0)
                    {
                        _notifHelper.MsgBoxWarning("Usulan sudah diproses sebelumnya.");
                        return false;
                    }

                    // Logged only after a row changed, with the id and the signed-in user's name.
                    DebugHelper.EventLog("USULAN", aksi, "SUCCESS", $"ID: #{idUsulan}. Diproses oleh {Globals.UserNamaLengkap}");
                    return true;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("USULAN", aksi, nameof(UsulanController), nameof(UbahStatus), ex);
                    return false;
                }
                finally
                {
                    // Enable form
                    form.Enabled = true;
                }
            }
        }

        #endregion

        #region Lampiran

        /// <summary>
        /// One large-icon item per attachment of the proposal, as OrganisasiController does for an
        /// organisation's documents: text '#' + title, Tag the file name, icon by extension.
        /// </summary>
        public void GetLampiranUsulan(int idUsulan, ListView listView, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand("SELECT judul, nama_file, ext FROM usulan_files" +
                                                 " WHERE usulan_id = @p_usulan_id ORDER BY file_id", conn);
                try
                {
                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_usulan_id", idUsulan);

                    using var rdr = cmd.ExecuteReader();
                    // Cleared only after the reader opened, so a failed query leaves the previous
                    // items; a new ImageList is built on every call.
                    listView.Items.Clear();
                    listView.View = View.LargeIcon;
                    listView.LargeImageList = new ImageHelper().ListViewIcon();

                    while (rdr.Read())
                    {
                        listView.Items.Add(new ListViewItem
                        {
                            Text = $@"#{rdr.GetString(0)}",
                            Tag = rdr.GetString(1),
                            ImageIndex = rdr.GetString(2).ToLower() switch
                            {
                                "pdf" => 0,
                                "xls" or "xlsx" => 1,
                                "doc" or "docx" => 2,
                                "bmp" or "png" or "jpg" or "jpeg" => 3,
                                _ => -1
                            }
                        });
                    }

                    // Hidden when the proposal has no attachments; an exception mid-read keeps the
                    // items added so far and skips this line.
                    listView.Visible = listView.Items.Count > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LAMPIRAN", "USULAN", nameof(UsulanController), nameof(GetLampiranUsulan), ex);
                }
            }
        }

        /// <summary>
        /// Downloads an attachment into tempFolder, then opens it or copies it where the user
        /// picks, as OrganisasiController.DownloadOrganisasiFile does.
        /// </summary>
        public async Task DownloadLampiranUsulan(string tempFolder, int idUsulan, int idOrg, string fileName, Form form,
            bool isOpen = true)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                try
                {
                    // A null result gets the warning; exceptions from the call go to the catch
                    // below.
                    var bytes = await _infoRest.DownloadFileUsulan(idOrg, idUsulan, fileName);
                    if (bytes == null)
                    {
                        _notifHelper.MsgBoxWarning("Gagal download file lampiran.");
                        return;
                    }

                    // Does nothing when the folder exists; a file of the same name inside it is
                    // overwritten.
                    System.IO.Directory.CreateDirectory(tempFolder);
                    var destFn = System.IO.Path.Combine(tempFolder, fileName);
                    // BytesToFile logs without a message, so this warning is the user's only
                    // notice of a failed write.
                    if (!new FileHelper().BytesToFile(bytes, destFn))
                    {
                        _notifHelper.MsgBoxWarning("Gagal buka file lampiran.");
                        return;
                    }

                    if (isOpen)
                    {
                        System.Diagnostics.Process.Start(destFn);
                        return;
                    }

                    // The extension without its dot builds the filter: "a.pdf" gives "pdf" and
                    // "PDF file|*.pdf".
                    var ext = System.IO.Path.GetExtension(destFn).Replace(".", "");
                    using var saveFileDialog = new SaveFileDialog
                    {
                        Title = @"Simpan file lampiran",
                        Filter = $@"{ext.ToUpper()} file|*.{ext}",
                        DefaultExt = ext,
                        AddExtension = true
                    };

                    // Overwrites an existing target; a cancelled dialog copies nothing, and the
                    // temp file remains either way.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        System.IO.File.Copy(destFn, saveFileDialog.FileName, true);
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LAMPIRAN", "USULAN", nameof(UsulanController), nameof(DownloadLampiranUsulan), ex);
                }
            }
        }

        #endregion
    }
}
