/*
 * Holds one record with a code, a description, Guid keys to related records, two string sign
 * fields and several nullable flags, plus audit fields. The type refers to itself twice: once as a
 * collection of records of the same type, which the constructor starts empty, and once as a single
 * reference. It also holds four bank movement type references and three user references, each told
 * apart only by its suffix.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public partial class Comprobantes_Valores_Cheques_Estados
{

    public Comprobantes_Valores_Cheques_Estados()
    {

        this.Comprobantes_Valores_Cheques_Estados1 = new HashSet<Comprobantes_Valores_Cheques_Estados>();

    }


    public System.Guid Guid { get; set; }

    public int Codigo { get; set; }

    public System.Guid GuidEmpresa { get; set; }

    public string Descripcion { get; set; }

    public Nullable<System.Guid> GuidValorConceptoTipo { get; set; }

    public Nullable<System.Guid> GuidValorChequeEstadoSalidaInter { get; set; }

    /// <summary>
    /// Stored as a string, unlike the int SignoOperacion fields on other classes, so reading it as
    /// a number requires a parse.
    /// </summary>
    public string SignoOperacionChPropio { get; set; }

    public string SignoOperacionChTerc { get; set; }

    /// <summary>
    /// Four Guid keys sit beside four Bancos_Movimientos_Tipos references with numeric suffixes.
    /// The class itself does not state which key belongs to which reference.
    /// </summary>
    public Nullable<System.Guid> GuidBcoMovTipoChProSuma { get; set; }

    public Nullable<System.Guid> GuidBcoMovTipoChTerSuma { get; set; }

    public Nullable<System.Guid> GuidBcoMovTipoChProResta { get; set; }

    public Nullable<System.Guid> GuidBcoMovTipoChTerResta { get; set; }

    public Nullable<bool> EstadoIntermedio { get; set; }

    public Nullable<bool> GrabaEgreso { get; set; }

    public Nullable<bool> SeTieneEnCtaLimCred { get; set; }

    public Nullable<bool> NoAdmManejoCheques { get; set; }

    public Nullable<bool> GeneraMovBanco { get; set; }

    public Nullable<bool> EstadoDeCantera { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public int Secuencia { get; set; }



    public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos { get; set; }

    public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos1 { get; set; }

    public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos2 { get; set; }

    public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos3 { get; set; }

    /// <summary>
    /// The collection and the reference below both point back to this same type. Walking them
    /// recursively without tracking visited records can loop forever if the stored data forms a
    /// cycle.
    /// </summary>
    public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados1 { get; set; }

    public virtual Comprobantes_Valores_Cheques_Estados Comprobantes_Valores_Cheques_Estados2 { get; set; }

    public virtual Empresas Empresas { get; set; }

    /// <summary>
    /// Three Seguridad_Usuarios references, told apart only by their suffix.
    /// </summary>
    public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }

    public virtual Seguridad_Usuarios Seguridad_Usuarios1 { get; set; }

    public virtual Seguridad_Usuarios Seguridad_Usuarios2 { get; set; }

}

}
