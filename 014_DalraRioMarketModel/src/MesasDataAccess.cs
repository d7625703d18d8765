/*
 * Manages Mesas rows through MarketEntities: lookups by Guid or Numero, the next number for a
 * GuidEmpresa, lists, and audited create, update and soft delete. Public overloads without a
 * context open one with a 1800-second timeout, delegate to the overload that takes a context, and
 * call SaveChanges when they write; the context-taking overloads only stage changes. Audit times
 * come from MarketDateTimeDataAccess.GetServerTime on the same context. FechaEnviado acts as a
 * pending marker: Modify and Delete clear it, Enviado sets it, and ListAllEnt can restrict results
 * to rows where it is null.
 */
namespace DalraRio.Market.Model
{
    using DalraRio.Market.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using DalraRio.Logging;


    public class MesasDataAccess 
    {
        #region Fetch Methods

        public static Mesas Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }
        public static Mesas Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault returns the matching row, or null when the Guid is absent.
            return db.Mesas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Mesas Find(int Numero)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Numero);
            }
        }
        public static Mesas Find(MarketEntities db, int Numero)
        {
            // Matches on Numero alone, with no GuidEmpresa or Activo condition, and returns the
            // first match or null.
            return db.Mesas.Where(p => p.Numero.Equals(Numero)).FirstOrDefault();
        }

        #endregion

        #region GetNext Method

        public static int GetNextNumber(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return GetNextNumber(db, GuidEmpresa);
            }
        }

        public static int GetNextNumber(MarketEntities db, Guid GuidEmpresa)
        {
            int iResult = 0;

            // The Count check guards Max, which fails on an empty set of non-nullable ints. With
            // no active rows iResult stays 0 and the result is 1. For example, active numbers 1, 2
            // and 5 give a Max of 5 and a result of 6. Inactive rows are ignored, so the number of
            // a deactivated higher table can be handed out again.
            if (db.Mesas.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo).Count() > 0)
                iResult = db.Mesas.Where(p => p.GuidEmpresa == GuidEmpresa && p.Activo).Max(p => p.Numero);

            return iResult + 1;
        }

        #endregion

        #region Exists Methods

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
            // A count above zero means a row with this Guid is stored; rows staged but not yet
            // saved are not seen.
            return db.Mesas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static bool Exists(int Numero)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Numero);
            }
        }
        public static bool Exists(MarketEntities db, int Numero)
        {
            // Like Find by number, this checks Numero alone, across every GuidEmpresa and whether
            // or not the row is active.
            return db.Mesas.Where(p => p.Numero.Equals(Numero)).Count() > 0;
        }
        #endregion

        #region List Methods

        public static List<Mesas> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }
        public static List<Mesas> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Returns only active rows of the given company; an empty list when there are none.
            return db.Mesas.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();
        }
        public static List<MesaEnt> ListAllEnt(Guid GuidEmpresa, bool bShippingPending = false, bool bSoloActivas = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAllEnt(db, GuidEmpresa, bShippingPending, bSoloActivas);
            }
        }
        public static List<MesaEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false, bool bSoloActivas = false)
        {
            // Each flag left false removes its condition. When bSoloActivas is true, only Activo
            // rows are kept. When bShippingPending is true, only rows whose FechaEnviado is null
            // are kept. With both flags false, every row of the company is returned, inactive ones
            // included. The projection into MesaEnt runs inside the query, so only the listed
            // columns are read and the audit and FechaEnviado values are not carried over.
            return db.Mesas.Where(o => o.GuidEmpresa == GuidEmpresa
                                       && (!bSoloActivas || o.Activo)
                                       && (!bShippingPending || !o.FechaEnviado.HasValue))
                           .Select(o => new MesaEnt
                           {
                               Guid = o.Guid,
                               GuidEmpresa = o.GuidEmpresa,
                               GuidSector = o.GuidSector,
                               Numero = o.Numero,
                               Etiqueta = o.Etiqueta,
                               Alto = o.Alto,
                               Ancho = o.Ancho,
                               MargenSuperior = o.MargenSuperior,
                               MargenIzquierdo = o.MargenIzquierdo,
                               CantPersonas = o.CantPersonas,
                               Reacomodable = o.Reacomodable,
                               IdEstado = o.IdEstado,
                               EsMesa = o.EsMesa,
                               Color = o.Color,
                               Activo = o.Activo
                           }).ToList();
                              
        }

        #endregion

        #region Persistence Methods

        /// <summary>
        /// Create Mesa
        /// </summary>
        /// <param name="Mesa">Mesa</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>Mesa Guid</returns>
        /// <exception cref="System.ArgumentNullException">Mesa</exception>
        public static Guid Create(Mesas Mesa, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid result = Create(db, Mesa, GuidUsuario);
                // The inner Create only stages the insert, so the Guid is returned after
                // SaveChanges commits it.
                db.SaveChanges();
                return result;
            }
        }
        public static Guid Create(MarketEntities db, Mesas Mesa, Guid GuidUsuario)
        {
            // A non-empty Guid from the caller is kept as the key.
            if (Mesa.Guid == Guid.Empty) Mesa.Guid = Guid.NewGuid();

            // New rows always start active, with GuidUsuario recorded as both creator and last
            // modifier.
            Mesa.Activo = true;
            Mesa.GuidUsuarioAlta = GuidUsuario;
            // One server time read serves both FechaAlta and FechaModif, so the two stamps are
            // equal on a new row.
            Mesa.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            Mesa.GuidUsuarioModif = GuidUsuario;
            Mesa.FechaModif = Mesa.FechaAlta;
            db.Mesas.Add(Mesa);
            return Mesa.Guid;
        }
        /// <summary>
        /// Modify Mesa
        /// </summary>
        /// <param name="Mesa">Mesa</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>Mesa Guid</returns>
        /// <exception cref="System.ArgumentNullException">Mesa</exception>
        public static Guid Modify(Mesas Mesa, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Mesa, GuidUsuario);
                db.SaveChanges();
            }
            return Mesa.Guid;
        }
        public static Guid Modify(MarketEntities db, Mesas Mesa, Guid GuidUsuario)
        {
            try
            {
                // Attach starts tracking a detached entity; any exception it raises is discarded
                // and the method goes on to set the state.
                db.Mesas.Attach(Mesa);
            }
            catch
            {
            }

            Mesa.GuidUsuarioModif = GuidUsuario;
            Mesa.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Clearing FechaEnviado returns the row to the pending set that ListAllEnt reports
            // when bShippingPending is true.
            Mesa.FechaEnviado = null;
            // Modified state writes every mapped column, so the creation fields held on the passed
            // entity overwrite the stored ones.
            db.Entry(Mesa).State = System.Data.Entity.EntityState.Modified;
    
            return Mesa.Guid;
        }

        /// <summary>
        /// Save a Mesa
        /// 
        /// This method checks if a Mesa entity exists and calls the corresponding create or modify method.
        /// </summary>
        /// <param name="Mesa">Mesa</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <returns>Mesa Guid</returns>
        /// <exception cref="System.ArgumentNullException">Mesa</exception>
        public static Guid Save(Mesas Mesa, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid result = Save(db, Mesa, GuidUsuario);
                db.SaveChanges();
                return result;
            }
        }
        public static Guid Save(MarketEntities db, Mesas Mesa, Guid GuidUsuario)
        {
            // A stored Guid routes to Modify. An unknown or Empty Guid routes to Create, which
            // assigns a new Guid when it is Empty.
            if (Exists(db, Mesa.Guid))
                return Modify(db, Mesa, GuidUsuario);
            else
                return Create(db, Mesa, GuidUsuario);
        }
        /// <summary>
        /// Element logic delete
        /// </summary>
        /// <param name="Mesa">Mesa</param>
        /// <param name="GuidUsuario">Usuario</param>
        /// <exception cref="System.InvalidOperationException"/>
        /// <exception cref="System.ArgumentNullException">Mesa</exception>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(Mesas Mesa, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Mesa, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null when no row has this Guid, so the Guid must name a stored row.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Mesas Mesa, Guid GuidUsuario)
        {
            // Soft delete: the row stays in the table with Activo false, which removes it from
            // ListAll and from GetNextNumber. FechaBaja copies FechaModif, so both carry the same
            // server time, and FechaEnviado is cleared so the change is pending again.
            Mesa.Activo = false;
            Mesa.GuidUsuarioModif = GuidUsuario;
            Mesa.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Mesa.GuidUsuarioBaja = GuidUsuario;
            Mesa.FechaBaja = Mesa.FechaModif;
            Mesa.FechaEnviado = null;
            // Setting the state on an untracked entity attaches it to this context as Modified.
            db.Entry(Mesa).State = System.Data.Entity.EntityState.Modified;
        }

        #endregion

        #region Other Methods

        public static void Enviado(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Find loads the row through the same context, so it is already tracked when
                // Enviado attaches it. A missing Guid yields null here.
                Enviado(db, Find(db, Guid));
                db.SaveChanges();
            }
        }
        public static void Enviado(MarketEntities db, Mesas Mesa)
        {
            try
            {
                db.Mesas.Attach(Mesa);
            }
            catch
            {
            }

            // Stamps FechaEnviado with the server time. This keeps the row out of ListAllEnt
            // results with bShippingPending true until a later Modify or Delete clears the stamp.
            Mesa.FechaEnviado = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(Mesa).State = System.Data.Entity.EntityState.Modified;

        }

        #endregion
    }
}
