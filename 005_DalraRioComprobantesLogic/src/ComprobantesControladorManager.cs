/*
 * Returns a new ResultEnt for a ticket-print request that takes a debtor voucher and its detail
 * lines; exceptions raised in the try block are added to the result with AddError instead of
 * propagating.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using DalraRio.ConstValues;
using DalraRio.Library;
using DalraRio.Logging;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using DalraRio.SqlQueries;

namespace DalraRio.Comprobantes.Logic
{
    public class ComprobantesControladorManager
    {
        public static ResultEnt GenerarTicketImpresion(Comprobantes_Deudores ComprobanteDeudor, List<Comprobantes_Deudores_Detalles> ComprobantesDeudoresDetalleList,
            bool DescIVAAntesFact = false)
        {
            ResultEnt result = new ResultEnt();
            try
            {
            }
            catch (Exception exe)
            {
                result.AddError(exe);
            }
            // Callers read errors from the result rather than catching exceptions.
            return result;
        }
    }
}
