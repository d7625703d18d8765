/*
 * Reads and writes Remitos_Internos_Detalle rows through the MarketEntities context. Each
 * operation has a public overload that opens its own context with a 1800-second command timeout,
 * and a second overload that works on a context the caller supplies. The self-contained write
 * overloads call SaveChanges themselves. The context-taking write overloads only stage changes, so
 * a caller can group several of them under one SaveChanges. Save chooses between Modify and Create
 * by first checking Exists. Delete never removes a row; it marks it inactive and stamps the Baja
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DalraRio.Market.Model;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Static helpers only; no state is shared between calls beyond the context passed in.
    /// </summary>
    public class RemitosInternosDetalleDataAccess
    {
        /// <summary>
        /// Entity Framework reads the row while the context is alive, and the row is returned after
        /// the context is disposed.
        /// </summary>
        public static Remitos_Internos_Detalle Find(Guid Guid)
        {
            Remitos_Internos_Detalle o;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                o = Find(db, Guid);
            }
            return o;
        }
        /// <summary>
        /// Returns null when no row has this Guid.
        /// </summary>
        public static Remitos_Internos_Detalle Find(MarketEntities db, Guid Guid)
        {
            return db.Remitos_Internos_Detalle.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static bool Exists(Guid Guid)
        {
            bool b;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                b = Exists(db, Guid);
            }
            return b;
        }

        /// <summary>
        /// Issues a count query and is true for one or more matching rows.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Remitos_Internos_Detalle.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        /// <summary>
        /// Returns every detail row of the given header, active and inactive alike, unlike
        /// ListAllEnt which filters by default.
        /// </summary>
        public static List<Remitos_Internos_Detalle> ListAll(Guid GuidRemitoInterno)
        {
            List<Remitos_Internos_Detalle> l;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                l = ListAll(db, GuidRemitoInterno);
            }

            return l;
        }
        public static List<Remitos_Internos_Detalle> ListAll(MarketEntities db, Guid GuidRemitoInterno)
        {
            return db.Remitos_Internos_Detalle.Where(o => o.GuidRemitoInterno == GuidRemitoInterno).ToList();
        }

        public static List<RemitosInternosDetalleEnt> ListAllEnt(Guid GuidRemitoInterno, bool bSoloActivos=true)
        {
            List<RemitosInternosDetalleEnt> l;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                l = ListAllEnt(db, GuidRemitoInterno, bSoloActivos);
            }
            return l;
        }
        /// <summary>
        /// Builds one SQL query that runs at ToList. Both joins are inner joins, so a detail row
        /// whose header in Remitos_Internos or whose item in Items is missing does not appear in
        /// the result. Descripcion comes from the item and GuidDepositoDestino from the header;
        /// every other field comes from the detail row. With bSoloActivos false the Activo test
        /// drops out and inactive rows are listed too.
        /// </summary>
        public static List<RemitosInternosDetalleEnt> ListAllEnt(MarketEntities db, Guid GuidRemitoInterno, bool bSoloActivos=true)
        {
            return db.Remitos_Internos_Detalle.Where(o => o.GuidRemitoInterno == GuidRemitoInterno
                                                        && (!bSoloActivos || o.Activo))
                .Join(db.Remitos_Internos, o=> o.GuidRemitoInterno, ri => ri.Guid, (o, ri) => new { o, ri})
                .Join(db.Items, h=>h.o.GuidItem, it=>it.Guid, (h,it)=>new RemitosInternosDetalleEnt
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
                    GuidDepositoDestino = (Guid?)h.ri.GuidDepositoDestino,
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
                })
                .ToList();
        }

        /// <summary>
        /// The Guid is returned after SaveChanges, but Create has already fixed it, because it is
        /// generated on the client.
        /// </summary>
        public static Guid Create(Remitos_Internos_Detalle RemitosInternosDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Create(db, RemitosInternosDetalle, GuidUsuario);
                db.SaveChanges();
            }

            return RemitosInternosDetalle.Guid;
        }
        /// <summary>
        /// Activo is forced to true whatever the caller set. FechaAlta and FechaModif take the same
        /// server time, so a new row starts with equal creation and modification stamps. The row is
        /// only added to the context; nothing reaches the database until the caller runs
        /// SaveChanges.
        /// </summary>
        public static Guid Create(MarketEntities db, Remitos_Internos_Detalle RemitosInternosDetalle, Guid GuidUsuario)
        {
            if (RemitosInternosDetalle.Guid == Guid.Empty)
                RemitosInternosDetalle.Guid = Guid.NewGuid();
            RemitosInternosDetalle.Activo = true;
            RemitosInternosDetalle.GuidUsuarioAlta = GuidUsuario;
            RemitosInternosDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            RemitosInternosDetalle.GuidUsuarioModif = GuidUsuario;
            RemitosInternosDetalle.FechaModif = RemitosInternosDetalle.FechaAlta;

            db.Remitos_Internos_Detalle.Add(RemitosInternosDetalle);

            return RemitosInternosDetalle.Guid;
        }

        public static Guid Modify(Remitos_Internos_Detalle RemitosInternosDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, RemitosInternosDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return RemitosInternosDetalle.Guid;
        }
        /// <summary>
        /// Marking the entry Modified makes Entity Framework write every mapped column from this
        /// object, not only the changed ones. The caller must therefore pass the full row,
        /// including FechaAlta, GuidUsuarioAlta and Activo; any of these left unset would overwrite
        /// the stored value.
        /// </summary>
        public static Guid Modify(MarketEntities db, Remitos_Internos_Detalle RemitosInternosDetalle, Guid GuidUsuario)
        {
            try
            {
                db.Remitos_Internos_Detalle.Attach(RemitosInternosDetalle);
            }
            catch { }

            RemitosInternosDetalle.GuidUsuarioModif = GuidUsuario;
            // The modification time comes from the database server rather than the local clock,
            // the same as in Create and Delete.
            RemitosInternosDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(RemitosInternosDetalle).State = System.Data.Entity.EntityState.Modified;
            return RemitosInternosDetalle.Guid;
        }

        public static Guid Save(Remitos_Internos_Detalle RemitosInternosDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Save(db, RemitosInternosDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return RemitosInternosDetalle.Guid;
        }
        /// <summary>
        /// Upsert keyed on the Guid. An existing row is overwritten through Modify, and any other
        /// Guid leads to an insert through Create. This costs one extra query for the Exists check.
        /// </summary>
        public static Guid Save(MarketEntities db, Remitos_Internos_Detalle RemitosInternosDetalle, Guid GuidUsuario)
        {

            if (Exists(db, RemitosInternosDetalle.Guid))
                return Modify(db, RemitosInternosDetalle, GuidUsuario);
            else
                return Create(db, RemitosInternosDetalle, GuidUsuario);
        }

        public static Guid Save(RemitosInternosDetalleEnt RemitosInternosDetalle, Guid GuidUsuario)
        {
            Guid g;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                g = Save(db, RemitosInternosDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return g;
        }

        /// <summary>
        /// The Ent is converted first, so Descripcion and GuidDepositoDestino, which ListAllEnt
        /// fills from joined tables, are not saved. The returned Guid belongs to the converted
        /// copy, because Create assigns any new Guid there and not to the passed Ent.
        /// </summary>
        public static Guid Save(MarketEntities db, RemitosInternosDetalleEnt RemitosInternosDetalle, Guid GuidUsuario)
        {
            Remitos_Internos_Detalle o = Convert(RemitosInternosDetalle);

            if (Exists(db, o.Guid))
                return Modify(db, o, GuidUsuario);
            else
                return Create(db, o, GuidUsuario);
        }

        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Remitos_Internos_Detalle Remitos_Internos_Detalle, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Remitos_Internos_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Find runs in the same context, so the soft delete below works on the tracked instance it
        /// loads.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Activo false, so ListAllEnt skips it by
        /// default and ListAll still returns it. FechaBaja is copied from FechaModif, so both
        /// stamps match exactly. Setting the state to Modified writes all columns from this object.
        /// </summary>
        public static void Delete(MarketEntities db, Remitos_Internos_Detalle Remitos_Internos_Detalle, System.Guid GuidUsuario)
        {
            Remitos_Internos_Detalle.Activo = false;
            Remitos_Internos_Detalle.GuidUsuarioModif = GuidUsuario;
            Remitos_Internos_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Remitos_Internos_Detalle.GuidUsuarioBaja = GuidUsuario;
            Remitos_Internos_Detalle.FechaBaja = Remitos_Internos_Detalle.FechaModif;
            db.Entry(Remitos_Internos_Detalle).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Field-for-field copy into a new entity. Descripcion and GuidDepositoDestino have no
        /// column on the detail row and are dropped.
        /// </summary>
        public static Remitos_Internos_Detalle Convert(RemitosInternosDetalleEnt item)
        {
            Remitos_Internos_Detalle o = new Remitos_Internos_Detalle();

            o.Guid = item.Guid;
            o.GuidItem = item.GuidItem;
            o.GuidRemitoInterno = item.GuidRemitoInterno;
            o.Activo = item.Activo;
            o.Cantidad = item.Cantidad;
            o.FechaEnvio = item.FechaEnvio;
            o.NumeroPartida = item.NumeroPartida;
            o.PrecioCosto = item.PrecioCosto;
            o.Ubicacion = item.Ubicacion;
            o.Observaciones = item.Observaciones;
            o.CantidadRecibida = item.CantidadRecibida;
            o.FechaVtoPartida = item.FechaVtoPartida;
            o.FechaAlta = item.FechaAlta;
            o.GuidUsuarioAlta = item.GuidUsuarioAlta;
            o.FechaBaja = item.FechaBaja;
            o.GuidUsuarioBaja = item.GuidUsuarioBaja;
            o.FechaModif = item.FechaModif;
            o.GuidUsuarioModif = item.GuidUsuarioModif;
            return o;
        }

        /// <summary>
        /// Reverse copy for a single row. Descripcion and GuidDepositoDestino are not set here;
        /// only ListAllEnt fills them from the joins.
        /// </summary>
        public static RemitosInternosDetalleEnt Convert(Remitos_Internos_Detalle item)
        {
            RemitosInternosDetalleEnt o = new RemitosInternosDetalleEnt();

            o.Guid = item.Guid;
            o.GuidItem = item.GuidItem;
            o.GuidRemitoInterno = item.GuidRemitoInterno;
            o.Activo = item.Activo;
            o.Cantidad = item.Cantidad;
            o.FechaEnvio = item.FechaEnvio;
            o.NumeroPartida = item.NumeroPartida;
            o.PrecioCosto = item.PrecioCosto;
            o.Ubicacion = item.Ubicacion;
            o.Observaciones = item.Observaciones;
            o.CantidadRecibida = item.CantidadRecibida;
            o.FechaVtoPartida = item.FechaVtoPartida;
            o.FechaAlta = item.FechaAlta;
            o.GuidUsuarioAlta = item.GuidUsuarioAlta;
            o.FechaBaja = item.FechaBaja;
            o.GuidUsuarioBaja = item.GuidUsuarioBaja;
            o.FechaModif = item.FechaModif;
            o.GuidUsuarioModif = item.GuidUsuarioModif;
            return o;
        }
    }
}
