/*
 * Runs the life cycle of internal delivery notes (Remitos_Internos) that move items from an origin
 * depot to a destination depot: send, receive and void, each with a matching revert. Each
 * operation has three overloads that chain together: one opens and disposes its own MarketEntities
 * context, one loads the note by Guid inside a given context, and one acts on the loaded entity.
 * The entity overload checks the transition with ValidaCambioEstadoRemito, updates IdEstado,
 * IdEstadoPrev and the matching date and user fields, and saves with Modify and SaveChanges. It
 * then walks the note's detail lines and calls ItemsStockManager.UpdateStockFisico with a signed
 * quantity for each depot involved. RevertirOperacion picks the revert path from the note's
 * current state, and bOperaConRecepcionDeRemitoInterno decides whether the origin is debited at
 * send or at receive.
 */
using DalraRio.ItemsLogic;
using DalraRio.Logging;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;

namespace DalraRio.Items.Logic
{
    /// <summary>
    /// Stateless static entry points; every public method reports through a ResultEnt, and the
    /// entity-level overloads catch exceptions, log them and add them as errors to that result.
    /// </summary>
    public class RemitosInternosManager
    {

        /// <summary>
        /// Envía un remito interno
        /// </summary>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, en Emitido</param>
        /// <param name="Revierte">True vuelve a estado anterior Emitido, False pasa a Enviado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt EnviarRemito(AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // The context is created and disposed within this call, so the entity loaded through
            // it is not usable by the caller afterward; callers that already hold a context should
            // use the db overload so all changes share it.
            using (var db = new MarketEntities())
            {
                return EnviarRemito(db, Autenticacion, GuidRemitoInterno, Revierte, bOperaConRecepcionDeRemitoInterno);
            }
        }

        /// <summary>
        /// Envía un remito interno
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, en Emitido</param>
        /// <param name="Revierte">True vuelve a estado anterior Emitido, False pasa a Enviado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt EnviarRemito(MarketEntities db, AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            try
            {
                // Lookup by primary Guid in the caller's context, so the entity is tracked by db
                // and the SaveChanges inside the entity overload persists the edits made there.
                Remitos_Internos Remitos_Internos = RemitosInternosDataAccess.Find(db, GuidRemitoInterno);
                if (Remitos_Internos == null)
                {
                    // A missing note is reported as an error result, not an exception, and nothing
                    // is changed.
                    return new ResultEnt("Remito Interno Inexistente");
                }
                // Hands the tracked entity to the overload that performs validation, state change
                // and stock movement.
                return EnviarRemito(db, Autenticacion, Remitos_Internos, Revierte, bOperaConRecepcionDeRemitoInterno);
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or the called overload end here: they are logged and
                // returned as an error ResultEnt instead of propagating.
                Logger.Write(ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Envía un remito interno
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="Remitos_Internos">Remitos_Internos, en Emitido</param>
        /// <param name="Revierte">True vuelve a estado anterior Emitido, False pasa a Enviado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt EnviarRemito(MarketEntities db, AutenticacionEnt Autenticacion, Remitos_Internos Remitos_Internos, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // Forward send moves the note to ENVIADO and, unless reception mode is on, debits the
            // origin depot by each line's quantity; with Revierte it restores the earlier state
            // and credits the origin back. strNumero becomes the audit description of every stock
            // movement in this call.
            ResultEnt result = new ResultEnt();
            string strNumero = string.Empty;
            string strNumeroPartida = string.Empty;
            try
            {

                // A missing depot does not return at once: the error is added and validation still
                // runs, so the caller gets both messages together before the early return below.
                if (Remitos_Internos.GuidDepositoOrigen == Guid.Empty || Remitos_Internos.GuidDepositoDestino == Guid.Empty)
                    result.AddError("Depósito de Origen o Destino no Cargado");
                // The transition rules live in ValidaCambioEstadoRemito: a forward send needs
                // EMITIDO and a revert needs ENVIADO.
                result.AddResult(ValidaCambioEstadoRemito(Remitos_Internos, RemitosInternosEstados.ENVIADO, Revierte));
                // No state or stock is touched when any error was collected.
                if (result.Errores.Count > 0)
                    return result;

                //Cambio Estado
                if (Revierte == false)
                {
                    // The current state is kept in IdEstadoPrev so a later revert can restore it.
                    Remitos_Internos.IdEstadoPrev = Remitos_Internos.IdEstado;
                    Remitos_Internos.IdEstado = (int)RemitosInternosEstados.ENVIADO;
                    // A send date already present on the note is kept; only a missing one takes
                    // the server time from the database.
                    if (!Remitos_Internos.FechaEnvio.HasValue)
                        Remitos_Internos.FechaEnvio = MarketDateTimeDataAccess.GetServerTime(db);
                    strNumero = string.Format("Envío de Remito Nro. {0}", Remitos_Internos.Numero);
                }
                else
                {
                    // Revert rule shared by all three operations: a previous state from 1 to 4
                    // becomes the current state and IdEstadoPrev steps down by one, so
                    // IdEstadoPrev 3 gives IdEstado 3 and IdEstadoPrev 2, while IdEstadoPrev 1
                    // gives 1 and 1.
                    if (Remitos_Internos.IdEstadoPrev >= 1 && Remitos_Internos.IdEstadoPrev <= 4)
                    {
                        Remitos_Internos.IdEstado = (int)Remitos_Internos.IdEstadoPrev;
                        if (Remitos_Internos.IdEstadoPrev > 1)
                            Remitos_Internos.IdEstadoPrev = Remitos_Internos.IdEstadoPrev - 1;
                    }
                    else
                    {
                        // Any previous value outside 1 to 4 falls back to EMITIDO for both fields.
                        Remitos_Internos.IdEstado = (int)RemitosInternosEstados.EMITIDO;
                        Remitos_Internos.IdEstadoPrev = (int)RemitosInternosEstados.EMITIDO;
                    }
                    // Clearing the send date means a later send takes a fresh server time at the
                    // check above.
                    Remitos_Internos.FechaEnvio = null;
                    strNumero = string.Format("Revierte Envío de Remito Nro. {0}", Remitos_Internos.Numero);
                }

                //Cambia Fecha de la Última Modificación
                RemitosInternosDataAccess.Modify(db, Remitos_Internos, Autenticacion.GuidUsuario);
                // After this save, errors from the stock updates below are only added to the
                // result; this method does not undo the saved state change.
                db.SaveChanges();

                //Obtengo los Datos del Remito
                if (!bOperaConRecepcionDeRemitoInterno)
                {
                    // Detail lines are read after the save, by the note's Guid.
                    List<Remitos_Internos_Detalle> lstRemitoInternoDetalle = RemitosInternosDetalleDataAccess.ListAll(db, Remitos_Internos.Guid);
                    //Actualiza Stock
                    foreach (Remitos_Internos_Detalle Remitos_Internos_Detalle in lstRemitoInternoDetalle)
                    {
                        // Lines without an item (Guid.Empty) are skipped and move no stock.
                        if (Remitos_Internos_Detalle.GuidItem != Guid.Empty)
                        {
                            strNumeroPartida = Remitos_Internos_Detalle.NumeroPartida;
                            // A line with no lot number is booked under the literal lot "unidad",
                            // the same key the receive and void paths use, so matching movements
                            // hit the same stock row.
                            if (string.IsNullOrEmpty(strNumeroPartida))
                            {
                                strNumeroPartida = "unidad";
                            }
                            decimal decCantidad;
                            // The received quantity wins when set: Cantidad 10 with
                            // CantidadRecibida 8 moves 8, and with CantidadRecibida null it moves
                            // 10.
                            decCantidad = Remitos_Internos_Detalle.CantidadRecibida ?? Remitos_Internos_Detalle.Cantidad;
                            // Forward send debits the origin with -decCantidad under TRANSFERENCIA
                            // and false, false, null; the revert credits it with +decCantidad
                            // under ANULA_TRANSFERENCIA and true, true plus the line's lot expiry
                            // date, the same argument pattern every credit in this class uses.
                            if (Revierte == false)//Envío de Remito Interno
                            {
                                //Depósito Origen
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, Remitos_Internos.GuidDepositoOrigen, Remitos_Internos_Detalle.GuidItem, strNumeroPartida, -decCantidad, null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.TRANSFERENCIA, null, false, false, null));
                            }
                            else
                            {
                                //Depósito Origen Revierte Envío
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, Remitos_Internos.GuidDepositoOrigen, Remitos_Internos_Detalle.GuidItem, strNumeroPartida, decCantidad, null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.ANULA_TRANSFERENCIA, null, true, true, Remitos_Internos_Detalle.FechaVtoPartida));
                            }
                        }
                    }
                }
                // The result holds the validation outcome plus every stock update's outcome merged
                // with AddResult.
                return result;
            }
            catch (Exception ex)
            {
                // An exception keeps the errors already collected and adds itself to them.
                Logger.Write(ex);
                result.AddError(ex);
                return result;
            }
        }

        /// <summary>
        /// Recibe un remito interno
        /// </summary>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, en Enviado</param>
        /// <param name="Revierte">True vuelve a estado anterior Enviado, False pasa a Recibido</param>
        /// <returns>Resultado</returns>
        public static ResultEnt RecibirRemito(AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // Same ownership as the other parameterless-context overloads: the context ends when
            // this call returns.
            using (var db = new MarketEntities())
            {
                return RecibirRemito(db, Autenticacion, GuidRemitoInterno, Revierte, bOperaConRecepcionDeRemitoInterno);
            }
        }

        /// <summary>
        /// Recibe un remito interno
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, en Enviado</param>
        /// <param name="Revierte">True vuelve a estado anterior Enviado, False pasa a Recibido</param>
        /// <returns>Resultado</returns>
        public static ResultEnt RecibirRemito(MarketEntities db, AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            try
            {
                // Loads the note in the caller's context so the entity overload's SaveChanges
                // persists it.
                Remitos_Internos Remitos_Internos = RemitosInternosDataAccess.Find(db, GuidRemitoInterno);
                if (Remitos_Internos == null)
                {
                    // No note, no change: the error result comes back without logging.
                    return new ResultEnt("Remito Interno Inexistente");
                }
                // Continues with the tracked entity, passing the revert and reception flags
                // through unchanged.
                return RecibirRemito(db, Autenticacion, Remitos_Internos, Revierte, bOperaConRecepcionDeRemitoInterno);
            }
            catch (Exception ex)
            {
                // Lookup or downstream exceptions are logged and turned into an error result here.
                Logger.Write(ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Recibe un remito interno
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="RemitoInterno">Remitos_Internos, en Enviado</param>
        /// <param name="Revierte">True vuelve a estado anterior Enviado, False pasa a Recibido</param>
        /// <returns>Resultado</returns>
        public static ResultEnt RecibirRemito(MarketEntities db, AutenticacionEnt Autenticacion, Remitos_Internos RemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // Forward receive moves the note to RECIBIDO and credits the destination, also
            // debiting the origin when reception mode is on; the revert undoes both movements.
            ResultEnt result = new ResultEnt();
            string strNumero = string.Empty;
            string strNumeroPartida = string.Empty;

            // Unlike EnviarRemito, a missing depot returns at once, before validation, with only
            // that error and without logging.
            if (RemitoInterno.GuidDepositoOrigen == Guid.Empty || RemitoInterno.GuidDepositoDestino == Guid.Empty)
            {
                return new ResultEnt("Depósito de Origen o Destino no Cargado");
            }
            try
            {
                // The validation result becomes the result object itself, so its messages are the
                // start of what is returned.
                result = ValidaCambioEstadoRemito(RemitoInterno, RemitosInternosEstados.RECIBIDO, Revierte);
                if (result.HasErrores)
                    return result;

                //Cambio Estado
                if (Revierte == false)
                {
                    // Forward receive keeps the current state in IdEstadoPrev for a later revert.
                    RemitoInterno.IdEstadoPrev = RemitoInterno.IdEstado;
                    RemitoInterno.IdEstado = (int)RemitosInternosEstados.RECIBIDO;
                    // An existing reception date is kept; only a missing one is filled from the
                    // server clock.
                    if (!RemitoInterno.FechaRecepcion.HasValue)
                        RemitoInterno.FechaRecepcion = MarketDateTimeDataAccess.GetServerTime(db);
                    // The receiving user is the authenticated one; the revert clears it again.
                    RemitoInterno.GuidUsuarioReceptor = Autenticacion.GuidUsuario;
                    strNumero = string.Format("Recepción de Remito Nro. {0}", RemitoInterno.Numero);
                }
                else
                {
                    // Same step-back rule as in EnviarRemito, based on IdEstadoPrev.
                    if (RemitoInterno.IdEstadoPrev >= 1 && RemitoInterno.IdEstadoPrev <= 4)
                    {
                        RemitoInterno.IdEstado = (int)RemitoInterno.IdEstadoPrev;
                        if (RemitoInterno.IdEstadoPrev > 1)
                            RemitoInterno.IdEstadoPrev = RemitoInterno.IdEstadoPrev - 1;
                    }
                    else
                    {
                        // Outside 1 to 4 the fallback differs from the send path: the state
                        // returns to ENVIADO and IdEstadoPrev is set to RECIBIDO.
                        RemitoInterno.IdEstado = (int)RemitosInternosEstados.ENVIADO;
                        RemitoInterno.IdEstadoPrev = (int)RemitosInternosEstados.RECIBIDO;
                    }
                    // The reception date and receiver are cleared so the next receive records
                    // fresh values.
                    RemitoInterno.FechaRecepcion = null;
                    RemitoInterno.GuidUsuarioReceptor = null;
                    strNumero = string.Format("Revierte Recepción de Remito Nro. {0}", RemitoInterno.Numero);
                }

                //Cambia Fecha de la Última Modificación
                RemitosInternosDataAccess.Modify(db, RemitoInterno, Autenticacion.GuidUsuario);
                // The state change is saved before stock is moved; stock errors below are reported
                // in the result but do not roll it back.
                db.SaveChanges();

                //Obtengo los Datos del Remito
                List<Remitos_Internos_Detalle> lstRemitoInternoDetalle = RemitosInternosDetalleDataAccess.ListAll(db, RemitoInterno.Guid);



                //Actualiza Stock
                foreach (Remitos_Internos_Detalle Remitos_Internos_Detalle in lstRemitoInternoDetalle)
                {
                    // Item-less lines are skipped, as in the send path.
                    if (Remitos_Internos_Detalle.GuidItem != Guid.Empty)
                    {
                        // Empty lot numbers map to "unidad" so this movement matches the lot key
                        // used when the note was sent.
                        strNumeroPartida = Remitos_Internos_Detalle.NumeroPartida;
                        if (string.IsNullOrEmpty(strNumeroPartida))
                        {
                            strNumeroPartida = "unidad";
                        }
                        decimal decCantidad;
                        // Example: Cantidad 12 with CantidadRecibida 11 moves 11 in every update
                        // of this line.
                        decCantidad = Remitos_Internos_Detalle.CantidadRecibida ?? Remitos_Internos_Detalle.Cantidad;
                        // Forward receive: optional origin debit, then destination credit, then
                        // possible cost and location adjustment of the destination row.
                        if (Revierte == false)//Recepción de Remito Interno
                        {
                            // resCosto can only carry an origin stock row when the reception-mode
                            // debit below runs; otherwise it stays the result created here.
                            ResultEnt resCosto = new ResultEnt();
                            // In reception mode the origin was not debited at send, so it is
                            // debited now with -decCantidad.
                            if (bOperaConRecepcionDeRemitoInterno)
                            {
                                //Depósito Origen Recibido
                                resCosto = ItemsStockManager.UpdateStockFisico(Autenticacion, RemitoInterno.GuidDepositoOrigen, Remitos_Internos_Detalle.GuidItem, strNumeroPartida, -decCantidad,
                                                                                    null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.TRANSFERENCIA, null, false, false, null);
                                result.AddResult(resCosto);
                            }

                            //Depósito Destino Recibido
                            ResultEnt res = ItemsStockManager.UpdateStockFisico(Autenticacion, RemitoInterno.GuidDepositoDestino, Remitos_Internos_Detalle.GuidItem, strNumeroPartida, decCantidad,
                                                                                null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.TRANSFERENCIA, null, true, true, Remitos_Internos_Detalle.FechaVtoPartida);
                            // The destination credit uses the credit pattern true, true plus the
                            // line's lot expiry date.
                            result.AddResult(res);
                            // Cost and location are only adjusted when the destination update
                            // returned a stock row. The changes are made on that returned object,
                            // then saved.
                            if (res.ValidObjectReturn)
                            {
                                // The returned object is the destination stock row; edits to it
                                // are saved by the second UpdateStockFisico call below.
                                var Items_StocksDestino = res.getData<Items_Stocks>();
                                //Fix 2023-07-29: el costo del destino, debería ser el mismo que del origen, pero por el bug que asigno costo cero, se fuerza el costo del stock creado, si se obtuvo del stock origen
                                if (Items_StocksDestino.CostoPartida == 0 && resCosto.ValidObjectReturn)
                                {
                                    // Cost comes from the origin row only when the destination row
                                    // has cost 0: origin CostoPartida 125.50 and destination 0
                                    // leaves the destination at 125.50; a destination with a
                                    // non-zero cost keeps its own.
                                    Items_Stocks Items_StocksOrigen = resCosto.getData<Items_Stocks>();
                                    Items_StocksDestino.CostoPartida = Items_StocksOrigen.CostoPartida;
                                }
                                // Only an empty location is overwritten, so a destination lot that
                                // already had a location keeps it.
                                if (string.IsNullOrEmpty(Items_StocksDestino.Ubicacion))
                                {
                                    Items_StocksDestino.Ubicacion = "TRANSFERIDA"; //en el depósito de destino, se transferiuna parte, para poder identificar que la partida, quizá requiere revisión de ubicación
                                }
                                // This overload takes the modified row and the user Guid and
                                // persists the cost and location changes.
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Items_StocksDestino, Autenticacion.GuidUsuario));
                            }
                        }
                        else
                        {
                            //Depósito Origen Revierte Recepción
                            // The quantity is the one read above, CantidadRecibida or Cantidad,
                            // so the revert moves the same quantity the reception moved.
                            if (bOperaConRecepcionDeRemitoInterno)
                            {
                                // In reception mode the origin debit made at reception is credited
                                // back; the audit concept here stays TRANSFERENCIA.
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, RemitoInterno.GuidDepositoOrigen, Remitos_Internos_Detalle.GuidItem, strNumeroPartida, decCantidad,
                                                                null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.TRANSFERENCIA, null, true, true, Remitos_Internos_Detalle.FechaVtoPartida));
                            }

                            //Depósito Destino Revierte Recepción
                            result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, RemitoInterno.GuidDepositoDestino, Remitos_Internos_Detalle.GuidItem, strNumeroPartida, decCantidad * -1,
                                                                null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.ANULA_TRANSFERENCIA, null, false, false, null));
                        }

                    }
                }
                // Returns validation, origin, destination and adjustment results merged together.
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions keep the errors already gathered and add themselves.
                Logger.Write(ex);
                result.AddError(ex);
                return result;
            }
        }

        /// <summary>
        /// Anula un remito interno
        /// </summary>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, en Enviado o Recibido</param>
        /// <param name="Revierte">True vuelve a estado anterior Enviado o Recibido, False pasa a Anulado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt AnularRemito(AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // This context is disposed as soon as the void completes.
            using (var db = new MarketEntities())
            {
                return AnularRemito(db, Autenticacion, GuidRemitoInterno, Revierte, bOperaConRecepcionDeRemitoInterno);
            }
        }

        /// <summary>
        /// Anula un remito interno
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, en Enviado o Recibido</param>
        /// <param name="Revierte">True vuelve a estado anterior Enviado o Recibido, False pasa a Anulado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt AnularRemito(MarketEntities db, AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            try
            {
                // Lookup within the caller's context so the state change below is tracked.
                Remitos_Internos Remitos_Internos = RemitosInternosDataAccess.Find(db, GuidRemitoInterno);
                if (Remitos_Internos == null)
                {
                    // Missing note: error result, no change.
                    return new ResultEnt("Remito Interno Inexistente");
                }
                // Continues with the loaded entity and the caller's flags.
                return AnularRemito(db, Autenticacion, Remitos_Internos, Revierte, bOperaConRecepcionDeRemitoInterno);
            }
            catch (Exception ex)
            {
                // Exceptions from lookup or void are logged and returned as an error result.
                Logger.Write(ex);
                return new ResultEnt(ex);
            }
        }

        /// <summary>
        /// Anula un remito interno
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="Remitos_Internos">Remitos_Internos, en Enviado o Recibido</param>
        /// <param name="Revierte">True vuelve a estado anterior Enviado o Recibido, False pasa a Anulado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt AnularRemito(MarketEntities db, AutenticacionEnt Autenticacion, Remitos_Internos Remitos_Internos, bool Revierte = false, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // Missing depots stop the void before validation, returning only that error.
            if (Remitos_Internos.GuidDepositoOrigen == Guid.Empty || Remitos_Internos.GuidDepositoDestino == Guid.Empty)
                return new ResultEnt("Depósito de Origen o Destino no Cargado");
            ResultEnt result = new ResultEnt();
            string strNumero = string.Empty;
            string strNumeroPartida = string.Empty;
            Guid guidItem = Guid.Empty;
            decimal decCantidad = 0;
            // estadoAnterior is the state the stock logic below reads: the state the note left on
            // a void, or the state it returns to on a revert.
            RemitosInternosEstados estadoAnterior = RemitosInternosEstados.EMITIDO;
            try
            {
                // A void is allowed from any state except ANULADO; a revert needs ANULADO.
                result = ValidaCambioEstadoRemito(Remitos_Internos, RemitosInternosEstados.ANULADO, Revierte);
                if (result.HasErrores)
                    return result;
                //Cambio Estado
                if (Revierte == false)
                {
                    // IdEstadoPrev records the state before the void so the revert can restore it
                    // and know which stock movements to undo.
                    Remitos_Internos.IdEstadoPrev = Remitos_Internos.IdEstado;
                    estadoAnterior = (RemitosInternosEstados)Remitos_Internos.IdEstadoPrev;
                    Remitos_Internos.IdEstado = (int)RemitosInternosEstados.ANULADO;
                    // FechaBaja is set here and passed below as the date argument of every stock
                    // movement of the void.
                    Remitos_Internos.FechaBaja = MarketDateTimeDataAccess.GetServerTime(db);
                    Remitos_Internos.GuidUsuarioBaja = Autenticacion.GuidUsuario;
                    strNumero = string.Format("Anulado Remito Nro. {0}", Remitos_Internos.Numero);
                }
                else
                {
                    // As in send and receive, the state goes back to the state before the void,
                    // and IdEstadoPrev is stepped down by one.
                    if (Remitos_Internos.IdEstadoPrev >= 1 && Remitos_Internos.IdEstadoPrev <= 4)
                    {
                        // Example: a note voided from RECIBIDO has IdEstadoPrev RECIBIDO; if that
                        // value is between 1 and 4 the revert restores RECIBIDO and estadoAnterior
                        // picks the matching movements below.
                        Remitos_Internos.IdEstado = (int)Remitos_Internos.IdEstadoPrev;
                        if (Remitos_Internos.IdEstadoPrev > 1)
                            Remitos_Internos.IdEstadoPrev = Remitos_Internos.IdEstadoPrev - 1;
                    }
                    else
                    {
                        // An out-of-range previous state restores EMITIDO, for which the loop
                        // below moves no stock.
                        Remitos_Internos.IdEstado = (int)RemitosInternosEstados.EMITIDO;
                        Remitos_Internos.IdEstadoPrev = (int)RemitosInternosEstados.EMITIDO;
                    }
                    // The restored state, not IdEstadoPrev, drives the stock movements of the
                    // revert.
                    estadoAnterior = (RemitosInternosEstados)Remitos_Internos.IdEstado;
                    // Because FechaBaja is cleared before the loop, the revert's stock movements
                    // receive null as their date argument.
                    Remitos_Internos.FechaBaja = null;
                    Remitos_Internos.GuidUsuarioBaja = null;
                    strNumero = string.Format("Revierte Anulación de Remito Nro. {0}", Remitos_Internos.Numero);
                }

                //Cambia Fecha de la Última Modificación
                RemitosInternosDataAccess.Modify(db, Remitos_Internos, Autenticacion.GuidUsuario);
                // The state change is saved before stock is moved, as in the other operations.
                db.SaveChanges();

                //Obtengo los Datos del Remito
                List<Remitos_Internos_Detalle> lstRemitoInternoDetalle = RemitosInternosDetalleDataAccess.ListAll(db, Remitos_Internos.Guid);

                // A note voided from EMITIDO, or from ENVIADO in reception mode, matches neither
                // condition below and moves no stock for any line.
                foreach (Remitos_Internos_Detalle Remito_Interno_Detalle in lstRemitoInternoDetalle)
                {
                    if (Remito_Interno_Detalle.GuidItem != Guid.Empty)
                    {
                        strNumeroPartida = Remito_Interno_Detalle.NumeroPartida;
                        if (string.IsNullOrEmpty(strNumeroPartida))
                        {
                            strNumeroPartida = "unidad";
                        }
                        guidItem = Remito_Interno_Detalle.GuidItem;
                        // Same quantity choice as send and receive, so a void undoes exactly what
                        // those moved: CantidadRecibida if set, else Cantidad.
                        decCantidad = Remito_Interno_Detalle.CantidadRecibida ?? Remito_Interno_Detalle.Cantidad;
                        if (Revierte == false)//Anula Remito Interno
                        {
                            //Depósito Origen Enviado o Recibido
                            if ((estadoAnterior == RemitosInternosEstados.ENVIADO && !bOperaConRecepcionDeRemitoInterno) || estadoAnterior == RemitosInternosEstados.RECIBIDO)
                            {
                                // The origin is credited back when it was actually debited: at
                                // send without reception mode, or in any RECIBIDO case; example, 8
                                // units received gives origin +8.
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, Remitos_Internos.GuidDepositoOrigen, guidItem, strNumeroPartida, decCantidad,
                                                    null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.ANULA_TRANSFERENCIA, Remitos_Internos.FechaBaja, true, true, Remito_Interno_Detalle.FechaVtoPartida));
                            }
                            //Depósito Destino Recibido
                            if (estadoAnterior == RemitosInternosEstados.RECIBIDO)
                            {
                                // Only a received note had its destination credited, so only then
                                // is it debited; with the 8-unit example the destination gets -8.
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, Remitos_Internos.GuidDepositoDestino, guidItem, strNumeroPartida, decCantidad * -1,
                                                                   null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.ANULA_TRANSFERENCIA, Remitos_Internos.FechaBaja, false, false, null));
                            }
                        }
                        else
                        {
                            //Depósito Origen Enviado o Recibido Revierte Anulación
                            if ((estadoAnterior == RemitosInternosEstados.ENVIADO && !bOperaConRecepcionDeRemitoInterno) || estadoAnterior == RemitosInternosEstados.RECIBIDO)
                            {
                                // Reverting the void debits the origin again under the same
                                // conditions, for example -8.
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, Remitos_Internos.GuidDepositoOrigen, guidItem, strNumeroPartida, decCantidad * -1,
                                                            null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.ANULA_TRANSFERENCIA, Remitos_Internos.FechaBaja, false, false, null));
                            }
                            //Depósito Destino Recibido Revierte Anulación
                            if (estadoAnterior == RemitosInternosEstados.RECIBIDO)
                            {
                                // And credits the destination again for a received note, +8, with
                                // the lot expiry date so the lot row can be recreated.
                                result.AddResult(ItemsStockManager.UpdateStockFisico(Autenticacion, Remitos_Internos.GuidDepositoDestino, guidItem, strNumeroPartida, decCantidad,
                                                              null, null, Autenticacion.GuidUsuario, strNumero, (int)ItemsStocksAuditConcepto.ANULA_TRANSFERENCIA, Remitos_Internos.FechaBaja, true, true, Remito_Interno_Detalle.FechaVtoPartida));
                            }
                        }
                    }
                }
                // Returns the merged validation and stock results.
                return result;
            }
            catch (Exception ex)
            {
                // Logged and added to the errors collected so far.
                Logger.Write(ex);
                result.AddError(ex);
                return result;
            }
        }

        /// <summary>
        /// Revertir una operacion
        /// </summary>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, </param>
        /// <returns>Resultado</returns>
        public static ResultEnt RevertirOperacion(AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // The context lives only for this call.
            using (var db = new MarketEntities())
            {
                return RevertirOperacion(db, Autenticacion, GuidRemitoInterno, bOperaConRecepcionDeRemitoInterno);
            }
        }

        /// <summary>
        /// Revertir una operacion
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="GuidRemitoInterno">Guid del Remito Interno, </param>
        /// <returns>Resultado</returns>
        public static ResultEnt RevertirOperacion(MarketEntities db, AutenticacionEnt Autenticacion, Guid GuidRemitoInterno, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            try
            {
                // The revert path depends on the note's current state, so the note is loaded
                // first.
                Remitos_Internos Remitos_Internos = RemitosInternosDataAccess.Find(db, GuidRemitoInterno);
                if (Remitos_Internos == null)
                {
                    // Missing note: error result, nothing reverted.
                    return new ResultEnt("Remito Interno Inexistente");
                }

                // Continues with the tracked entity and the reception flag.
                return RevertirOperacion(db, Autenticacion, Remitos_Internos, bOperaConRecepcionDeRemitoInterno);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as an error result.
                Logger.Write(ex);
                return new ResultEnt(ex);
            }

        }

        /// <summary>
        /// Revertir una operacion
        /// </summary>
        /// <param name="db">MarketEntities</param>
        /// <param name="Autenticacion">Autenticacion</param>
        /// <param name="Remitos_Internos">Remitos_Internos</param>
        /// <returns>Resultado</returns>
        public static ResultEnt RevertirOperacion(MarketEntities db, AutenticacionEnt Autenticacion, Remitos_Internos Remitos_Internos, bool bOperaConRecepcionDeRemitoInterno = false)
        {
            // Undoes the last operation by calling the matching method with Revierte true, in the
            // same context, so the reception flag must match the one used by the original
            // operation for the stock movements to mirror each other.
            ResultEnt result = new ResultEnt();
            try
            {
                // The current state alone picks the operation to undo.
                RemitosInternosEstados estadoActual = (RemitosInternosEstados)Remitos_Internos.IdEstado;
                switch (estadoActual)
                {
                    // ENVIADO: undo the send, restoring the earlier state and, without reception
                    // mode, crediting the origin.
                    case RemitosInternosEstados.ENVIADO:
                        result.AddResult(EnviarRemito(db, Autenticacion, Remitos_Internos, true, bOperaConRecepcionDeRemitoInterno));
                        break;
                    // RECIBIDO: undo the reception, reversing the destination credit and, in
                    // reception mode, the origin debit.
                    case RemitosInternosEstados.RECIBIDO:
                        result.AddResult(RecibirRemito(db, Autenticacion, Remitos_Internos, true, bOperaConRecepcionDeRemitoInterno));
                        break;
                    // ANULADO: undo the void, reapplying the stock movements the void reversed.
                    case RemitosInternosEstados.ANULADO:
                        result.AddResult(AnularRemito(db, Autenticacion, Remitos_Internos, true, bOperaConRecepcionDeRemitoInterno));
                        break;
                    // EMITIDO or any unknown value has nothing to undo and is reported as an
                    // invalid state.
                    default:
                        result.AddError("Estado de Remito Inválido");
                        break;
                }
                // The called method's errors and messages are merged into this result.
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and added as errors.
                Logger.Write(ex);
                result.AddError(ex);
                return result;
            }

        }

        /// <summary>
        /// Valida Cambio de Estado del Remito Interno
        /// </summary>
        /// <param name="Remitos_Internos">Remito Interno</param>
        /// <param name="NuevoEstado">Nuevo Estado</param>
        /// <param name="Revierte">True valida la reversión del estado</param>
        /// <returns>Resultado</returns>
        public static ResultEnt ValidaCambioEstadoRemito(Remitos_Internos Remitos_Internos, RemitosInternosEstados NuevoEstado, bool Revierte = false)
        {

            // Reads only the note's IdEstado and touches no database, so it can be called before
            // any change is made.
            ResultEnt result = new ResultEnt();
            // Casting an int to the enum does not throw, so unknown values reach the switch and
            // fail its checks.
            RemitosInternosEstados EstadoActual = (RemitosInternosEstados)Remitos_Internos.IdEstado;
            try
            {
                // Rules: send needs EMITIDO and its revert ENVIADO; receive needs ENVIADO and its
                // revert RECIBIDO; void needs anything but ANULADO and its revert ANULADO.
                switch (NuevoEstado)
                {
                    // Example: sending a note already in ENVIADO adds "El Estado no es Emitido".
                    case RemitosInternosEstados.ENVIADO:
                        if (Revierte == false)
                        {
                            if (EstadoActual != RemitosInternosEstados.EMITIDO)
                                result.AddError("El Estado no es Emitido");
                        }
                        else
                        {
                            if (EstadoActual != RemitosInternosEstados.ENVIADO)
                                result.AddError("El Estado no es Enviado");
                        }
                        break;
                    // A note can be received only after it was sent, and a reception can be
                    // reverted only while the note is still RECIBIDO.
                    case RemitosInternosEstados.RECIBIDO:
                        if (Revierte == false)
                        {
                            if (EstadoActual != RemitosInternosEstados.ENVIADO)
                                result.AddError("El Estado no es Enviado");
                        }
                        else
                        {
                            if (EstadoActual != RemitosInternosEstados.RECIBIDO)
                                result.AddError("El Estado no es Recibido");
                        }
                        break;
                    // Forward void is the only check written as a negative, so EMITIDO, ENVIADO
                    // and RECIBIDO all pass.
                    case RemitosInternosEstados.ANULADO:
                        if (Revierte == false)
                        {
                            if (EstadoActual == RemitosInternosEstados.ANULADO)
                                result.AddError("El Estado ya es Anulado");
                        }
                        else
                        {
                            if (EstadoActual != RemitosInternosEstados.ANULADO)
                                result.AddError("El Estado no es Anulado");
                        }
                        break;
                    // Any other target state, EMITIDO included, is rejected.
                    default:
                        result.AddError("Estado de Remito Inválido");
                        break;
                }

                // An empty result means the transition is allowed; callers check Errores.Count or
                // HasErrores.
                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged and returned as an error, which blocks the transition in
                // the callers.
                Logger.Write(ex);
                result.AddError(ex);
                return result;
            }
        }
    }
}
