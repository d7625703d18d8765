/*
 * Builds the display list of internal transfer notes in a single Entity Framework query. It
 * filters Remitos_Internos, then uses inner joins for the state and both depots and left joins for
 * the four users and the previous state. Results are ordered by Numero and projected into
 * RemitosInternoEnt. The query runs against the database only once, at ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public partial class RemitosInternosDataAccess
    {
        /// <summary>
        /// Transfer notes with their state, depots and users' names, by number. An empty estados
        /// list, a null date or Guid.Empty leaves that filter out; the dates bound FechaAlta.
        /// </summary>
        public static List<RemitosInternoEnt> ListAllEnt(MarketEntities db, List<int> estados, DateTime? FechaDesde
            , DateTime? FechaHasta, Guid GuidSucursal, Guid GuidDepositoOrigen, Guid GuidDepositoDestino)
        {
            // Each filter reads "filter off, or the row matches," so the off value makes it true
            // for every row. For example, estados {1, 3}, a FechaDesde and three empty Guids keep
            // notes in state 1 or 3 created on or after that date, from any branch and depot.
            // estados must be an empty list rather than null, because its Count is read.
            // FechaHasta is compared with the full FechaAlta, so a value at 00:00 leaves out notes
            // created later that same day. A note with no matching state or depot row is dropped
            // by the inner joins.
            return (from r in db.Remitos_Internos
                    where (estados.Count == 0 || estados.Contains(r.IdEstado))
                        && (!FechaDesde.HasValue || r.FechaAlta >= FechaDesde.Value)
                        && (!FechaHasta.HasValue || r.FechaAlta <= FechaHasta.Value)
                        && (GuidSucursal == Guid.Empty || r.GuidSucursal == GuidSucursal)
                        && (GuidDepositoOrigen == Guid.Empty || r.GuidDepositoOrigen == GuidDepositoOrigen)
                        && (GuidDepositoDestino == Guid.Empty || r.GuidDepositoDestino == GuidDepositoDestino)
                    join e in db.Remitos_Internos_Estados on r.IdEstado equals e.Id
                    join o in db.Items_Depositos on r.GuidDepositoOrigen equals o.Guid
                    join d in db.Items_Depositos on r.GuidDepositoDestino equals d.Guid
                    join ua in db.Seguridad_Usuarios on r.GuidUsuarioAlta equals ua.Guid into uaj
                    from ua in uaj.DefaultIfEmpty()
                    join um in db.Seguridad_Usuarios on r.GuidUsuarioModif equals um.Guid into umj
                    from um in umj.DefaultIfEmpty()
                    join ur in db.Seguridad_Usuarios on r.GuidUsuarioReceptor equals ur.Guid into urj
                    from ur in urj.DefaultIfEmpty()
                    join ub in db.Seguridad_Usuarios on r.GuidUsuarioBaja equals ub.Guid into ubj
                    from ub in ubj.DefaultIfEmpty()
                    join ep in db.Remitos_Internos_Estados on r.IdEstadoPrev equals ep.Id into epj
                    from ep in epj.DefaultIfEmpty()
                    orderby r.Numero
                    select new RemitosInternoEnt()
                    {
                        // Estado, DepositoOrigen and DepositoDestino come from rows the inner
                        // joins require. PrevEstado and the four user names come from the left
                        // joins, so each is null when its key has no match. IdEstadoPrev and
                        // IdPrevEstado both receive r.IdEstadoPrev.
                        Guid = r.Guid,
                        Numero = r.Numero,
                        FechaAlta = r.FechaAlta,
                        FechaEnvio = r.FechaEnvio,
                        FechaEnviado = r.FechaEnviado,
                        FechaRecepcion = r.FechaRecepcion,
                        IdEstado = r.IdEstado,
                        Estado = e.Descripcion,
                        IdEstadoPrev = r.IdEstadoPrev,
                        IdPrevEstado = r.IdEstadoPrev,
                        PrevEstado = ep.Descripcion,
                        GuidDepositoOrigen = r.GuidDepositoOrigen,
                        DepositoOrigen = o.Nombre,
                        GuidDepositoDestino = r.GuidDepositoDestino,
                        DepositoDestino = d.Nombre,
                        GuidUsuarioAlta = r.GuidUsuarioAlta,
                        UsuarioAlta = ua.Nombre,
                        GuidUsuarioReceptor = r.GuidUsuarioReceptor,
                        UsuarioReceptor = ur.Nombre,
                        GuidUsuarioModif = r.GuidUsuarioModif,
                        UsuarioModif = um.Nombre,
                        FechaModif = r.FechaModif,
                        FechaBaja = r.FechaBaja,
                        GuidUsuarioBaja = r.GuidUsuarioBaja,
                        UsuarioAnulo = ub.Nombre,
                        Activo = r.Activo
                    }).ToList();
        }
    }
}
