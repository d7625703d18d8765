/*
 * Holds an int Id and a description, with a collection of Comprobantes_Valores_Tipos that the
 * constructor starts as an empty HashSet so items can be added at once.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
public partial class Comprobantes_Valores_Tipos_Agrupa
{

    public Comprobantes_Valores_Tipos_Agrupa()
    {

        this.Comprobantes_Valores_Tipos = new HashSet<Comprobantes_Valores_Tipos>();

    }

    public int Id { get; set; }

    public string Descripcion { get; set; }



    public virtual ICollection<Comprobantes_Valores_Tipos> Comprobantes_Valores_Tipos { get; set; }

}

}
