/*
 * Holds one record with a required branch key, date, amount and int number, plus optional currency
 * data and audit fields. It has references to related records and a collection of detail rows,
 * which the constructor starts as an empty HashSet.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public partial class Comprobantes_Recibos
{

    public Comprobantes_Recibos()
    {

        this.Comprobantes_Recibos_Detalles = new HashSet<Comprobantes_Recibos_Detalles>();

    }


    public System.Guid Guid { get; set; }

    public System.Guid GuidEmpresa { get; set; }

    /// <summary>
    /// Non-nullable here, unlike GuidSucursal on Comprobantes_Proveedores, so an unset value is
    /// Guid.Empty rather than null.
    /// </summary>
    public System.Guid GuidSucursal { get; set; }

    public System.Guid GuidEntidadCliente { get; set; }

    /// <summary>
    /// A plain int with no check, so a new object holds 0 here until it is set.
    /// </summary>
    public int NroRecibo { get; set; }

    public System.DateTime Fecha { get; set; }

    public Nullable<System.DateTime> FechaContabiliza { get; set; }

    public decimal Importe { get; set; }

    public Nullable<System.Guid> GuidMoneda { get; set; }

    public Nullable<decimal> Cotizacion { get; set; }

    public Nullable<decimal> CoeficienteDeRelacion { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public int Secuencia { get; set; }



    public virtual ICollection<Comprobantes_Recibos_Detalles> Comprobantes_Recibos_Detalles { get; set; }

    public virtual Empresas Empresas { get; set; }

    public virtual Monedas Monedas { get; set; }

    public virtual Sucursales Sucursales { get; set; }

    public virtual Entidades_Clientes Entidades_Clientes { get; set; }

}

}
