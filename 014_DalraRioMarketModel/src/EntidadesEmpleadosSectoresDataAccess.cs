/*
 * Manages employee-sector rows with the same two-level pattern as the other data-access classes.
 * The context-free overloads create a MarketEntities with a 1800-second timeout, delegate, and
 * save when they write. The overloads that take a context leave committing to the caller, who can
 * group several changes into one SaveChanges. Rows are never physically removed: Delete turns
 * Activo off and fills the Baja audit fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DalraRio.Market.Entities;
using DalraRio.Market.Data;


namespace DalraRio.Market.Model
{
    public class EntidadesEmpleadosSectoresDataAccess
    {
        public static Entidades_Empleados_Sectores Find(System.Guid Guid )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Entidades_Empleados_Sectores entidades_empleados_sector = Find(db, Guid );
                return entidades_empleados_sector;
            }
        }

        /// <summary>
        /// The match ignores Activo, so an inactive row is still found; null means no row has the
        /// Guid.
        /// </summary>
        public static Entidades_Empleados_Sectores Find(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Empleados_Sectores
                    where p.Guid.Equals(Guid)
                    select p).FirstOrDefault();

        }

        public static bool Exists(System.Guid Guid )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid );
            }
        }

        /// <summary>
        /// Any stored row with the Guid counts, active or not, and Save branches on this answer.
        /// </summary>
        public static bool Exists(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Empleados_Sectores
                    where p.Guid.Equals(Guid)
                    select p).Count() > 0; ;
        }
        public static List<Entidades_Empleados_Sectores> ListAll(System.Guid GuidEmpresa )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }

        /// <summary>
        /// Only the company is filtered, so both active and deactivated sector rows are returned.
        /// </summary>
        public static List<Entidades_Empleados_Sectores> ListAll(MarketEntities db, System.Guid GuidEmpresa)
        {
            return (from p in db.Entidades_Empleados_Sectores where p.GuidEmpresa == GuidEmpresa select p).ToList();
        }

        public static System.Guid Create(Entidades_Empleados_Sectores EntidadesEmpleadosSector, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Create(db, EntidadesEmpleadosSector, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Stages the insert without saving. A blank Guid is replaced by a new one made in memory,
        /// so callers can use the returned key before SaveChanges. Activo is forced to true, and
        /// the Alta and Modif fields get the same user and the same server-derived instant.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Empleados_Sectores EntidadesEmpleadosSector, System.Guid GuidUsuario)
        {
            if (EntidadesEmpleadosSector.Guid == System.Guid.Empty)
                EntidadesEmpleadosSector.Guid = System.Guid.NewGuid();
            EntidadesEmpleadosSector.Activo = true;
            EntidadesEmpleadosSector.GuidUsuarioAlta = GuidUsuario;
            EntidadesEmpleadosSector.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesEmpleadosSector.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosSector.FechaModif = EntidadesEmpleadosSector.FechaAlta;            
            db.Entidades_Empleados_Sectores.Add(EntidadesEmpleadosSector);
            return EntidadesEmpleadosSector.Guid;            
        }

        public static System.Guid Modify(Entidades_Empleados_Sectores EntidadesEmpleadosSector, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesEmpleadosSector, GuidUsuario);
                db.SaveChanges();
                return EntidadesEmpleadosSector.Guid;
            }
        }

        /// <summary>
        /// Errors from Attach are swallowed on purpose, so the audit stamp and state change always
        /// run.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Empleados_Sectores EntidadesEmpleadosSector, System.Guid GuidUsuario)
        {
            try
            {
                db.Entidades_Empleados_Sectores.Attach(EntidadesEmpleadosSector);
            }
            catch
            {
            }
            EntidadesEmpleadosSector.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosSector.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // A Modified entry sends every mapped column to the database, so values the caller
            // left unset or stale, such as the Alta fields, replace what is stored.
            db.Entry(EntidadesEmpleadosSector).State = System.Data.Entity.EntityState.Modified;
            return EntidadesEmpleadosSector.Guid;
        }

        public static System.Guid Save(Entidades_Empleados_Sectores EntidadesEmpleadosSector, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Save(db, EntidadesEmpleadosSector, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Decides by Guid alone. A row found in the table is updated, even one whose Activo is
        /// false, and its Activo is left as the object holds it; otherwise a new row is staged.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Empleados_Sectores EntidadesEmpleadosSector, System.Guid GuidUsuario)
        {
            if(Exists(db, EntidadesEmpleadosSector.Guid))
                return Modify(db, EntidadesEmpleadosSector, GuidUsuario);
            else
                return Create(db, EntidadesEmpleadosSector, GuidUsuario);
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

        public static void Delete(Entidades_Empleados_Sectores Entidades_Empleados_Sector, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Empleados_Sector, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Relies on Find, which returns null when the Guid is unknown, so only a stored Guid may
        /// be passed.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid ), GuidUsuario);
        }

        /// <summary>
        /// Deactivates instead of deleting: Activo becomes false, and one timestamp is shared by
        /// FechaModif and FechaBaja.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Empleados_Sectores Entidades_Empleados_Sector, System.Guid GuidUsuario)
        {
            Entidades_Empleados_Sector.Activo = false;
            Entidades_Empleados_Sector.GuidUsuarioModif = GuidUsuario;
            Entidades_Empleados_Sector.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Empleados_Sector.GuidUsuarioBaja = GuidUsuario;
            Entidades_Empleados_Sector.FechaBaja = Entidades_Empleados_Sector.FechaModif;
            db.Entry(Entidades_Empleados_Sector).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
