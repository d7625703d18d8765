/*
 * Holds one detail row linked to a parent by GuidRecibo. It has a required GuidComprobante,
 * optional GuidComprobNC and GuidValor keys, a required amount and audit fields.
 */
namespace DalraRio.Market.Model
{
    using System;
    
public partial class Comprobantes_Recibos_Detalles
{

    public System.Guid Guid { get; set; }

    public System.Guid GuidRecibo { get; set; }

    public System.Guid GuidComprobante { get; set; }

    public Nullable<System.Guid> GuidComprobNC { get; set; }

    public Nullable<System.Guid> GuidValor { get; set; }

    public decimal Importe { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public int Secuencia { get; set; }



    /// <summary>
    /// Two references share the Comprobantes_Deudores type and differ only in their suffix. This
    /// class does not state which one matches GuidComprobante and which matches GuidComprobNC.
    /// </summary>
    public virtual Comprobantes_Deudores Comprobantes_Deudores { get; set; }

    public virtual Comprobantes_Deudores Comprobantes_Deudores1 { get; set; }

    public virtual Comprobantes_Recibos Comprobantes_Recibos { get; set; }

    public virtual Comprobantes_Valores Comprobantes_Valores { get; set; }

}

}
