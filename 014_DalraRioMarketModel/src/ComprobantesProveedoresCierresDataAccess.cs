/*
 * Reads and writes the closing lines of supplier vouchers (Comprobantes_Proveedores_Cierres)
 * through the Entity Framework context MarketEntities. Every operation comes as a pair of
 * overloads. The one without a context opens its own MarketEntities, sets the command timeout and
 * calls the overload that takes a context; for writes it then calls SaveChanges before the context
 * is disposed. The context-taking overloads only query or stage changes, so a caller passing its
 * own context can group several of them and must call SaveChanges itself. Deletion is logical:
 * rows are marked inactive with audit fields and are not removed.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesProveedoresCierresDataAccess
    {
        /// <summary>
        /// Returns null when no row has that Guid. The context is disposed before returning, so the
        /// entity is no longer tracked, and later writes must go through Modify, Save or Delete to
        /// be tracked again.
        /// </summary>
        public static Comprobantes_Proveedores_Cierres Find(Guid Guid)
        {
            Comprobantes_Proveedores_Cierres Comprobante_Proveedor_Cierre = null;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                Comprobante_Proveedor_Cierre = ComprobantesProveedoresCierresDataAccess.Find(db, Guid);
            }

            return Comprobante_Proveedor_Cierre;
        }

        public static Comprobantes_Proveedores_Cierres Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault gives null on no match; rows marked inactive by Delete are matched
            // too, since Activo is not filtered.
            return db.Comprobantes_Proveedores_Cierres.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static bool Exists(Guid Guid)
        {
            bool exists = false;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                exists = ComprobantesProveedoresCierresDataAccess.Exists(db, Guid);
            }

            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Counts matching rows in the database without loading one, and any active or inactive
            // row counts; Save relies on this to choose between Modify and Create.
            return (db.Comprobantes_Proveedores_Cierres.Where(p => p.Guid.Equals(Guid)).Count() > 0);
        }

        public static List<Comprobantes_Proveedores_Cierres> ListAll(Guid GuidComprobante)
        {
            var comprobantesProveedoresCierres = new List<Comprobantes_Proveedores_Cierres>();

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                comprobantesProveedoresCierres = ComprobantesProveedoresCierresDataAccess.ListAll(db, GuidComprobante);
            }

            return comprobantesProveedoresCierres;
        }

        public static List<Comprobantes_Proveedores_Cierres> ListAll(MarketEntities db, Guid GuidComprobante)
        {
            // Includes rows marked inactive by Delete, and gives an empty list when the voucher
            // has none.
            return db.Comprobantes_Proveedores_Cierres.Where(p => p.GuidComprobante == GuidComprobante).ToList();
        }

        public static List<Comprobantes_Proveedores_Cierres> ListAll(Guid GuidEmpresa, int IdSubDiario)
        {
            var comprobantesProveedoresCierres = new List<Comprobantes_Proveedores_Cierres>();

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                comprobantesProveedoresCierres = ComprobantesProveedoresCierresDataAccess.ListAll(db, GuidEmpresa, IdSubDiario);
            }

            return comprobantesProveedoresCierres;
        }

        /// <summary>
        /// Builds closing lines from configuration rather than reading this table. For the company
        /// and sub-journal, each active row of Comprobantes_Cierres_Agrupa is paired with each
        /// active row of Comprobantes_Cierres_Detalle whose GuidComprobCierreAgrupa points at it.
        /// The detail side is filtered only by Activo before the in-memory join. Nothing is added
        /// to the context, so the lines are stored only if later passed to Create or Save.
        /// </summary>
        public static List<Comprobantes_Proveedores_Cierres> ListAll(MarketEntities db, Guid GuidEmpresa, int IdSubDiario)
        {
            // The rows are read first and the entities built in memory: LINQ to Entities cannot
            // construct a mapped entity inside a query.
            var query = from o in db.Comprobantes_Cierres_Agrupa.Where(o => o.GuidEmpresa.Equals(GuidEmpresa) && o.Activo == true && o.IdSudDiario == IdSubDiario).AsEnumerable()
                        join cd in db.Comprobantes_Cierres_Detalle.Where(cd => cd.Activo == true).AsEnumerable() on o.Guid equals cd.GuidComprobCierreAgrupa
                        select new Comprobantes_Proveedores_Cierres
                        {
                            // Guid is copied from the grouping row, so all lines built from one
                            // group share it. GuidComprobante is Guid.Empty and the amounts are
                            // zero; the description, VAT grouper, order and applied-percentage
                            // data come from the detail row.
                            Guid = o.Guid,
                            GuidComprobante = Guid.Empty,
                            GuidComprobCierreAgrupa = o.Guid,
                            GuidComprobCierreDetalle = cd.Guid,

                            IdIvaAgrupador = cd.IdIvaAgrupador,
                            Descripcion = cd.Descripcion,
                            Importe = 0,
                            CierreImpreso = false,
                            OrdenCierreImpreso = cd.OrdenCierreFactura,

                            BaseImponible = 0,
                            Alicuota = 0,
                            ImporteSinDcto = 0,
                            GuidComprobCierreDetAplica = cd.GuidComprobCierreDetAplica,
                            PorcentajeAAplicar = cd.PorcentajeAAplicar
                        };
            // Example: a group whose active details have OrdenCierreFactura 3, 1 and 2 yields
            // three lines sorted 1, 2, 3. A group with no active details yields none, because the
            // join is inner.
            return query.OrderBy(p => p.OrdenCierreImpreso).ToList();
        }

        public static Guid Create(Comprobantes_Proveedores_Cierres ComprobantesProveedoresCierre, Guid GuidUsuario)
        {
            var guid = Guid.Empty;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                guid = ComprobantesProveedoresCierresDataAccess.Create(db, ComprobantesProveedoresCierre, GuidUsuario);
                db.SaveChanges();
            }

            return guid;
        }
        /// <summary>
        /// A Guid the caller already set is kept, and a new one is generated only when it equals
        /// Guid.Empty, so the key is known before SaveChanges. Activo is forced to true, and the
        /// creation and modification audit fields get the same user and the same server time.
        /// </summary>
        public static Guid Create(MarketEntities db, Comprobantes_Proveedores_Cierres ComprobantesProveedoresCierre, Guid GuidUsuario)
        {
            if (ComprobantesProveedoresCierre.Guid == Guid.Empty)
                ComprobantesProveedoresCierre.Guid = Guid.NewGuid();

            ComprobantesProveedoresCierre.Activo = true;
            ComprobantesProveedoresCierre.GuidUsuarioAlta = GuidUsuario;
            ComprobantesProveedoresCierre.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesProveedoresCierre.GuidUsuarioModif = GuidUsuario;
            ComprobantesProveedoresCierre.FechaModif = ComprobantesProveedoresCierre.FechaAlta;

            db.Comprobantes_Proveedores_Cierres.Add(ComprobantesProveedoresCierre);

            return ComprobantesProveedoresCierre.Guid;
        }

        public static Guid Modify(Comprobantes_Proveedores_Cierres ComprobantesProveedoresCierre, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                ComprobantesProveedoresCierresDataAccess.Modify(db, ComprobantesProveedoresCierre, GuidUsuario);
                db.SaveChanges();
            }

            return ComprobantesProveedoresCierre.Guid;
        }
        /// <summary>
        /// Any exception from Attach is discarded, and the method goes on to set the audit fields
        /// and the entry state either way.
        /// </summary>
        public static Guid Modify(MarketEntities db, Comprobantes_Proveedores_Cierres ComprobantesProveedoresCierre, Guid GuidUsuario)
        {
            try
            {
                db.Comprobantes_Proveedores_Cierres.Attach(ComprobantesProveedoresCierre);
            }
            catch { }

            ComprobantesProveedoresCierre.GuidUsuarioModif = GuidUsuario;
            ComprobantesProveedoresCierre.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Marking the whole entry Modified makes SaveChanges write every mapped column, not
            // only the changed ones. Every property of the passed entity, including Activo and the
            // creation fields, must therefore hold the value wanted in the database.
            db.Entry(ComprobantesProveedoresCierre).State = System.Data.Entity.EntityState.Modified;

            return ComprobantesProveedoresCierre.Guid;
        }

        public static Guid Save(Comprobantes_Proveedores_Cierres ComprobantesProveedoresCierre, Guid GuidUsuario)
        {
            var guid = Guid.Empty;

            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                guid = ComprobantesProveedoresCierresDataAccess.Save(db, ComprobantesProveedoresCierre, GuidUsuario);
                db.SaveChanges();
            }

            return guid;
        }
        /// <summary>
        /// Chooses update or insert by a database lookup on the entity's Guid; only the chosen
        /// overload stages a change.
        /// </summary>
        public static Guid Save(MarketEntities db, Comprobantes_Proveedores_Cierres ComprobantesProveedoresCierre, Guid GuidUsuario)
        {
            if (ComprobantesProveedoresCierresDataAccess.Exists(db, ComprobantesProveedoresCierre.Guid))
                return ComprobantesProveedoresCierresDataAccess.Modify(db, ComprobantesProveedoresCierre, GuidUsuario);
            else
                return ComprobantesProveedoresCierresDataAccess.Create(db, ComprobantesProveedoresCierre, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                ComprobantesProveedoresCierresDataAccess.Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Comprobantes_Proveedores_Cierres Comprobantes_Proveedores_Cierre, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                // Establezco el valor del timout de las operaciones a 1800 segundos (30 minutos)
                db.Database.CommandTimeout = 1800;

                ComprobantesProveedoresCierresDataAccess.Delete(db, Comprobantes_Proveedores_Cierre, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// The Guid must match a row: otherwise Find returns null, and the next overload throws
        /// NullReferenceException on its first assignment.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            ComprobantesProveedoresCierresDataAccess.Delete(db, ComprobantesProveedoresCierresDataAccess.Find(db, Guid), GuidUsuario);
        }
        /// <summary>
        /// The row stays in the table with Activo false, and the removal fields copy the
        /// modification user and time, so FechaBaja equals FechaModif. Setting the state to
        /// Modified also attaches a detached entity, and SaveChanges writes all its columns.
        /// </summary>
        public static void Delete(MarketEntities db, Comprobantes_Proveedores_Cierres Comprobantes_Proveedores_Cierre, Guid GuidUsuario)
        {
            Comprobantes_Proveedores_Cierre.Activo = false;
            Comprobantes_Proveedores_Cierre.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Proveedores_Cierre.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Proveedores_Cierre.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Proveedores_Cierre.FechaBaja = Comprobantes_Proveedores_Cierre.FechaModif;

            db.Entry(Comprobantes_Proveedores_Cierre).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
