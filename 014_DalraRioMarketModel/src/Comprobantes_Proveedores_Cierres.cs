/*
 * Holds one row of amounts, rates and a description, linked to a parent by GuidComprobante, with
 * audit fields and a Secuencia number. It also has references to the parent and to Iva_Tipos. The
 * two trailing properties reuse the names PorcentajeAAplicar and GuidComprobCierreDetAplica from
 * Comprobantes_Proveedores. They are separate fields on this class, so setting one on the parent
 * does not change it here.
 */
namespace DalraRio.Market.Model
{
    using System;
    
public partial class Comprobantes_Proveedores_Cierres
{

    public System.Guid Guid { get; set; }

    public System.Guid GuidComprobante { get; set; }

    public System.Guid GuidComprobCierreAgrupa { get; set; }

    public System.Guid GuidComprobCierreDetalle { get; set; }

    /// <summary>
    /// An int? key, while Iva_Tipos is an object reference. Nothing in this class updates one when
    /// the other is set.
    /// </summary>
    public Nullable<int> IdIvaAgrupador { get; set; }

    public string Descripcion { get; set; }

    public Nullable<decimal> Importe { get; set; }

    public Nullable<bool> CierreImpreso { get; set; }

    public Nullable<int> OrdenCierreImpreso { get; set; }

    public Nullable<decimal> BaseImponible { get; set; }

    public Nullable<decimal> Alicuota { get; set; }

    public Nullable<decimal> ImporteSinDcto { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public int Secuencia { get; set; }



    public virtual Comprobantes_Proveedores Comprobantes_Proveedores { get; set; }

    public virtual Iva_Tipos Iva_Tipos { get; set; }


    private decimal? _PorcentajeAAplicar;
    public decimal? PorcentajeAAplicar
    {
        get { return _PorcentajeAAplicar; }
        set { _PorcentajeAAplicar = value; }
    }

    private System.Guid? _GuidComprobCierreDetAplica;
    public System.Guid? GuidComprobCierreDetAplica
    {
        get { return _GuidComprobCierreDetAplica; }
        set { _GuidComprobCierreDetAplica = value; }
    }

}

}
