/*
 * Reads and writes supplier vouchers (Comprobantes_Proveedores) using the same overload pairs.
 * Each overload without a context opens a MarketEntities with a long command timeout and delegates
 * to the one taking a context; for writes it also calls SaveChanges. The context-taking overloads
 * only query or stage changes, leaving the commit to the caller. Vouchers can be looked up by Guid
 * or by number, listed, created, updated, saved by Guid as insert or update, and logically
 * deleted.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesProveedoresDataAccess
    {
        public static Comprobantes_Proveedores Find(Guid Guid)
        {
            Comprobantes_Proveedores Comprobante_Proveedor = null;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                Comprobante_Proveedor = ComprobantesProveedoresDataAccess.Find(db, Guid);
            }

            return Comprobante_Proveedor;
        }

        public static Comprobantes_Proveedores Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no voucher has that Guid; inactive vouchers are found as well.
            return db.Comprobantes_Proveedores.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }
        
        public static Comprobantes_Proveedores Find(string NroComprobante)
        {
            Comprobantes_Proveedores Comprobante_Proveedor = null;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                Comprobante_Proveedor = ComprobantesProveedoresDataAccess.Find(db, NroComprobante);
            }

            return Comprobante_Proveedor;
        }

        public static Comprobantes_Proveedores Find(MarketEntities db, string NroComprobante)
        {
            // Matches the number by string equality. When several vouchers share a number,
            // FirstOrDefault returns one of them with no ordering applied; it returns null when
            // none match. Inactive vouchers are matched too.
            return db.Comprobantes_Proveedores.Where(p => p.NroComprobante.Equals(NroComprobante)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            bool exists = false;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                exists = ComprobantesProveedoresDataAccess.Exists(db, Guid);
            }

            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Any row with the Guid, active or not, counts; Save uses this to tell an existing
            // voucher from a new one.
            return (db.Comprobantes_Proveedores.Where(p => p.Guid.Equals(Guid)).Count() > 0);
        }

        public static List<Comprobantes_Proveedores> ListAll()
        {
            var comprobantesProveedores = new List<Comprobantes_Proveedores>();

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                comprobantesProveedores = ComprobantesProveedoresDataAccess.ListAll(db);
            }

            return comprobantesProveedores;
        }

        public static List<Comprobantes_Proveedores> ListAll(MarketEntities db)
        {
            // Loads the whole table into memory, inactive vouchers included, with no filter or
            // ordering.
            return db.Comprobantes_Proveedores.ToList();
        }
        public static Guid Create(Comprobantes_Proveedores ComprobantesProveedor, Guid GuidUsuario)
        {
            var guid = Guid.Empty;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                guid = ComprobantesProveedoresDataAccess.Create(db, ComprobantesProveedor, GuidUsuario);
                db.SaveChanges();
            }

            return guid;
        }
        /// <summary>
        /// A caller-set Guid is kept, and a new one is generated only when it equals Guid.Empty, so
        /// the key is known before SaveChanges. Activo is forced to true, and the creation and
        /// modification audit fields share one user and one server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Comprobantes_Proveedores ComprobantesProveedor, Guid GuidUsuario)
        {
            if (ComprobantesProveedor.Guid == Guid.Empty)
                ComprobantesProveedor.Guid = Guid.NewGuid();

            ComprobantesProveedor.Activo = true;
            ComprobantesProveedor.GuidUsuarioAlta = GuidUsuario;
            ComprobantesProveedor.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesProveedor.GuidUsuarioModif = GuidUsuario;
            ComprobantesProveedor.FechaModif = ComprobantesProveedor.FechaAlta;

            db.Comprobantes_Proveedores.Add(ComprobantesProveedor);

            return ComprobantesProveedor.Guid;
        }

        public static Guid Modify(Comprobantes_Proveedores ComprobantesProveedor, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                ComprobantesProveedoresDataAccess.Modify(db, ComprobantesProveedor, GuidUsuario);
                db.SaveChanges();
            }

            return ComprobantesProveedor.Guid;
        }
        /// <summary>
        /// Any exception from Attach is discarded. The modification audit fields are then set and
        /// the whole entry is marked Modified, so SaveChanges writes every column from the passed
        /// object, including Activo and the creation fields.
        /// </summary>
        public static Guid Modify(MarketEntities db, Comprobantes_Proveedores ComprobantesProveedor, Guid GuidUsuario)
        {
            try
            {
                db.Comprobantes_Proveedores.Attach(ComprobantesProveedor);
            }
            catch { }

            ComprobantesProveedor.GuidUsuarioModif = GuidUsuario;
            ComprobantesProveedor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(ComprobantesProveedor).State = System.Data.Entity.EntityState.Modified;

            return ComprobantesProveedor.Guid;
        }

        public static Guid Save(Comprobantes_Proveedores ComprobantesProveedor, Guid GuidUsuario)
        {
            var guid = Guid.Empty;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                guid = ComprobantesProveedoresDataAccess.Save(db, ComprobantesProveedor, GuidUsuario);
                db.SaveChanges();
            }

            return guid;
        }

        /// <summary>
        /// Decides by a database lookup and not by whether the Guid is empty. An entity carrying a
        /// Guid with no matching row is inserted under that Guid by Create.
        /// </summary>
        public static Guid Save(MarketEntities db, Comprobantes_Proveedores ComprobantesProveedor, Guid GuidUsuario)
        {
            if (ComprobantesProveedoresDataAccess.Exists(db, ComprobantesProveedor.Guid))
                return ComprobantesProveedoresDataAccess.Modify(db, ComprobantesProveedor, GuidUsuario);
            else
                return ComprobantesProveedoresDataAccess.Create(db, ComprobantesProveedor, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                ComprobantesProveedoresDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Comprobantes_Proveedores Comprobantes_Proveedor, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                ComprobantesProveedoresDataAccess.Delete(db, Comprobantes_Proveedor, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// The voucher must exist: Find returns null for an unknown Guid, and the next overload
        /// then throws NullReferenceException on its first assignment.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            ComprobantesProveedoresDataAccess.Delete(db, ComprobantesProveedoresDataAccess.Find(db, Guid), GuidUsuario);
        }
        /// <summary>
        /// Activo becomes false and the removal fields copy the modification user and time, so
        /// FechaBaja equals FechaModif. The row remains and is still returned by Find and ListAll.
        /// </summary>
        public static void Delete(MarketEntities db, Comprobantes_Proveedores Comprobantes_Proveedor, Guid GuidUsuario)
        {
            Comprobantes_Proveedor.Activo = false;
            Comprobantes_Proveedor.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Proveedor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Proveedor.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Proveedor.FechaBaja = Comprobantes_Proveedor.FechaModif;

            db.Entry(Comprobantes_Proveedor).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
