/*
 * Holds a Descripcion and an Activo flag scoped by GuidEmpresa, as auto-properties with no logic.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ItemsFabricanteEnt
    {
public Guid Guid { get; set; }
public Guid GuidEmpresa { get; set; }
public string Descripcion { get; set; }
public bool Activo { get; set; }

}
}
