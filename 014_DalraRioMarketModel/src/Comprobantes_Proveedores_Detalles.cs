/*
 * Holds one line linked to a parent by GuidComprobante. It carries a quantity, cost in two fields,
 * currency data, batch data and audit fields. It also has references to the parent, Items,
 * Iva_Tipos and Monedas.
 */
namespace DalraRio.Market.Model
{
    using System;
    
public partial class Comprobantes_Proveedores_Detalles
{

    public System.Guid Guid { get; set; }

    public System.Guid GuidComprobante { get; set; }

    public Nullable<System.Guid> GuidItem { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// This is the only non-nullable amount on the line. A new object starts at 0, not null, so an
    /// unset quantity looks the same as a real zero.
    /// </summary>
    public decimal Cantidad { get; set; }

    public Nullable<decimal> Faltas { get; set; }

    public Nullable<int> IdIva { get; set; }

    /// <summary>
    /// Costo and CostoOtraMoneda are independent nullable fields. Nothing here derives one from the
    /// other through Cotizacion or CoeficienteDeRelacion.
    /// </summary>
    public Nullable<decimal> Costo { get; set; }

    public Nullable<decimal> CostoOtraMoneda { get; set; }

    public Nullable<System.Guid> GuidMoneda { get; set; }

    public Nullable<decimal> Cotizacion { get; set; }

    public Nullable<decimal> CoeficienteDeRelacion { get; set; }

    public Nullable<System.Guid> GuidStock { get; set; }

    public string NumeroPartida { get; set; }

    public Nullable<System.DateTime> FechaVtoPartida { get; set; }

    public Nullable<decimal> Descuento { get; set; }

    public string Observaciones { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public Nullable<System.DateTime> FechaEnvio { get; set; }

    public int Secuencia { get; set; }



    public virtual Comprobantes_Proveedores Comprobantes_Proveedores { get; set; }

    public virtual Items Items { get; set; }

    public virtual Iva_Tipos Iva_Tipos { get; set; }

    public virtual Monedas Monedas { get; set; }

}

}
