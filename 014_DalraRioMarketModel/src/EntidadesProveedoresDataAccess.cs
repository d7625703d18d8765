/*
 * Maintains provider rows through Entity Framework, with soft deletion and audit stamps. As in its
 * sibling classes, each operation has an overload that opens its own MarketEntities (1800-second
 * command timeout) and commits writes, and one that works inside a caller's context and only
 * stages changes. Besides the Guid lookup, an extra existence check by the integer Codigo lets
 * callers test a code before creating a row. Save still picks insert or update by Guid, not by
 * Codigo.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DalraRio.Market.Entities;
using DalraRio.Market.Data;


namespace DalraRio.Market.Model
{
    public class EntidadesProveedoresDataAccess
    {
        public static Entidades_Proveedores Find(System.Guid Guid )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Entidades_Proveedores entidades_proveedor = Find(db, Guid );
                return entidades_proveedor;
            }
        }

        /// <summary>
        /// Null is returned when no row matches; inactive providers are matched too.
        /// </summary>
        public static Entidades_Proveedores Find(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Proveedores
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
        /// Counts every row with the Guid, regardless of Activo; Save relies on this to choose
        /// between update and insert.
        /// </summary>
        public static bool Exists(MarketEntities db, System.Guid Guid )
        {
            return (from p in db.Entidades_Proveedores
                    where p.Guid.Equals(Guid)
                    select p).Count() > 0; ;
        }

        public static bool Exists(int Codigo)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Codigo);
            }
        }

        /// <summary>
        /// Searches the whole table, so a Codigo used by any company, or by a deactivated provider,
        /// makes this true. Codigo 5 held only by an inactive provider of another company still
        /// returns true.
        /// </summary>
        public static bool Exists(MarketEntities db, int Codigo)
        {
            return (from p in db.Entidades_Proveedores
                    where p.Codigo.Equals(Codigo)
                    select p).Count() > 0; ;
        }

        public static List<Entidades_Proveedores> ListAll(System.Guid GuidEmpresa )
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }

        /// <summary>
        /// Returns the company's providers whether active or not, because Activo is not filtered.
        /// </summary>
        public static List<Entidades_Proveedores> ListAll(MarketEntities db, System.Guid GuidEmpresa)
        {
            return (from p in db.Entidades_Proveedores where p.GuidEmpresa == GuidEmpresa select p).ToList();
        }

        public static System.Guid Create(Entidades_Proveedores EntidadesProveedor, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Create(db, EntidadesProveedor, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Stages the insert only; SaveChanges writes it. A Guid is generated when the incoming one
        /// is empty, and the new row is marked active with matching Alta and Modif stamps.
        /// </summary>
        public static System.Guid Create(MarketEntities db, Entidades_Proveedores EntidadesProveedor, System.Guid GuidUsuario)
        {
            if (EntidadesProveedor.Guid == System.Guid.Empty)
                EntidadesProveedor.Guid = System.Guid.NewGuid();
            EntidadesProveedor.Activo = true;
            EntidadesProveedor.GuidUsuarioAlta = GuidUsuario;
            EntidadesProveedor.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesProveedor.GuidUsuarioModif = GuidUsuario;
            EntidadesProveedor.FechaModif = EntidadesProveedor.FechaAlta;            
            db.Entidades_Proveedores.Add(EntidadesProveedor);
            return EntidadesProveedor.Guid;            
        }

        public static System.Guid Modify(Entidades_Proveedores EntidadesProveedor, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesProveedor, GuidUsuario);
                db.SaveChanges();
                return EntidadesProveedor.Guid;
            }
        }

        /// <summary>
        /// Exceptions from Attach are discarded so the update path always reaches the stamping and
        /// state change.
        /// </summary>
        public static System.Guid Modify(MarketEntities db, Entidades_Proveedores EntidadesProveedor, System.Guid GuidUsuario)
        {
            try
            {
                db.Entidades_Proveedores.Attach(EntidadesProveedor);
            }
            catch
            {
            }
            EntidadesProveedor.GuidUsuarioModif = GuidUsuario;
            EntidadesProveedor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // With the entry Modified, Entity Framework updates all mapped columns from this
            // object, including the creation stamps, so it must hold the stored values.
            db.Entry(EntidadesProveedor).State = System.Data.Entity.EntityState.Modified;
            return EntidadesProveedor.Guid;
        }

        public static System.Guid Save(Entidades_Proveedores EntidadesProveedor, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                System.Guid Guid = Save(db, EntidadesProveedor, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        /// <summary>
        /// Keyed on Guid: a stored Guid, active or not, goes to Modify without touching Activo; any
        /// other Guid goes to Create. An empty Guid normally ends in Create with a fresh Guid.
        /// </summary>
        public static System.Guid Save(MarketEntities db, Entidades_Proveedores EntidadesProveedor, System.Guid GuidUsuario)
        {
            if(Exists(db, EntidadesProveedor.Guid))
                return Modify(db, EntidadesProveedor, GuidUsuario);
            else
                return Create(db, EntidadesProveedor, GuidUsuario);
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

        public static void Delete(Entidades_Proveedores Entidades_Proveedor, System.Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Proveedor, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The Guid must exist, because Find gives null for an unknown one and that null goes
        /// straight into the soft delete.
        /// </summary>
        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid ), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: Activo becomes false, and FechaBaja is copied from FechaModif, so both
        /// record the same instant and the same user.
        /// </summary>
        public static void Delete(MarketEntities db, Entidades_Proveedores Entidades_Proveedor, System.Guid GuidUsuario)
        {
            Entidades_Proveedor.Activo = false;
            Entidades_Proveedor.GuidUsuarioModif = GuidUsuario;
            Entidades_Proveedor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Proveedor.GuidUsuarioBaja = GuidUsuario;
            Entidades_Proveedor.FechaBaja = Entidades_Proveedor.FechaModif;
            db.Entry(Entidades_Proveedor).State = System.Data.Entity.EntityState.Modified;
        }
    }
}
