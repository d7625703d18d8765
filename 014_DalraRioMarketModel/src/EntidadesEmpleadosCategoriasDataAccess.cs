/*
 * Reads and writes Entidades_Empleados_Categorias rows, each tying a company's employee to a
 * category or an item, through the Entity Framework context MarketEntities. Most operations come
 * in pairs. One overload opens its own context with an 1800-second command timeout, delegates to
 * the other, and calls SaveChanges after writes. The other takes the caller's context and only
 * stages changes, so one SaveChanges can commit several calls. Save picks Modify or Create by
 * whether the key is stored, and Delete clears Activo and stamps audit fields instead of removing
 * the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using DalraRio.Logging;

using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class EntidadesEmpleadosCategoriasDataAccess
    {
        public static Entidades_Empleados_Categorias Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        public static Entidades_Empleados_Categorias Find(MarketEntities db, Guid Guid)
        {
            // Matches on the key alone without checking Activo, so soft-deleted rows are returned
            // too; FirstOrDefault yields null when nothing matches.
            return db.Entidades_Empleados_Categorias.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Entidades_Empleados_Categorias Find(Guid GuidEmpleado, Items Item)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, GuidEmpleado, Item);
            }
        }

        public static Entidades_Empleados_Categorias Find(MarketEntities db, Guid GuidEmpleado, Items Item)
        {
            Entidades_Empleados_Categorias entempleadoscategorias = null;
            entempleadoscategorias = db.Entidades_Empleados_Categorias.Where(p => p.GuidEmpleado.Equals(GuidEmpleado) && (p.GuidItem != null && p.GuidItem.Value.Equals(Item.Guid))).FirstOrDefault();
            if(entempleadoscategorias == null && Item.GuidCategoria != null)
            {
                // This second query does not require GuidItem to be empty, so a row for the same
                // category that is bound to a different item can also match here.
                entempleadoscategorias = db.Entidades_Empleados_Categorias.Where(p => p.GuidEmpleado.Equals(GuidEmpleado) && p.GuidCategoria.Equals(Item.GuidCategoria.Value)).FirstOrDefault();
            }
            
            return entempleadoscategorias;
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
            // Counts rows regardless of Activo, so a soft-deleted key still counts as existing.
            return db.Entidades_Empleados_Categorias.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Entidades_Empleados_Categorias> ListAll(Guid GuidEmpresa, Guid? GuidCategoria = null, Guid? GuidEmpleado = null, Guid? GuidServicio = null)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa, GuidCategoria, GuidEmpleado, GuidServicio);
            }
        }

        /// <summary>
        /// Returns only active rows of the company, and each optional filter is ignored when it is
        /// null or Guid.Empty. GuidServicio is compared against GuidItem. Example: passing only
        /// GuidEmpleado E returns every active row of E in that company, and adding GuidCategoria C
        /// narrows it to rows of category C.
        /// </summary>
        public static List<Entidades_Empleados_Categorias> ListAll(MarketEntities db, Guid GuidEmpresa, Guid? GuidCategoria = null, Guid? GuidEmpleado = null, Guid? GuidServicio = null)
        {
            return db.Entidades_Empleados_Categorias.Where(p => p.Activo && p.GuidEmpresa.Equals(GuidEmpresa) && ((!GuidCategoria.HasValue || GuidCategoria == Guid.Empty) || p.GuidCategoria == GuidCategoria) 
                                                && ((!GuidServicio.HasValue || GuidServicio == Guid.Empty) || p.GuidItem == GuidServicio) && ((!GuidEmpleado.HasValue || GuidEmpleado == Guid.Empty) || p.GuidEmpleado == GuidEmpleado)).ToList();
        }

        public static Guid Create(Entidades_Empleados_Categorias EntidadesEmpleadosCategoria, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid createdGuid = Create(db, EntidadesEmpleadosCategoria, GuidUsuario);
                db.SaveChanges();
                return createdGuid;
            }
        }

        public static Guid Create(MarketEntities db, Entidades_Empleados_Categorias EntidadesEmpleadosCategoria, Guid GuidUsuario)
        {
            // A Guid already set by the caller is kept, and only an unset one is replaced by a new
            // random one.
            if (EntidadesEmpleadosCategoria.Guid == Guid.Empty)
                EntidadesEmpleadosCategoria.Guid = Guid.NewGuid();

            EntidadesEmpleadosCategoria.Activo = true;

            EntidadesEmpleadosCategoria.GuidUsuarioAlta = GuidUsuario;
            EntidadesEmpleadosCategoria.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            EntidadesEmpleadosCategoria.GuidUsuarioModif = GuidUsuario;
            // FechaModif gets the same server time as FechaAlta, so a fresh row shows its creation
            // as its last change. The Baja fields are left as the caller set them.
            EntidadesEmpleadosCategoria.FechaModif = EntidadesEmpleadosCategoria.FechaAlta;

            // Add only stages the insert, and nothing reaches the database until SaveChanges runs
            // on db.
            db.Entidades_Empleados_Categorias.Add(EntidadesEmpleadosCategoria);
            
            return EntidadesEmpleadosCategoria.Guid;
        }

        public static Guid Modify(Entidades_Empleados_Categorias EntidadesEmpleadosCategoria, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, EntidadesEmpleadosCategoria, GuidUsuario);
                db.SaveChanges();
            }
            return EntidadesEmpleadosCategoria.Guid;
        }

        public static Guid Modify(MarketEntities db, Entidades_Empleados_Categorias EntidadesEmpleadosCategoria, Guid GuidUsuario)
        {
            try
            {
                // If Attach throws, for instance because db already tracks another instance with
                // the same key, the error is ignored and the state is still set below.
                db.Entidades_Empleados_Categorias.Attach(EntidadesEmpleadosCategoria);
            }
            catch
            {
                
            }
            
            EntidadesEmpleadosCategoria.GuidUsuarioModif = GuidUsuario;
            EntidadesEmpleadosCategoria.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Marking the entry Modified makes SaveChanges update every mapped column from this
            // object, so fields the caller left unset, including Activo and the Alta fields,
            // overwrite the stored values.
            db.Entry(EntidadesEmpleadosCategoria).State = EntityState.Modified;

            return EntidadesEmpleadosCategoria.Guid;
        }

        public static Guid Save(Entidades_Empleados_Categorias EntidadesEmpleadosCategoria, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid savedGuid = Save(db, EntidadesEmpleadosCategoria, GuidUsuario);
                db.SaveChanges();
                return savedGuid;
            }
        }

        public static Guid Save(MarketEntities db, Entidades_Empleados_Categorias EntidadesEmpleadosCategoria, Guid GuidUsuario)
        {
            // Because Exists ignores Activo, saving an object whose key belongs to a soft-deleted
            // row updates that row instead of inserting. The row stays inactive unless the caller
            // set Activo to true.
            if (Exists(db, EntidadesEmpleadosCategoria.Guid))
                return Modify(db, EntidadesEmpleadosCategoria, GuidUsuario);
            else
                return Create(db, EntidadesEmpleadosCategoria, GuidUsuario);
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

        public static void Delete(Entidades_Empleados_Categorias Entidades_Empleados_Categoria, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Entidades_Empleados_Categoria, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and the overload below then throws a
            // NullReferenceException when it sets Activo.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Entidades_Empleados_Categorias Entidades_Empleados_Categoria, Guid GuidUsuario)
        {
            //estos solo se marcan como eliminado    
            Entidades_Empleados_Categoria.Activo = false;
            Entidades_Empleados_Categoria.GuidUsuarioModif = GuidUsuario;
            Entidades_Empleados_Categoria.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Entidades_Empleados_Categoria.GuidUsuarioBaja = GuidUsuario;
            // One server-time read feeds both FechaModif and FechaBaja, so the two stamps are
            // equal.
            Entidades_Empleados_Categoria.FechaBaja = Entidades_Empleados_Categoria.FechaModif;
            db.Entry(Entidades_Empleados_Categoria).State = EntityState.Modified;
        }

        /// <summary>
        /// Copies the key, company, category, employee, item, percentage, time, active flag and
        /// audit fields. Keeping the Guid means a Save of the copy
        /// updates the source row.
        /// </summary>
        public static Entidades_Empleados_Categorias Copy(Entidades_Empleados_Categorias comision)
        {
            // The result is a new instance tracked by no context, so changing it leaves the source
            // object untouched until it is saved.
            return  new Entidades_Empleados_Categorias
            {
                 Guid = comision.Guid,
                 GuidEmpresa = comision.GuidEmpresa,
                 GuidCategoria = comision.GuidCategoria,
                 GuidEmpleado = comision.GuidEmpleado,
                 GuidItem = comision.GuidItem,
                 PorcComision = comision.PorcComision,
                 TiempoAtencion = comision.TiempoAtencion,
                 Activo = comision.Activo,
                 GuidUsuarioAlta = comision.GuidUsuarioAlta,
                 FechaAlta = comision.FechaAlta,
                 GuidUsuarioModif = comision.GuidUsuarioModif,
                 FechaModif = comision.FechaModif,
                 GuidUsuarioBaja = comision.GuidUsuarioBaja,
                 FechaBaja = comision.FechaBaja
            };
        }

    }
}
