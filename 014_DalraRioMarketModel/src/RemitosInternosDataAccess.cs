/*
 * Reads and writes internal delivery-note headers (Remitos_Internos) and lists their detail lines
 * through the Entity Framework MarketEntities context. Most operations come in pairs: one overload
 * opens its own context with a 1800-second command timeout, runs the db-taking overload and, for
 * writes, calls SaveChanges before disposing. The db-taking overloads only stage changes, so a
 * caller that passes its own context can group several operations and must call SaveChanges
 * itself. Save chooses between Create and Modify using Exists. Delete is a soft delete that flags
 * the row inactive and stamps the user and server time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public partial class RemitosInternosDataAccess
    {
        #region Find

        /// <summary>
        /// Returns the header whose Guid matches, or null when none does; the entity comes back
        /// after its context is disposed, so it is no longer tracked.
        /// </summary>
        public static Remitos_Internos Find(System.Guid Guid)
        {
            Remitos_Internos remitosInterno;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                remitosInterno = Find(db, Guid);
            }
            return remitosInterno;
        }

        public static Remitos_Internos Find(MarketEntities db, System.Guid Guid)
        {
            // FirstOrDefault yields null rather than throwing when no row matches.
            return db.Remitos_Internos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }
        #endregion

        #region Exists

        public static bool Exists(System.Guid Guid)
        {
            bool bExists;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                bExists = Exists(db, Guid);
            }
            return bExists;
        }

        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            // Counts the matching rows on the database side; any count above zero means the Guid
            // is in use.
            return db.Remitos_Internos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }
        #endregion

        #region List

        public static List<Remitos_Internos> ListAll()
        {
            List<Remitos_Internos> remitosInterno;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                remitosInterno = ListAll(db);
            }
            return remitosInterno;
        }

        /// <summary>
        /// Loads every header, inactive ones included, since no Activo filter is applied.
        /// </summary>
        public static List<Remitos_Internos> ListAll(MarketEntities db)
        {
            return db.Remitos_Internos.ToList();
        }

        /// <summary>
        /// Lists the detail lines of one header as RemitosInternosDetalleEnt, in a context of its
        /// own.
        /// </summary>
        public static List<RemitosInternosDetalleEnt> ListAllEnt(System.Guid GuidRemitoInterno, bool bSoloActivos = true)
        {
            List<RemitosInternosDetalleEnt> remitosInternoEnt;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                remitosInternoEnt = ListAllEnt(db, GuidRemitoInterno, bSoloActivos);
            }
            return remitosInternoEnt;
        }

        public static List<RemitosInternosDetalleEnt> ListAllEnt(MarketEntities db, System.Guid GuidRemitoInterno
            , bool bSoloActivos = true)
        {
            // When bSoloActivos is true only lines with Activo set pass; when false the condition
            // is always true and every line of the header is returned. For example, a header with
            // three lines, one inactive, yields two rows by default and three with bSoloActivos
            // false.
            var lstQuery = db.Remitos_Internos_Detalle.Where(o => o.GuidRemitoInterno == GuidRemitoInterno
                && (!bSoloActivos || o.Activo))
                .Join(db.Remitos_Internos, o => o.GuidRemitoInterno, ri => ri.Guid, (o, ri) => new { o, ri })
                .Join(db.Items, h => h.o.GuidItem, it => it.Guid, (h, it) => new RemitosInternosDetalleEnt
                {
                    Guid = h.o.Guid,
                    GuidItem = h.o.GuidItem,
                    Descripcion = it.Descripcion,
                    GuidRemitoInterno = h.o.GuidRemitoInterno,
                    Activo = h.o.Activo,
                    Cantidad = h.o.Cantidad,
                    FechaEnvio = h.o.FechaEnvio,
                    NumeroPartida = h.o.NumeroPartida,
                    PrecioCosto = h.o.PrecioCosto,
                    GuidDepositoDestino = h.ri.GuidDepositoDestino,
                    Ubicacion = h.o.Ubicacion,
                    Observaciones = h.o.Observaciones,
                    CantidadRecibida = h.o.CantidadRecibida,
                    FechaVtoPartida = h.o.FechaVtoPartida,
                    FechaAlta = h.o.FechaAlta,
                    GuidUsuarioAlta = h.o.GuidUsuarioAlta,
                    FechaBaja = h.o.FechaBaja,
                    GuidUsuarioBaja = h.o.GuidUsuarioBaja,
                    FechaModif = h.o.FechaModif,
                    GuidUsuarioModif = h.o.GuidUsuarioModif
                }
            );
            // The query runs only here, so it must run while the context is still open.
            return lstQuery.ToList();

        }

        /// <summary>
        /// Forwards the state, date, branch and deposit filters to the db-taking overload inside a
        /// context of its own.
        /// </summary>
        public static List<RemitosInternoEnt> ListAllEnt(List<int> estados, DateTime? FechaDesde
            , DateTime? FechaHasta, Guid GuidSucursal, Guid GuidDepositoOrigen, Guid GuidDepositoDestino)
        {
            List<RemitosInternoEnt> remitosInterno;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                remitosInterno = ListAllEnt(db, estados, FechaDesde, FechaHasta, GuidSucursal, GuidDepositoOrigen, GuidDepositoDestino);
            }
            return remitosInterno;
        }
        #endregion

        #region Create

        public static Guid Create(Remitos_Internos RemitosInterno, Guid GuidUsuario)
        {
            Guid newGuid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                newGuid = Create(db, RemitosInterno, GuidUsuario);
                db.SaveChanges();
            }
            return newGuid;
        }

        public static Guid Create(MarketEntities db, Remitos_Internos RemitosInterno, Guid GuidUsuario)
        {
            // A Guid the caller already set is kept, so the returned value is the key the row will
            // be inserted with.
            if (RemitosInterno.Guid == Guid.Empty)
                RemitosInterno.Guid = Guid.NewGuid();
            RemitosInterno.Activo = true;
            RemitosInterno.GuidUsuarioAlta = GuidUsuario;
            // Alta and Modif take the same server-side timestamp, so a new row starts with equal
            // creation and modification dates.
            RemitosInterno.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            RemitosInterno.GuidUsuarioModif = GuidUsuario;
            RemitosInterno.FechaModif = RemitosInterno.FechaAlta;
            // Add only stages the insert; nothing reaches the database until SaveChanges.
            db.Remitos_Internos.Add(RemitosInterno);
            return RemitosInterno.Guid;
            
        }
        #endregion
        #region Modify
        public static Guid Modify(Remitos_Internos RemitosInterno, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, RemitosInterno, GuidUsuario);
                db.SaveChanges();
            }
            return RemitosInterno.Guid;
        }

        /// <summary>
        /// Marks a possibly detached header as modified and stamps the modifying user and server
        /// time.
        /// </summary>
        public static Guid Modify(MarketEntities db, Remitos_Internos RemitosInterno, Guid GuidUsuario)
        {
            try
            {
                db.Remitos_Internos.Attach(RemitosInterno);
            }
            catch
            {
            }
            RemitosInterno.GuidUsuarioModif = GuidUsuario;
            RemitosInterno.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified marks every property for update, so SaveChanges writes
            // the whole object as supplied by the caller, not only the changed fields.
            db.Entry(RemitosInterno).State = System.Data.Entity.EntityState.Modified;
            return RemitosInterno.Guid;
        }
        #endregion

        #region Save

        public static Guid Save(Remitos_Internos RemitosInterno, Guid GuidUsuario)
        {
            Guid resultGuid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                resultGuid = Save(db, RemitosInterno, GuidUsuario);
                db.SaveChanges();
            }
            return resultGuid;

        }

        public static Guid Save(MarketEntities db, Remitos_Internos RemitosInterno, Guid GuidUsuario)
        {

            // Upsert by key: an existing Guid is updated, any other is inserted. Both branches
            // only stage changes in db.
            if (Exists(db, RemitosInterno.Guid))
                return Modify(db, RemitosInterno, GuidUsuario);
            else
                return Create(db, RemitosInterno, GuidUsuario);
        }
        #endregion

        #region Delete
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Remitos_Internos Remitos_Interno, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Remitos_Interno, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Looks the header up in the same context and soft-deletes it; the Guid must match an
        /// existing header, since the Find result is passed on unchecked.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Activo false, and the Baja and Modif pairs
        /// both get the same user and server time.
        /// </summary>
        public static void Delete(MarketEntities db, Remitos_Internos Remitos_Interno, Guid GuidUsuario)
        {
            Remitos_Interno.Activo = false;
            Remitos_Interno.GuidUsuarioModif = GuidUsuario;
            Remitos_Interno.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Remitos_Interno.GuidUsuarioBaja = GuidUsuario;
            Remitos_Interno.FechaBaja = Remitos_Interno.FechaModif;
            db.Entry(Remitos_Interno).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion
        /// <summary>
        /// Builds a new, untracked Remitos_Internos_Detalle from a listing row by copying its
        /// stored fields one by one. Descripcion and GuidDepositoDestino, which ListAllEnt takes
        /// from the Items and header joins, are not copied.
        /// </summary>
        public static Remitos_Internos_Detalle Convert (RemitosInternosDetalleEnt item)
        {
            Remitos_Internos_Detalle nuevoItem = new Remitos_Internos_Detalle();
            nuevoItem.Guid = item.Guid;
            nuevoItem.GuidItem = item.GuidItem;
            nuevoItem.GuidRemitoInterno = item.GuidRemitoInterno;
            nuevoItem.Activo = item.Activo;
            nuevoItem.Cantidad = item.Cantidad;
            nuevoItem.FechaEnvio = item.FechaEnvio;
            nuevoItem.NumeroPartida = item.NumeroPartida;
            nuevoItem.PrecioCosto = item.PrecioCosto;
            nuevoItem.Ubicacion = item.Ubicacion;
            nuevoItem.Observaciones = item.Observaciones;
            nuevoItem.CantidadRecibida = item.CantidadRecibida;
            nuevoItem.FechaVtoPartida = item.FechaVtoPartida;
            nuevoItem.FechaAlta = item.FechaAlta;
            nuevoItem.GuidUsuarioAlta = item.GuidUsuarioAlta;
            nuevoItem.FechaBaja = item.FechaBaja;
            nuevoItem.GuidUsuarioBaja = item.GuidUsuarioBaja;
            nuevoItem.FechaModif = item.FechaModif;
            nuevoItem.GuidUsuarioModif = item.GuidUsuarioModif;
            return nuevoItem;
        }
    }
}
