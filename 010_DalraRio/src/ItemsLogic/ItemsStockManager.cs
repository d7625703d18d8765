/*
 * Moves physical stock quantities up or down, persists each change, writes an audit row for it,
 * and can reverse a voucher's movements later. Each public entry point first resolves an
 * Items_Stocks row, either by loading it or through GetOrCreateStock, and then hands off to an
 * overload that adds the adjustment to StockActual. That overload saves the row through the
 * retrying save, records a Items_Stocks_Audit snapshot, and then pushes proportional adjustments
 * to related rows: recipe components, and child or parent items. Annulment sums the audited
 * adjustments for a voucher detail and sends the negated total back through the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;

namespace DalraRio.ItemsLogic
{
    /// <summary>
    /// Holds no state. Every method is static, and the save, audit and lookup steps each open their
    /// own MarketEntities context, so one adjustment is written by several separate SaveChanges
    /// calls.
    /// </summary>
    public class ItemsStockManager
    {
        #region Generar Ajustes a Items_Stocks

        /// <summary>
        /// Uses the detail's GuidUsuarioAlta as the user recorded on the detail save and on the
        /// audit row.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Comprobantes_Deudores_Detalles ComprobanteDeudorDetalle, Comprobantes_Conceptos_Tipos ComprobanteConceptoTipo, int? idConcepto = null, bool bValidarFaltas = false, string Observaciones = "")
        {
            return UpdateStockFisico(Autenticacion, ComprobanteDeudorDetalle, ComprobanteConceptoTipo, ComprobanteDeudorDetalle.GuidUsuarioAlta, idConcepto, bValidarFaltas, Observaciones);
        }

        /// <summary>
        /// Modifica el Stock fisico en el caso de un cambio se ejecuta aqui.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Comprobantes_Deudores_Detalles ComprobanteDeudorDetalle, Comprobantes_Conceptos_Tipos ComprobanteConceptoTipo, Guid GuidUsuario, int? idConcepto = null, bool bValidarFaltas = false, string Observaciones = "")
        {

            // The amount moved is the difference between the detail's previous quantity (CantPrev)
            // and its current quantity (Cantidad), scaled by the concept type's sign. The stock
            // row then receives the negated amount.
            try
            {
                ResultEnt result = new ResultEnt();


                // A sign of 0 means this concept type does not move stock, so an empty result is
                // returned and CantPrev is left as it was.
                int mult = ComprobanteConceptoTipo.SignoModStock;
                if (mult == 0)
                {
                    return result;
                }

                // Nothing happens unless the quantity changed and the detail points at a stock
                // row. Otherwise the empty result is returned.
                if (ComprobanteDeudorDetalle.CantPrev != ComprobanteDeudorDetalle.Cantidad && ComprobanteDeudorDetalle.GuidStock.HasValue)
                {
                    // Example: CantPrev 0, Cantidad 5, mult 1 gives ajusteTotal = -5, and the
                    // stock row later receives +5. With mult -1, ajusteTotal = 5 and the row
                    // receives -5.
                    decimal ajusteTotal = (ComprobanteDeudorDetalle.CantPrev - ComprobanteDeudorDetalle.Cantidad) * mult;


                    // The row is loaded before validation because its StockActual bounds the
                    // shortage check, and the same instance is the one adjusted at the end.
                    Items_Stocks itemStock = ItemsStocksDataAccess.Find(ComprobanteDeudorDetalle.GuidStock.Value);

                    // The shortage check runs only when the caller asks for it, the concept type
                    // is not FacturaObligada (a null value counts as false), and the type has
                    // DescuentaStock set.
                    if (bValidarFaltas && !ComprobanteConceptoTipo.FacturaObligada.GetValueOrDefault() && ComprobanteConceptoTipo.DescuentaStock)
                    {
                        // Negative stock counts as nothing available, so the amount that can be
                        // covered is never below zero.
                        decimal faltante = itemStock.StockActual;
                        if (faltante < 0)
                            faltante = 0;

                        // The check fires when the requested magnitude (-ajusteTotal) exceeds what
                        // is available. Example: ajusteTotal -5 with StockActual 3 gives 3 < 5.
                        if (faltante < -ajusteTotal)
                        {
                            //######################
                            //#### VALIDO STOCK ####

                            decimal faltas = ComprobanteDeudorDetalle.Faltas ?? 0;

                            // The part that cannot be covered is added to Faltas. Continuing the
                            // example: Faltas 0 becomes 0 - (-5 + 3) = 2.
                            ComprobanteDeudorDetalle.Faltas = faltas - (ajusteTotal + faltante);

                            // The movement is clipped to what is available: -3 in the example, or
                            // 0 when nothing is available.
                            ajusteTotal = faltante > 0 ? -faltante : 0;
                            // Cantidad is rewritten so that CantPrev - Cantidad matches the
                            // clipped amount. In the example it becomes 0 - (-3) = 3.
                            ComprobanteDeudorDetalle.Cantidad = ComprobanteDeudorDetalle.CantPrev - ajusteTotal;


                            // The detail is saved only in this branch, so the reduced Cantidad and
                            // the new Faltas are stored before the stock movement happens.
                            ComprobantesDeudoresDetallesDataAccess.Save(ComprobanteDeudorDetalle, GuidUsuario);
                        }
                    }



                    // A null Faltas compares as false, so the note is added only for a positive
                    // shortage.
                    if (ComprobanteDeudorDetalle.Faltas > 0)
                    {
                        // The "0" format writes Faltas rounded to a whole number in the audit
                        // observations.
                        Observaciones += " // Faltas: " + ComprobanteDeudorDetalle.Faltas.Value.ToString("0");
                    }

                    // CantPrev catches up to Cantidad so that a later call only sees future
                    // changes. This method does not save the detail again after this assignment.
                    ComprobanteDeudorDetalle.CantPrev = ComprobanteDeudorDetalle.Cantidad;

                    // The audit concept comes from the caller when one is given, and otherwise
                    // from the concept type's IdStockAuditConcepto.
                    result = UpdateStockFisico(Autenticacion, itemStock, -ajusteTotal, ComprobanteDeudorDetalle.GuidComprobante, ComprobanteDeudorDetalle.Guid, GuidUsuario, Observaciones, idConcepto.HasValue ? idConcepto.Value : ComprobanteConceptoTipo.IdStockAuditConcepto);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as an error ResultEnt instead of being
                // thrown, so callers have to inspect the result.
                DalraRio.Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Locates the stock row by deposit, item and lot, creating or reactivating it as the flags
        /// allow, and then applies the adjustment. Unlike the overloads keyed by stock row, the
        /// default audit concept here is VENTA.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Guid GuidDeposito, Guid GuidItem, string NroPartida, decimal Ajuste, Guid? guidComprobante, Guid? guidComprobanteDetalle, Guid GuidUsuario, string Observaciones = "", int? idConcepto = (int)ItemsStocksAuditConcepto.VENTA, DateTime? fechaMovimiento = null, bool bActivarPartida = false, bool bCrearPartida = false, DateTime? fechaVtoPartida = null, decimal dCostoPartida = 0)
        {

            try
            {
                ResultEnt result = new ResultEnt();

                // A zero adjustment skips the lookup and any creation, and returns a result that
                // carries no data.
                if (Ajuste != 0)
                {
                    // GetOrCreateStock runs and saves in its own context before the adjustment is
                    // saved in another one.
                    Items_Stocks stock = GetOrCreateStock(Autenticacion.GuidEmpresa, GuidDeposito, GuidItem, NroPartida, bActivarPartida, bCrearPartida, fechaVtoPartida, dCostoPartida);

                    result = UpdateStockFisico(Autenticacion, GuidDeposito, stock, Ajuste, guidComprobante, guidComprobanteDetalle, GuidUsuario, Observaciones, idConcepto, fechaMovimiento);
                    // Replaces the data set by the inner call, Math.Abs(Ajuste), with the stock
                    // row. This happens even when the inner call returned an error result.
                    result.setData(stock);
                }

                return result;
            }
            catch (Exception ex)
            {
                DalraRio.Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }



        /// <summary>
        /// Starts from an existing stock row and a target deposit. When the row belongs to a
        /// different deposit, the movement is applied to the row for the same item, lot and expiry
        /// in the target deposit.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Guid GuidDeposito, Guid GuidItemStock, decimal Ajuste, Guid? guidComprobante, Guid? guidComprobanteDetalle, Guid GuidUsuario, string Observaciones = "", int? idConcepto = (int)ItemsStocksAuditConcepto.AJUSTE, DateTime? fechaMovimiento = null, decimal dCostoPartida = 0)
        {

            try
            {
                ResultEnt result = new ResultEnt();

                if (Ajuste != 0)
                {
                    Items_Stocks stock = ItemsStocksDataAccess.Find(GuidItemStock);

                    // The row is already in the target deposit. If it was deactivated, it is
                    // reactivated so the adjusted balance belongs to an active row.
                    if (stock.GuidDeposito == GuidDeposito)
                    {
                        if (!stock.Activo)
                        {
                            stock.Activo = true;
                            stock.GuidUsuarioBaja = null;
                            stock.FechaBaja = null;
                        }
                    }
                    else
                    {
                        // Lookup and creation in the target deposit both run with activation and
                        // creation enabled. Example: a row for lot "A" in deposit X, moved to
                        // deposit Y, resolves to Y's row for lot "A", or a new one carrying the
                        // source row's expiry and the given cost.
                        stock = GetOrCreateStock(Autenticacion.GuidEmpresa, GuidDeposito, stock.GuidItem, stock.NumeroPartida, true, true, stock.FechaVtoPartida, dCostoPartida);
                    }

                    result = UpdateStockFisico(Autenticacion, GuidDeposito, stock, Ajuste, guidComprobante, guidComprobanteDetalle, GuidUsuario, Observaciones, idConcepto, fechaMovimiento);
                }

                return result;
            }
            catch (Exception ex)
            {
                DalraRio.Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Applies an adjustment to an already resolved row: the in-memory balance is incremented,
        /// saved with retries, audited, and then propagated to related items. The audit copies the
        /// incremented StockActual, so each audit row holds the balance after its own adjustment.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Guid GuidDeposito, Items_Stocks ItemStock, decimal Ajuste, Guid? guidComprobante, Guid? guidComprobanteDetalle, Guid GuidUsuario, string Observaciones = "", int? idConcepto = (int)ItemsStocksAuditConcepto.AJUSTE, DateTime? fechaMovimiento = null)
        {

            try
            {
                ResultEnt result = new ResultEnt();

                if (Ajuste != 0)
                {
                    ItemStock.StockActual += Ajuste;

                    result = UpdateStockFisico(ItemStock, Autenticacion.GuidUsuario);

                    CreateStockAudit(ItemStock, Ajuste, GuidUsuario, idConcepto.Value, 1, guidComprobante, guidComprobanteDetalle, Observaciones);

                    UpdateRelaciones(Autenticacion, ItemStock, Ajuste, guidComprobante, guidComprobanteDetalle, GuidUsuario, Observaciones, idConcepto);
                }

                // The result data is the magnitude of the adjustment. Example: -4 becomes 4, and 0
                // stays 0.
                result.setData(Math.Abs(Ajuste));
                return result;
            }
            catch (Exception ex)
            {
                DalraRio.Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }


        /// <summary>
        /// Adjusts a row by its Guid without any deposit check. A null Guid returns an empty
        /// result, and an inactive row is reactivated before the change is applied.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Guid? GuidStock, decimal Ajuste, Guid? guidComprobante, Guid? guidComprobanteDetalle, Guid GuidUsuario, string Observaciones = "", int? idConcepto = (int)ItemsStocksAuditConcepto.AJUSTE)
        {

            try
            {
                ResultEnt result = new ResultEnt();
                if (!GuidStock.HasValue)
                    return result;

                if (Ajuste != 0)
                {

                    Items_Stocks stock = ItemsStocksDataAccess.Find(GuidStock.Value);
                    if (!stock.Activo)
                    {
                        stock.Activo = true;
                        stock.GuidUsuarioBaja = null;
                        stock.FechaBaja = null;
                    }
                    // Forwards to the overload without a deposit, which performs the increment,
                    // save, audit and propagation.
                    result = UpdateStockFisico(Autenticacion, stock, Ajuste, guidComprobante, guidComprobanteDetalle, GuidUsuario, Observaciones, idConcepto);
                }

                return result;
            }
            catch (Exception ex)
            {
                DalraRio.Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Performs the same increment, save, audit and propagation sequence as the deposit-aware
        /// overload, for callers that already hold the row.
        /// </summary>
        public static ResultEnt UpdateStockFisico(AutenticacionEnt Autenticacion, Items_Stocks ItemStock, decimal Ajuste, Guid? guidComprobante, Guid? guidComprobanteDetalle, Guid GuidUsuario, string Observaciones = "", int? idConcepto = (int)ItemsStocksAuditConcepto.AJUSTE)
        {

            try
            {
                ResultEnt result = new ResultEnt();

                if (Ajuste != 0)
                {
                    ItemStock.StockActual += Ajuste;

                    result = UpdateStockFisico(ItemStock, Autenticacion.GuidUsuario);

                    CreateStockAudit(ItemStock, Ajuste, GuidUsuario, idConcepto.Value, 1, guidComprobante, guidComprobanteDetalle, Observaciones);

                    UpdateRelaciones(Autenticacion, ItemStock, Ajuste, guidComprobante, guidComprobanteDetalle, GuidUsuario, Observaciones, idConcepto);
                }

                result.setData(Math.Abs(Ajuste));
                return result;
            }
            catch (Exception ex)
            {
                DalraRio.Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Propagates one adjustment to related stock, controlled by two company parameters. The
        /// related rows are saved and audited directly and do not pass through this method again,
        /// so propagation goes only one level deep. Annulment relies on this: reversing the main
        /// row re-propagates the negated amount.
        /// </summary>
        static void UpdateRelaciones(AutenticacionEnt Autenticacion, Items_Stocks ItemStock, decimal Ajuste, Guid? guidComprobante, Guid? guidComprobanteDetalle, Guid GuidUsuario, string Observaciones, int? idConcepto)
        {
            if (Autenticacion.GetParametroLogico("OperaConRecetas", false))
            {
                // With recipes enabled, every component listed for the adjusted item receives the
                // adjustment scaled by its component quantity.
                List<Items_Composiciones> ListCompositions = ItemsComposicionesDataAccess.ListAll(ItemStock.GuidItem);

                foreach (Items_Composiciones composicion in ListCompositions)
                {
                    List<Items_Stocks> stocksComposicion = ItemsStocksDataAccess.ListByItem(composicion.GuidItemComposicion);

                    if (stocksComposicion.Count > 0)
                    {
                        // Takes the first row the list returns for the component. The list is
                        // keyed only by component item, not by the adjusted row's deposit or lot.
                        Items_Stocks stockComposicion = stocksComposicion[0];
                        // Example: Ajuste -2 with a composition Cantidad of 0.5 gives -1 on the
                        // component's row.
                        decimal ajusteSub = Ajuste * composicion.Cantidad;

                        stockComposicion.StockActual += ajusteSub;
                        var resultComposicion = UpdateStockFisico(stockComposicion, Autenticacion.GuidUsuario);

                        CreateStockAudit(stockComposicion, ajusteSub, GuidUsuario, idConcepto.Value, 1, guidComprobante, guidComprobanteDetalle, Observaciones);

                        // A failed component save is only logged. It does not affect the result
                        // returned to the caller.
                        if (resultComposicion.HasErrores)
                        {
                            DalraRio.Logging.Logger.Write("UpdateStockFisico - Reseta", resultComposicion.StrErrores);
                        }
                    }
                }
            }

            //Logica de Relacion entre (Item y Mayor) o (Mayor e Item)

            if (Autenticacion.GetParametroLogico("OperaConItemChildren", false))
            {
                Market.Model.Items itemStockProducto = ItemsDataAccess.Find(ItemStock.GuidItem);
                if (itemStockProducto.GuidChildren.HasValue)
                {
                    // When the item has a child item, the child receives the adjustment multiplied
                    // by CantidadUnidades, which defaults to 1 when null. Example: -1 with 12
                    // units gives -12.
                    decimal ajusteChildren = Ajuste * itemStockProducto.CantidadUnidades.GetValueOrDefault(1);
                    // The child's row is resolved in the same deposit and lot as the adjusted row,
                    // without activating inactive rows.
                    Items_Stocks childrenStock = GetOrCreateStock(Autenticacion.GuidEmpresa, ItemStock.GuidDeposito, itemStockProducto.GuidChildren.Value, ItemStock.NumeroPartida);
                    childrenStock.StockActual += ajusteChildren;
                    UpdateStockFisico(childrenStock, Autenticacion.GuidUsuario);

                    CreateStockAudit(childrenStock, ajusteChildren, GuidUsuario, idConcepto.Value, 1, guidComprobante, guidComprobanteDetalle, Observaciones);
                }

                // The reverse direction: when the adjusted item is some item's child, that parent
                // receives the adjustment divided by its CantidadUnidades.
                Market.Model.Items itemStockChildren = ItemsDataAccess.FindByChildren(ItemStock.GuidItem);
                if (itemStockChildren != null)
                {
                    // Example: -12 with 12 units gives -1. The decimal division keeps fractions,
                    // so -5 with 12 units gives about -0.4167.
                    decimal ajuste = Ajuste / itemStockChildren.CantidadUnidades.GetValueOrDefault(1);
                    // Unlike the child lookup, the parent's row may be an inactive one, which is
                    // then reactivated.
                    Items_Stocks productoStock = GetOrCreateStock(Autenticacion.GuidEmpresa, ItemStock.GuidDeposito, itemStockChildren.Guid, ItemStock.NumeroPartida, bActivaPartida: true);
                    productoStock.StockActual += ajuste;
                    UpdateStockFisico(productoStock, Autenticacion.GuidUsuario);

                    CreateStockAudit(productoStock, ajuste, GuidUsuario, idConcepto.Value, 1, guidComprobante, guidComprobanteDetalle, Observaciones);
                }
            }
        }

        /// <summary>
        /// Persists the row in a fresh context and tries up to five times.
        /// </summary>
        public static ResultEnt UpdateStockFisico(Items_Stocks itemStock, Guid GuidUsuario)
        {
            try
            {
                ResultEnt result = new ResultEnt();

                using (MarketEntities db = new MarketEntities())
                {
                    // The timeout is in seconds, so 1800 allows a command to run for 30 minutes.
                    db.Database.CommandTimeout = 1800; //30 minutos

                    bool bExito = false;
                    int cantReintentos = 0;
                    // The loop stops at the first successful save or after the fifth attempt,
                    // whichever comes first.
                    while (!bExito && cantReintentos < 5)
                    {
                        try
                        {
                            ItemsStocksDataAccess.Save(db, itemStock, GuidUsuario);

                            db.SaveChanges();
                            bExito = true;
                        }
                        catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException)
                        {
                            // On a concurrency conflict, the method waits 30 ms and reloads the
                            // entity's values from the database before the next attempt.
                            System.Threading.Thread.Sleep(30);
                            db.Entry(itemStock).Reload();
                        }
                        catch (Exception ex)
                        {
                            // Other failures are recorded in the result and do not stop the loop,
                            // so one persistent error can be added once per attempt.
                            result.AddError(ex);
                        }

                        cantReintentos++;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Logging.Logger.Write("UpdateStockFisico", ex);
                return new ResultEnt(ex);
            }
        }
        #endregion

        #region Metodos StockAudit

        /// <summary>
        /// Runs the lookup in its own context and saves any activation changes there. The returned
        /// entity belongs to a context that is already disposed.
        /// </summary>
        public static Items_Stocks GetOrCreateStock(Guid GuidEmpresa, Guid GuidDeposito, Guid GuidItem, string NroPartida, bool bActivaPartida = false,
                                                                                                                           bool bCrearPartida = false,
                                                                                                                           DateTime? fechaVtoPartida = null,
                                                                                                                           decimal dCostoPartida = 0)
        {
            Items_Stocks result;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800; //30 minutos

                result = GetOrCreateStock(db, GuidEmpresa, GuidDeposito, GuidItem, NroPartida, bActivaPartida, bCrearPartida, fechaVtoPartida, dCostoPartida);

                db.SaveChanges();
            }
            return result;

        }

        /// <summary>
        /// Searches for a row in stages and stops at the first match. An active row for the lot
        /// comes first; with bActivaPartida set, an inactive row for that lot is also accepted. A
        /// null or empty lot matches any lot.
        /// </summary>
        public static Items_Stocks GetOrCreateStock(MarketEntities db, Guid GuidEmpresa, Guid GuidDeposito, Guid GuidItem, string NroPartida, bool bActivaPartida = false, 
                                                                                                                                             bool bCrearPartida = false,
                                                                                                                                             DateTime?  fechaVtoPartida = null,
                                                                                                                                             decimal dCostoPartida = 0)
        {
            // Because of the lot test, a call without a lot returns any active row for the item in
            // that deposit.
            Items_Stocks stock = db.Items_Stocks.FirstOrDefault(p => p.Activo == true && 
                                                                     p.GuidDeposito == GuidDeposito &&
                                                                     p.GuidItem == GuidItem &&
                                                                     (NroPartida == null || NroPartida == "" || p.NumeroPartida == NroPartida));

            if(stock == null && bActivaPartida)
            {
                stock = db.Items_Stocks.FirstOrDefault(p => p.GuidDeposito == GuidDeposito &&
                                                            p.GuidItem == GuidItem &&
                                                            (NroPartida == null || NroPartida == "" || p.NumeroPartida == NroPartida));

            }


            if (stock == null)
            {
                // A new row for the requested lot is built only when creation is allowed and a lot
                // was given. Otherwise the lookup falls back to rows of any lot.
                if (bCrearPartida && !string.IsNullOrEmpty(NroPartida))
                {
                    stock = new Items_Stocks()
                    {
                        Guid = Guid.NewGuid(),
                        GuidEmpresa = GuidEmpresa,
                        GuidDeposito = GuidDeposito,
                        GuidItem = GuidItem,
                        StockActual = 0,
                        NumeroPartida = NroPartida,
                        FechaVtoPartida = fechaVtoPartida,
                        CostoPartida = dCostoPartida
                    };
                }
                else
                {
                    // The fallback ignores the requested lot. It prefers an active row with
                    // positive stock, so a request for lot "B" can resolve to lot "A".
                    stock = db.Items_Stocks.FirstOrDefault(p => p.Activo == true &&
                                                            p.StockActual > 0 &&
                                                            p.GuidDeposito == GuidDeposito &&
                                                            p.GuidItem == GuidItem);
                    if (stock == null && bActivaPartida)
                    {
                        stock = db.Items_Stocks.FirstOrDefault(p => p.StockActual > 0 &&
                                                                p.GuidDeposito == GuidDeposito &&
                                                                p.GuidItem == GuidItem);

                    }

                    // Without positive stock anywhere, the search accepts an active row with any
                    // balance, and then, if activation is allowed, any row at all.
                    if (stock == null)
                    {
                        stock = db.Items_Stocks.FirstOrDefault(p => p.Activo == true &&
                                                                p.GuidDeposito == GuidDeposito &&
                                                                p.GuidItem == GuidItem);
                        if (stock == null && bActivaPartida)
                        {
                            stock = db.Items_Stocks.FirstOrDefault(p => p.GuidDeposito == GuidDeposito &&
                                                                    p.GuidItem == GuidItem);


                        }
                    }

                    if (stock == null)
                    {
                        // A new row with no lot given gets the default lot value "SL".
                        if (string.IsNullOrEmpty(NroPartida))
                            NroPartida = "SL";

                        // The new row starts at zero stock and is built here without being added
                        // to db.Items_Stocks.
                        stock = new Items_Stocks()
                        {
                            Guid = Guid.NewGuid(),
                            GuidEmpresa = GuidEmpresa,
                            GuidDeposito = GuidDeposito,
                            GuidItem = GuidItem,
                            StockActual = 0,
                            NumeroPartida = NroPartida,
                            FechaVtoPartida = fechaVtoPartida,
                            CostoPartida = dCostoPartida
                        };
                    }
                }
            }

            // Reactivation clears the deactivation fields and overwrites CostoPartida with
            // dCostoPartida, which defaults to 0.
            if (bActivaPartida && !stock.Activo)
            {
                stock.CostoPartida = dCostoPartida;
                stock.Activo = true;
                stock.GuidUsuarioBaja = null;
                stock.FechaBaja = null;
            }

            return stock;

        }

        /// <summary>
        /// Creates and saves one audit row in its own context. Every call in this class passes 1 as
        /// IdSubDiarioTipo.
        /// </summary>
        public static Guid CreateStockAudit(Items_Stocks itemStock, decimal Ajuste, Guid GuidUsuario, int IdConcepto, int IdSubDiarioTipo, 
                                                                                                                                  Guid? guidComprobante, 
                                                                                                                                  Guid? guidComprobanteDetalle,
                                                                                                                                  string sObservaciones = "")
        {

            Guid result = Guid.Empty;
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800; //30 minutos
                result = CreateStockAudit(db, itemStock, Ajuste, GuidUsuario, IdConcepto, IdSubDiarioTipo, guidComprobante, guidComprobanteDetalle, sObservaciones);
                db.SaveChanges();
            }
            return result;
        }

        /// <summary>
        /// Snapshots the row's current state (balance, location, lot, expiry and cost) together
        /// with the adjustment, the concept and the source voucher references.
        /// </summary>
        public static Guid CreateStockAudit(MarketEntities db, Items_Stocks itemStock, decimal Ajuste, Guid GuidUsuario, int IdConcepto, int IdSubDiarioTipo, Guid? guidComprobante,
                                                                                                                                              Guid? guidComprobanteDetalle,
                                                                                                                                              string sObservaciones = "")
        {
            Guid result = Guid.Empty;
            try
            {
                Items_Stocks_Audit stockAudit = new Items_Stocks_Audit()
                {
                    GuidStock = itemStock.Guid,
                    GuidDeposito = itemStock.GuidDeposito,
                    GuidItem = itemStock.GuidItem,
                    Ubicacion = itemStock.Ubicacion,
                    StockActual = itemStock.StockActual,
                    PrecioCostoPartida = itemStock.CostoPartida,
                    GuidUsuarioAlta = GuidUsuario,
                    NumeroPartida = itemStock.NumeroPartida,
                    FechaVtoPartida = itemStock.FechaVtoPartida,
                    IdConcepto = IdConcepto,
                    Ajuste = Ajuste,
                    IdSubDiarioTipo = IdSubDiarioTipo,
                    Observaciones = sObservaciones,
                    GuidComprobante = guidComprobante,
                    GuidComprobanteDetalle = guidComprobanteDetalle
                };

                result = ItemsStocksAuditDataAccess.Create(db, stockAudit, GuidUsuario);

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a stock change that was already saved
                // stays in place without an audit row.
                Logging.Logger.Write(ex);
            }

            return result;

        }

        #endregion

        #region Anular

        /// <summary>
        /// Reverses every detail returned for the voucher and merges each detail's outcome into a
        /// single result.
        /// </summary>
        public static ResultEnt AnularStockFisico(AutenticacionEnt Autenticacion, Guid GuidComprobante, string Observaciones = "")
        {
            ResultEnt result = new ResultEnt();
            List<Comprobantes_Deudores_Detalles> list = ComprobantesDeudoresDetallesDataAccess.ListAll(GuidComprobante, false);

            foreach (Comprobantes_Deudores_Detalles detalle in list)
            {
                result.AddResult(AnularStockFisico(Autenticacion, detalle, Observaciones));
            }

            return result;
        }

        /// <summary>
        /// Finds the audited total that this detail moved on its own stock row and applies the
        /// negated amount with the ANULA_VENTA concept.
        /// </summary>
        public static ResultEnt AnularStockFisico(AutenticacionEnt Autenticacion, Comprobantes_Deudores_Detalles ComprobanteDeudorDetalle, string Observaciones = "")
        {
            ResultEnt result = new ResultEnt();

            decimal ajusteTotal = 0;
            List<Items_Stocks_Audit> itemStockAudit = ItemsStocksAuditDataAccess.ListAll(ComprobanteDeudorDetalle.Guid);
            List<Guid> stocksProcesados = new List<Guid>();
            foreach (Items_Stocks_Audit audit in itemStockAudit)
            {
                // Audit rows for related stock (components, children and parents) are listed but
                // not summed. Their reversal comes from propagating the main row's reversal.
                stocksProcesados.Add(audit.GuidStock);

                // Example: audits of -5 and +2 on the detail's row give a total of -3, and the
                // reversal applies +3.
                if (audit.GuidStock == ComprobanteDeudorDetalle.GuidStock)
                    ajusteTotal += audit.Ajuste;
            }

            // When no audit row for the detail points at its stock row, the method looks up a
            // single audit through the stock Guid and uses that row's Ajuste.
            if (ComprobanteDeudorDetalle.GuidStock.HasValue && !stocksProcesados.Contains(ComprobanteDeudorDetalle.GuidStock.Value))
            {
                Items_Stocks_Audit audit = ItemsStocksAuditDataAccess.Find(ComprobanteDeudorDetalle.GuidStock.Value);
                if (audit != null)
                {
                    ajusteTotal += audit.Ajuste;

                }
            }

            // A zero total, including a detail with no stock or no audit rows, leaves stock
            // untouched and returns an empty result.
            if (ajusteTotal != 0)
            {
                // The reversal is recorded under the current session's user, not the detail's
                // creator, and it is linked to the same voucher and detail.
                result = UpdateStockFisico(Autenticacion, ComprobanteDeudorDetalle.GuidStock, -ajusteTotal, ComprobanteDeudorDetalle.GuidComprobante, ComprobanteDeudorDetalle.Guid, Autenticacion.GuidUsuario, Observaciones, (int)ItemsStocksAuditConcepto.ANULA_VENTA);
            }

            return result;
        }

        #endregion
    }
}
