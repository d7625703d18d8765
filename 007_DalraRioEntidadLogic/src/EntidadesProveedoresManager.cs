/*
 * Lists a company's active suppliers and fills in each one's street address, locality name and
 * province name from the address tables before returning them.
 */
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Entidad.Logic
{
    #region Proveedores

    public class EntidadesProveedoresManager
    {
        /// <summary>
        /// Opens its own context with a 1800-second command timeout and keeps it open until every
        /// supplier's address lookup is done.
        /// </summary>
        public static List<Entidades_Proveedores> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }
        /// <summary>
        /// Uses the caller's context; only active rows of the given company are returned, and an
        /// empty list comes back when none match.
        /// </summary>
        public static List<Entidades_Proveedores> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            List<Entidades_Proveedores> lstEntidades = db.Entidades_Proveedores.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();

            foreach (Entidades_Proveedores entidad in lstEntidades)
            {
                if (entidad.GuidDireccion != null)
                {
                    Entidades_Direcciones dir = EntidadesDireccionesDataAccess.Find(db, entidad.GuidDireccion.Value);
                    entidad.Direccion = dir.Direccion;
                    entidad.Localidad = LocalidadesDataAccess.Find(db, dir.IdLocalidad).Nombre;
                    entidad.Provincia = ProvinciasDataAccess.Find(db, dir.IdProvincia).Nombre;
                }
                else
                {
                    // A supplier without an address gets the placeholder in all three fields
                    // instead of null.
                    entidad.Direccion = "Indefinida";
                    entidad.Localidad = "Indefinida";
                    entidad.Provincia = "Indefinida";
                }}
            return lstEntidades;
        }
    }

    #endregion
}
