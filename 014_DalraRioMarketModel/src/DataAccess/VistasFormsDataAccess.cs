using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model.DataAccess
{
    /// <summary>
    /// Read and convert helpers for forms.
    /// </summary>
    public class VistasFormsDataAccess
    {
        /// <summary>
        /// Opens its own context for the call; the list it returns is detached once the context is
        /// disposed.
        /// </summary>
        public static List<Vistas_Forms> ListAll(Guid GuidEmpresa)
        {
            List<Vistas_Forms> db_guarda;

            using (MarketEntities db = new MarketEntities())
            {
                // Long timeout, in seconds: 1800 is 30 minutes.
                db.Database.CommandTimeout = 1800;
                db_guarda = VistasFormsDataAccess.ListAll(db, GuidEmpresa);
            }

            return db_guarda;
        }

        /// <summary>
        /// Uses the caller's context so the query can run inside a larger unit of work. Returns an
        /// empty list when the company has no forms.
        /// </summary>
        public static List<Vistas_Forms> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            return db.Vistas_Forms.Where(p => p.GuidEmpresa == GuidEmpresa).OrderBy(p => p.Descripcion).ToList();
        }

        /// <summary>
        /// Copies the scalar fields, Guid included, into a VistasFormEnt. Navigation collections
        /// are not copied. A null item throws.
        /// </summary>
        public static VistasFormEnt Convert(Vistas_Forms item)
        {
            VistasFormEnt vista_form_old = new VistasFormEnt();
            vista_form_old.Guid = item.Guid;
            vista_form_old.Codigo = item.Codigo;
            vista_form_old.GuidVista = item.GuidVista;
            vista_form_old.GuidEmpresa = item.GuidEmpresa;
            vista_form_old.Descripcion = item.Descripcion;
            vista_form_old.Ancho = item.Ancho;
            vista_form_old.Alto = item.Alto;
            vista_form_old.GuidMenuItem = item.GuidMenuItem;
            vista_form_old.FechaAlta = item.FechaAlta;
            vista_form_old.GuidUsuarioAlta = item.GuidUsuarioAlta;
            vista_form_old.FechaBaja = item.FechaBaja;
            vista_form_old.GuidUsuarioBaja = item.GuidUsuarioBaja;
            vista_form_old.FechaModif = item.FechaModif;
            vista_form_old.GuidUsuarioModif = item.GuidUsuarioModif;
            vista_form_old.FechaEnvio = item.FechaEnvio;
            vista_form_old.Activo = item.Activo;
            vista_form_old.Secuencia = item.Secuencia;
            vista_form_old.MuestraSolapaVarios = item.MuestraSolapaVarios;

            return vista_form_old;
        }
    }
}
