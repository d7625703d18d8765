/*
 * Key and value pair with an integer Id, kept as plain strings with no parsing or checks.
 */
namespace DalraRio.Market.Entities
{
    public class ParametroEnt
    {
        private int _Id;
        private string _Clave;
        private string _Valor;

        public int Id { get { return _Id; } set { _Id = value; } }
        public string Clave { get { return _Clave; } set { _Clave = value; } }
        public string Valor { get { return _Valor; } set { _Valor = value; } }
    }
}
