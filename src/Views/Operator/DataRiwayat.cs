namespace id.go.torlator.siranboh.Views.Operator
{
    /// <summary>
    /// Read-only history of proposals; JenisRiwayat "UsulanMasuk" (all received), "TerimaUsulan"
    /// (forwarded by an operator) or "ProsesUsulan" (processed by a dinas).
    /// </summary>
    public sealed class DataRiwayat : DataUsulan
    {
        public string JenisRiwayat
        {
            get => JenisData.Substring("Riwayat".Length);
            set => JenisData = "Riwayat" + value;
        }

        public DataRiwayat()
        {
            ButtonBuka.Visible = false;
        }
    }
}
