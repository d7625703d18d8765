/*
 * Holds Codigo, Descripcion and Activo values scoped by GuidEmpresa, as auto-properties with no
 * logic.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class PreciosListaEnt
    {
public Guid Guid { get; set; }
public Guid GuidEmpresa { get; set; }
public int Codigo { get; set; }
public string Descripcion { get; set; }
public bool Activo { get; set; }
}
}
