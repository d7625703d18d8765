/*
 * Reads and writes Comprobantes_Pedidos rows with the same two-form pattern as the other
 * data-access classes shown. Each public operation either opens its own MarketEntities context
 * with an 1800-second timeout and, for writes, saves before disposing it, or takes a caller's
 * context and only queries or stages changes. Writes stamp the user and the server time into audit
 * fields, and Delete marks rows inactive instead of removing them. The per-branch listing returns
 * rows with IdEstado 2 that were changed after a given time, oldest first.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesPedidosDataAccess
    {
        public static Comprobantes_Pedidos Find(Guid Guid)
        {
            Comprobantes_Pedidos item;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                item = Find(db, Guid);
            }
            return item;
        }
        public static Comprobantes_Pedidos Find(MarketEntities db, Guid Guid)
        {
            return db.Comprobantes_Pedidos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }


        public static bool Exists(Guid Guid)
        {
            bool res;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                res = Exists(db, Guid);
            }
            return res;
        }
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Comprobantes_Pedidos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }


        public static List<Comprobantes_Pedidos> ListAll()
        {
            List<Comprobantes_Pedidos> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListAll(db);
            }
            return items;
        }
        public static List<Comprobantes_Pedidos> ListAll(MarketEntities db)
        {
            // Applies no filter at all, so inactive rows are included and no order is requested.
            return db.Comprobantes_Pedidos.ToList();
        }


        public static List<Comprobantes_Pedidos> ListAll(Guid GuidSucursal, DateTime? SyncFechaModif = null)
        {
            List<Comprobantes_Pedidos> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListAll(db, GuidSucursal, SyncFechaModif);
            }
            return items;
        }
        public static List<Comprobantes_Pedidos> ListAll(MarketEntities db, Guid  GuidSucursal, DateTime? SyncFechaModif = null)
        {
            // Activo is not checked, so soft-deleted rows still appear while IdEstado is 2. The
            // time test is strict: with SyncFechaModif at 10:00, a row modified at 10:00 is
            // skipped and one modified at 10:01 is returned. A null SyncFechaModif returns every
            // matching row of the branch.
            return db.Comprobantes_Pedidos
                .Where(p => p.GuidSucursal.Equals(GuidSucursal) && p.IdEstado==2
                    && (SyncFechaModif==null || p.FechaModif > SyncFechaModif)
                    )
                .OrderBy(p=>p.FechaAlta)
                .ToList();
        }

        public static Guid Create(Comprobantes_Pedidos ComprobantesPedido, Guid GuidUsuario)
        {
            Guid guidRes;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                guidRes = Create(db, ComprobantesPedido, GuidUsuario);
                db.SaveChanges();
            }
            return guidRes;
        }
        public static Guid Create(MarketEntities db, Comprobantes_Pedidos ComprobantesPedido, Guid GuidUsuario)
        {
            // Only Guid.Empty is replaced; a Guid supplied by the caller is kept as the key.
            if (ComprobantesPedido.Guid == Guid.Empty) ComprobantesPedido.Guid = Guid.NewGuid();
            // Activo is forced to true, and FechaModif copies FechaAlta, so a new row starts with
            // equal alta and modif times taken from the server.
            ComprobantesPedido.Activo = true;
            ComprobantesPedido.GuidUsuarioAlta = GuidUsuario;
            ComprobantesPedido.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesPedido.GuidUsuarioModif = GuidUsuario;
            ComprobantesPedido.FechaModif = ComprobantesPedido.FechaAlta;
            db.Comprobantes_Pedidos.Add(ComprobantesPedido);
            return ComprobantesPedido.Guid;
        }

        public static Guid Modify(Comprobantes_Pedidos ComprobantesPedido, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesPedido, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesPedido.Guid;
        }
        public static Guid Modify(MarketEntities db, Comprobantes_Pedidos ComprobantesPedido, Guid GuidUsuario)
        {
            // If Attach throws, the exception is ignored; the state change below still applies to
            // the object.
            try { db.Comprobantes_Pedidos.Attach(ComprobantesPedido); } catch { }
            ComprobantesPedido.GuidUsuarioModif = GuidUsuario;
            ComprobantesPedido.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // The whole entry is marked Modified, so every mapped column is written from this
            // object, including the alta fields and Activo.
            db.Entry(ComprobantesPedido).State = EntityState.Modified;
            return ComprobantesPedido.Guid;
        }


        public static Guid Save(Comprobantes_Pedidos ComprobantesPedido, Guid GuidUsuario)
        {
            Guid guidRes;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                guidRes = Save(db, ComprobantesPedido, GuidUsuario);
                db.SaveChanges();
            }
            return guidRes;
        }
        public static Guid Save(MarketEntities db, Comprobantes_Pedidos ComprobantesPedido, Guid GuidUsuario)
        {
            // Save chooses on existence alone: a row with this Guid, active or not, is modified,
            // and otherwise a new row is created. A Guid.Empty object therefore normally gets a
            // new Guid.
            if (Exists(db, ComprobantesPedido.Guid))
                return Modify(db, ComprobantesPedido, GuidUsuario);
            else
                return Create(db, ComprobantesPedido, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }



        public static void Delete(Comprobantes_Pedidos Comprobantes_Pedido, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Pedido, GuidUsuario);
                db.SaveChanges();
            }
        }


        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // The Guid must exist, because Find returns null otherwise and the overload below
            // reads fields of what it receives.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Comprobantes_Pedidos Comprobantes_Pedido, Guid GuidUsuario)
        {
            // This is a soft delete: the row stays in the table with Activo false, and FechaBaja
            // equals FechaModif. Because of the IdEstado filter above, the row can still be
            // listed.
            Comprobantes_Pedido.Activo = false;
            Comprobantes_Pedido.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Pedido.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Pedido.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Pedido.FechaBaja = Comprobantes_Pedido.FechaModif;
            db.Entry(Comprobantes_Pedido).State = EntityState.Modified;
        }

    }
}
