/*
 * Reads and writes Entidades_Clientes_Discrim rows through the MarketEntities Entity Framework
 * context. Each operation has two overloads. The one without a context opens its own, raises the
 * command timeout to 1800 seconds, delegates to the context-taking overload and, for writes, calls
 * SaveChanges before disposing the context. The context-taking overloads only stage changes, so a
 * caller passing its own context must call SaveChanges, which lets several writes share one save.
 * Writes stamp audit fields with the user Guid and GetServerTime, and deletion only clears Activo.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class EntidadesClientesDiscrimDataAccess
    {
        /// <summary>
        /// The returned entity outlives its disposed context, so it is detached; Modify or Save
        /// later attaches it to another context.
        /// </summary>
        public static Entidades_Clientes_Discrim Find(System.Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Entidades_Clientes_Discrim Find(MarketEntities db, System.Guid Guid)
        {
            // Returns null when no row has this Guid.
            return db.Entidades_Clientes_Discrim.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static bool Exists(System.Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            return db.Entidades_Clientes_Discrim.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Entidades_Clientes_Discrim> ListAll(System.Guid GuidEntidadCliente, System.Guid GuidComprobCierreAgrupa, System.Guid GuidComprobCierreDetalle)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEntidadCliente, GuidComprobCierreAgrupa, GuidComprobCierreDetalle);
            }
        }

        public static List<Entidades_Clientes_Discrim> ListAll(MarketEntities db, System.Guid GuidEntidadCliente, System.Guid GuidComprobCierreAgrupa, System.Guid GuidComprobCierreDetalle)
        {
            // Only active rows matching all three Guids come back, so soft-deleted rows are
            // excluded; no match yields an empty list.
            return db.Entidades_Clientes_Discrim.Where(p => p.GuidEntidadCliente == GuidEntidadCliente && p.GuidComprobCierreAgrupa == GuidComprobCierreAgrupa && p.GuidComprobCierreDetalle == GuidComprobCierreDetalle && p.Activo == true).ToList();
        }

        public static System.Guid Create(Entidades_Clientes_Discrim EntidadesClientesDiscrim, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, EntidadesClientesDiscrim, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        /// <summary>
        /// Stages the entity as Added without saving. An empty Guid is replaced first, so the
        /// caller can read the key from the return value before SaveChanges runs.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Clientes_Discrim EntidadesClientesDiscrim, System.Guid GuidUsuario)
        {
            if (EntidadesClientesDiscrim.Guid == Guid.Empty)
                EntidadesClientesDiscrim.Guid = Guid.NewGuid();
            EntidadesClientesDiscrim.Activo = true;
            EntidadesClientesDiscrim.GuidUsuarioAlta = GuidUsuario;
            // FechaModif copies FechaAlta, so a new row carries one server instant in both fields.
            EntidadesClientesDiscrim.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesClientesDiscrim.GuidUsuarioModif = GuidUsuario;
            EntidadesClientesDiscrim.FechaModif = (System.DateTime)EntidadesClientesDiscrim.FechaAlta;
            db.Entidades_Clientes_Discrim.Add(EntidadesClientesDiscrim);
            return EntidadesClientesDiscrim.Guid;
        }

        public static System.Guid Modify(Entidades_Clientes_Discrim EntidadesClientesDiscrim, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesClientesDiscrim, GuidUsuario);
                db.SaveChanges();
            }
            return EntidadesClientesDiscrim.Guid;
        }

        /// <summary>
        /// Marking the entity Modified makes SaveChanges write every mapped column from this
        /// object, including GuidUsuarioAlta and FechaAlta, which this method leaves as the caller
        /// supplied them.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Clientes_Discrim EntidadesClientesDiscrim, System.Guid GuidUsuario)
        {
            // Any exception from Attach is discarded, and execution continues to the audit stamps
            // and the state change.
            try
            {
                db.Entidades_Clientes_Discrim.Attach(EntidadesClientesDiscrim);
            }
            catch { }
            EntidadesClientesDiscrim.GuidUsuarioModif = GuidUsuario;
            EntidadesClientesDiscrim.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(EntidadesClientesDiscrim).State = EntityState.Modified;
            return EntidadesClientesDiscrim.Guid;
        }

        public static System.Guid Save(Entidades_Clientes_Discrim EntidadesClientesDiscrim, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, EntidadesClientesDiscrim, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        /// <summary>
        /// Picks update or insert by querying for the entity's Guid. An entity with an empty Guid,
        /// when no stored row has that key, goes to Create and gets a new Guid; an entity whose
        /// Guid is stored goes to Modify.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Clientes_Discrim EntidadesClientesDiscrim, System.Guid GuidUsuario)
        {
            if (Exists(db, EntidadesClientesDiscrim.Guid))
                return Modify(db, EntidadesClientesDiscrim, GuidUsuario);
            else
                return Create(db, EntidadesClientesDiscrim, GuidUsuario);
        }

        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Entidades_Clientes_Discrim Entidades_Clientes_Discrim, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Clientes_Discrim, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The Guid must belong to an existing row, because Find's result is handed straight to the
        /// overload below, which sets properties on it.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays with Activo false, so ListAll drops it while Find and Exists
        /// still see it.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Clientes_Discrim Entidades_Clientes_Discrim, System.Guid GuidUsuario)
        {
            Entidades_Clientes_Discrim.Activo = false;
            Entidades_Clientes_Discrim.GuidUsuarioModif = GuidUsuario;
            Entidades_Clientes_Discrim.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Clientes_Discrim.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja reuses the time just written to FechaModif, so both record the same
            // instant.
            Entidades_Clientes_Discrim.FechaBaja = Entidades_Clientes_Discrim.FechaModif;
            db.Entry(Entidades_Clientes_Discrim).State = EntityState.Modified;
        }
    }
}
