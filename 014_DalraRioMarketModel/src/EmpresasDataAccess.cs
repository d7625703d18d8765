/*
 * Manages Empresas rows through Entity Framework: lookup by Guid or Codigo, a placeholder
 * get-or-create by trade name, listing all companies or those reachable through a user's active
 * branch assignments, audited create, modify and save, logical delete, and mapping to EmpresaEnt.
 * Each operation pairs an overload that opens its own MarketEntities context (1800-second timeout)
 * and saves with one that uses a caller's context and leaves SaveChanges to the caller. Save sends
 * the entity to Modify or Create after a database existence check on its Guid. Create, Modify and
 * Delete stamp the user and the server time into audit fields.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DalraRio.Logging;
    using DalraRio.Market.Entities;
    using System.Data.Entity;

    public class EmpresasDataAccess
    {
        public static Empresas Find(System.Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Empresas Find(MarketEntities db, System.Guid Guid)
        {
            return db.Empresas.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static Empresas Find(int Codigo)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Codigo);
            }
        }

        public static Empresas Find(MarketEntities db, int Codigo)
        {
            // FirstOrDefault has no ordering here, so if several rows share a Codigo, which one is
            // returned is not fixed.
            return db.Empresas.FirstOrDefault(p => p.Codigo.Equals(Codigo));
        }
        public static EmpresaEnt FindEnt(System.Guid Guid)
        {
            // Find returns null for an unknown Guid, and Convert reads the item's members
            // directly, so an unknown Guid ends in a NullReferenceException rather than a null
            // result.
            return Convert(Find(Guid));
        }

        public static Empresas GetOrCreate(string sNombreFantasia)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return GetOrCreate(db, sNombreFantasia);
            }
        }

        public static Empresas GetOrCreate(MarketEntities db, string sNombreFantasia)
        {
            // Only an active company whose Apellido is the literal "COMPLETAR" counts as a match,
            // so a filled-in company with the same trade name is not reused.
            Empresas entity = db.Empresas.FirstOrDefault(p => p.Activo == true && p.NombreFantasia == sNombreFantasia && p.Apellido == "COMPLETAR");
            if (entity == null)
            {
                // The new entity is not added to db; it is stored only if the caller passes it to
                // Create or Save. Its Guid is left at the default, so Create will assign one.
                entity = new Empresas() { NombreFantasia = sNombreFantasia, Apellido = "COMPLETAR" };
            }
            return entity;
        }

        public static bool Exists(System.Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, System.Guid Guid)
        {
            return db.Empresas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Empresas> ListAll()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db);
            }
        }

        public static List<Empresas> ListAll(MarketEntities db)
        {
            return db.Empresas.ToList();
        }

        public static List<Empresas> ListAll(Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidUsuario);
            }
        }

		public static List<Empresas> ListAll(MarketEntities db, Guid GuidUsuario)
		{
			// First step: the user's active branch assignments, still an unexecuted query.
			var sucursalesUsuario = db.Sucursales_Usuarios.Where(su => su.Activo == true && su.GuidUsuario.Equals(GuidUsuario));

			// Keeps only assignments whose branch is itself active.
			var sucursalesActivas = from su in sucursalesUsuario
						 join s in db.Sucursales on su.GuidSucursal equals s.Guid
						 where s.Activo == true
						 select s;

			// Maps each remaining branch to its company; the company's own Activo flag is not
			// tested.
			var empresas = from s in sucursalesActivas
						   join e in db.Empresas on s.GuidEmpresa equals e.Guid
						   select e;

			// Several branches of one company give duplicate rows, so Distinct is needed. For
			// example, a user with two active branches in company A and one in B gets A, A, B from
			// the join and A, B from Distinct. The whole query runs in the database at ToList.
			return empresas.Distinct().ToList();
		}

		public static System.Guid Create(Empresas Empresa, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = Create(db, Empresa, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Create(MarketEntities db, Empresas Empresa, System.Guid GuidUsuario)
        {
            // A Guid set by the caller is kept; otherwise a new one is generated.
            if (Empresa.Guid == System.Guid.Empty)
                Empresa.Guid = System.Guid.NewGuid();
            Empresa.Activo = true;
            Empresa.GuidUsuarioAlta = GuidUsuario;
            Empresa.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            // One server-time read feeds both FechaAlta and FechaModif, so a new company's
            // modification fields equal its creation fields.
            Empresa.GuidUsuarioModif = GuidUsuario;
            Empresa.FechaModif = Empresa.FechaAlta;

            db.Empresas.Add(Empresa);
            return Empresa.Guid;
        }

        public static System.Guid Modify(Empresas Empresa, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, Empresa, GuidUsuario);
                db.SaveChanges();
                return Empresa.Guid;
            }
        }

        public static System.Guid Modify(MarketEntities db, Empresas Empresa, System.Guid GuidUsuario)
        {
            try
            {
                // Attach throws if db already tracks an entity with the same key; the exception is
                // discarded and the steps below still run on the object passed in.
                db.Empresas.Attach(Empresa);
            }
            catch (Exception exc)
            {

            }
            Empresa.GuidUsuarioModif = GuidUsuario;
            Empresa.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Marking the entry Modified makes SaveChanges write every mapped column from this
            // object, not only changed ones, so fields the caller left unset overwrite the stored
            // values.
            db.Entry(Empresa).State = System.Data.Entity.EntityState.Modified;
            return Empresa.Guid;
        }

        public static System.Guid Save(Empresas Empresa, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                var Guid = Save(db, Empresa, GuidUsuario);
                db.SaveChanges();
                return Guid;
            }
        }

        public static System.Guid Save(MarketEntities db, Empresas Empresa, System.Guid GuidUsuario)
        {
            // The existence check goes to the database, so a company added but not yet saved in
            // this same context is sent to Create again.
            if (Exists(db, Empresa.Guid))
                return Modify(db, Empresa, GuidUsuario);
            else
                return Create(db, Empresa, GuidUsuario);
        }

        public static void Delete(System.Guid Guid, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Empresas Empresa, System.Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // This fresh context did not load the entity, so it is attached first, and the
                // flag changes made next are saved as modifications.
                db.Empresas.Attach(Empresa);
                Delete(db, Empresa, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, System.Guid Guid, System.Guid GuidUsuario)
        {
            // If no company has this Guid, Find returns null and the next overload throws a
            // NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Empresas Empresa, System.Guid GuidUsuario)
        {
            // Sets the soft-delete and modification fields from a single server-time read, so
            // FechaBaja equals FechaModif. No entry state is set, so db must already track the
            // entity for SaveChanges to write these fields.
            Empresa.Activo = false;
            Empresa.GuidUsuarioModif = GuidUsuario;
            Empresa.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Empresa.GuidUsuarioBaja = GuidUsuario;
            Empresa.FechaBaja = Empresa.FechaModif;
        }
        public static EmpresaEnt Convert(Empresas item)
        {
            // Copies field by field, so a column added to Empresas is not carried over unless it
            // is also listed here.
            EmpresaEnt EmpresaEnt = new EmpresaEnt();
            EmpresaEnt.Guid = item.Guid;
            EmpresaEnt.Codigo = item.Codigo;
            EmpresaEnt.IdEmpresaTipo = item.IdEmpresaTipo;
            EmpresaEnt.Apellido = item.Apellido;
            EmpresaEnt.Nombres = item.Nombres;
            EmpresaEnt.NombreFantasia = item.NombreFantasia;
            EmpresaEnt.NroDocumento = item.NroDocumento;
            EmpresaEnt.NroImpositivo = item.NroImpositivo;
            EmpresaEnt.Contribuyente = item.Contribuyente;
            EmpresaEnt.GuidDireccion = item.GuidDireccion;
            EmpresaEnt.FechaInicioActividades = item.FechaInicioActividades;
            EmpresaEnt.RequiereComprobPago = item.RequiereComprobPago;
            EmpresaEnt.Abono = item.Abono;
            EmpresaEnt.Salgo = item.Salgo;
            EmpresaEnt.FechaCobro = item.FechaCobro;
            EmpresaEnt.Suscripcion = item.Suscripcion;
            EmpresaEnt.MercadoPagoEmail = item.MercadoPagoEmail;
            EmpresaEnt.IdEtiqueta = item.IdEtiqueta;
            EmpresaEnt.Activo = item.Activo;

            return EmpresaEnt;
        }
    }

}
