/*
 * Data-access helpers for the comprobante deudor log table, keyed by Guid. They only read and
 * insert, with a self-contained overload (own context, 1800-second timeout, SaveChanges for
 * Create) beside one that uses a caller's context. Create stamps each new entry with its creator
 * and server time before adding it.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    
    public class ComprobantesDeudoresLogsDataAccess
    {

        public static Comprobantes_Deudores_Logs Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        /// <summary>
        /// Returns null when no log row has this Guid.
        /// </summary>
        public static Comprobantes_Deudores_Logs Find(MarketEntities db, Guid Guid)
        {
            return db.Comprobantes_Deudores_Logs.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static bool Exists(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return db.Comprobantes_Deudores_Logs.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Comprobantes_Deudores_Logs> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Comprobantes_Deudores_Logs> ListAll(MarketEntities db)
        {
            // Loads every log row into memory with no filter or order, so the cost grows with the
            // table.
            return db.Comprobantes_Deudores_Logs.ToList();
        }

        public static Guid Create(Comprobantes_Deudores_Logs ComprobantesDeudoresLog, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid Guid = Create(db, ComprobantesDeudoresLog, GuidUsuario);
                db.SaveChanges();

                return Guid;
            }
        }

        /// <summary>
        /// Stages the insert only; the caller must call SaveChanges. A Guid left at Guid.Empty gets
        /// a new one, so the returned Guid is valid before saving. Only Alta fields are stamped;
        /// log rows have no Activo or Modif handling here.
        /// </summary>
        public static Guid Create(MarketEntities db, Comprobantes_Deudores_Logs ComprobantesDeudoresLog, Guid GuidUsuario)
        {
            if (ComprobantesDeudoresLog.Guid == Guid.Empty)
                ComprobantesDeudoresLog.Guid = Guid.NewGuid();

            ComprobantesDeudoresLog.GuidUsuarioAlta = GuidUsuario;
            ComprobantesDeudoresLog.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            db.Comprobantes_Deudores_Logs.Add(ComprobantesDeudoresLog);

            return ComprobantesDeudoresLog.Guid;
        }

    }
}
