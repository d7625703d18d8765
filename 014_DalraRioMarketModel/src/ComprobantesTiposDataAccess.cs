/*
 * Manages Comprobantes_Tipos rows by Guid. Unlike the other accessors, the listing is scoped to
 * one company Guid and one IdSudDiarioTipo value. Each context-taking overload only edits tracking
 * state, while its companion opens a context with a 1800-second timeout, delegates and saves.
 * Writes stamp user and GetServerTime timestamps into the Alta, Modif and Baja columns. Delete
 * clears Activo rather than removing the row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using DalraRio.Security.Session;
using DalraRio.Security.Cryptography;
using DalraRio.Security.Security.DataAccess;
using DalraRio.Validate;
using DalraRio.Logging;
using DalraRio.Exceptions;

namespace DalraRio.Market.Model
{
    public class ComprobantesTiposDataAccess
    {
        public static Comprobantes_Tipos Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Comprobantes_Tipos Find(MarketEntities db, Guid Guid)
        {
            // Returns null for an unknown Guid, whether or not the row is active.
            return db.Comprobantes_Tipos.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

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
            // Inactive rows count too, so Save updates rather than recreates a soft-deleted type.
            return db.Comprobantes_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Comprobantes_Tipos> ListAll(Guid GuidEmpresa, Int32 idSubDiarioTipo)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, idSubDiarioTipo);
            }
        }

        public static List<Comprobantes_Tipos> ListAll(MarketEntities db, Guid GuidEmpresa, Int32 idSubDiarioTipo)
        {
            // Both conditions must hold; Activo is not tested, so inactive types of that company
            // and IdSudDiarioTipo are returned too.
            return db.Comprobantes_Tipos.Where(p=>p.GuidEmpresa.Equals(GuidEmpresa)&&p.IdSudDiarioTipo.Equals(idSubDiarioTipo)).ToList();
        }

        public static Guid Create(Comprobantes_Tipos ComprobantesTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Create(db, ComprobantesTipo, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Create(MarketEntities db, Comprobantes_Tipos ComprobantesTipo, Guid GuidUsuario)
        {
            // Keeps a pre-assigned Guid and generates one only for Guid.Empty.
            if (ComprobantesTipo.Guid == Guid.Empty)
                ComprobantesTipo.Guid = Guid.NewGuid();
            ComprobantesTipo.Activo = true;
            ComprobantesTipo.GuidUsuarioAlta = GuidUsuario;
            // FechaAlta and FechaModif share this single timestamp; caller-set audit values are
            // replaced.
            ComprobantesTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesTipo.GuidUsuarioModif = GuidUsuario;
            ComprobantesTipo.FechaModif = ComprobantesTipo.FechaAlta;

            // Added state only; the row is inserted when the context owner calls SaveChanges.
            db.Comprobantes_Tipos.Add(ComprobantesTipo);
            return ComprobantesTipo.Guid;
        }

        public static Guid Modify(Comprobantes_Tipos ComprobantesTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesTipo, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesTipo.Guid;
        }

        public static Guid Modify(MarketEntities db, Comprobantes_Tipos ComprobantesTipo, Guid GuidUsuario)
        {
            try
            {
                // Exceptions from Attach are swallowed, and the stamping and state change continue
                // regardless.
                db.Comprobantes_Tipos.Attach(ComprobantesTipo);
            }
            catch
            {
            }
            ComprobantesTipo.GuidUsuarioModif = GuidUsuario;
            ComprobantesTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // All scalar properties are flagged, so SaveChanges replaces the whole stored row with
            // this object's values.
            db.Entry(ComprobantesTipo).State = EntityState.Modified;
            return ComprobantesTipo.Guid;
        }

        public static Guid Save(Comprobantes_Tipos ComprobantesTipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid guid = Save(db, ComprobantesTipo, GuidUsuario);
                db.SaveChanges();
                return guid;
            }
        }

        public static Guid Save(MarketEntities db, Comprobantes_Tipos ComprobantesTipo, Guid GuidUsuario)
        {
            // Chooses by a COUNT against saved data, so an unsaved Add on the same context is not
            // detected.
            if (Exists(db, ComprobantesTipo.Guid))
                return Modify(db, ComprobantesTipo, GuidUsuario);
            else
                return Create(db, ComprobantesTipo, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Comprobantes_Tipos Comprobantes_Tipo, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // An entity from another context can be given here; setting its Entry state inside
                // the inner Delete attaches it.
                Delete(db, Comprobantes_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find must succeed: a null result reaches the overload below, which sets properties
            // on it directly.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Comprobantes_Tipos Comprobantes_Tipo, Guid GuidUsuario)
        {
            // Soft delete: Activo false, and the Baja user and timestamp copied from the Modif
            // values just set.
            Comprobantes_Tipo.Activo = false;
            Comprobantes_Tipo.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Tipo.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Tipo.FechaBaja = Comprobantes_Tipo.FechaModif;
            db.Entry(Comprobantes_Tipo).State = EntityState.Modified;
        }
    }
}
