/*
 * Holds an int Id and a description, with a collection of Comprobantes_Tipos that the constructor
 * starts as an empty HashSet.
 */
namespace DalraRio.Market.Model
{
    using System.Collections.Generic;
    
public partial class Comprobantes_Tipos_Agrupa
{

    public Comprobantes_Tipos_Agrupa()
    {

        this.Comprobantes_Tipos = new HashSet<Comprobantes_Tipos>();

    }


    public int Id { get; set; }

    public string Descripcion { get; set; }



    public virtual ICollection<Comprobantes_Tipos> Comprobantes_Tipos { get; set; }

}

}
