/*
 * Read-only access to Reportes_Campos_Grupos rows keyed by an int Id. Each lookup either opens its
 * own MarketEntities context with an 1800-second timeout or uses the caller's context.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ReportesCamposGruposDataAccess
    {
        #region Get
        public static Reportes_Campos_Grupos Find(int Id)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Id);
            }
        }

        public static Reportes_Campos_Grupos Find(MarketEntities db, int Id)
        {
            // Returns null when no row has this Id.
            return db.Reportes_Campos_Grupos.FirstOrDefault(p => p.Id.Equals(Id));
        }
                
        public static bool Exists(int Id)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Id);
            }
        }

        public static bool Exists(MarketEntities db, int Id)
        {
            // Counts rows with this Id on the server and returns true for one or more.
            return db.Reportes_Campos_Grupos.Where(p => p.Id.Equals(Id)).Count() > 0;
        }

        public static List<Reportes_Campos_Grupos> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Reportes_Campos_Grupos> ListAll(MarketEntities db)
        {
            // Loads the whole table with no filter or ordering; unlike the other lists, there is
            // no Activo check here.
            return db.Reportes_Campos_Grupos.ToList();
        }

       #endregion

    }
}
