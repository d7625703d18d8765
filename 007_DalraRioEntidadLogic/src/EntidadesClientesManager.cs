/*
 * Lists a company's active clients, filling in each one's street address, locality name and
 * province name from the address tables before returning the list.
 */
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Entidad.Logic
{
    #region ENTIDADES
    public class EntidadesClientesManager
    {
        /// <summary>
        /// Opens its own context with a 1800-second command timeout and disposes it only after the
        /// list is built, so the address lookups run inside it.
        /// </summary>
        public static List<Entidades_Clientes> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidEmpresa);
            }
        }
        /// <summary>
        /// Works on the caller's context; only rows with Activo set and the given GuidEmpresa come
        /// back, and the result is an empty list when none match.
        /// </summary>
        public static List<Entidades_Clientes> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            List<Entidades_Clientes> lstEntidades = db.Entidades_Clientes.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();

            foreach (Entidades_Clientes entidad in lstEntidades)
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
                    // A client with no address gets the placeholder in all three fields rather
                    // than null.
                    entidad.Direccion = "Indefinida";
                    entidad.Localidad = "Indefinida";
                    entidad.Provincia = "Indefinida";
                }
            }
            return lstEntidades;
        }
    }
    #endregion
}
