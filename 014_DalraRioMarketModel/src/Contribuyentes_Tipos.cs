namespace DalraRio.Market.Model
{
    /// <summary>
    /// Taxpayer type, keyed by its text code.
    /// </summary>
    public class Contribuyentes_Tipos
    {
        public string Id { get; set; }
    }
}
