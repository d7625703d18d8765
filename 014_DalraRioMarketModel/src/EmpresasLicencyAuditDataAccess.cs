/*
 * Inserts Empresas_Licency_Audit records, either in a context opened and saved here or in a
 * caller's context that the caller must save.
 */
namespace DalraRio.Market.Model
{
    using System;

    using DalraRio.Logging;
    using DalraRio.Market.Entities;
    using System.Data.Entity;

    public class EmpresasLicencyAuditDataAccess
    {
        public static System.Guid Create(Empresas_Licency_Audit Audit)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = Create(db, Audit);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Create(MarketEntities db, Empresas_Licency_Audit Audit)
        {
            // Fecha is always overwritten with server time. The Guid is returned as the caller set
            // it, because nothing here assigns one.
            Audit.Fecha = MarketDateTimeDataAccess.GetServerTime(db);
            db.Empresas_Licency_Audit.Add(Audit);
            return Audit.Guid;
        }
    }
}
