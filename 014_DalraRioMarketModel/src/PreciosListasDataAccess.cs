/*
 * Manages Precios_Listas price lists per company (GuidEmpresa) through Entity Framework, keyed by
 * Guid. Each operation has a form that owns a MarketEntities context with an 1800-second timeout
 * and calls SaveChanges, and a form that takes the caller's context and only stages changes. Lists
 * are not removed from the table: Delete marks them inactive and fills the baja audit fields.
 * FechaEnvio tracks sending. Modify and Delete clear it, Enviado sets it to server time, and
 * ListAllEnt can return just the lists whose FechaEnvio is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class PreciosListasDataAccess
    {
        #region Find
        public static Precios_Listas Find(Guid Guid)
        {
            Precios_Listas oPrecioLista;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oPrecioLista = Find(db, Guid);
            }
            return oPrecioLista;
        }

        public static Precios_Listas Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no list has this Guid.
            return db.Precios_Listas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Entities.PreciosListaEnt GetByEmpresa(Guid GuidEmpresa)
        {
            Entities.PreciosListaEnt oPrecioLista;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                oPrecioLista = GetByEmpresa(db, GuidEmpresa);
            }
            return oPrecioLista;
        }

        public static Entities.PreciosListaEnt GetByEmpresa(MarketEntities db, Guid GuidEmpresa)
        {
            // Takes the first list found for the company. Convert turns a null result into an
            // empty PreciosListaEnt, so this never returns null; a company with no lists yields an
            // object whose fields are left unset.
            return Convert(db.Precios_Listas.Where(p => p.GuidEmpresa.Equals(GuidEmpresa)).FirstOrDefault());
        }
        #endregion

        #region Exists
        public static bool Exists(Guid Guid)
        {
            bool exists;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                exists = Exists(db, Guid);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Precios_Listas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }
        #endregion

        #region List
        public static List<Precios_Listas> ListAll(Guid GuidEmpresa)
        {
            List<Precios_Listas> PrecioListaList;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                PrecioListaList = ListAll(db, GuidEmpresa);
            }
            return PrecioListaList;
        }

        public static List<Precios_Listas> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Includes inactive, soft-deleted lists, because no filter on Activo is applied.
            return db.Precios_Listas.Where(p => p.GuidEmpresa == GuidEmpresa).ToList();
        }

        public static List<Precios_Listas> ListAllRelated(Guid GuidEmpresa)
        {
            List<Precios_Listas> PrecioListaList;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                PrecioListaList = ListAllRelated(db, GuidEmpresa);
            }
            return PrecioListaList;
        }

        public static List<Precios_Listas> ListAllRelated(MarketEntities db, Guid GuidEmpresa)
        {
            // Keeps the lists whose GuidPrecioListaRelacion is set. Together with
            // ListAllNoRelated, this splits a company's lists into two disjoint sets.
            return db.Precios_Listas.Where(p => p.GuidEmpresa == GuidEmpresa && p.GuidPrecioListaRelacion != null).ToList();
        }

        public static List<Precios_Listas> ListAllNoRelated(Guid GuidEmpresa)
        {
            List<Precios_Listas> PrecioListaList;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                PrecioListaList = ListAllNoRelated(db, GuidEmpresa);
            }
            return PrecioListaList;
        }

        public static List<Precios_Listas> ListAllNoRelated(MarketEntities db, Guid GuidEmpresa)
        {
            return db.Precios_Listas.Where(p => p.GuidEmpresa == GuidEmpresa && p.GuidPrecioListaRelacion == null).ToList();
        }

        public static List<Entities.PreciosListaEnt> ListAllEnt(Guid GuidEmpresa, bool bShippingPending = false)
        {
            List<Entities.PreciosListaEnt> PreciosListaEntList;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                PreciosListaEntList = ListAllEnt(db, GuidEmpresa, bShippingPending);
            }
            return PreciosListaEntList;
        }

        public static List<Entities.PreciosListaEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false)
        {
            // With bShippingPending false, the second condition is always true and every list of
            // the company is returned. With true, only lists whose FechaEnvio is null are kept.
            // The projection runs inside the query, so only the five mapped columns are read.
            return db.Precios_Listas.Where(p => p.GuidEmpresa == GuidEmpresa &&
                    (!bShippingPending || p.FechaEnvio == null)).Select(p =>
                        new Entities.PreciosListaEnt
                        {
                            Guid = p.Guid,
                            GuidEmpresa = p.GuidEmpresa,
                            Codigo = p.Codigo,
                            Descripcion = p.Descripcion,
                            Activo = p.Activo
                        }).ToList();
        }
        #endregion

        #region Create
        public static Guid Create(Precios_Listas PreciosLista, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Create(db, PreciosLista, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        /// <summary>
        /// An empty Guid is replaced here on the client, so the returned Guid is already final
        /// before SaveChanges; a Guid supplied by the caller is kept.
        /// </summary>
        public static Guid Create(MarketEntities db, Precios_Listas PreciosLista, Guid GuidUsuario)
        {
            if (PreciosLista.Guid == Guid.Empty)
                PreciosLista.Guid = Guid.NewGuid();
            PreciosLista.Activo = true;
            PreciosLista.GuidUsuarioAlta = GuidUsuario;
            // Alta and modif share one server timestamp, so a new list shows identical creation
            // and modification times.
            PreciosLista.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            PreciosLista.GuidUsuarioModif = GuidUsuario;
            PreciosLista.FechaModif = PreciosLista.FechaAlta;

            db.Precios_Listas.Add(PreciosLista);

            return PreciosLista.Guid;
        }
        #endregion

        #region Update
        public static Guid Modify(Precios_Listas PreciosLista, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, PreciosLista, GuidUsuario);
                db.SaveChanges();
            }
            return PreciosLista.Guid;
        }

        public static Guid Modify(MarketEntities db, Precios_Listas PreciosLista, Guid GuidUsuario)
        {
            // Attach throws if this context already tracks another instance with the same Guid.
            // The exception is ignored so the method accepts both detached entities and ones
            // loaded through db.
            try
            {
                db.Precios_Listas.Attach(PreciosLista);
            }
            catch
            { }
            PreciosLista.GuidUsuarioModif = GuidUsuario;
            PreciosLista.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Clearing FechaEnvio puts the changed list back in the pending set of ListAllEnt with
            // bShippingPending true, until Enviado stamps it again.
            PreciosLista.FechaEnvio = null;
            // Modified state makes SaveChanges write every column from this object.
            db.Entry(PreciosLista).State = System.Data.Entity.EntityState.Modified;

            return PreciosLista.Guid;
        }
        #endregion

        #region Save
        public static Guid Save(Precios_Listas PreciosLista, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Save(db, PreciosLista, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Precios_Listas PreciosLista, Guid GuidUsuario)
        {
            // A list with Guid.Empty is normally not found and goes to Create, which gives it a
            // new Guid. A known Guid overwrites the stored list.
            if (Exists(db, PreciosLista.Guid))
                return Modify(db, PreciosLista, GuidUsuario);
            else
                return Create(db, PreciosLista, GuidUsuario);
        }
        #endregion

        #region Delete
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Precios_Listas Precios_Lista, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Precios_Lista, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and the next overload reads a property of the
            // list it receives, so the Guid must exist.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row stays and is only flagged inactive with the baja user and time.
        /// Setting the entry state attaches a detached instance to db, so no separate Attach is
        /// needed here.
        /// </summary>
        public static void Delete(MarketEntities db, Precios_Listas Precios_Lista, Guid GuidUsuario)
        {
            Precios_Lista.Activo = false;
            Precios_Lista.GuidUsuarioModif = GuidUsuario;
            Precios_Lista.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Precios_Lista.GuidUsuarioBaja = GuidUsuario;
            // The baja time reuses the modif time, so both fields record the same moment.
            Precios_Lista.FechaBaja = Precios_Lista.FechaModif;
            Precios_Lista.FechaEnvio = null;
            db.Entry(Precios_Lista).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion

        #region Enviado
        public static void Enviado(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // The list is loaded in this same context, so the Attach inside Enviado finds it
                // already tracked in the Unchanged state and does nothing. The Guid must exist,
                // because the list's FechaEnvio is set afterwards.
                Enviado(db, Find(db, Guid));
                db.SaveChanges();
            }
        }

        public static void Enviado(MarketEntities db, Precios_Listas PrecioLista)
        {
            try
            {
                db.Precios_Listas.Attach(PrecioLista);
            }
            catch
            { }
            // Stamping FechaEnvio with server time removes the list from the pending set returned
            // by ListAllEnt with bShippingPending true.
            PrecioLista.FechaEnvio = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(PrecioLista).State = System.Data.Entity.EntityState.Modified;
        }

       
        #endregion
        #region conversión
        /// <summary>
        /// Copies the same five fields that ListAllEnt projects. Null input yields a new
        /// PreciosListaEnt with its fields left at their defaults rather than null, which is what
        /// GetByEmpresa relies on.
        /// </summary>
        public static Entities.PreciosListaEnt Convert(Model.Precios_Listas item)
        {
            var oPrecioLista = new Entities.PreciosListaEnt();
            if (item != null)
            {
                oPrecioLista.Guid = item.Guid;
                oPrecioLista.Codigo = item.Codigo;
                oPrecioLista.GuidEmpresa = item.GuidEmpresa;
                oPrecioLista.Descripcion = item.Descripcion;
                oPrecioLista.Activo = item.Activo;
            }
            return oPrecioLista;
        }
        #endregion
    }
}
