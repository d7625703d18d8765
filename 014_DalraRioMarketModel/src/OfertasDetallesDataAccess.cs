/*
 * Reads and writes offer detail rows, each tied to an offer through GuidOferta and to an item
 * through GuidItem. Lookups go by Guid, by offer, or by item joined with the parent offer, so that
 * the offer's expiry and combo filters can be applied. A self-contained overload opens a context
 * with an 1800-second timeout and saves, while a context-taking overload only stages changes. Save
 * chooses Create or Modify by existence, and Delete only marks the row inactive with audit stamps
 * from MarketDateTimeDataAccess.
 */
namespace DalraRio.Market.Model
{
    using DalraRio.Market.Entities;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    public class OfertasDetallesDataAccess
    {
        #region Find
        public static Ofertas_Detalles Find(Guid Guid)
        {
            Ofertas_Detalles Ofertas_Detalles = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Ofertas_Detalles = Find(db, Guid);
            }
            return Ofertas_Detalles;
        }

        public static Ofertas_Detalles Find(MarketEntities db, Guid Guid)
        {
            return (from p in db.Ofertas_Detalles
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

        /// <summary>
        /// Counts rows regardless of Activo, so soft-deleted details still count as existing.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return (from p in db.Ofertas_Detalles where p.Guid.Equals(Guid) select p).Count() > 0;
        }
        #endregion

        #region ListAll
        public static List<Ofertas_Detalles> ListAll(Guid GuidOferta)
        {
            List<Ofertas_Detalles> Ofertas_Detallesss = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Ofertas_Detallesss = ListAll(db, GuidOferta);
            }
            return Ofertas_Detallesss;
        }

        /// <summary>
        /// Returns every detail of the offer, including ones that Delete marked inactive. An
        /// unknown offer Guid gives an empty list, not null.
        /// </summary>
        public static List<Ofertas_Detalles> ListAll(MarketEntities db, Guid GuidOferta)
        {
            return (from p in db.Ofertas_Detalles
                    where p.GuidOferta == GuidOferta
                    select p).ToList();
        }

        public static List<Ofertas_Detalles> ListAll(Guid GuidItem, bool bSoloOfertas, bool bSoloVigentes = true)
        {
            List<Ofertas_Detalles> Ofertas_Detallesss = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Ofertas_Detallesss = ListAll(db, GuidItem, bSoloOfertas, bSoloVigentes);
            }
            return Ofertas_Detallesss;
        }

        /// <summary>
        /// This is an inner join, so a detail whose GuidOferta has no offer row is left out.
        /// bSoloVigentes, true by default, keeps details whose offer has no Vencimiento or one on
        /// or after today. bSoloOfertas keeps only details of offers with EsCombo false. Guid.Empty
        /// as GuidItem matches every item. Activo is not checked on either table, so inactive
        /// offers and details appear in the result. For example, Guid.Empty with both flags true
        /// lists the details of all unexpired non-combo offers.
        /// </summary>
        public static List<Ofertas_Detalles> ListAll(MarketEntities db, Guid GuidItem, bool bSoloOfertas, bool bSoloVigentes = true)
        {
            return (from o in db.Ofertas
                    join d in db.Ofertas_Detalles on o.Guid equals d.GuidOferta
                    where (bSoloVigentes == false || o.Vencimiento == null || o.Vencimiento.Value >= DateTime.Today) &&
                            (bSoloOfertas == false || (o.EsCombo == false))
                    where GuidItem == Guid.Empty || d.GuidItem == GuidItem
                    select d).ToList();
        }
        #endregion

        #region Create
        public static Guid Create(Ofertas_Detalles OfertasDetalle, Guid GuidUsuario)
        {
            Guid Guid = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Create(db, OfertasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }
        /// <summary>
        /// Stages an insert: keeps a caller-set Guid or assigns one for Guid.Empty, forces Activo
        /// true, and gives creation and modification the same user and server time. GuidOferta is
        /// not checked against Ofertas here.
        /// </summary>
        public static Guid Create(MarketEntities db, Ofertas_Detalles OfertasDetalle, Guid GuidUsuario)
        {
            if (OfertasDetalle.Guid == Guid.Empty)
                OfertasDetalle.Guid = Guid.NewGuid();
            OfertasDetalle.Activo = true;
            OfertasDetalle.GuidUsuarioAlta = GuidUsuario;
            OfertasDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            OfertasDetalle.GuidUsuarioModif = GuidUsuario;
            OfertasDetalle.FechaModif = OfertasDetalle.FechaAlta;
            db.Ofertas_Detalles.Add(OfertasDetalle);
            return OfertasDetalle.Guid;
        }
        #endregion

        #region Modify
        public static Guid Modify(Ofertas_Detalles OfertasDetalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, OfertasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return OfertasDetalle.Guid;
        }

        /// <summary>
        /// Setting State to Modified marks every column as changed, so GuidOferta, GuidItem and all
        /// other fields of this object are written exactly as they are.
        /// </summary>
        public static Guid Modify(MarketEntities db, Ofertas_Detalles OfertasDetalle, Guid GuidUsuario)
        {
            try
            {
                db.Ofertas_Detalles.Attach(OfertasDetalle);
            }
            catch
            {
                /*Significa que ya la clase fue cargada*/
            }
            OfertasDetalle.GuidUsuarioModif = GuidUsuario;
            OfertasDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(OfertasDetalle).State = System.Data.Entity.EntityState.Modified;
            return OfertasDetalle.Guid;
        }
        #endregion

        #region Save
        public static Guid Save(Ofertas_Detalles OfertasDetalle, Guid GuidUsuario)
        {
            Guid Guid = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid = Save(db, OfertasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }
        /// <summary>
        /// Existence is checked by Guid only. A new detail with Guid.Empty goes to Create and
        /// receives a fresh Guid, which Save returns.
        /// </summary>
        public static Guid Save(MarketEntities db, Ofertas_Detalles OfertasDetalle, Guid GuidUsuario)
        {
            if (Exists(db, OfertasDetalle.Guid))
                return Modify(db, OfertasDetalle, GuidUsuario);
            else
                return Create(db, OfertasDetalle, GuidUsuario);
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

        public static void Delete(Ofertas_Detalles Ofertas_Detalle, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Ofertas_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Ofertas_Detalles Ofertas_Detalle = Find(db, Guid);
            Delete(db, Ofertas_Detalle, GuidUsuario);
        }

        /// <summary>
        /// Soft delete of a single detail, leaving the parent offer and sibling details untouched.
        /// FechaBaja copies FechaModif so both stamps match.
        /// </summary>
        public static void Delete(MarketEntities db, Ofertas_Detalles Ofertas_Detalle, Guid GuidUsuario)
        {
            Ofertas_Detalle.Activo = false;
            Ofertas_Detalle.GuidUsuarioModif = GuidUsuario;
            Ofertas_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Ofertas_Detalle.GuidUsuarioBaja = GuidUsuario;
            Ofertas_Detalle.FechaBaja = Ofertas_Detalle.FechaModif;
            db.Entry(Ofertas_Detalle).State = System.Data.Entity.EntityState.Modified;
        }
        #endregion
    }
}
