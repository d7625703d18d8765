/*
 * Looks up, lists and writes Entidades_Clientes rows through the MarketEntities Entity Framework
 * context. Rows can be found by Guid, by Codigo, or by a document string that matches either
 * NroDocumento or NroImpositivo. Lists are scoped to one GuidEmpresa and can be limited to changes
 * after a given time, to active rows only, or projected into the lighter EntidadesClienteEnt and
 * GuidValorEnt shapes. As with the other entity sets, each operation has a self-contained overload
 * that owns its context and commits, and a context-taking overload that only stages changes.
 * Deletion is soft: it sets Activo false and updates the modification and removal stamps.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class EntidadesClientesDataAccess
    {
        #region Find

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Entidades_Clientes Find(Guid Guid)
        {
            Entidades_Clientes oItem;
            using (MarketEntities db = new MarketEntities())
            {
                 // 30 * 60 = 1800 seconds, so each command may take up to 30 minutes.
                 db.Database.CommandTimeout = 30 * 60;
                oItem = Find(db, Guid);
            }
            return oItem;
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Entidades_Clientes Find(MarketEntities db, Guid Guid)
        {
            // Returns null when the Guid is not present; there is no company or Activo filter.
            return db.Entidades_Clientes.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Entidades_Clientes Find(int Codigo)
        {
            Entidades_Clientes oItem;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                oItem = Find(db, Codigo);
            }
            return oItem;
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Entidades_Clientes Find(MarketEntities db, int Codigo)
        {
            // Looks up by Codigo across all companies, returning null on no match. If several rows
            // share a Codigo, nothing here orders them, so which one comes back is not defined.
            return db.Entidades_Clientes.Where(p => p.Codigo.Equals(Codigo)).FirstOrDefault();
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Entidades_Clientes Find(string DocNro)
        {
            Entidades_Clientes oItem;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                oItem = Find(db, DocNro);
            }
            return oItem;
        }

        /// <summary>
        /// Busca un objeto
        /// </summary>
        public static Entidades_Clientes Find(MarketEntities db, string DocNro)
        {
            // A single string is checked against two columns. For example, a value equal to one
            // client's NroImpositivo is found even though it matches no NroDocumento. The search
            // spans all companies and inactive rows, and with several matches the row returned is
            // not defined because there is no ordering.
            return db.Entidades_Clientes.Where(p => p.NroDocumento.Equals(DocNro) || p.NroImpositivo.Equals(DocNro)).FirstOrDefault();
        }

        #endregion Find

        #region Exists

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(Guid Guid)
        {
            bool bExists;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                bExists = Exists(db, Guid);
            }
            return bExists;
        }

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Counts matches, so a soft-deleted row still reports true.
            return db.Entidades_Clientes.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(int Codigo)
        {
            bool bExists;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                bExists = Exists(db, Codigo);
            }
            return bExists;
        }

        /// <summary>
        /// Verifica si un objeto ya existe en la base de datos
        /// </summary>
        public static bool Exists(MarketEntities db, int Codigo)
        {
            // True when any row in any company has this Codigo.
            return db.Entidades_Clientes.Where(p => p.Codigo.Equals(Codigo)).Count() > 0;
        }

        #endregion Exists

        #region ListAll
        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Entidades_Clientes> ListAll(Guid GuidEmpresa, DateTime? SyncFechaModif = null)
        {
            List<Entidades_Clientes> lista;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                lista = ListAll(db, GuidEmpresa, SyncFechaModif);
            }
            return lista;
        }

        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Entidades_Clientes> ListAll(MarketEntities db, Guid GuidEmpresa, DateTime? SyncFechaModif = null)
        {
            // A null SyncFechaModif returns every row of the company. Otherwise only rows with
            // FechaModif strictly later are returned, so a row stamped exactly at the given time
            // is left out. Because Delete refreshes FechaModif, a client removed after that time
            // comes back with Activo false.
            return db.Entidades_Clientes.Where(p => p.GuidEmpresa == GuidEmpresa &&
                    (SyncFechaModif == null || p.FechaModif > SyncFechaModif)).ToList();
        }


        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Entidades_Clientes> ListAll(Guid GuidEmpresa, bool bSoloActivos)
        {
            List<Entidades_Clientes> lista;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                lista = ListAll(db, GuidEmpresa, bSoloActivos);
            }
            return lista;
        }

        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<Entidades_Clientes> ListAll(MarketEntities db, Guid GuidEmpresa, bool bSoloActivos)
        {
            // When bSoloActivos is false the Activo test is skipped and all rows of the company
            // are returned. When it is true, only rows whose Activo equals true are returned.
            return db.Entidades_Clientes.Where(p => p.GuidEmpresa == GuidEmpresa &&
                    (bSoloActivos == false || p.Activo == true)).ToList();
        }

        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<EntidadesClienteEnt> ListAllEnt(Guid GuidEmpresa)
        {
            List<EntidadesClienteEnt> lista;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                lista = ListAllEnt(db, GuidEmpresa);
            }
            return lista;
        }

        /// <summary>
        /// Retorna una lista de objetos
        /// </summary>
        public static List<EntidadesClienteEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa)
        {
            // Projects only Guid, GuidEmpresa, Apellido and Activo inside the query, so the other
            // columns are not loaded. Inactive rows are included.
            return db.Entidades_Clientes.Where(c => c.GuidEmpresa == GuidEmpresa).Select(c => new EntidadesClienteEnt
            {
                Guid = c.Guid,
                GuidEmpresa = c.GuidEmpresa,
                Apellido = c.Apellido,
                Activo = c.Activo
            }).ToList();
        }
        /// <summary>
        /// Opens its own context for the Apellido search below and disposes it once the list is
        /// built.
        /// </summary>
        public static List<GuidValorEnt> ListAllKeyValueEnt(Guid GuidEmpresa, string Patron)
        {
            List<GuidValorEnt> lista;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                lista = ListAllKeyValueEnt(db, GuidEmpresa, Patron);
            }
            return lista;
        }
        public static List<GuidValorEnt> ListAllKeyValueEnt(MarketEntities db, Guid GuidEmpresa, string Patron)
        {
            // Only active rows of the company whose Apellido contains Patron are kept. Contains
            // becomes a substring match in the generated SQL, so "ez" matches any Apellido with
            // "ez" anywhere. Each result pairs the Guid with the Apellido as Descripcion.
            return db.Entidades_Clientes.Where(c => c.Activo == true && c.GuidEmpresa == GuidEmpresa && c.Apellido.Contains(Patron))
                .Select(c => new GuidValorEnt
                {
                    Guid = c.Guid,
                    Descripcion = c.Apellido
                }).ToList();
        }

        #endregion ListAll

        #region Create
        /// <summary>
        /// Commits the new client in its own context and returns its Guid.
        /// </summary>
        public static Guid Create(Entidades_Clientes EntidadesCliente, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Guid = Create(db, EntidadesCliente, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Entidades_Clientes EntidadesCliente, Guid GuidUsuario)
        {
            // Guid.Empty is replaced with a new Guid and any other value is kept. Activo is forced
            // to true, and both pairs of stamps get this user and one time value, so FechaAlta and
            // FechaModif start out equal.
            if (EntidadesCliente.Guid == Guid.Empty) EntidadesCliente.Guid = Guid.NewGuid();
            EntidadesCliente.Activo = true;
            EntidadesCliente.GuidUsuarioAlta = GuidUsuario;
            EntidadesCliente.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesCliente.GuidUsuarioModif = GuidUsuario;
            EntidadesCliente.FechaModif = EntidadesCliente.FechaAlta;

            // Staged only; the caller's context must run SaveChanges to insert it.
            db.Entidades_Clientes.Add(EntidadesCliente);
            return EntidadesCliente.Guid;
        }


        #endregion Create

        #region Modify

        public static Guid Modify(Entidades_Clientes EntidadesCliente, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Modify(db, EntidadesCliente, GuidUsuario);
                db.SaveChanges();
            }
            return EntidadesCliente.Guid;
        }

        /// <summary>
        /// Works on a detached or already loaded object, and needs the caller to run SaveChanges
        /// afterwards.
        /// </summary>
        public static Guid Modify(MarketEntities db, Entidades_Clientes EntidadesCliente, Guid GuidUsuario)
        {
            try
            {
                // Any exception from Attach is caught and dropped, and the method carries on to
                // set the stamps and the state.
                db.Entidades_Clientes.Attach(EntidadesCliente);
            }
            catch { }
            EntidadesCliente.GuidUsuarioModif = GuidUsuario;
            EntidadesCliente.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // The Modified state makes SaveChanges write every mapped column from this object,
            // including Codigo, the document numbers and the Alta stamps. Only the Modif pair is
            // refreshed here.
            db.Entry(EntidadesCliente).State  = EntityState.Modified;

            return EntidadesCliente.Guid;
        }

        #endregion Modify

        #region Save
        public static Guid Save(Entidades_Clientes EntidadesCliente, Guid GuidUsuario)
        {
            Guid Guid;
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, EntidadesCliente, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Entidades_Clientes EntidadesCliente, Guid GuidUsuario)
        {
            // The branch depends only on the Guid: Guid.Empty normally goes to Create and gets a
            // new Guid. A matching Codigo or document number does not turn an insert into an
            // update.
            if (Exists(db, EntidadesCliente.Guid))
                return Modify(db, EntidadesCliente, GuidUsuario);
            else
                return Create(db, EntidadesCliente, GuidUsuario);
        }

        #endregion Save

        #region Delete

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Entidades_Clientes Entidades_Cliente, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                 db.Database.CommandTimeout = 30 * 60;
                Delete(db, Entidades_Cliente, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // The Guid must exist, because Find returns null otherwise and the overload below
            // assigns properties on that value.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Entidades_Clientes Entidades_Cliente, Guid GuidUsuario)
        {
            // Soft delete: the row remains with Activo false, so ListAll(GuidEmpresa, true) and
            // ListAllKeyValueEnt stop returning it, while the other lists and the Find and Exists
            // methods still see it.
            Entidades_Cliente.Activo = false;
            Entidades_Cliente.GuidUsuarioModif = GuidUsuario;
            Entidades_Cliente.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Cliente.GuidUsuarioBaja = GuidUsuario;
            Entidades_Cliente.FechaBaja = Entidades_Cliente.FechaModif;

            // Marks every column for update, as in Modify; nothing is written until SaveChanges.
            db.Entry(Entidades_Cliente).State = EntityState.Modified;
        }

        #endregion Delete
    }
}
