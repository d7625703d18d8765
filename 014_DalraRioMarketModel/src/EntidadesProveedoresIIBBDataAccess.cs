/*
 * Handles provider IIBB rows with the shared data-access pattern. Overloads without a context open
 * a MarketEntities with a 1800-second timeout, delegate to the overload that takes one, and commit
 * writes. The context-taking overloads only stage inserts and updates, so callers can batch them
 * under one SaveChanges. Unlike the other classes, listing takes no filter and returns the whole
 * table. Deletion only deactivates rows and records who did it and when.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DalraRio.Market.Entities;
using DalraRio.Market.Data;


namespace DalraRio.Market.Model
{
    public class EntidadesProveedoresIIBBDataAccess
    {
        public static Entidades_Proveedores_IIBB Find(System.Guid Guid )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Entidades_Proveedores_IIBB entidades_proveedores_iibb = Find(db, Guid );
                return entidades_proveedores_iibb;
            }
        }

        /// <summary>
        /// Returns null when the Guid is absent; rows with Activo false are still returned.
        /// </summary>
        public static Entidades_Proveedores_IIBB Find(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Proveedores_IIBB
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
        /// Does not consider Activo, so a deactivated row still counts as present for Save.
        /// </summary>
        public static bool Exists(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Proveedores_IIBB
                    where p.Guid.Equals(Guid)
                    select p).Count() > 0; ;
        }
        public static List<Entidades_Proveedores_IIBB> ListAll()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        /// <summary>
        /// No company or Activo filter: every row in the table is loaded into memory, including
        /// deactivated ones.
        /// </summary>
        public static List<Entidades_Proveedores_IIBB> ListAll(MarketEntities db)
        {
            return (from p in db.Entidades_Proveedores_IIBB select p).ToList();
        }

        public static System.Guid Create(Entidades_Proveedores_IIBB EntidadesProveedoresIIBB, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Create(db, EntidadesProveedoresIIBB, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Adds the row to the context without saving. An empty Guid is replaced in memory, so the
        /// returned key is usable at once, and the row starts active with identical Alta and Modif
        /// user and time.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Proveedores_IIBB EntidadesProveedoresIIBB, System.Guid GuidUsuario)
        {
            if (EntidadesProveedoresIIBB.Guid == System.Guid.Empty)
                EntidadesProveedoresIIBB.Guid = System.Guid.NewGuid();
            EntidadesProveedoresIIBB.Activo = true;
            EntidadesProveedoresIIBB.GuidUsuarioAlta = GuidUsuario;
            EntidadesProveedoresIIBB.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesProveedoresIIBB.GuidUsuarioModif = GuidUsuario;
            EntidadesProveedoresIIBB.FechaModif = EntidadesProveedoresIIBB.FechaAlta;            
            db.Entidades_Proveedores_IIBB.Add(EntidadesProveedoresIIBB);
            return EntidadesProveedoresIIBB.Guid;            
        }

        public static System.Guid Modify(Entidades_Proveedores_IIBB EntidadesProveedoresIIBB, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesProveedoresIIBB, GuidUsuario);
                db.SaveChanges();
                return EntidadesProveedoresIIBB.Guid;
            }
        }

        /// <summary>
        /// The empty catch lets the method continue even if Attach throws, so stamping and marking
        /// always happen.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Proveedores_IIBB EntidadesProveedoresIIBB, System.Guid GuidUsuario)
        {
            try
            {
                db.Entidades_Proveedores_IIBB.Attach(EntidadesProveedoresIIBB);
            }
            catch
            {
            }
            EntidadesProveedoresIIBB.GuidUsuarioModif = GuidUsuario;
            EntidadesProveedoresIIBB.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Marking Modified writes every mapped column from this instance, so fields the caller
            // did not load, such as FechaAlta, overwrite the stored ones.
            db.Entry(EntidadesProveedoresIIBB).State = System.Data.Entity.EntityState.Modified;
            return EntidadesProveedoresIIBB.Guid;
        }

        public static System.Guid Save(Entidades_Proveedores_IIBB EntidadesProveedoresIIBB, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Save(db, EntidadesProveedoresIIBB, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// An existing Guid, whether or not the row is active, leads to Modify and leaves Activo
        /// unchanged; a new Guid leads to Create. Guid.Empty normally reaches Create and is given a
        /// new Guid there.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Proveedores_IIBB EntidadesProveedoresIIBB, System.Guid GuidUsuario)
        {
            if(Exists(db, EntidadesProveedoresIIBB.Guid))
                return Modify(db, EntidadesProveedoresIIBB, GuidUsuario);
            else
                return Create(db, EntidadesProveedoresIIBB, GuidUsuario);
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

        public static void Delete(Entidades_Proveedores_IIBB Entidades_Proveedores_IIBB, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Proveedores_IIBB, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Find yields null for a Guid with no row, so the caller must pass a stored Guid.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid ), GuidUsuario);
        }

        /// <summary>
        /// The row is deactivated, not removed: Activo is set to false, and the Baja fields copy
        /// the user and instant just written to the Modif fields.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Proveedores_IIBB Entidades_Proveedores_IIBB, System.Guid GuidUsuario)
        {
            Entidades_Proveedores_IIBB.Activo = false;
            Entidades_Proveedores_IIBB.GuidUsuarioModif = GuidUsuario;
            Entidades_Proveedores_IIBB.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Proveedores_IIBB.GuidUsuarioBaja = GuidUsuario;
            Entidades_Proveedores_IIBB.FechaBaja = Entidades_Proveedores_IIBB.FechaModif;
            db.Entry(Entidades_Proveedores_IIBB).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
