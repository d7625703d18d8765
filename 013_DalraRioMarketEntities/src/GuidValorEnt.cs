using System;

namespace DalraRio.Market.Entities
{
    /// <summary>
    /// A key and its description, for pick lists.
    /// </summary>
    public class GuidValorEnt
    {
        public Guid Guid { get; set; }
        public string Descripcion { get; set; }
    }
}
