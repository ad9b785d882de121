using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using id.go.torlator.siranboh.Helpers.UI.RJControls;
using id.go.torlator.siranboh.Properties;

namespace id.go.torlator.siranboh.Views.Operator
{
    /// <summary>
    /// The chat rooms of the proposals, with their unread counts; BUKA opens the selected room.
    /// </summary>
    public sealed class DataPercakapan : Form
    {
        // ── Controls ──────────────────────────────────────────────
        private IContainer components;
        private Label LabelH1;
        private GradientPanel gradientPanel2;
        private GridGroupingControl DataGGC;
        private RjButton ButtonBuka;

        // ── Controller ────────────────────────────────────────────
        private readonly ChatController _controller = new ChatController();

        // ── Constructor ───────────────────────────────────────────
        public DataPercakapan()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        // ── Data Loading ──────────────────────────────────────────
        private async Task InitData()
        {
            await _controller.GetDataPercakapan(DataGGC, this);
        }

        private async void DataPercakapan_Load(object sender, EventArgs e)
        {
            // The dashboard panel would cover this screen while it is open.
            if (MdiParent is MainForm main) main.ShowPanel = false;
            await InitData();
        }

        private void DataPercakapan_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiParent is MainForm main) main.ShowPanel = true;
        }

        // ── Aksi ──────────────────────────────────────────────────
        private async void ButtonBuka_Click(object sender, EventArgs e)
        {
            var idRoom = DataGridHelper.GetCellValue<int>(DataGGC, "room_id");
            if (idRoom == 0) return;

            new Percakapan
            {
                IdRoom = idRoom,
                IdPic = DataGridHelper.GetCellValue<int>(DataGGC, "pic_id"),
                RoomName = DataGridHelper.GetCellValue<string>(DataGGC, "Organisasi"),
                AvatarPic = new Bitmap(Resources.user)
            }.ShowDialog(this);

            // Closing the room marked it read.
            await InitData();
        }

        // ── DataGGC Events ────────────────────────────────────────
        private void DataGGC_SelectedRecordsChanged(object sender, SelectedRecordsChangedEventArgs e)
        {
            ButtonBuka.Enabled = DataGridHelper.GetCellValue<int>(DataGGC, "room_id") > 0;
        }

        // ── Designer ──────────────────────────────────────────────
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LabelH1 = new Label();
            gradientPanel2 = new GradientPanel();
            DataGGC = new GridGroupingControl();
            ButtonBuka = new RjButton();
            gradientPanel2.SuspendLayout();
            SuspendLayout();

            // LabelH1
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Text = "Percakapan";

            // gradientPanel2
            gradientPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel2.BackColor = Color.White;
            gradientPanel2.Controls.Add(DataGGC);
            gradientPanel2.Location = new Point(19, 55);
            gradientPanel2.Name = "gradientPanel2";
            gradientPanel2.Size = new Size(846, 450);

            // DataGGC
            DataGGC.Dock = DockStyle.Fill;
            DataGGC.Font = new Font("Segoe UI", 9.75f);
            DataGGC.Name = "DataGGC";
            DataGGC.ShowGroupDropArea = false;
            DataGGC.Visible = false;
            DataGGC.SelectedRecordsChanged += DataGGC_SelectedRecordsChanged;

            // ButtonBuka
            ButtonBuka.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonBuka.BackgroundColor = Color.SteelBlue;
            ButtonBuka.BorderRadius = 5;
            ButtonBuka.BorderSize = 0;
            ButtonBuka.Enabled = false;
            ButtonBuka.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold);
            ButtonBuka.Location = new Point(767, 12);
            ButtonBuka.Name = "ButtonBuka";
            ButtonBuka.Size = new Size(98, 34);
            ButtonBuka.Text = "BUKA";
            ButtonBuka.TextColor = Color.White;
            ButtonBuka.Click += ButtonBuka_Click;

            // DataPercakapan
            ClientSize = new Size(884, 524);
            Controls.Add(ButtonBuka);
            Controls.Add(LabelH1);
            Controls.Add(gradientPanel2);
            Font = new Font("Segoe UI", 8.25f);
            FormBorderStyle = FormBorderStyle.None;
            Name = "DataPercakapan";
            Text = "Percakapan";
            WindowState = FormWindowState.Maximized;
            FormClosed += DataPercakapan_FormClosed;
            Load += DataPercakapan_Load;
            gradientPanel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
