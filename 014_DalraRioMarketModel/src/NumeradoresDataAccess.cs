/*
 * Keeps per-company counters in Numeradores rows, found by Guid or by company and Clave, and hands
 * out sequence numbers from them. Each counter holds a current Valor, an Incremento, and optional
 * Minimo and Maximo bounds. Private helpers compute the new Valor, write it back and stage the row
 * through Modify, while the public wrappers open a context, run the helper and call SaveChanges.
 * Advancing wraps to Minimo, or to 1 when Minimo is null, once the next value reaches Maximo.
 * Reset goes to Minimo or 0, and rollback subtracts one Incremento. Only the key-based
 * GetNextValue serializes callers with a lock.
 */
namespace DalraRio.Market.Model
{
    using DalraRio.Market.Entities;
    using System;
    using System.Linq;
    using DalraRio.Market.Entities.Util;

    public class NumeradoresDataAccess
    {
        /// <summary>
        /// Shared by every thread in the process, it keeps the read, increment and save of the
        /// key-based GetNextValue from interleaving between threads. It has no effect on other
        /// processes using the same table.
        /// </summary>
        private static readonly object NextValueLock = new object();

        #region Find
        public static Numeradores Find(Guid Guid)
        {
            Numeradores Numeradores = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Numeradores = Find(db, Guid);
            }
            return Numeradores;
        }

        public static Numeradores Find(MarketEntities db, Guid Guid)
        {
            return (from p in db.Numeradores where p.Guid.Equals(Guid) select p).FirstOrDefault();
        }

        public static Numeradores Find(Guid GuidEmpresa, string Clave)
        {
            Numeradores Numeradores = null;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Numeradores = Find(db, GuidEmpresa, Clave);
            }
            return Numeradores;
        }

        public static Numeradores Find(MarketEntities db, Guid GuidEmpresa, string Clave)
        {
            return (from p in db.Numeradores where p.GuidEmpresa.Equals(GuidEmpresa) && p.Clave.Equals(Clave) select p).FirstOrDefault();
        }
        #endregion

        #region GetValue
        public static int GetValue(Guid GuidNumerador)
        {
            int iReturn = 0;
            using (MarketEntities db = new MarketEntities())
            {
                iReturn = GetValue(db, GuidNumerador);
            }
            return iReturn;
        }
        /// <summary>
        /// Returns the value the counter would move to next, Valor plus Incremento, without saving
        /// and without the Maximo wrap that GetNextValue applies. For example, Valor 99, Incremento
        /// 1 and Maximo 100 give 100 here. Returns 0 when the Guid is not found.
        /// </summary>
        public static int GetValue(MarketEntities db, Guid GuidNumerador)
        {
            int iReturn = 0;
            Numeradores Numerador = Find(db, GuidNumerador);
            if (Numerador != null)
            {
                iReturn = Numerador.Valor + Numerador.Incremento;
            }
            return iReturn;
        }

        public static int GetValue(Guid GuidEmpresa, string Clave)
        {
            int iReturn = 0;
            using (MarketEntities db = new MarketEntities())
            {
                iReturn = GetValue(db, GuidEmpresa, Clave);
            }
            return iReturn;
        }
        /// <summary>
        /// Unlike the Guid overload, this returns the current Valor unchanged rather than the next
        /// one. Returns 0 when no counter matches the company and key.
        /// </summary>
        public static int GetValue(MarketEntities db, Guid GuidEmpresa, string Clave)
        {
            int iReturn = 0;
            Numeradores Numerador = Find(db, GuidEmpresa, Clave);
            if (Numerador != null)
            {
                iReturn = Numerador.Valor;
            }
            return iReturn;
        }
        #endregion

        #region GetNextValue
        public static int GetNextValue(Entities.AutenticacionEnt Autenticacion, string Clave)
        {
            return GetNextValue(Autenticacion.GuidEmpresa, Clave, Autenticacion.GuidUsuario);
        }

        public static int GetNextValue(Guid GuidEmpresa, string Clave, Guid GuidUsuario)
        {
            int iReturn = 0;
            // The lock spans the lookup, the increment and SaveChanges, so two threads in this
            // process cannot both read the same Valor and hand out the same number.
            lock (NextValueLock)
            {
                using (MarketEntities db = new MarketEntities())
                {
                    Numeradores Numerador = Find(db, GuidEmpresa, Clave);
                    if (Numerador != null)
                    {
                        iReturn = GetNextValue(db, Numerador, GuidUsuario);
                    }
                    // Runs even when no counter was found. In that case nothing is staged and the
                    // method returns 0.
                    db.SaveChanges();
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Same flow as the key-based overload, but looks the counter up by Guid and takes no lock.
        /// </summary>
        public static int GetNextValue(Entities.AutenticacionEnt Autenticacion, Guid GuidNumerador)
        {
            int iReturn = 0;
            using (MarketEntities db = new MarketEntities())
            {
                Numeradores Numerador = Find(db, GuidNumerador);
                if (Numerador != null)
                {
                    iReturn = GetNextValue(db, Numerador, Autenticacion.GuidUsuario);
                }
                db.SaveChanges();
            }
            return iReturn;
        }

        /// <summary>
        /// Example: Valor 98, Incremento 1 and Maximo 100 return 99. The next call computes 100,
        /// which is not below Maximo, so it returns Minimo, or 1 when Minimo is null. Maximo itself
        /// is therefore never handed out, and with Maximo null the value never wraps.
        /// </summary>
        private static int GetNextValue(MarketEntities db, Numeradores numerador, Guid GuidUsuario)
        {
            int iReturn = numerador.Valor + numerador.Incremento;
            if (numerador.Maximo != null && iReturn >= numerador.Maximo.Value)
            {
                iReturn = numerador.Minimo ?? 1;
            }
            numerador.Valor = iReturn;
            // Modify stamps the user and the server time and marks the row modified. The public
            // caller saves.
            Modify(db, numerador, GuidUsuario);
            return iReturn;
        }
        #endregion

        #region Rollback
        //Esta función es para hacer que cuando falle un insert, el numerador haga rollback sin incremento
        public static int RollbackValue(Guid GuidEmpresa, string Clave, Guid GuidUsuario)
        {
            int iReturn = 0;
            using (MarketEntities db = new MarketEntities())
            {
                Numeradores Numerador = Find(db, GuidEmpresa, Clave);
                if (Numerador != null)
                {
                    iReturn = RollbackValue(db, Numerador, GuidUsuario);
                }
                db.SaveChanges();
            }
            return iReturn;
        }

        /// <summary>
        /// Subtracts one Incremento without consulting Minimo or Maximo. For example, Valor 10 with
        /// Incremento 1 becomes 9, and 9 is returned.
        /// </summary>
        private static int RollbackValue(MarketEntities db, Numeradores numerador, Guid GuidUsuario)
        {
            int iReturn = numerador.Valor - numerador.Incremento;
            numerador.Valor = iReturn;
            Modify(db, numerador, GuidUsuario);
            return iReturn;
        }
        #endregion

        #region IncreaseValue
        public static int IncreaseValue(Entities.AutenticacionEnt Autenticacion, Guid GuidNumerador)
        {
            int iReturn = 0;
            using (MarketEntities db = new MarketEntities())
            {
                Numeradores Numerador = Find(db, GuidNumerador);
                if (Numerador != null)
                {
                    iReturn = IncreaseValue(db, Numerador, Autenticacion.GuidUsuario);
                }
                db.SaveChanges();
            }
            return iReturn;
        }

        /// <summary>
        /// Same computation and wrap as the private GetNextValue, reached by Guid through the
        /// public IncreaseValue.
        /// </summary>
        private static int IncreaseValue(MarketEntities db, Numeradores numerador, Guid GuidUsuario)
        {
            int iReturn = numerador.Valor + numerador.Incremento;
            if (numerador.Maximo != null && iReturn >= numerador.Maximo.Value)
            {
                iReturn = numerador.Minimo ?? 1;
            }
            numerador.Valor = iReturn;
            Modify(db, numerador, GuidUsuario);
            return iReturn;
        }
        #endregion

        #region ResetValue
        public static int ResetValue(Entities.AutenticacionEnt Autenticacion, string Clave)
        {
            int iReturn = 0;
            using (MarketEntities db = new MarketEntities())
            {
                Numeradores Numerador = Find(db, Autenticacion.GuidEmpresa, Clave);
                if (Numerador != null)
                {
                    iReturn = ResetValue(db, Numerador, Autenticacion.GuidUsuario);
                }
                db.SaveChanges();
            }
            return iReturn;
        }

        /// <summary>
        /// Resets to Minimo, or to 0 when Minimo is null, and the reset value itself is not handed
        /// out. With Incremento 1 and no Minimo, the next GetNextValue returns 1. With Minimo 5,
        /// the next one returns 6.
        /// </summary>
        private static int ResetValue(MarketEntities db, Numeradores numerador, Guid GuidUsuario)
        {
            int iReturn = numerador.Minimo ?? 0;
            numerador.Valor = iReturn;
            Modify(db, numerador, GuidUsuario);
            return iReturn;
        }
        #endregion

        #region Modify
        /// <summary>
        /// Overwrites Valor with the given number without applying Minimo or Maximo, then stamps
        /// the audit fields and saves in one call.
        /// </summary>
        public static void Modify(Guid Guid, int Valor, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Numeradores Numerador = Find(db, Guid);
                Numerador.Valor = Valor;
                Modify(db, Numerador, GuidUsuario);
                db.SaveChanges();
            }
        }
        public static Guid Modify(Numeradores Numerador, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Numerador, GuidUsuario);
                db.SaveChanges();
            }
            return Numerador.Guid;
        }

        /// <summary>
        /// Setting State to Modified marks every column as changed, so Valor and all other fields
        /// of this object are written on save.
        /// </summary>
        public static Guid Modify(MarketEntities db, Numeradores Numerador, Guid GuidUsuario)
        {
            try
            {
                db.Numeradores.Attach(Numerador);
            }
            catch
            {
                /*Significa que ya la clase fue cargada*/
            }
            Numerador.GuidUsuarioModif = GuidUsuario;
            Numerador.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(Numerador).State = System.Data.Entity.EntityState.Modified;
            return Numerador.Guid;
        }
        #endregion
    }
}
