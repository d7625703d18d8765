namespace DalraRio.Market.Model
{
    /// <summary>
    /// Accounting sub-journal type that vouchers, concepts and stock movements point to.
    /// </summary>
    public class Contable_SubDiarios_Tipos
    {
        public int Id { get; set; }
    }
}
