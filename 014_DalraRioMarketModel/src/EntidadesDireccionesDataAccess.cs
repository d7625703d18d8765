/*
 * Provides Entity Framework access to Entidades_Direcciones rows, plus conversion to
 * EntidadesDireccionEnt objects. Reads and writes come in pairs. The context-free overload opens a
 * MarketEntities context with an 1800-second timeout and, for writes, calls SaveChanges. The
 * overload that receives a context only queues changes and leaves saving to its caller. Writes set
 * audit fields from the user Guid and MarketDateTimeDataAccess.GetServerTime. Delete is a soft
 * delete through Activo.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class EntidadesDireccionesDataAccess
    {
        public static Entidades_Direcciones Find(System.Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }
        public static Entidades_Direcciones Find(MarketEntities db, System.Guid Guid)
        {
            // Null is returned when the Guid matches no row.
            return db.Entidades_Direcciones.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        /// <summary>
        /// Never returns null: for an unknown Guid, Find yields null and Convert turns that into an
        /// empty EntidadesDireccionEnt.
        /// </summary>
        public static EntidadesDireccionEnt FindEnt(System.Guid Guid)
        {
            return Convert(Find(Guid));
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
            // Counts rows with this Guid; any count above zero means it exists.
            return db.Entidades_Direcciones.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Entidades_Direcciones> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Entidades_Direcciones> ListAll(MarketEntities db)
        {
            // Includes inactive rows, because no Activo filter is applied.
            return db.Entidades_Direcciones.ToList();
        }

        public static System.Guid Create(Entidades_Direcciones EntidadesDireccion, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Create(db, EntidadesDireccion, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        /// <summary>
        /// Queues an insert and returns the key at once. An empty Guid is replaced by a new one,
        /// Activo is set true, and FechaModif equals FechaAlta.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Direcciones EntidadesDireccion, System.Guid GuidUsuario)
        {
            if (EntidadesDireccion.Guid == Guid.Empty)
                EntidadesDireccion.Guid = Guid.NewGuid();
            EntidadesDireccion.Activo = true;
            EntidadesDireccion.GuidUsuarioAlta = GuidUsuario;
            EntidadesDireccion.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesDireccion.GuidUsuarioModif = GuidUsuario;
            EntidadesDireccion.FechaModif = EntidadesDireccion.FechaAlta;
            db.Entidades_Direcciones.Add(EntidadesDireccion);
            return EntidadesDireccion.Guid;
        }

        public static System.Guid Modify(Entidades_Direcciones EntidadesDireccion, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesDireccion, GuidUsuario);
                db.SaveChanges();
            }
            return EntidadesDireccion.Guid;
        }

        /// <summary>
        /// With the state set to Modified, SaveChanges updates all mapped columns from the object.
        /// Fields such as FechaAlta keep whatever the caller's copy holds.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Direcciones EntidadesDireccion, System.Guid GuidUsuario)
        {
            // Exceptions from Attach are ignored, and the audit stamps and state change run
            // regardless.
            try
            {
                db.Entidades_Direcciones.Attach(EntidadesDireccion);
            }
            catch { }
            EntidadesDireccion.GuidUsuarioModif = GuidUsuario;
            EntidadesDireccion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(EntidadesDireccion).State = EntityState.Modified;
            return EntidadesDireccion.Guid;
        }

        public static System.Guid Save(Entidades_Direcciones EntidadesDireccion, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guid = Save(db, EntidadesDireccion, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        /// <summary>
        /// Decides insert versus update by a database lookup of the Guid. If the Guid is empty and
        /// unmatched, Create assigns a new one; if it is stored, Modify updates that row.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Direcciones EntidadesDireccion, System.Guid GuidUsuario)
        {
            if (Exists(db, EntidadesDireccion.Guid))
                return Modify(db, EntidadesDireccion, GuidUsuario);
            else
                return Create(db, EntidadesDireccion, GuidUsuario);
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

        public static void Delete(Entidades_Direcciones Entidades_Direccion, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Direccion, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The Guid has to exist, because Find's result goes straight to the overload below, which
        /// assigns its properties.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Marks the row inactive and records who removed it and when; FechaBaja copies the
        /// FechaModif time just fetched.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Direcciones Entidades_Direccion, System.Guid GuidUsuario)
        {
            Entidades_Direccion.Activo = false;
            Entidades_Direccion.GuidUsuarioModif = GuidUsuario;
            Entidades_Direccion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Direccion.GuidUsuarioBaja = GuidUsuario;
            Entidades_Direccion.FechaBaja = Entidades_Direccion.FechaModif;
            db.Entry(Entidades_Direccion).State = EntityState.Modified;
        }

        /// <summary>
        /// Copies address fields into a new EntidadesDireccionEnt. A null item leaves the new
        /// object with its properties at their defaults, so callers get an object rather than null.
        /// </summary>
        public static EntidadesDireccionEnt Convert(Entidades_Direcciones item)
        {
            EntidadesDireccionEnt Ent = new EntidadesDireccionEnt();
            if (item != null)
            {
                Ent.Guid = item.Guid;
                Ent.Calle = item.Calle;
                Ent.Numero = item.Numero;
                Ent.CodPostal = item.CodPostal;
                Ent.IdLocalidad = item.IdLocalidad;
                Ent.IdProvincia = item.IdProvincia;
                Ent.EntreCalle1 = item.EntreCalle1;
                Ent.EntreCalle2 = item.EntreCalle2;
                Ent.Activo = item.Activo;
            }
            return Ent;
        }
    }
}
