/*
 * Reads and writes Comprobantes_Proveedores_Detalles rows through Entity Framework, keyed by their
 * Guid. Most operations have two overloads. One takes the caller's MarketEntities and only queues
 * changes. The other opens its own context with a 1800-second (30-minute) command timeout, calls
 * the first and runs SaveChanges before disposing. Create, Modify and Delete stamp the Alta, Modif
 * and Baja audit fields with the acting user's Guid and a time from
 * MarketDateTimeDataAccess.GetServerTime. Delete keeps the row and clears Activo, and Save picks
 * Create or Modify by whether the Guid is already stored.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using DalraRio.Security.Session;
using DalraRio.Security.Cryptography;
using DalraRio.Security.Security.DataAccess;
using DalraRio.Validate;
using DalraRio.Logging;
using DalraRio.Exceptions;

namespace DalraRio.Market.Model
{
    public class ComprobantesProveedoresDetallesDataAccess
    {
        public static Comprobantes_Proveedores_Detalles Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Comprobantes_Proveedores_Detalles Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault yields null when no row has this Guid. The query does not filter on
            // Activo, so soft-deleted rows are still returned.
            return db.Comprobantes_Proveedores_Detalles.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Count() > 0 becomes a SQL COUNT over matching rows. Like Find, it ignores Activo, so
            // a soft-deleted row still counts as existing.
            return db.Comprobantes_Proveedores_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Comprobantes_Proveedores_Detalles> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Comprobantes_Proveedores_Detalles> ListAll(MarketEntities db)
        {
            // Loads the whole table into memory with no filter, inactive rows included.
            return db.Comprobantes_Proveedores_Detalles.ToList();
        }

        public static Guid Create(Comprobantes_Proveedores_Detalles ComprobantesProveedoresDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Create(db, ComprobantesProveedoresDetalle, GuidUsuario);
                // The inner Create only queues an insert, and this SaveChanges is what writes it.
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Comprobantes_Proveedores_Detalles ComprobantesProveedoresDetalle, Guid GuidUsuario)
        {
            // A caller may fix the key in advance. Only a Guid left at Guid.Empty is replaced, so
            // the returned value is the key the row will be stored with, even before saving.
            if (ComprobantesProveedoresDetalle.Guid == Guid.Empty)
                ComprobantesProveedoresDetalle.Guid = Guid.NewGuid();
            // Any Activo or audit values the caller set are overwritten. The Alta and Modif fields
            // get the same user and a single timestamp read, so a new row starts with FechaModif
            // equal to FechaAlta.
            ComprobantesProveedoresDetalle.Activo = true;
            ComprobantesProveedoresDetalle.GuidUsuarioAlta = GuidUsuario;
            ComprobantesProveedoresDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesProveedoresDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesProveedoresDetalle.FechaModif = ComprobantesProveedoresDetalle.FechaAlta;

            // Add marks the entity Added but sends nothing; whoever owns the context must call
            // SaveChanges.
            db.Comprobantes_Proveedores_Detalles.Add(ComprobantesProveedoresDetalle);
            return ComprobantesProveedoresDetalle.Guid;
        }

        public static Guid Modify(Comprobantes_Proveedores_Detalles ComprobantesProveedoresDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesProveedoresDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesProveedoresDetalle.Guid;
        }

        public static Guid Modify(MarketEntities db, Comprobantes_Proveedores_Detalles ComprobantesProveedoresDetalle, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach is discarded, so the method goes on to stamp the Modif
                // fields and set the state below either way.
                db.Comprobantes_Proveedores_Detalles.Attach(ComprobantesProveedoresDetalle);
            }
            catch
            {
            }
            ComprobantesProveedoresDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesProveedoresDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Setting the state to Modified flags every scalar property. SaveChanges then writes
            // all columns from this object, Alta fields and Activo included, so the caller must
            // pass a fully populated entity.
            db.Entry(ComprobantesProveedoresDetalle).State = EntityState.Modified;
            return ComprobantesProveedoresDetalle.Guid;
        }

        public static Guid Save(Comprobantes_Proveedores_Detalles ComprobantesProveedoresDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Save(db, ComprobantesProveedoresDetalle, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Comprobantes_Proveedores_Detalles ComprobantesProveedoresDetalle, Guid GuidUsuario)
        {
            // Costs one COUNT query before queuing the insert or update; both branches return the
            // entity's Guid.
            if (Exists(db, ComprobantesProveedoresDetalle.Guid))
                return Modify(db, ComprobantesProveedoresDetalle, GuidUsuario);
            else
                return Create(db, ComprobantesProveedoresDetalle, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Comprobantes_Proveedores_Detalles Comprobantes_Proveedores_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Proveedores_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null when no row matches, and the overload below dereferences its
            // argument, so the Guid must belong to a stored row.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Comprobantes_Proveedores_Detalles Comprobantes_Proveedores_Detalle, Guid GuidUsuario)
        {
            // The row stays in the table with Activo false. FechaBaja takes the same timestamp as
            // FechaModif, and both Baja and Modif record the same user.
            Comprobantes_Proveedores_Detalle.Activo = false;
            Comprobantes_Proveedores_Detalle.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Proveedores_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Proveedores_Detalle.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Proveedores_Detalle.FechaBaja = Comprobantes_Proveedores_Detalle.FechaModif;
            db.Entry(Comprobantes_Proveedores_Detalle).State = EntityState.Modified;
        }
    }
}
