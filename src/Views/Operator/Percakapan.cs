/*
 * Shows the chat for one room. On load it sets the chat control's author and the room title, then
 * starts a loop that reloads the room's messages through the controller about every 60 seconds
 * until the form closes. The Refresh button runs the same reload on demand, and the button's
 * Enabled state acts as the flag that keeps timed and manual loads from running at once. A typed
 * message appears only after the controller reports it was sent. On close the room is marked as
 * read and the loop's token is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace id.go.torlator.siranboh.Views.Operator
{
    public sealed partial class Percakapan : Form
    {
        private IContainer components;
        private RadChat RadPercakapan;
        private PictureBox pictureBox1;
        private Label LabelJenis;
        private RadThemeManager radThemeManager1;
        private RjButton ButtonRefresh;
        private Label label3;

        private readonly ChatController _controller = new ChatController();
        /// <summary>
        /// Cancelled in FormClosed, which wakes the refresh loop from its 60-second wait and ends
        /// it.
        /// </summary>
        private readonly CancellationTokenSource _tutup = new CancellationTokenSource();

        private readonly Font _font = new Font("Segoe UI", 12, FontStyle.Regular);
        /// <summary>
        /// Built once from the logged-in user's name; this same instance is given to the chat
        /// control and to every GetPesan call.
        /// </summary>
        private readonly Author _author = new Author(Resources.user2, Globals.UserNamaLengkap);

        /// <summary>
        /// These four values are read on Load and by each load and send, so they must be set before
        /// the form is shown.
        /// </summary>
        public int IdRoom { get; set; }
        public int IdPic { get; set; }
        public string RoomName { get; set; }
        public Image AvatarPic { get; set; }

        public Percakapan()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
            DoubleBuffered = true;
        }

        private void InitData()
        {
            // Turned off so a typed message is not shown at once; RadChat_SendMessage adds it only
            // after KirimChat succeeds.
            RadPercakapan.AutoAddUserMessages = false;
            RadPercakapan.Author = _author;

            LabelJenis.Text = RoomName;
            ButtonRefresh.Enabled = true;
        }

        private async Task DoRefreshChat()
        {
            // Each pass reloads the room's messages and then waits 60 seconds, so the first load
            // happens as soon as the form loads. Closing the window ends the loop.
            while (!_tutup.IsCancellationRequested)
            {
                // The button stays disabled while messages load, so a manual refresh cannot start
                // during a timed one; a pass that finds a manual one loading skips its load.
                if (ButtonRefresh.Enabled)
                {
                    ButtonRefresh.Enabled = false;
                    await _controller.GetPesan(IdRoom, RadPercakapan, _author, AvatarPic, this);
                    ButtonRefresh.Enabled = true;
                }

                // loop berikutnya setelah 60 detik
                try { await Task.Delay(TimeSpan.FromSeconds(60), _tutup.Token); }
                catch (TaskCanceledException) { }
            }
        }

        private void Percakapan_Load(object sender, EventArgs e)
        {
            InitData();
            // The task is not awaited so Load returns at once; on the UI thread each await resumes
            // there, so the loop can touch controls directly.
            _ = DoRefreshChat();
        }

        private void Percakapan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs before the cancel, while IdRoom is still the room this window showed.
            _controller.UpdateStatusBaca(IdRoom);
            _tutup.Cancel();
        }

        private async void RadChat_SendMessage(object sender, SendMessageEventArgs e)
        {
            // Only text messages with non-null text are sent; anything else is dropped without a
            // call to the controller.
            if (!(e.Message is ChatTextMessage msg)) return;
            if (msg.Message == null) return;

            Console.WriteLine($"SEND: {msg.Message}");

            // LabelJenis.Text holds the RoomName set in InitData.
            var berhasil = await _controller.KirimChat(IdRoom, msg.Message, IdPic, LabelJenis.Text, this);
            if (!berhasil) return;

            // A failed send returns early above, so the chat never shows a message the server did
            // not accept.
            RadPercakapan.AddMessage(msg);
        }

        private void RadChat_ItemFormatting(object sender, ChatItemElementEventArgs e)
        {
            // Own text messages get no avatar and a purple fill; other text messages show a 36x36
            // smoothed avatar on a dark fill. Non-text items keep the theme's look.
            if (e.ItemElement.IsOwnMessage && e.ItemElement is TextMessageItemElement)
            {
                e.ItemElement.ForeColor = Color.White;
                e.ItemElement.AvatarPictureElement.DrawImage = false;
                e.ItemElement.MainMessageElement.Font = _font;
                e.ItemElement.MainMessageElement.DrawFill = true;
                e.ItemElement.MainMessageElement.BackColor = Color.FromArgb(255, 111, 97, 232);
            }
            else if (e.ItemElement is TextMessageItemElement)
            {
                e.ItemElement.ForeColor = Color.White;
                e.ItemElement.AvatarPictureElement.DrawImage = true;
                e.ItemElement.AvatarPictureElement.MinSize = new Size(36, 36);
                e.ItemElement.AvatarPictureElement.SmoothingMode =
                    System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                e.ItemElement.MainMessageElement.Font = _font;
                e.ItemElement.MainMessageElement.DrawFill = true;
                e.ItemElement.MainMessageElement.BackColor = Color.FromArgb(255, 43, 34, 81);
            }
        }

        // Dipanggil manual oleh tombol
        private async void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Disabling here also makes a timed pass that falls during this load skip its own
            // load.
            ButtonRefresh.Enabled = false;
            await _controller.GetPesan(IdRoom, RadPercakapan, _author, AvatarPic, this);
            ButtonRefresh.Enabled = true;
        }

        private void InitializeComponent()
        {
            components = new Container();
            RadPercakapan = new RadChat();
            pictureBox1 = new PictureBox();
            label3 = new Label();
            LabelJenis = new Label();
            ButtonRefresh = new RjButton();
            radThemeManager1 = new RadThemeManager();
            components.Add(radThemeManager1);
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.user;
            pictureBox1.Location = new Point(15, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(36, 36);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 9F);
            label3.Location = new Point(60, 12);
            label3.Name = "label3";
            label3.Text = "Percakapan";
            // 
            // LabelJenis
            // 
            LabelJenis.AutoSize = true;
            LabelJenis.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            LabelJenis.ForeColor = Color.DimGray;
            LabelJenis.Location = new Point(59, 28);
            LabelJenis.Name = "LabelJenis";
            // 
            // ButtonRefresh
            // 
            ButtonRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonRefresh.BackgroundColor = Color.SteelBlue;
            ButtonRefresh.BorderRadius = 5;
            ButtonRefresh.BorderSize = 0;
            ButtonRefresh.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            ButtonRefresh.Location = new Point(416, 14);
            ButtonRefresh.Name = "ButtonRefresh";
            ButtonRefresh.Size = new Size(98, 34);
            ButtonRefresh.TabIndex = 1;
            ButtonRefresh.Text = "REFRESH";
            ButtonRefresh.TextColor = Color.White;
            ButtonRefresh.Click += ButtonRefresh_Click;
            // 
            // RadPercakapan
            // 
            RadPercakapan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RadPercakapan.Location = new Point(15, 60);
            RadPercakapan.Name = "RadPercakapan";
            RadPercakapan.Size = new Size(499, 520);
            RadPercakapan.TabIndex = 0;
            RadPercakapan.SendMessage += RadChat_SendMessage;
            RadPercakapan.ItemFormatting += RadChat_ItemFormatting;
            // 
            // Percakapan
            // 
            ClientSize = new Size(529, 595);
            Controls.Add(RadPercakapan);
            Controls.Add(ButtonRefresh);
            Controls.Add(LabelJenis);
            Controls.Add(label3);
            Controls.Add(pictureBox1);
            Font = new Font("Segoe UI", 8.25F);
            MinimizeBox = false;
            Name = "Percakapan";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Percakapan";
            FormClosed += Percakapan_FormClosed;
            Load += Percakapan_Load;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // The shared message font is freed with the designer components, and only when
                // disposing from managed code.
                _font.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
