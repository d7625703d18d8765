/*
 * Reads and writes Entidades_Empleados_Comisiones rows, each keyed by Guid and tied to an employee
 * and a GuidComprobDetalle value, through the MarketEntities Entity Framework context. As in the
 * category access class, overloads without a context open one with an 1800-second timeout and call
 * SaveChanges after writes. Overloads that take db only stage changes for the caller to commit.
 * Save picks Modify or Create by key. Every Delete path ends in the soft delete at the bottom,
 * which clears Activo and stamps the audit fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using DalraRio.Logging;

using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class EntidadesEmpleadosComisionesDataAccess
    {
        public static Entidades_Empleados_Comisiones Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Entidades_Empleados_Comisiones Find(MarketEntities db, Guid Guid)
        {
            // Matches the key only, so inactive rows are found too, and the result is null when
            // the key is absent.
            return db.Entidades_Empleados_Comisiones.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
            // Inactive rows count, so Save on a soft-deleted key takes the Modify path.
            return db.Entidades_Empleados_Comisiones.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Entidades_Empleados_Comisiones> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Entidades_Empleados_Comisiones> ListAll(MarketEntities db)
        {
            // Loads the whole table, inactive rows included, with no employee or company filter.
            return db.Entidades_Empleados_Comisiones.ToList();
        }

        public static List<Entidades_Empleados_Comisiones> ListAll(Guid GuidEmpleado, Guid GuidComprobDetalle)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpleado, GuidComprobDetalle);
            }
        }

        public static List<Entidades_Empleados_Comisiones> ListAll(MarketEntities db, Guid GuidEmpleado, Guid GuidComprobDetalle)
        {
            // Returns only active rows whose employee and GuidComprobDetalle both match, or an
            // empty list when none do.
            return db.Entidades_Empleados_Comisiones.Where(p => p.Activo && p.GuidEmpleado.Equals(GuidEmpleado) && p.GuidComprobDetalle.Equals(GuidComprobDetalle)).ToList();
        }

        public static Guid Create(Entidades_Empleados_Comisiones EntidadesEmpleadosComision, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid createdGuid = Create(db, EntidadesEmpleadosComision, GuidUsuario);
                db.SaveChanges();
                return createdGuid;
            }
        }

        public static Guid Create(MarketEntities db, Entidades_Empleados_Comisiones EntidadesEmpleadosComision, Guid GuidUsuario)
        {
            // Keeps a key the caller already set and generates one only when it is unset.
            if (EntidadesEmpleadosComision.Guid == Guid.Empty)
                EntidadesEmpleadosComision.Guid = Guid.NewGuid();

            EntidadesEmpleadosComision.Activo = true;

            EntidadesEmpleadosComision.GuidUsuarioAlta = GuidUsuario;
            // Activo is forced on, and both audit stamps share one server-time read, so FechaModif
            // equals FechaAlta on a new row.
            EntidadesEmpleadosComision.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesEmpleadosComision.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosComision.FechaModif = EntidadesEmpleadosComision.FechaAlta;

            // The insert is only staged here and happens on the caller's SaveChanges.
            db.Entidades_Empleados_Comisiones.Add(EntidadesEmpleadosComision);
            
            return EntidadesEmpleadosComision.Guid;
        }

        public static Guid Modify(Entidades_Empleados_Comisiones EntidadesEmpleadosComision, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesEmpleadosComision, GuidUsuario);
                db.SaveChanges();
            }
            // The Guid is read from the object after the context is disposed, and Modify does not
            // change it.
            return EntidadesEmpleadosComision.Guid;
        }

        public static Guid Modify(MarketEntities db, Entidades_Empleados_Comisiones EntidadesEmpleadosComision, Guid GuidUsuario)
        {
            try
            {
                // A failed Attach, such as when db already tracks another instance with the same
                // key, is ignored and execution continues to the state change.
                db.Entidades_Empleados_Comisiones.Attach(EntidadesEmpleadosComision);
            }
            catch
            {
                
            }
            
            EntidadesEmpleadosComision.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosComision.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // With the entry Modified, SaveChanges rewrites all mapped columns from this object,
            // so it must carry the full row and not only the changed fields.
            db.Entry(EntidadesEmpleadosComision).State = EntityState.Modified;

            return EntidadesEmpleadosComision.Guid;
        }

        public static Guid Save(Entidades_Empleados_Comisiones EntidadesEmpleadosComision, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid savedGuid = Save(db, EntidadesEmpleadosComision, GuidUsuario);
                db.SaveChanges();
                return savedGuid;
            }
        }

        public static Guid Save(MarketEntities db, Entidades_Empleados_Comisiones EntidadesEmpleadosComision, Guid GuidUsuario)
        {
            if (Exists(db, EntidadesEmpleadosComision.Guid))
                return Modify(db, EntidadesEmpleadosComision, GuidUsuario);
            else
                return Create(db, EntidadesEmpleadosComision, GuidUsuario);
        }

        public static void Delete(Guid GuidEmpleado, Guid GuidComprobDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, GuidEmpleado, GuidComprobDetalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid GuidEmpleado, Guid GuidComprobDetalle, Guid GuidUsuario)
                {
                    // ToList runs the query before the loop, so the rows are loaded and tracked by
                    // db before each is marked. When none match, nothing is changed and no error
                    // is raised.
                    List<Entidades_Empleados_Comisiones> listcomisiones = ListAll(db, GuidEmpleado, GuidComprobDetalle);                    
                    foreach (Entidades_Empleados_Comisiones comision in listcomisiones)
                    {
                        // Each row gets its own GetServerTime call, so FechaBaja can differ
                        // slightly between rows of the same batch.
                        Delete(db, comision, GuidUsuario);
                    }
                    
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

        public static void Delete(Entidades_Empleados_Comisiones Entidades_Empleados_Comision, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Empleados_Comision, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // An unknown Guid makes Find return null, and the overload below then throws a
            // NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Entidades_Empleados_Comisiones Entidades_Empleados_Comision, Guid GuidUsuario)
        {
            //esto es para eliminarlo soft
            Entidades_Empleados_Comision.Activo = false;
            Entidades_Empleados_Comision.GuidUsuarioModif = GuidUsuario;
            Entidades_Empleados_Comision.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Empleados_Comision.GuidUsuarioBaja = GuidUsuario;
            // FechaBaja copies FechaModif, so both stamps hold the same server time. The Modified
            // state writes the whole row, keeping the other fields as they are on the object.
            Entidades_Empleados_Comision.FechaBaja = Entidades_Empleados_Comision.FechaModif;
            db.Entry(Entidades_Empleados_Comision).State = EntityState.Modified;
        }

    }
}
