/*
 * Loads the Vistas_Forms rows of one company and maps them to VistasFormEnt objects. The
 * single-argument ListAll opens its own MarketEntities context and sets the command timeout. It
 * then hands the query to the overload that takes a context, which callers holding an open context
 * can use directly. Convert copies scalar columns only and reads no navigation property.
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model.DataAccess
{
    public class VistasFormsDataAccess
    {
        public static List<Vistas_Forms> ListAll(Guid GuidEmpresa)
        {
            List<Vistas_Forms> db_guarda;

            using (MarketEntities db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 1800 allows 30 minutes, and it applies only to
                // this short-lived context.
                db.Database.CommandTimeout = 1800;
                // The overload ends in ToList, so the rows are already loaded when the using block
                // disposes the context.
                db_guarda = VistasFormsDataAccess.ListAll(db, GuidEmpresa);
            }

            return db_guarda;
        }

        public static List<Vistas_Forms> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // The filter and the ordering by Descripcion run in the database, and a company with
            // no rows yields an empty list, not null.
            return db.Vistas_Forms.Where(p => p.GuidEmpresa == GuidEmpresa).OrderBy(p => p.Descripcion).ToList();
        }

        /// <summary>
        /// This is a field-by-field copy that includes Guid, and a null item throws
        /// NullReferenceException at the first read.
        /// </summary>
        public static VistasFormEnt Convert(Vistas_Forms item)
        {
            VistasFormEnt vistaForm = new VistasFormEnt();
            vistaForm.Guid = item.Guid;
            vistaForm.Codigo = item.Codigo;
            vistaForm.GuidVista = item.GuidVista;
            vistaForm.GuidEmpresa = item.GuidEmpresa;
            vistaForm.Descripcion = item.Descripcion;
            vistaForm.Ancho = item.Ancho;
            vistaForm.Alto = item.Alto;
            vistaForm.GuidMenuItem = item.GuidMenuItem;
            vistaForm.FechaAlta = item.FechaAlta;
            vistaForm.GuidUsuarioAlta = item.GuidUsuarioAlta;
            vistaForm.FechaBaja = item.FechaBaja;
            vistaForm.GuidUsuarioBaja = item.GuidUsuarioBaja;
            vistaForm.FechaModif = item.FechaModif;
            vistaForm.GuidUsuarioModif = item.GuidUsuarioModif;
            vistaForm.FechaEnvio = item.FechaEnvio;
            vistaForm.Activo = item.Activo;
            vistaForm.Secuencia = item.Secuencia;
            vistaForm.MuestraSolapaVarios = item.MuestraSolapaVarios;

            return vistaForm;
        }
    }
}
