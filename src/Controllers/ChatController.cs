/*
 * Lists the proposal rooms with their unread counts, loads one room's messages into a RadChat,
 * stores an outgoing message and marks a room's messages read. Each method opens its own
 * connection and logs failures through DebugHelper.ErrorLog; only UpdateStatusBaca does so without
 * a message box. BindData keeps the last room list, whose hidden room_id and pic_id columns match
 * the idRoom and idPic parameters of the other methods. Messages sent through KirimChat are stored
 * as read, so they never add to the unread count.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using id.go.torlator.siranboh.Helpers;
using MySql.Data.MySqlClient;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Telerik.WinControls.UI;

#endregion

namespace id.go.torlator.siranboh.Controllers
{
    /// <summary>
    /// Chat rooms: room 0 is the general room, every other room is a proposal (room_id =
    /// usulan_id) whose PIC writes from outside the program (user_id 0). A message counts as
    /// unread until someone in the program closes the room.
    /// </summary>
    internal class ChatController : DbConnection
    {
        /// <summary>
        /// Set to every loaded table, empty ones included; the grid is bound to it only when there
        /// are rows.
        /// </summary>
        public BindingSource BindData = new BindingSource();

        /// <summary>
        /// Rooms of all proposals with the organisation's name and the unread count.
        /// </summary>
        public async Task GetDataPercakapan(GridGroupingControl dataGrid, Form form)
        {
            // Unread counts the room's rows still at dibaca 'N'. A room without messages gets NULL
            // for Pesan Terakhir, which MySQL sorts last in DESC order, so rooms last written at
            // 10:05, at 09:00 and never come in that order, ties broken by the newer usulan_id.
            const string mySql = "SELECT o.nama_org AS Organisasi, u.nama_pic AS PIC," +
                                 " (SELECT COUNT(*) FROM chat c WHERE c.room_id = u.usulan_id AND c.dibaca = 'N') AS 'Belum Dibaca'," +
                                 " (SELECT MAX(c.waktu) FROM chat c WHERE c.room_id = u.usulan_id) AS 'Pesan Terakhir'," +
                                 " u.usulan_id AS room_id, u.pic_id" +
                                 " FROM usulan u JOIN organisasi o ON o.org_id = u.org_id" +
                                 " ORDER BY `Pesan Terakhir` DESC, u.usulan_id DESC";

            // Cursor only, the form stays enabled; disposing restores the cursor even after an
            // exception.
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

                    // With zero rows the grid keeps its earlier DataSource and caption but is
                    // hidden below.
                    if (dt.Rows.Count > 0)
                    {
                        dataGrid.DataSource = BindData;
                        dataGrid.GridGroupDropArea.DragColumnHeaderText =
                            $@"Data Percakapan [ Total: {dt.Rows.Count} ]. Tarik judul kolom ke area ini untuk grup.";
                        // Only hidden from view; the records still carry both ids for reading by
                        // column name.
                        dataGrid.TableDescriptor.VisibleColumns.Remove("room_id");
                        dataGrid.TableDescriptor.VisibleColumns.Remove("pic_id");

                        DataGridHelper.FormatTable(dataGrid);
                    }

                    // Show table
                    dataGrid.Visible = dt.Rows.Count > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LOAD DATA", "PERCAKAPAN", nameof(ChatController), nameof(GetDataPercakapan), ex);
                }
            }
        }

        /// <summary>
        /// Reloads the room's messages: the signed-in user's own under author, the others under
        /// their sender's name with avatar.
        /// </summary>
        public async Task GetPesan(int idRoom, RadChat radChat, Author author, Image avatar, Form form)
        {
            using (new Interfaces.WaitCursor(form, false))
            {
                var dt = new DataTable();

                using var conn = GetDbConnection();
                // Equal waktu values fall back to chat_id, so messages stamped in the same second
                // keep a fixed order.
                using var cmd = new MySqlCommand("SELECT user_id, nama, pesan, waktu FROM chat" +
                                                 " WHERE room_id = @p_room_id ORDER BY waktu, chat_id", conn);
                cmd.Parameters.AddWithValue("@p_room_id", idRoom);

                try
                {
                    conn.Open();
                    using (var rdr = await cmd.ExecuteReaderAsync()) dt.Load(rdr);

                    // Cleared only after the query succeeded, so a failed load leaves the previous
                    // messages on screen; each call redraws the whole room instead of appending.
                    radChat.ChatElement.MessagesViewElement.Items.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        // Rows of the signed-in user reuse the caller's author; any other sender,
                        // the PIC's user_id 0 included, gets a new Author with the stored name and
                        // the one avatar passed in.
                        var pengirim = Convert.ToInt32(row["user_id"]) == Globals.UserId
                            ? author
                            : new Author(avatar, row["nama"].ToString());
                        // The cast throws on a NULL waktu; messages added before that row stay
                        // shown and the error is logged.
                        radChat.AddMessage(new ChatTextMessage(row["pesan"].ToString(), pengirim, (DateTime)row["waktu"]));
                    }
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("LOAD DATA", "PESAN", nameof(ChatController), nameof(GetPesan), ex);
                }
            }
        }

        /// <summary>
        /// Stores the signed-in user's message in the room. False when the store refuses it.
        /// </summary>
        public async Task<bool> KirimChat(int idRoom, string pesan, int idPic, string roomName, Form form)
        {
            // dibaca is written as 'Y' because the sender has read their own message.
            const string mySql = "INSERT INTO chat (room_id, room_name, user_id, pic_id, nama, pesan, dibaca)" +
                                 " VALUES (@p_room_id, @p_room_name, @p_user_id, @p_pic_id, @p_nama, @p_pesan, 'Y')";

            using (new Interfaces.WaitCursor(form, false))
            {
                using var conn = GetDbConnection();
                using var cmd = new MySqlCommand(mySql, conn) { CommandType = CommandType.Text };

                try
                {
                    conn.Open();
                    cmd.Parameters.AddWithValue("@p_room_id", idRoom);
                    cmd.Parameters.AddWithValue("@p_room_name", roomName);
                    cmd.Parameters.AddWithValue("@p_user_id", Globals.UserId);
                    cmd.Parameters.AddWithValue("@p_pic_id", idPic);
                    cmd.Parameters.AddWithValue("@p_nama", Globals.UserNamaLengkap);
                    cmd.Parameters.AddWithValue("@p_pesan", pesan);

                    return await cmd.ExecuteNonQueryAsync() > 0;
                }
                catch (Exception ex)
                {
                    DebugHelper.ErrorLog("PERCAKAPAN", "KIRIM", nameof(ChatController), nameof(KirimChat), ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Marks every unread message in the room as read, whoever sent it: three 'N' rows become
        /// 'Y' and the room's Belum Dibaca shows 0 on the next list. Runs synchronously with no
        /// wait cursor; a second call finds nothing to change.
        /// </summary>
        public void UpdateStatusBaca(int idRoom)
        {
            using var conn = GetDbConnection();
            using var cmd = new MySqlCommand("UPDATE chat SET dibaca = 'Y' WHERE room_id = @p_room_id AND dibaca = 'N'", conn);
            cmd.Parameters.AddWithValue("@p_room_id", idRoom);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Silent, so a failure leaves the count as it was without interrupting the user.
                DebugHelper.ErrorLog("PERCAKAPAN", "STATUS BACA", nameof(ChatController), nameof(UpdateStatusBaca), ex, false);
            }
        }
    }
}
