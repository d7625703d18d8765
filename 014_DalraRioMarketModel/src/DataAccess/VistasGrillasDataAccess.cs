using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model.DataAccess
{
    /// <summary>
    /// List, create, copy and convert helpers for grids.
    /// </summary>
    public class VistasGrillasDataAccess
    {
        /// <summary>
        /// Uses its own context with a 30-minute timeout and returns entities that are detached
        /// after it is disposed.
        /// </summary>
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

        /// <summary>
        /// Runs on the caller's context; rows are sorted by Descripcion.
        /// </summary>
        public static List<Vistas_Grillas> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            return db.Vistas_Grillas.Where(p => p.GuidEmpresa == GuidEmpresa).OrderBy(p => p.Descripcion).ToList();
        }

        /// <summary>
        /// Saves at once. Use the overload that takes a context to add several rows in one save.
        /// </summary>
        public static Guid Create(Vistas_Grillas VistaGrilla, Guid GuidUsuario)
        {
            Guid guidVistaGrilla;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                guidVistaGrilla = VistasGrillasDataAccess.Create(db, VistaGrilla, GuidUsuario);
                db.SaveChanges();
            }
            return guidVistaGrilla;
        }

        /// <summary>
        /// Only adds the row; nothing is written until the caller runs SaveChanges.
        /// </summary>
        public static Guid Create(MarketEntities db, Vistas_Grillas VistaGrilla, Guid GuidUsuario)
        {
            // A Guid the caller already set is kept; only the empty Guid is replaced.
            if (VistaGrilla.Guid == System.Guid.Empty) VistaGrilla.Guid = Guid.NewGuid();
            VistaGrilla.Activo = true;
            VistaGrilla.GuidUsuarioAlta = GuidUsuario;
            // Takes the time from the database server, so audit times do not depend on the client
            // clock.
            VistaGrilla.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            VistaGrilla.GuidUsuarioModif = GuidUsuario;
            // Modify values equal the create values, so a new row reads as never edited.
            VistaGrilla.FechaModif = VistaGrilla.FechaAlta;

            db.Vistas_Grillas.Add(VistaGrilla);
            // The Guid is known before saving, so the caller can link children in the same save.
            return VistaGrilla.Guid;
        }

        /// <summary>
        /// Builds a new entity with no Guid. Passing it to Create gives it a fresh key, so the copy
        /// becomes a new row and does not replace the source.
        /// </summary>
        public static Vistas_Grillas Copy(Vistas_Grillas item)
        {
            Vistas_Grillas vista_Grilla_old = new Vistas_Grillas();
            vista_Grilla_old.Codigo = item.Codigo;
            vista_Grilla_old.GuidVista = item.GuidVista;
            vista_Grilla_old.GuidEmpresa = item.GuidEmpresa;
            vista_Grilla_old.Descripcion = item.Descripcion;
            vista_Grilla_old.Ancho = item.Ancho;
            vista_Grilla_old.Alto = item.Alto;
            vista_Grilla_old.GuidMenuItem = item.GuidMenuItem;
            vista_Grilla_old.GuidForm = item.GuidForm;
            vista_Grilla_old.AutoEjecutar = item.AutoEjecutar;
            vista_Grilla_old.FechaAlta = item.FechaAlta;
            vista_Grilla_old.GuidUsuarioAlta = item.GuidUsuarioAlta;
            vista_Grilla_old.FechaBaja = item.FechaBaja;
            vista_Grilla_old.GuidUsuarioBaja = item.GuidUsuarioBaja;
            vista_Grilla_old.FechaModif = item.FechaModif;
            vista_Grilla_old.GuidUsuarioModif = item.GuidUsuarioModif;
            vista_Grilla_old.FechaEnvio = item.FechaEnvio;
            vista_Grilla_old.Activo = item.Activo;
            vista_Grilla_old.Secuencia = item.Secuencia;
            vista_Grilla_old.FieldFilter = item.FieldFilter;
            vista_Grilla_old.MuestraGoogleMaps = item.MuestraGoogleMaps;

            // Vistas may not be loaded; the view code and name then stay unset.
            if (item.Vistas != null)
            {
                vista_Grilla_old.CodVista = item.Vistas.Codigo;
                vista_Grilla_old.NombreVista = item.Vistas.Nombre;
            }

            return vista_Grilla_old;
        }

        /// <summary>
        /// Same fields as Copy but keeps the Guid, so the result still names the source row.
        /// </summary>
        public static VistasGrillaEnt Convert(Vistas_Grillas item)
        {
            VistasGrillaEnt vista_Grilla_old = new VistasGrillaEnt();
            vista_Grilla_old.Guid = item.Guid;
            vista_Grilla_old.Codigo = item.Codigo;
            vista_Grilla_old.GuidVista = item.GuidVista;
            vista_Grilla_old.GuidEmpresa = item.GuidEmpresa;
            vista_Grilla_old.Descripcion = item.Descripcion;
            vista_Grilla_old.Ancho = item.Ancho;
            vista_Grilla_old.Alto = item.Alto;
            vista_Grilla_old.GuidMenuItem = item.GuidMenuItem;
            vista_Grilla_old.GuidForm = item.GuidForm;
            vista_Grilla_old.AutoEjecutar = item.AutoEjecutar;
            vista_Grilla_old.FechaAlta = item.FechaAlta;
            vista_Grilla_old.GuidUsuarioAlta = item.GuidUsuarioAlta;
            vista_Grilla_old.FechaBaja = item.FechaBaja;
            vista_Grilla_old.GuidUsuarioBaja = item.GuidUsuarioBaja;
            vista_Grilla_old.FechaModif = item.FechaModif;
            vista_Grilla_old.GuidUsuarioModif = item.GuidUsuarioModif;
            vista_Grilla_old.FechaEnvio = item.FechaEnvio;
            vista_Grilla_old.Activo = item.Activo;
            vista_Grilla_old.Secuencia = item.Secuencia;
            vista_Grilla_old.FieldFilter = item.FieldFilter;
            vista_Grilla_old.MuestraGoogleMaps = item.MuestraGoogleMaps;

            // Needs the view to be loaded, or CodVista and NombreVista stay unset.
            if (item.Vistas != null)
            {
                vista_Grilla_old.CodVista = item.Vistas.Codigo;
                vista_Grilla_old.NombreVista = item.Vistas.Nombre;
            }

            return vista_Grilla_old;
        }
    }
}
