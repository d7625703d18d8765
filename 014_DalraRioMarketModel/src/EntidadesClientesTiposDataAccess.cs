/*
 * Handles Entidades_Clientes_Tipos rows in Entity Framework through pairs of overloads. One
 * overload opens a short-lived MarketEntities context with an 1800-second command timeout and
 * saves writes before disposing it. The other works on a caller's context and only stages changes
 * for that caller to save. Create, Modify and Delete stamp the user and server time into audit
 * fields. Delete marks a row inactive instead of removing it.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class EntidadesClientesTiposDataAccess
    {
        public static Entidades_Clientes_Tipos Find(System.Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Entidades_Clientes_Tipos Find(MarketEntities db, System.Guid Guid)
        {
            // Yields null if no row carries this Guid.
            return db.Entidades_Clientes_Tipos.FirstOrDefault(p => p.Guid.Equals(Guid));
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
            // True as soon as the count of rows with this Guid is above zero.
            return db.Entidades_Clientes_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Entidades_Clientes_Tipos> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Entidades_Clientes_Tipos> ListAll(MarketEntities db)
        {
            // Returns every row, inactive ones included, unlike a filter on Activo.
            return db.Entidades_Clientes_Tipos.ToList();
        }

        public static System.Guid Create(Entidades_Clientes_Tipos EntidadesClientesTipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, EntidadesClientesTipo, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        /// <summary>
        /// Only adds the entity to the context; nothing reaches the database until SaveChanges. An
        /// empty Guid gets a fresh one, and Activo is forced to true.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Clientes_Tipos EntidadesClientesTipo, System.Guid GuidUsuario)
        {
            if (EntidadesClientesTipo.Guid == Guid.Empty)
                EntidadesClientesTipo.Guid = Guid.NewGuid();
            EntidadesClientesTipo.Activo = true;
            EntidadesClientesTipo.GuidUsuarioAlta = GuidUsuario;
            EntidadesClientesTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesClientesTipo.GuidUsuarioModif = GuidUsuario;
            // Creation time doubles as the first modification time, both taken from the context's
            // server clock.
            EntidadesClientesTipo.FechaModif = EntidadesClientesTipo.FechaAlta;
            db.Entidades_Clientes_Tipos.Add(EntidadesClientesTipo);
            return EntidadesClientesTipo.Guid;
        }

        public static System.Guid Modify(Entidades_Clientes_Tipos EntidadesClientesTipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesClientesTipo, GuidUsuario);
                db.SaveChanges();
            }
            // The Guid is read after the context is disposed; Modify never changes it.
            return EntidadesClientesTipo.Guid;
        }

        /// <summary>
        /// Setting the state to Modified makes the next SaveChanges update all mapped columns from
        /// this object, so alta fields must already hold stored values.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Clientes_Tipos EntidadesClientesTipo, System.Guid GuidUsuario)
        {
            // An exception from Attach is swallowed, and the method still stamps the entity and
            // sets its state.
            try
            {
                db.Entidades_Clientes_Tipos.Attach(EntidadesClientesTipo);
            }
            catch { }
            EntidadesClientesTipo.GuidUsuarioModif = GuidUsuario;
            EntidadesClientesTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(EntidadesClientesTipo).State = EntityState.Modified;
            return EntidadesClientesTipo.Guid;
        }

        public static System.Guid Save(Entidades_Clientes_Tipos EntidadesClientesTipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, EntidadesClientesTipo, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        /// <summary>
        /// Exists is checked against the database first: a stored Guid routes to Modify, anything
        /// else to Create, where an empty Guid is replaced.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Clientes_Tipos EntidadesClientesTipo, System.Guid GuidUsuario)
        {
            if (Exists(db, EntidadesClientesTipo.Guid))
                return Modify(db, EntidadesClientesTipo, GuidUsuario);
            else
                return Create(db, EntidadesClientesTipo, GuidUsuario);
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

        public static void Delete(Entidades_Clientes_Tipos Entidades_Clientes_Tipo, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Clientes_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Expects an existing Guid, since Find's result is passed on and its properties are set
        /// directly.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Rows stay in the table with Activo false. GuidUsuarioBaja and FechaBaja take the same
        /// user and time as the modification stamp.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Clientes_Tipos Entidades_Clientes_Tipo, System.Guid GuidUsuario)
        {
            Entidades_Clientes_Tipo.Activo = false;
            Entidades_Clientes_Tipo.GuidUsuarioModif = GuidUsuario;
            Entidades_Clientes_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Clientes_Tipo.GuidUsuarioBaja = GuidUsuario;
            Entidades_Clientes_Tipo.FechaBaja = Entidades_Clientes_Tipo.FechaModif;
            db.Entry(Entidades_Clientes_Tipo).State = EntityState.Modified;
        }
    }
}
