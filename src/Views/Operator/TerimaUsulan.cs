/*
 * Lets an operator accept a proposal by choosing an OPD. On load, the caller-supplied organisation
 * and PIC names fill the header labels and the OPD combo is populated; the button sends the
 * proposal id and chosen OPD id to the controller. Callers set IdUsulan, NamaOrganisasi and
 * NamaPic before showing, then read IsDataSaved.
 */
using id.go.torlator.siranboh.Controllers;
using id.go.torlator.siranboh.Helpers;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace id.go.torlator.siranboh.Views.Operator
{
    public sealed partial class TerimaUsulan : Form
    {
        public int IdUsulan { get; set; }
        public string NamaOrganisasi { get; set; }
        public string NamaPic { get; set; }
        /// <summary>
        /// Set to true only after the controller reports success, just before closing.
        /// </summary>
        public bool IsDataSaved { get; set; } = false;
        private readonly UsulanController _controller = new UsulanController();
        private readonly DatabaseHelper _dbHelper = new DatabaseHelper();

        public TerimaUsulan()
        {
            InitializeComponent();
            BackColor = Globals.PrimaryBgColor;
        }

        private async Task InitData()
        {
            LabelNama.Text = NamaOrganisasi;
            LabelPic.Text = NamaPic;
            await _dbHelper.FillCombo(ComboOpd, "6", 0, 0, this);
        }

        private async void TerimaUsulan_Load(object sender, EventArgs e)
        {
            await InitData();
        }

        private async void ButtonSimpan_Click(object sender, EventArgs e)
        {
            // No OPD to pick (none allowed, or the list still loading): nothing to forward yet.
            if (ComboOpd.SelectedValue == null) return;

            // SelectedValue is parsed with int.Parse, so the combo's values must be numeric ids.
            var success = await _controller.TerimaUsulan(IdUsulan, int.Parse(ComboOpd.SelectedValue.ToString()), this);
            // On failure the dialog stays open so the operator can retry.
            if (!success) return;

            IsDataSaved = true;
            Close();
        }
    }
}
