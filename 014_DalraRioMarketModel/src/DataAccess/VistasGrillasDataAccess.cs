/*
 * Lists, inserts, duplicates and converts Vistas_Grillas rows for a company. Each operation that
 * touches the database comes in a pair: one overload opens a MarketEntities context with a
 * 1800-second timeout, and the other works on a context the caller passes in. Create fills the key
 * and the audit fields and adds the row, but only the self-contained overload calls SaveChanges,
 * so callers of the context overload must save it themselves. Copy builds a detached duplicate
 * with no key, and Convert maps to VistasGrillaEnt keeping the key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model.DataAccess
{
    public class VistasGrillasDataAccess
    {
        public static List<Vistas_Grillas> ListAll(Guid GuidEmpresa)
        {
            List<Vistas_Grillas> db_guarda;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                db_guarda = VistasGrillasDataAccess.ListAll(db, GuidEmpresa);
            }

            return db_guarda;
        }

        public static List<Vistas_Grillas> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Filtering by company and ordering by Descripcion happen in the query, and no matches
            // gives an empty list.
            return db.Vistas_Grillas.Where(p => p.GuidEmpresa == GuidEmpresa).OrderBy(p => p.Descripcion).ToList();
        }

        public static Guid Create(Vistas_Grillas VistaGrilla, Guid GuidUsuario)
        {
            Guid guidVistaGrilla;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                guidVistaGrilla = VistasGrillasDataAccess.Create(db, VistaGrilla, GuidUsuario);
                // SaveChanges must follow the staging call, otherwise the added row is dropped
                // when the context is disposed.
                db.SaveChanges();
            }
            return guidVistaGrilla;
        }

        /// <summary>
        /// This only stages the insert on db, and nothing is written until the caller calls
        /// SaveChanges on that same context.
        /// </summary>
        public static Guid Create(MarketEntities db, Vistas_Grillas VistaGrilla, Guid GuidUsuario)
        {
            // A Guid set by the caller is kept, and only Guid.Empty is replaced, so the returned
            // key is always set.
            if (VistaGrilla.Guid == System.Guid.Empty) VistaGrilla.Guid = Guid.NewGuid();
            // These assignments overwrite whatever Activo, user and date values the incoming
            // object carried.
            VistaGrilla.Activo = true;
            VistaGrilla.GuidUsuarioAlta = GuidUsuario;
            // The creation time is read once through MarketDateTimeDataAccess on the same context,
            // and FechaModif reuses that value so both stamps are identical.
            VistaGrilla.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            VistaGrilla.GuidUsuarioModif = GuidUsuario;
            VistaGrilla.FechaModif = VistaGrilla.FechaAlta;

            // The caller's own object is modified and tracked, and no copy is made.
            db.Vistas_Grillas.Add(VistaGrilla);
            return VistaGrilla.Guid;
        }

        /// <summary>
        /// Guid is not copied and stays Guid.Empty, so passing the result to Create assigns a new
        /// key; Create then also overwrites the copied Activo, Alta and Modif values.
        /// </summary>
        public static Vistas_Grillas Copy(Vistas_Grillas item)
        {
            Vistas_Grillas vistaGrilla = new Vistas_Grillas();
            vistaGrilla.Codigo = item.Codigo;
            vistaGrilla.GuidVista = item.GuidVista;
            vistaGrilla.GuidEmpresa = item.GuidEmpresa;
            vistaGrilla.Descripcion = item.Descripcion;
            vistaGrilla.Ancho = item.Ancho;
            vistaGrilla.Alto = item.Alto;
            vistaGrilla.GuidMenuItem = item.GuidMenuItem;
            vistaGrilla.GuidForm = item.GuidForm;
            vistaGrilla.AutoEjecutar = item.AutoEjecutar;
            vistaGrilla.FechaAlta = item.FechaAlta;
            vistaGrilla.GuidUsuarioAlta = item.GuidUsuarioAlta;
            vistaGrilla.FechaBaja = item.FechaBaja;
            vistaGrilla.GuidUsuarioBaja = item.GuidUsuarioBaja;
            vistaGrilla.FechaModif = item.FechaModif;
            vistaGrilla.GuidUsuarioModif = item.GuidUsuarioModif;
            vistaGrilla.FechaEnvio = item.FechaEnvio;
            vistaGrilla.Activo = item.Activo;
            vistaGrilla.Secuencia = item.Secuencia;
            vistaGrilla.FieldFilter = item.FieldFilter;
            vistaGrilla.MuestraGoogleMaps = item.MuestraGoogleMaps;

            // Vistas is the related view, and when it is null CodVista and NombreVista keep their
            // default values.
            if (item.Vistas != null)
            {
                vistaGrilla.CodVista = item.Vistas.Codigo;
                vistaGrilla.NombreVista = item.Vistas.Nombre;
            }

            return vistaGrilla;
        }

        /// <summary>
        /// Same mapping as Copy, except that the target is VistasGrillaEnt and Guid is carried
        /// over.
        /// </summary>
        public static VistasGrillaEnt Convert(Vistas_Grillas item)
        {
            VistasGrillaEnt vistaGrilla = new VistasGrillaEnt();
            vistaGrilla.Guid = item.Guid;
            vistaGrilla.Codigo = item.Codigo;
            vistaGrilla.GuidVista = item.GuidVista;
            vistaGrilla.GuidEmpresa = item.GuidEmpresa;
            vistaGrilla.Descripcion = item.Descripcion;
            vistaGrilla.Ancho = item.Ancho;
            vistaGrilla.Alto = item.Alto;
            vistaGrilla.GuidMenuItem = item.GuidMenuItem;
            vistaGrilla.GuidForm = item.GuidForm;
            vistaGrilla.AutoEjecutar = item.AutoEjecutar;
            vistaGrilla.FechaAlta = item.FechaAlta;
            vistaGrilla.GuidUsuarioAlta = item.GuidUsuarioAlta;
            vistaGrilla.FechaBaja = item.FechaBaja;
            vistaGrilla.GuidUsuarioBaja = item.GuidUsuarioBaja;
            vistaGrilla.FechaModif = item.FechaModif;
            vistaGrilla.GuidUsuarioModif = item.GuidUsuarioModif;
            vistaGrilla.FechaEnvio = item.FechaEnvio;
            vistaGrilla.Activo = item.Activo;
            vistaGrilla.Secuencia = item.Secuencia;
            vistaGrilla.FieldFilter = item.FieldFilter;
            vistaGrilla.MuestraGoogleMaps = item.MuestraGoogleMaps;

            if (item.Vistas != null)
            {
                vistaGrilla.CodVista = item.Vistas.Codigo;
                vistaGrilla.NombreVista = item.Vistas.Nombre;
            }

            return vistaGrilla;
        }
    }
}
