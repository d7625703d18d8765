/*
 * Holds a Nombre and an Activo flag, keyed by Guid and tied to GuidSucursal, with no logic.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class ItemsDepositoEnt
    {
public Guid Guid { get; set; }
public Guid GuidSucursal { get; set; }
public string Nombre { get; set; }
public bool Activo { get; set; }
}
}
