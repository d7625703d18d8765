/*
 * One detail line of an order, with an id, a Cantidad, a Descripcion and a decimal Precio.
 */
namespace DalraRio.Market.Entities.PedidosYa
{
    public class PedidosYaDetalleEnt
    {
        public int Id { get; set; }
        public int Cantidad { get; set; }
        public string Descripcion { get; set; }
        public decimal Precio { get; set; }
    }
}
