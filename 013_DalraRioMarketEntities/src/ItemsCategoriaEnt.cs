/*
 * Holds Descripcion, Orden and Activo values scoped by GuidEmpresa, as auto-properties with no
 * logic.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ItemsCategoriaEnt
    {
public Guid Guid { get; set; }
public Guid GuidEmpresa { get; set; }
public string Descripcion { get; set; }
public int Orden { get; set; }
public bool Activo { get; set; }

}
}
