/*
 * Plugs chat rooms into DataUsulan's grid screen by overriding InitData, KolomId and BukaData.
 * ChatController fills the grid, and the chosen room_id opens a modal Percakapan. The grid is
 * reloaded after the dialog closes.
 */
using System.Drawing;
using System.Threading.Tasks;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Properties;

namespace id.go.torlator.siranboh.Views.Operator
{
    /// <summary>
    /// The chat rooms of the proposals, with their unread counts; BUKA opens the selected room.
    /// </summary>
    public sealed class DataPercakapan : DataUsulan
    {
        private readonly ChatController _controller = new ChatController();

        public DataPercakapan()
        {
            JenisData = "Percakapan";
        }

        protected override async Task InitData()
        {
            await _controller.GetDataPercakapan(DataGGC, this);
        }

        protected override string KolomId => "room_id";

        protected override async Task BukaData(int idRoom)
        {
            // A copy of the resource image that the room uses as its avatar. The using statements
            // unwind in reverse, so it is disposed only after the dialog.
            using var avatar = new Bitmap(Resources.user);
            using var percakapan = new Percakapan
            {
                IdRoom = idRoom,
                IdPic = DataGridHelper.GetCellValue<int>(DataGGC, "pic_id"),
                RoomName = DataGridHelper.GetCellValue<string>(DataGGC, "Organisasi"),
                AvatarPic = avatar
            };
            // Modal, so the reload below waits until the room is closed.
            percakapan.ShowDialog(this);

            // Closing the room marked it read.
            await InitData();
        }
    }
}
