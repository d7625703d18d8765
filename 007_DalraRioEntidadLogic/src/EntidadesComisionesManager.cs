/*
 * Gives a time-bounded commission listing for one employee: opens a context with a 1800-second
 * command timeout and hands it, with the date range and employee, to the ListAll overload that
 * takes the context, which runs the query.
 */
using DalraRio.Entidad.Logic;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.Comprobante;
using DalraRio.Market.Entities.Entidades;
using DalraRio.Market.Entities.Items;
using DalraRio.Market.Entities.Utils;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;

namespace DalraRio.Entidad.Logic
{
    #region Comisiones

    public partial class EntidadesComisionesManager
    {
        public static List<EntidadesComisionEnt> ListAll(DateTime fechaDesde, DateTime fechaHasta, Guid guidEmpleado)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, fechaDesde, fechaHasta, guidEmpleado);
            }
        }
    }

    #endregion
}
