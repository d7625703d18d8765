/*
 * Reads and writes rows of the Comprobantes_Fact_Tipos set through Entity Framework, keyed by Guid
 * and scoped by company. Each operation comes in two forms. One opens its own MarketEntities
 * context with an 1800-second command timeout and calls the matching overload that takes a
 * context; for writes it also calls SaveChanges before disposing the context. The context-taking
 * overload only queries or stages changes, so a caller passing its own context must call
 * SaveChanges itself, which lets several writes share one save. Create, Modify and Delete stamp
 * audit fields with the user and the server time, and Delete clears Activo instead of removing the
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Market.Model
{
    public class ComprobantesFactTiposDataAccess
    {
        public static Comprobantes_Fact_Tipos Find(Guid Guid)
        {
            Comprobantes_Fact_Tipos item;
            using (var db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so a query here may run up to 30 minutes before
                // timing out; every wrapper below sets the same value.
                db.Database.CommandTimeout = 1800;
                item = Find(db, Guid);
            }
            return item;
        }
        public static Comprobantes_Fact_Tipos Find(MarketEntities db, Guid Guid)
        {
            // Returns null when no row has this Guid.
            return db.Comprobantes_Fact_Tipos.FirstOrDefault(p => p.Guid.Equals(Guid));
        }


        public static bool Exists(Guid Guid)
        {
            bool res;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                res = Exists(db, Guid);
            }
            return res;
        }
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Any matching row counts, whatever its Activo value, so Save treats a soft-deleted
            // row as existing and modifies it.
            return db.Comprobantes_Fact_Tipos.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }


        public static List<Comprobantes_Fact_Tipos> ListAll(Guid GuidEmpresa, Boolean SolaActivas = true)
        {
            List<Comprobantes_Fact_Tipos> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListAll(db, GuidEmpresa, SolaActivas);
            }
            return items;
        }
        public static List<Comprobantes_Fact_Tipos> ListAll(MarketEntities db, Guid GuidEmpresa, Boolean SolaActivas = true)
        {
            // When SolaActivas is false the first clause is always true, so inactive types are
            // returned as well; with the default of true only Activo rows of the company come
            // back.
            return db.Comprobantes_Fact_Tipos.Where(p => (!SolaActivas || p.Activo) && p.GuidEmpresa.Equals(GuidEmpresa)).ToList();
        }


        public static List<Comprobantes_Fact_Tipos> ListAll(Guid GuidEmpresa, Guid GuidNumerador)
        {
            List<Comprobantes_Fact_Tipos> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListAll(db, GuidEmpresa, GuidNumerador);
            }
            return items;
        }
        public static List<Comprobantes_Fact_Tipos> ListAll(MarketEntities db, Guid GuidEmpresa, Guid GuidNumerador)
        {
            // Unlike the overload above, this one always keeps only active rows, and each row must
            // match both the company and the numerator Guid.
            return db.Comprobantes_Fact_Tipos.Where(p => p.Activo && p.GuidEmpresa.Equals(GuidEmpresa) && p.GuidNumerador == GuidNumerador).ToList();
        }


        public static List<Comprobantes_Fact_Tipos> ListFiscalAll(Guid GuidEmpresa)
        {
            List<Comprobantes_Fact_Tipos> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListFiscalAll(db, GuidEmpresa);
            }
            return items;
        }
        public static List<Comprobantes_Fact_Tipos> ListFiscalAll(MarketEntities db, Guid GuidEmpresa)
        {
            // A type is listed only when it is active and its DescFiscal is neither null nor
            // empty.
            return db.Comprobantes_Fact_Tipos.Where(p => p.Activo && p.GuidEmpresa.Equals(GuidEmpresa) && !string.IsNullOrEmpty(p.DescFiscal)).ToList();
        }

        public static List<Comprobantes_Fact_Tipos> ListFiscalAll(Guid GuidEmpresa, Guid GuidSucursal, string Letra = "")
        {
            List<Comprobantes_Fact_Tipos> items;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                items = ListFiscalAll(db, GuidEmpresa, GuidSucursal, Letra);
            }
            return items;
        }

        /// <summary>
        /// An empty or null Letra turns the letter filter off, so every letter is returned. Types of
        /// the company with no branch are listed for every branch.
        /// </summary>
        public static List<Comprobantes_Fact_Tipos> ListFiscalAll(MarketEntities db, Guid GuidEmpresa, Guid GuidSucursal, string Letra = "")
        {
            // Example: for Letra "A" and branch S, a row with letter A whose GuidSucursal is S or
            // null passes. A row tied to another branch, or with letter B, does not.
            return db.Comprobantes_Fact_Tipos
                .Where(p => p.Activo 
                    && !String.IsNullOrEmpty(p.DescFiscal)
                    && (String.IsNullOrEmpty(Letra) || p.Letra == Letra)
                    && p.GuidEmpresa.Equals(GuidEmpresa) && (p.GuidSucursal == null || p.GuidSucursal == GuidSucursal)
                    ).ToList();
        }

        public static Guid Create(Comprobantes_Fact_Tipos ComprobantesFactTipo, Guid GuidUsuario)
        {
            Guid guidRes;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                guidRes = Create(db, ComprobantesFactTipo, GuidUsuario);
                db.SaveChanges();
            }
            return guidRes;
        }
        public static Guid Create(MarketEntities db, Comprobantes_Fact_Tipos ComprobantesFactTipo, Guid GuidUsuario)
        {
            // Only Guid.Empty is replaced; a Guid the caller set beforehand is kept as the key.
            if (ComprobantesFactTipo.Guid == Guid.Empty) ComprobantesFactTipo.Guid = Guid.NewGuid();
            // Activo is forced to true whatever was passed in. The alta and modif audit pairs get
            // the same user and the same server time, so a new row has FechaModif equal to
            // FechaAlta.
            ComprobantesFactTipo.Activo = true;
            ComprobantesFactTipo.GuidUsuarioAlta = GuidUsuario;
            ComprobantesFactTipo.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesFactTipo.GuidUsuarioModif = GuidUsuario;
            ComprobantesFactTipo.FechaModif = ComprobantesFactTipo.FechaAlta;
            db.Comprobantes_Fact_Tipos.Add(ComprobantesFactTipo);
            return ComprobantesFactTipo.Guid;
        }

        public static Guid Modify(Comprobantes_Fact_Tipos ComprobantesFactTipo, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesFactTipo, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesFactTipo.Guid;
        }
        public static Guid Modify(MarketEntities db, Comprobantes_Fact_Tipos ComprobantesFactTipo, Guid GuidUsuario)
        {
            // Attach starts tracking a detached object; if it throws, the exception is ignored and
            // the method goes on.
            try { db.Comprobantes_Fact_Tipos.Attach(ComprobantesFactTipo); } catch { }
            ComprobantesFactTipo.GuidUsuarioModif = GuidUsuario;
            ComprobantesFactTipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Marking the whole entry Modified makes SaveChanges write every mapped column from
            // this object, so fields such as FechaAlta and Activo must already hold the values to
            // keep.
            db.Entry(ComprobantesFactTipo).State = EntityState.Modified;
            return ComprobantesFactTipo.Guid;
        }


        public static Guid Save(Comprobantes_Fact_Tipos ComprobantesFactTipo, Guid GuidUsuario)
        {
            Guid guidRes;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                guidRes = Save(db, ComprobantesFactTipo, GuidUsuario);
                db.SaveChanges();
            }
            return guidRes;
        }
        public static Guid Save(MarketEntities db, Comprobantes_Fact_Tipos ComprobantesFactTipo, Guid GuidUsuario)
        {
            // Example: an object whose Guid is Guid.Empty matches no row unless one is stored with
            // that key, so it goes to Create and receives a new Guid. A Guid already in the table
            // goes to Modify, even when that row is inactive.
            if (Exists(db, ComprobantesFactTipo.Guid))
                return Modify(db, ComprobantesFactTipo, GuidUsuario);
            else
                return Create(db, ComprobantesFactTipo, GuidUsuario);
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



        public static void Delete(Comprobantes_Fact_Tipos Comprobantes_Fact_Tipo, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Fact_Tipo, GuidUsuario);
                db.SaveChanges();
            }
        }


        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and the overload below reads fields of its
            // argument, so the Guid must belong to an existing row.
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        public static void Delete(MarketEntities db, Comprobantes_Fact_Tipos Comprobantes_Fact_Tipo, Guid GuidUsuario)
        {
            // The row stays in the table. Activo is cleared, and FechaBaja is copied from
            // FechaModif so both carry the same server time.
            Comprobantes_Fact_Tipo.Activo = false;
            Comprobantes_Fact_Tipo.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Fact_Tipo.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Fact_Tipo.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Fact_Tipo.FechaBaja = Comprobantes_Fact_Tipo.FechaModif;
            db.Entry(Comprobantes_Fact_Tipo).State = EntityState.Modified;
        }

    }
}
