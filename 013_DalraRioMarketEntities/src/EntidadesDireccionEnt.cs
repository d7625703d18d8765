/*
 * Holds one set of values as plain auto-properties with no logic. IdLocalidad and IdProvincia are
 * int references, while Numero and CodPostal are strings, so they keep any text, including leading
 * zeros.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class EntidadesDireccionEnt
    {
public Guid Guid { get; set; }
public string Calle { get; set; }
public string Numero { get; set; }
public string CodPostal { get; set; }
public int IdLocalidad { get; set; }
public int IdProvincia { get; set; }
public string EntreCalle1 { get; set; }
public string EntreCalle2 { get; set; }
public DateTime FechaAlta { get; set; }
public Guid GuidUsuarioAlta { get; set; }
public DateTime? FechaBaja { get; set; }
public Guid? GuidUsuarioBaja { get; set; }
public DateTime FechaModif { get; set; }
public Guid GuidUsuarioModif { get; set; }
public bool Activo { get; set; }
public int Secuencia { get; set; }

}
}
