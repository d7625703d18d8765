/*
 * Holds one record with a code, a description, an int subdiary id, an int sign and three nullable
 * flags. It has references to related records and two collections, which the constructor starts as
 * empty HashSet instances.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public partial class Comprobantes_Tipos
{

    public Comprobantes_Tipos()
    {

        this.Comprobantes_Conceptos_Tipos = new HashSet<Comprobantes_Conceptos_Tipos>();

        this.Comprobantes_Proveedores = new HashSet<Comprobantes_Proveedores>();

    }


    public System.Guid Guid { get; set; }

    public int Codigo { get; set; }

    public System.Guid GuidEmpresa { get; set; }

    public string Descripcion { get; set; }

    public int IdSudDiarioTipo { get; set; }

    public Nullable<int> IdComprobTipoAgrupa { get; set; }

    public string DescBreveTipoComp { get; set; }

    /// <summary>
    /// A plain int that starts at 0, while SignoOperacion on Comprobantes_Proveedores is int?.
    /// Copying from here to there always gives a value, but copying back needs a null check.
    /// </summary>
    public int SignoOperacion { get; set; }

    /// <summary>
    /// These flags are bool?, so null is a third state. An == true test treats null the same as
    /// false.
    /// </summary>
    public Nullable<bool> TipoComprobFacturable { get; set; }

    public Nullable<bool> CcACtaCorriente { get; set; }

    public Nullable<bool> EsPresupuesto { get; set; }

    public string DescripcionBreve { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public int Secuencia { get; set; }



    public virtual Comprobantes_Tipos_Agrupa Comprobantes_Tipos_Agrupa { get; set; }

    public virtual Contable_SubDiarios_Tipos Contable_SubDiarios_Tipos { get; set; }

    public virtual Empresas Empresas { get; set; }

    public virtual ICollection<Comprobantes_Conceptos_Tipos> Comprobantes_Conceptos_Tipos { get; set; }

    public virtual ICollection<Comprobantes_Proveedores> Comprobantes_Proveedores { get; set; }

}

}
