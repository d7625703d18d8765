/*
 * Reads and writes offer rows: lookup and existence check by Guid, the next free Codigo, filtered
 * listing, and create, update, save and soft delete. Public methods either open their own
 * MarketEntities context with an 1800-second timeout and save, or take a caller's context and only
 * stage changes for the caller to save. Save decides between Create and Modify according to
 * whether the Guid is already in the table. All writes stamp the acting user and the server time
 * from MarketDateTimeDataAccess.
 */
namespace DalraRio.Market.Model
{
    using DalraRio.Market.Entities;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    public class OfertasDataAccess
    {
        #region Find
        public static Ofertas Find(Guid Guid)
        {
            Ofertas Ofertas = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Ofertas = Find(db, Guid);
            }
            return Ofertas;
        }

        public static Ofertas Find(MarketEntities db, Guid Guid)
        {
            return (from p in db.Ofertas
                    where p.Guid.Equals(Guid)
                    select p)
                    .FirstOrDefault();
        }
        #endregion

        #region Exists
        public static bool Exists(Guid Guid)
        {
            bool bRes = false;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                bRes = Exists(db, Guid);
            }
            return bRes;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return (from p in db.Ofertas where p.Guid.Equals(Guid) select p).Count() > 0;
        }
        #endregion

        #region GetNextCode
        /// <summary>
        /// Nothing is reserved. The result is one more than the highest stored Codigo at the moment
        /// of the query.
        /// </summary>
        public static int GetNextCode()
        {
            int iNextCode = 0;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                iNextCode = GetNextCode(db);
            }
            return iNextCode;
        }

        /// <summary>
        /// Computes one more than the highest Codigo across all rows, soft-deleted ones included,
        /// so codes 1, 2 and 7 give 8. On an empty table Max has no value to return and throws. The
        /// catch turns that, or any other exception, into 1.
        /// </summary>
        public static int GetNextCode(MarketEntities db)
        {
            int iNextCode;
            try
            {
                iNextCode = (from p in db.Ofertas select p.Codigo).Max() + 1;
            }
            catch
            {
                iNextCode = 1;
            }
            return iNextCode;
        }
        #endregion

        #region ListAll
        public static List<Ofertas> ListAll(bool bSoloVigentes = false, bool bSoloCombos = false)
        {
            List<Ofertas> Ofertass = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Ofertass = ListAll(db, bSoloVigentes, bSoloCombos);
            }
            return Ofertass;
        }

        /// <summary>
        /// Always drops rows with Activo false. bSoloCombos keeps only EsCombo rows. bSoloVigentes
        /// keeps offers with no Vencimiento or with a Vencimiento on or after today, so an offer
        /// expiring today is still listed while one that expired yesterday is not. With both flags
        /// false, every active offer is returned.
        /// </summary>
        public static List<Ofertas> ListAll(MarketEntities db, bool bSoloVigentes = false, bool bSoloCombos = false)
        {
            return (from p in db.Ofertas
                    where p.Activo == true &&
                    (bSoloCombos == false || p.EsCombo == true) &&
                    (bSoloVigentes == false || p.Vencimiento == null || p.Vencimiento.Value >= DateTime.Today)
                    select p).ToList();
        }
        #endregion

        #region Create
        public static Guid Create(Ofertas Oferta, Guid GuidUsuario)
        {
            Guid Guid = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Create(db, Oferta, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }
        /// <summary>
        /// Stages the insert. It keeps a caller-set Guid or assigns one for Guid.Empty, forces
        /// Activo true, and gives the creation and modification fields the same user and server
        /// time. Codigo is not assigned here; it comes from GetNextCode separately.
        /// </summary>
        public static Guid Create(MarketEntities db, Ofertas Oferta, Guid GuidUsuario)
        {
            if (Oferta.Guid == Guid.Empty)
                Oferta.Guid = Guid.NewGuid();
            Oferta.Activo = true;
            Oferta.GuidUsuarioAlta = GuidUsuario;
            Oferta.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Oferta.GuidUsuarioModif = GuidUsuario;
            Oferta.FechaModif = Oferta.FechaAlta;
            db.Ofertas.Add(Oferta);
            return Oferta.Guid;
        }
        #endregion

        #region Modify
        public static Guid Modify(Ofertas Oferta, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Oferta, GuidUsuario);
                db.SaveChanges();
            }
            return Oferta.Guid;
        }

        /// <summary>
        /// Setting State to Modified causes every column of the object to be written, so the caller
        /// must pass a fully populated offer, not one carrying only the changed fields.
        /// </summary>
        public static Guid Modify(MarketEntities db, Ofertas Oferta, Guid GuidUsuario)
        {
            try
            {
                db.Ofertas.Attach(Oferta);
            }
            catch
            {
                /*Significa que ya la clase fue cargada*/
            }
            Oferta.GuidUsuarioModif = GuidUsuario;
            Oferta.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(Oferta).State = System.Data.Entity.EntityState.Modified;
            return Oferta.Guid;
        }
        #endregion

        #region Save
        public static Guid Save(Ofertas Oferta, Guid GuidUsuario)
        {
            Guid Guid = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Save(db, Oferta, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }
        /// <summary>
        /// A Guid already in the table, even on a soft-deleted row, leads to a full update.
        /// Guid.Empty or an unknown Guid leads to an insert.
        /// </summary>
        public static Guid Save(MarketEntities db, Ofertas Oferta, Guid GuidUsuario)
        {
            if (Exists(db, Oferta.Guid))
                return Modify(db, Oferta, GuidUsuario);
            else
                return Create(db, Oferta, GuidUsuario);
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

        public static void Delete(Ofertas Oferta, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Oferta, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Ofertas Oferta = Find(db, Guid);
            Delete(db, Oferta, GuidUsuario);
        }

        /// <summary>
        /// Soft delete: Activo goes false, and the offer drops out of ListAll. The row and its
        /// Codigo stay, so GetNextCode still counts it. FechaBaja copies FechaModif so the two
        /// match.
        /// </summary>
        public static void Delete(MarketEntities db, Ofertas Oferta, Guid GuidUsuario)
        {
            Oferta.Activo = false;
            Oferta.GuidUsuarioModif = GuidUsuario;
            Oferta.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Oferta.GuidUsuarioBaja = GuidUsuario;
            Oferta.FechaBaja = Oferta.FechaModif;
            db.Entry(Oferta).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
