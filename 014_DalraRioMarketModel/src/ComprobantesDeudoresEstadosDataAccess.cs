/*
 * Data-access helpers for the deudor comprobante estados table, keyed by an int Id. Each read or
 * insert has a self-contained overload that opens a context with an 1800-second timeout and a
 * second overload that works on a caller-supplied context. Create adds the entity as given, with
 * no stamping.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesDeudoresEstadosDataAccess
    {

        public static Comprobantes_Deudores_Estados Find(int Id)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Id);
            }
        }

        public static Comprobantes_Deudores_Estados Find(MarketEntities db, int Id)
        {
            return db.Comprobantes_Deudores_Estados.FirstOrDefault(p => p.Id.Equals(Id));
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
            // Counts matching rows and reports whether any exist.
            return db.Comprobantes_Deudores_Estados.Where(p => p.Id.Equals(Id)).Count() > 0;
        }

        public static List<Comprobantes_Deudores_Estados> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        /// <summary>
        /// Loads the whole table with no filter and no ordering.
        /// </summary>
        public static List<Comprobantes_Deudores_Estados> ListAll(MarketEntities db)
        {
            return db.Comprobantes_Deudores_Estados.ToList();
        }

        public static int Create(Comprobantes_Deudores_Estados ComprobantesDeudoresEstado, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                int id = Create(db, ComprobantesDeudoresEstado, GuidUsuario);
                db.SaveChanges();

                return id;
            }
        }

        /// <summary>
        /// The Id is read right after Add and before any SaveChanges, so it is whatever value the
        /// object carries at that moment. The own-context overload also captures it before saving.
        /// </summary>
        public static int Create(MarketEntities db, Comprobantes_Deudores_Estados ComprobantesDeudoresEstado, Guid GuidUsuario)
        {
            db.Comprobantes_Deudores_Estados.Add(ComprobantesDeudoresEstado);

            return ComprobantesDeudoresEstado.Id;
        }

    }
}
