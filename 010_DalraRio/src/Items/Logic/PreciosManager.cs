/*
 * Propagates an item's sale price from one price list to the lists related to it, recalculating
 * each price with that list's relation percentage. Callers either pass an open MarketEntities
 * context and save it themselves, or use the overload that opens its own context. Errors are
 * logged and returned in the ResultEnt, not thrown.
 */
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using DalraRio.Logging;
using System;
using System.Collections.Generic;

namespace DalraRio.Items.Logic
{
    public class PreciosManager
    {
        #region MERGE
        /// <summary>
        /// Metodo principal
        /// </summary>
        public static ResultEnt SavePreciosRelated(List<Precios_Listas> precioListaRelatedList, PreciosListasDetalleEnt detalle, Guid GuidUsuario)
        {
            ResultEnt result = new ResultEnt();
            using (var db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so each command may run up to 30 minutes.
                db.Database.CommandTimeout = 1800;
                result = SavePreciosRelated(db, precioListaRelatedList, detalle.GuidPreciosLista, detalle.GuidItem, detalle.PrecioVta, GuidUsuario);
                // Changes are committed here only after every related list was processed, and not
                // when one failed; callers passing their own db must save themselves.
                if (result.Result)
                    db.SaveChanges();
            }

            return result;
        }

        public static ResultEnt SavePreciosRelated(MarketEntities db, List<Precios_Listas> precioListaRelatedList, Precios_Listas_Detalle detalle, Guid GuidUsuario)
        {
            // Unpacks the entity so both detail types share the same calculation.
            return SavePreciosRelated(db, precioListaRelatedList, detalle.GuidPreciosLista, detalle.GuidItem, detalle.PrecioVta, GuidUsuario);
        }

        public static ResultEnt SavePreciosRelated(MarketEntities db, List<Precios_Listas> precioListaRelatedList, 
                                                    Guid guidPrecioLista, Guid guidItem, decimal precioVta, Guid GuidUsuario)
        {
            try
            {
                if (precioListaRelatedList.Count > 0)
                {
                    // Only lists pointing directly at the source list are updated; lists related
                    // to those are not reached.
                    var preciosListasRelated = precioListaRelatedList.FindAll(p => p.GuidPrecioListaRelacion.Equals(guidPrecioLista));

                    foreach (var precioLista in preciosListasRelated)
                    {
                        // When the related list has no row for the item, a new one is built with
                        // Porcentaje 0 and saved.
                        var detalleRelated = PreciosListasDetalleDataAccess.Find(precioLista.Guid, guidItem) 
                                            ?? new Precios_Listas_Detalle { GuidPreciosLista = precioLista.Guid, GuidItem = guidItem, Porcentaje = 0 };
                        var porcRelacion = precioLista.PorcentajeRelacion ?? 0;
                        // For example, 100 with a relation percentage of 15 gives 115, a null
                        // percentage leaves 100, and a negative one lowers the price.
                        var precioVtaCalculo = precioVta + precioVta * porcRelacion / 100;
                        detalleRelated.PrecioVta = precioVtaCalculo;
                        PreciosListasDetalleDataAccess.Save(db, detalleRelated, GuidUsuario);
                    }
                }
                return new ResultEnt();
            }
            catch (Exception ex)
            {
                // A null list also lands here, since Count throws inside the try.
                Logger.Write(ex);
                return new ResultEnt(ex);
            }
        }
        #endregion
    }
}
