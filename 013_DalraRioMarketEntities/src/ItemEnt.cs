/*
 * Holds one set of values as plain auto-properties with no logic. GuidCategoria is the only
 * optional reference, and Codigo is a string rather than a number.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ItemEnt
    {
public Guid Guid { get; set; }
public Guid GuidEmpresa { get; set; }
public string Codigo { get; set; }
public string Descripcion { get; set; }
public string Observaciones { get; set; }
public int Orden { get; set; }
public int IdIvaVenta { get; set; }
public int IdIvaCompra { get; set; }
public bool Habilitado { get; set; }
public bool Activo { get; set; }
public Guid? GuidCategoria { get; set; }

}
}
