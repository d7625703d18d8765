/*
 * Manages Comprobantes_Deudores_Relacion rows in the MarketEntities context and lets callers find
 * them by their own Guid or by GuidComprobanteGenerado. Each method has a form that opens a
 * context with an 1800-second timeout and commits. The other form works on a caller's context and
 * leaves SaveChanges to the caller, so relation rows can be committed by one SaveChanges together
 * with other staged changes. Writes fill the alta and modif audit fields from server time; Delete
 * sets Activo false and fills the baja fields instead of removing the row.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesDeudoresRelacionDataAccess
    {
        #region Get
        public static Comprobantes_Deudores_Relacion Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Comprobantes_Deudores_Relacion Find(MarketEntities db, Guid Guid)
        {
            // Returns null when absent; Activo is not checked.
            return db.Comprobantes_Deudores_Relacion.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        /// <summary>
        /// Retorna la informacion del comprobante de deudores por el que fue generado el cobrpago
        /// </summary>
        /// <param name="Guid">Guid del comprobante de pago, en cobros es el GuidCobropago</param>
        public static Comprobantes_Deudores_Relacion FindGenerado(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return FindGenerado(db, Guid);
            }
        }

        /// <summary>
        /// Retorna la informacion del comprobante de deudores por el que fue generado el cobrpago
        /// </summary>
        /// <param name="Guid">Guid del comprobante de pago, en cobros es el GuidCobropago</param>
        public static Comprobantes_Deudores_Relacion FindGenerado(MarketEntities db, Guid Guid)
        {
            // Unlike ListAll, this also matches inactive rows and has no ordering. When several
            // rows share one GuidComprobanteGenerado, any of them may be returned; with none it
            // returns null.
            return db.Comprobantes_Deudores_Relacion.FirstOrDefault(p => p.GuidComprobanteGenerado.Equals(Guid));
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
            // Returns true for one or more matching rows, active or not; Save relies on this to
            // choose Modify over Create.
            return db.Comprobantes_Deudores_Relacion.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }        

        public static List<Comprobantes_Deudores_Relacion> ListAll(Guid GuidComprobGenerado)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidComprobGenerado);
            }
        }

        public static List<Comprobantes_Deudores_Relacion> ListAll(MarketEntities db, Guid GuidComprobGenerado)
        {
            // Returns every active row for the given GuidComprobanteGenerado; an unknown Guid
            // gives an empty list, not null.
            return db.Comprobantes_Deudores_Relacion.Where(p => p.Activo && p.GuidComprobanteGenerado == GuidComprobGenerado).ToList();
        }

        #endregion

        #region Set
        public static Guid Create(Comprobantes_Deudores_Relacion ComprobantesDeudoresRelacion, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guidTarjeta = Create(db, ComprobantesDeudoresRelacion, GuidUsuario);
                // Commits the staged insert; the returned Guid is the one Create set on the
                // object.
                db.SaveChanges();
                return guidTarjeta;
            }
        }

        public static Guid Create(MarketEntities db, Comprobantes_Deudores_Relacion ComprobantesDeudoresRelacion, Guid GuidUsuario)
        {
            // Keeps a preassigned Guid; an empty one gets a new value.
            if (ComprobantesDeudoresRelacion.Guid == Guid.Empty)
                ComprobantesDeudoresRelacion.Guid = System.Guid.NewGuid();
            ComprobantesDeudoresRelacion.Activo = true;
            ComprobantesDeudoresRelacion.GuidUsuarioAlta = GuidUsuario;
            ComprobantesDeudoresRelacion.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesDeudoresRelacion.GuidUsuarioModif = GuidUsuario;
            // Alta and modif share one server time from a single GetServerTime call.
            ComprobantesDeudoresRelacion.FechaModif = ComprobantesDeudoresRelacion.FechaAlta;
            // The insert is only staged; nothing reaches the table until SaveChanges.
            db.Comprobantes_Deudores_Relacion.Add(ComprobantesDeudoresRelacion);
            return ComprobantesDeudoresRelacion.Guid;
        }

        public static Guid Modify(Comprobantes_Deudores_Relacion ComprobantesDeudoresRelacion, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesDeudoresRelacion, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesDeudoresRelacion.Guid;
        }

        public static Guid Modify(MarketEntities db, Comprobantes_Deudores_Relacion ComprobantesDeudoresRelacion, Guid GuidUsuario)
        {
            // Intenta asociar la entidad principal
            try
            {
                // If Attach throws, the exception is ignored and execution continues.
                db.Comprobantes_Deudores_Relacion.Attach(ComprobantesDeudoresRelacion);
            }
            catch (Exception)
            { }

            ComprobantesDeudoresRelacion.GuidUsuarioModif = GuidUsuario;
            ComprobantesDeudoresRelacion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // With state Modified, SaveChanges updates every column from this object, so fields
            // the caller left unset overwrite the stored values.
            db.Entry(ComprobantesDeudoresRelacion).State = EntityState.Modified;
            return ComprobantesDeudoresRelacion.Guid;
        }

        public static Guid Save(Comprobantes_Deudores_Relacion ComprobantesDeudoresRelacion, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var guidTarjeta = Save(db, ComprobantesDeudoresRelacion, GuidUsuario);
                db.SaveChanges();
                return guidTarjeta;
            }
        }

        /// <summary>
        /// Example: an object read earlier through Find exists and is updated. A new one with
        /// Guid.Empty does not exist, and Create gives it a Guid.
        /// </summary>
        public static Guid Save(MarketEntities db, Comprobantes_Deudores_Relacion ComprobantesDeudoresRelacion, Guid GuidUsuario)
        {
            // Comprobar si existe la relacion
            if (Exists(db, ComprobantesDeudoresRelacion.Guid))
                return Modify(db, ComprobantesDeudoresRelacion, GuidUsuario);
            else
                return Create(db, ComprobantesDeudoresRelacion, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Comprobantes_Deudores_Relacion Comprobantes_Deudores_Relacion, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Deudores_Relacion, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find yields null for an unknown Guid, and the overload below then throws
            // NullReferenceException on it.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Comprobantes_Deudores_Relacion Comprobantes_Deudores_Relacion, Guid GuidUsuario)
        {
            // Soft delete: with Activo false the row leaves ListAll, but Find and FindGenerado
            // still return it.
            Comprobantes_Deudores_Relacion.Activo = false;
            Comprobantes_Deudores_Relacion.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Deudores_Relacion.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Deudores_Relacion.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Deudores_Relacion.FechaBaja = (DateTime?)Comprobantes_Deudores_Relacion.FechaModif;
            // Setting the state attaches a detached object, which the wrapper taking an entity
            // depends on, and marks all columns for update.
            db.Entry(Comprobantes_Deudores_Relacion).State = EntityState.Modified;
        }
        #endregion

    }
}
