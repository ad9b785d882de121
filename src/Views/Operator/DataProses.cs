namespace id.go.torlator.siranboh.Views.Operator
{
    /// <summary>
    /// The Operator Dinas lists: JenisData "ProsesMasuk" (forwarded to the user's OPD) or
    /// "ProsesUsulan" (processed by it), opened at Posisi "2".
    /// </summary>
    public sealed class DataProses : DataUsulan
    {
    }
}
