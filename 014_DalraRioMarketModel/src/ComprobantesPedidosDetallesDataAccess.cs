/*
 * Reads and writes Comprobantes_Pedidos_Detalles rows, each linked to a parent by
 * GuidComprobPedido. Every public operation either opens its own MarketEntities context with an
 * 1800-second timeout and, for writes, saves before disposing it, or works on a caller's context
 * and only queries or stages changes. Passing one context to several of these calls and saving
 * once keeps them in a single SaveChanges. Writes stamp the user and the server time into audit
 * fields, and Delete only marks rows inactive.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesPedidosDetallesDataAccess
    {
        public static Comprobantes_Pedidos_Detalles Find(Guid Guid)
        {
            Comprobantes_Pedidos_Detalles item;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                item = Find(db, Guid);
            }
            return item;
        }
        public static Comprobantes_Pedidos_Detalles Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row has this Guid, whether the row is active or not.
            return db.Comprobantes_Pedidos_Detalles.FirstOrDefault(p => p.Guid.Equals(Guid));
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
            // Inactive rows count as existing, which steers Save toward Modify for them.
            return db.Comprobantes_Pedidos_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }


        public static List<Comprobantes_Pedidos_Detalles> ListAll(Guid GuidComprobPedido)
        {
            List<Comprobantes_Pedidos_Detalles> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListAll(db, GuidComprobPedido);
            }
            return items;
        }
        public static List<Comprobantes_Pedidos_Detalles> ListAll(MarketEntities db, Guid GuidComprobPedido)
        {
            // Only active rows of the given parent are returned, so rows removed by Delete
            // disappear from this list.
            return db.Comprobantes_Pedidos_Detalles.Where(p => p.Activo && p.GuidComprobPedido==GuidComprobPedido).ToList();
        }


        public static Guid Create(Comprobantes_Pedidos_Detalles ComprobantesPedidosDetalle, Guid GuidUsuario)
        {
            Guid guidRes;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                guidRes = Create(db, ComprobantesPedidosDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return guidRes;
        }
        public static Guid Create(MarketEntities db, Comprobantes_Pedidos_Detalles ComprobantesPedidosDetalle, Guid GuidUsuario)
        {
            // Only Guid.Empty is replaced; a caller-chosen Guid is kept, which lets a caller know
            // the key before saving.
            if (ComprobantesPedidosDetalle.Guid == Guid.Empty) ComprobantesPedidosDetalle.Guid = Guid.NewGuid();
            // Activo is forced to true, and both audit pairs share one user and one server time,
            // so FechaModif equals FechaAlta on creation.
            ComprobantesPedidosDetalle.Activo = true;
            ComprobantesPedidosDetalle.GuidUsuarioAlta = GuidUsuario;
            ComprobantesPedidosDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesPedidosDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesPedidosDetalle.FechaModif = ComprobantesPedidosDetalle.FechaAlta;
            db.Comprobantes_Pedidos_Detalles.Add(ComprobantesPedidosDetalle);
            return ComprobantesPedidosDetalle.Guid;
        }

        public static Guid Modify(Comprobantes_Pedidos_Detalles ComprobantesPedidosDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesPedidosDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesPedidosDetalle.Guid;
        }
        public static Guid Modify(MarketEntities db, Comprobantes_Pedidos_Detalles ComprobantesPedidosDetalle, Guid GuidUsuario)
        {
            // If Attach throws, the exception is ignored and the audit fields are still stamped.
            try { db.Comprobantes_Pedidos_Detalles.Attach(ComprobantesPedidosDetalle); } catch { }
            ComprobantesPedidosDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesPedidosDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified writes every mapped column from this object on
            // SaveChanges, so the object must hold complete current values and not only the
            // changed ones.
            db.Entry(ComprobantesPedidosDetalle).State = EntityState.Modified;
            return ComprobantesPedidosDetalle.Guid;
        }


        public static Guid Save(Comprobantes_Pedidos_Detalles ComprobantesPedidosDetalle, Guid GuidUsuario)
        {
            Guid guidRes;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                guidRes = Save(db, ComprobantesPedidosDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return guidRes;
        }
        public static Guid Save(MarketEntities db, Comprobantes_Pedidos_Detalles ComprobantesPedidosDetalle, Guid GuidUsuario)
        {
            // Example: a row whose Guid is already stored, even with Activo false, is modified; an
            // unknown or empty Guid leads to Create, where Guid.Empty is replaced by a new Guid.
            if (Exists(db, ComprobantesPedidosDetalle.Guid))
                return Modify(db, ComprobantesPedidosDetalle, GuidUsuario);
            else
                return Create(db, ComprobantesPedidosDetalle, GuidUsuario);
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



        public static void Delete(Comprobantes_Pedidos_Detalles Comprobantes_Pedidos_Detalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Pedidos_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }


        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // The Guid must match a row: Find returns null for an unknown key, and the overload
            // below then reads fields of its argument.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Comprobantes_Pedidos_Detalles Comprobantes_Pedidos_Detalle, Guid GuidUsuario)
        {
            // Soft delete: Activo becomes false, the baja fields record who removed the row, and
            // FechaBaja takes the same server time as FechaModif.
            Comprobantes_Pedidos_Detalle.Activo = false;
            Comprobantes_Pedidos_Detalle.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Pedidos_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Pedidos_Detalle.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Pedidos_Detalle.FechaBaja = Comprobantes_Pedidos_Detalle.FechaModif;
            db.Entry(Comprobantes_Pedidos_Detalle).State = EntityState.Modified;
        }

    }
}
