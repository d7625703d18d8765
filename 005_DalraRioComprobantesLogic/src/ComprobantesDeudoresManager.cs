/*
 * Builds and prints voucher numbers, computes the tax closing lines ("cierres") stored for a
 * debtor voucher, duplicates vouchers, and splits a payment total by payment method. Both cierre
 * generators follow the same path: load the voucher's detail lines and IVA types, accumulate
 * amounts per IVA type, delete the voucher's existing cierres, then walk the closing-group
 * template lines (Comprobantes_Cierres_Detalle) and create one cierre per template line that
 * qualifies. GenerarCierres also rewrites detail prices and the voucher's Subtotal and Total, so
 * it changes the voucher itself, not only its cierres. Every database method opens its own
 * MarketEntities context, and nothing is written until that context's SaveChanges runs.
 */
using DalraRio.Logging;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.Common;
using DalraRio.Market.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Comprobantes.Logic
{
    /// <summary>
    /// All members are static and no fields are shared, so calls don't depend on each other; the
    /// methods that touch the database create and dispose their own context.
    /// </summary>
    public class ComprobantesDeudoresManager
    {
        #region Funciones Formateo        

        /// <summary>
        /// Pads the number to eight digits and prefixes point of sale and letter only when they are
        /// non-empty; for example 123, "A", "0001" gives "A-0001-00000123", and 123 with both null
        /// gives "00000123".
        /// </summary>
        public static string RetornaNroComprobanteConFormato(Int32 Numero, string Letra, string PuntoVenta)
        {
            // The format pads with leading zeros up to eight digits; longer numbers are not
            // truncated.
            string NroFormateado = Numero.ToString("00000000");
            if (PuntoVenta != null && PuntoVenta != String.Empty)
                NroFormateado = PuntoVenta + "-" + NroFormateado;

            // The letter is prepended after the point of sale so that it ends up first in the
            // result.
            if (Letra != null && Letra != String.Empty)
                NroFormateado = Letra + "-" + NroFormateado;

            return NroFormateado;
        }

        #endregion

        #region Generacion Cierres NUEVA

        /// <summary>
        /// Forwards the entity's Guid, closing group and adjustment percentage to the Guid-based
        /// overload.
        /// </summary>
        public static ResultEnt GenerarIVACierres(AutenticacionEnt Autenticacion, Comprobantes_Deudores ComprobanteDeudor)
        {
            return GenerarIVACierres(Autenticacion, ComprobanteDeudor.Guid, ComprobanteDeudor.GuidComprobCierreAgrup, ComprobanteDeudor.PorcAjuste);
        }
        /// <summary>
        /// Same forwarding as the entity overload, for the lighter ComprobantesDeudorEnt type.
        /// </summary>
        public static ResultEnt GenerarIVACierres(AutenticacionEnt Autenticacion, ComprobantesDeudorEnt ComprobanteDeudor)
        {
            return GenerarIVACierres(Autenticacion, ComprobanteDeudor.Guid, ComprobanteDeudor.GuidComprobCierreAgrup, ComprobanteDeudor.PorcAjuste);
        }
        /// <summary>
        /// Rebuilds the cierres of one voucher from the Total of its detail lines, treating each
        /// total as IVA-inclusive and optionally scaling it by PorcAjuste percent. A null
        /// GuidComprobCierreAgrup means no cierres are created, though the deletions of the old
        /// ones still reach SaveChanges. Errors are returned in the ResultEnt rather than thrown.
        /// </summary>
        public static ResultEnt GenerarIVACierres(AutenticacionEnt Autenticacion, Guid GuidComprobante, Guid? GuidComprobCierreAgrup, decimal? PorcAjuste)
        {

            ResultEnt oResult = new ResultEnt();
            using (MarketEntities context = new MarketEntities())
            {
                var comprobanteDetalleList = ComprobantesDeudoresDetallesDataAccess.ListAll(context, GuidComprobante, false);
                var ivatiposlist = IvaTiposDataAccess.ListAll(context);
                var diferenciaIvaTipoList = new List<AcumuladoIva>();

                #region Borrar cierres anteriores
                // The old cierres are removed before anything is regenerated so that repeated runs
                // don't stack duplicates.
                var listComprobanteCierre = ComprobantesDeudoresCierresDataAccess.ListAll(context, GuidComprobante);
                foreach (Comprobantes_Deudores_Cierres item in listComprobanteCierre)
                {
                    ComprobantesDeudoresCierresDataAccess.Delete(context, item, Autenticacion.GuidUsuario);
                }
                #endregion

                #region Verifica que no haya items sin IVA
                // One detail line without an IVA type aborts generation; SaveChanges is only
                // called in the else branch, so this path ends without saving the context.
                if (comprobanteDetalleList.Exists(p => p.IdIva == null))
                {
                    oResult.AddError("Error - Detalles Sin IVA");
                }
                else
                {


                    #region Generacion de Acumulado de IVA x Alicuota

                    // Every IVA type gets an accumulator, even with no lines, so the lookups below
                    // find an entry with zero amounts instead of nothing.
                    foreach (Iva_Tipos ivaTipo in ivatiposlist)
                    {
                        decimal importetotal = comprobanteDetalleList.Where(p => p.IdIva == ivaTipo.Id).Sum(p => p.Total);
                        if (PorcAjuste != null)
                        {
                            // PorcAjuste is a percentage added on top of the gross total: 121 with
                            // an adjustment of 10 becomes 133.1.
                            importetotal = importetotal + (importetotal * (decimal)PorcAjuste / 100);
                        }
                        // The net is the gross divided by 1 + rate/100, rounded to two decimals,
                        // and the IVA is the remainder; 121 at 21% gives net 100.00 and IVA 21.00,
                        // and 133.1 gives net 110.00 and IVA 23.10.
                        decimal importeneto = decimal.Round((importetotal / (1 + (decimal)ivaTipo.Porcentaje / 100)), 2);
                        decimal difiva = importetotal - importeneto;

                        AcumuladoIva acumualdoIva = new AcumuladoIva { IdTipoIva = ivaTipo.Id, ImporteTotal = importetotal, ImporteIVA = difiva, ImporteNeto = importeneto, PorcentajeIVA = (decimal)ivaTipo.Porcentaje };
                        diferenciaIvaTipoList.Add(acumualdoIva);

                    }
                    #endregion

                    // Each template line of the closing group produces at most one cierre.
                    if (GuidComprobCierreAgrup != null)
                    {
                        var CierreDetalleList = ComprobantesCierresDetalleDataAccess.ListAll(context, (Guid)GuidComprobCierreAgrup);
                        foreach (Comprobantes_Cierres_Detalle cierreDetalle in CierreDetalleList)
                        {
                            // Cleared by the branches below when the resulting amount is zero or
                            // negative, which suppresses creation of that cierre.
                            bool continua = true;

                            var comprobanteCierre = new Comprobantes_Deudores_Cierres
                            {
                                GuidComprobante = GuidComprobante,
                                GuidComprobCierreAgrupa = cierreDetalle.GuidComprobCierreAgrupa,
                                GuidComprobCierreDetalle = cierreDetalle.Guid,
                                Descripcion = cierreDetalle.Descripcion,
                                IdIvaRefValorExterno=cierreDetalle.IdIvaRefValorExterno.GetValueOrDefault(),
                                CierreImpreso = cierreDetalle.PresentaCierreFactura,
                                OrdenCierreImpreso = cierreDetalle.OrdenCierreFactura.GetValueOrDefault(),
                                CoeficienteCalculoBaseInponible = 0
                            };

                            // A template line tied to an IVA type carries that type's net amount
                            // as both Importe and base, with a zero rate.
                            if (cierreDetalle.IdIvaAgrupador != null && cierreDetalle.IdIvaAgrupador > 0)
                            {

                                var ivaRefTipo = diferenciaIvaTipoList.FirstOrDefault(p => p.IdTipoIva == cierreDetalle.IdIvaAgrupador);
                                comprobanteCierre.IdIvaAgrupador = ivaRefTipo.IdTipoIva;
                                comprobanteCierre.BaseImponible = ivaRefTipo.ImporteNeto;
                                comprobanteCierre.Alicuota = 0;
                                comprobanteCierre.ImporteNCDcto = 0;
                                if (ivaRefTipo != null)
                                {
                                    comprobanteCierre.Importe = ivaRefTipo.ImporteNeto;
                                    comprobanteCierre.ImporteSinDcto = ivaRefTipo.ImporteNeto;
                                }
                                else
                                {
                                    comprobanteCierre.Importe = 0;
                                    comprobanteCierre.ImporteSinDcto = 0;
                                }
                                if (comprobanteCierre.Importe <= 0)
                                    continua = false;
                            }
                            else if (cierreDetalle.IdIvaAgrupadorAplica > 0)
                            {
                                // A template line that applies to an IVA type carries that type's
                                // IVA amount as Importe, its rate as Alicuota and its net as base.
                                var ivaRefTipo = diferenciaIvaTipoList.FirstOrDefault(p => p.IdTipoIva == cierreDetalle.IdIvaAgrupadorAplica);
                                comprobanteCierre.BaseImponible = ivaRefTipo.ImporteNeto;
                                comprobanteCierre.ImporteSinDcto = 0;
                                comprobanteCierre.ImporteNCDcto = 0;
                                if (ivaRefTipo != null)
                                {
                                    comprobanteCierre.Importe = ivaRefTipo.ImporteIVA;
                                    comprobanteCierre.Alicuota = ivaRefTipo.PorcentajeIVA;
                                }
                                else
                                {
                                    comprobanteCierre.Importe = 0;
                                    comprobanteCierre.Alicuota = 0;
                                }
                                if (comprobanteCierre.Importe <= 0)
                                    continua = false;
                            }
                            else
                            {
                                // Any other template line gets zero amount and, as base, the sum
                                // of nets of the types with a positive rate, and it is created
                                // even though its amount is zero.
                                comprobanteCierre.BaseImponible = diferenciaIvaTipoList.Where(p => p.PorcentajeIVA > 0).Sum(p => p.ImporteNeto);
                                comprobanteCierre.Importe = 0;
                                comprobanteCierre.Alicuota = 0;
                                comprobanteCierre.ImporteSinDcto = 0;
                                comprobanteCierre.ImporteNCDcto = 0;
                            }

                            if (continua)
                            {
                                ComprobantesDeudoresCierresDataAccess.Create(context, comprobanteCierre, Autenticacion.GuidUsuario);
                            }

                        }
                    }
                    // Persists the deletions and creations queued on this context in one call.
                    context.SaveChanges();
                }
                #endregion
            }
            return oResult;
        }

        /// <summary>
        /// Rebuilds the cierres from each detail's unit price and quantity, and on taxed lines
        /// converts the stored IVA-inclusive price into a net price. Changes are saved only when
        /// there is at least one accumulated IVA type and the voucher has a closing group. The
        /// result carries an error when some IVA type in use has no matching template line.
        /// </summary>
        public static ResultEnt GenerarCierres(AutenticacionEnt Autenticacion, Comprobantes_Deudores ComprobanteDeudor)
        {
            ResultEnt oResult = new ResultEnt();
            using (MarketEntities context = new MarketEntities())
            {
                // GuidComprobFactTipo must have a value; reading .Value on a null Nullable throws
                // InvalidOperationException.
                var factTipo = ComprobantesFactTiposDataAccess.Find(context, ComprobanteDeudor.GuidComprobFactTipo.Value);
                var comprobanteDetalleList = ComprobantesDeudoresDetallesDataAccess.ListAll(context, ComprobanteDeudor.Guid, false);
                var ivaTipoList = IvaTiposDataAccess.ListAll();
                // When the invoice type leaves Discrimina null, IVA is treated as discriminated;
                // the second and third template-line branches below only run in that case.
                bool discrimina = factTipo.Discrimina.GetValueOrDefault(true);
                decimal totalIvaDescontado = 0;
                // Accumulators keyed by IdIva, created on first sight of each type and updated in
                // place afterwards.
                Hashtable acumulados = new Hashtable();

                #region Acumulado de IVA x Tipo
                // The comparison with 0 is false for a null IdIva, so lines without an IVA type
                // are skipped rather than failing on .Value.
                foreach (Comprobantes_Deudores_Detalles detalle in comprobanteDetalleList.Where(p => p.IdIva >= 0))
                {
                    AcumuladoIvasTipo oAcumulado = new AcumuladoIvasTipo();
                    if (acumulados.ContainsKey(detalle.IdIva.Value))
                    {
                        oAcumulado = (AcumuladoIvasTipo)acumulados[detalle.IdIva.Value];
                    }
                    else
                    {
                        oAcumulado.IdTipoIva = detalle.IdIva.Value;
                        oAcumulado.Alicuota = ivaTipoList.Where(i => i.Id.Equals(oAcumulado.IdTipoIva)).Select(i => i.Porcentaje).SingleOrDefault();
                        acumulados[detalle.IdIva.Value] = oAcumulado;
                    }

                    // A positive rate means the stored price includes IVA; a price of 12.10 at 21%
                    // gives net 10.00 and IVA 2.10, and a quantity of 3 adds 30.00 net, 6.30 IVA
                    // and 36.30 gross.
                    if (oAcumulado.Alicuota > 0)
                    {
                        decimal precioConIva = detalle.Precio.GetValueOrDefault();
                        decimal precioNeto = decimal.Round(precioConIva / (1 + oAcumulado.Alicuota.Value / 100), 2);
                        decimal importeIva = precioConIva - precioNeto;
                        oAcumulado.ImporteIVA += detalle.Cantidad * importeIva;
                        oAcumulado.Importe += detalle.Cantidad * precioNeto;
                        oAcumulado.ImporteConIVA += detalle.Cantidad * precioConIva;
                        totalIvaDescontado += detalle.Cantidad * importeIva;
                        // The detail is rewritten with its net unit price and unit IVA, so from
                        // here on Precio holds the amount without tax.
                        detalle.Precio = precioNeto;
                        detalle.ImporteIVA = importeIva;
                        ComprobantesDeudoresDetallesDataAccess.Modify(context, detalle, Autenticacion.GuidUsuario);
                    }
                    else
                    {
                        // At a zero or missing rate, the price and IVA already stored on the
                        // detail are taken as they are and multiplied by the quantity.
                        oAcumulado.Importe += (detalle.Cantidad * detalle.Precio).GetValueOrDefault();
                        oAcumulado.ImporteIVA += (detalle.Cantidad * detalle.ImporteIVA).GetValueOrDefault();
                        oAcumulado.ImporteConIVA += detalle.Cantidad * detalle.PrecioConIVA;
                    }
                }
                #endregion

                // The IVA extracted from the prices is removed from the voucher Subtotal, since
                // the detail prices are now net.
                if (totalIvaDescontado > 0)
                {
                    ComprobanteDeudor.Subtotal = ComprobanteDeudor.Subtotal - totalIvaDescontado;
                    ComprobantesDeudoresDataAccess.Modify(context, ComprobanteDeudor, Autenticacion.GuidUsuario);
                }

                var acumuladoList = new List<AcumuladoIvasTipo>();
                foreach (DictionaryEntry item in acumulados)
                {
                    acumuladoList.Add((AcumuladoIvasTipo)item.Value);
                }

                // Without accumulated types or a closing group nothing below runs, including the
                // deletion of old cierres and SaveChanges.
                if (acumuladoList.Count > 0 && ComprobanteDeudor.GuidComprobCierreAgrup != null)
                {
                    #region Borrar cierres anteriores
                    foreach (Comprobantes_Deudores_Cierres item in ComprobantesDeudoresCierresDataAccess.ListAll(context, ComprobanteDeudor.Guid))
                    {
                        ComprobantesDeudoresCierresDataAccess.Delete(context, item, Autenticacion.GuidUsuario);
                    }
                    #endregion

                    var cierreDetalleList = ComprobantesCierresDetalleDataAccess.ListAll(context, (Guid)ComprobanteDeudor.GuidComprobCierreAgrup);
                    foreach (Comprobantes_Cierres_Detalle cierreDetalleEnt in cierreDetalleList)
                    {
                        // Sum of net amounts over all IVA types, used as the base for
                        // percentage-based cierres such as perceptions.
                        decimal totalNeto = acumuladoList.Sum(a => a.Importe);
                        decimal porcentaje = cierreDetalleEnt.PorcentajeAAplicar.GetValueOrDefault();
                        bool tieneCoeficiente = false;
                        decimal? porcNoReten = null;
                        DateTime? fecVtoAplicDcto = null;

                        var comprobanteCierre = new Comprobantes_Deudores_Cierres
                        {
                            GuidComprobante = ComprobanteDeudor.Guid,
                            GuidComprobCierreAgrupa = cierreDetalleEnt.GuidComprobCierreAgrupa,
                            GuidComprobCierreDetalle = cierreDetalleEnt.Guid,
                            Descripcion = cierreDetalleEnt.Descripcion,
                            IdIvaRefValorExterno = cierreDetalleEnt.IdIvaRefValorExterno.GetValueOrDefault(),
                            CierreImpreso = cierreDetalleEnt.PresentaCierreFactura,
                            OrdenCierreImpreso = cierreDetalleEnt.OrdenCierreFactura.GetValueOrDefault(),
                            CoeficienteCalculoBaseInponible = 0
                        };

                        if (cierreDetalleEnt.IdIvaAgrupador > 0)
                            comprobanteCierre.IdIvaAgrupador = cierreDetalleEnt.IdIvaAgrupador;

                        #region Discriminacion por Cliente
                        // Only the first client-specific override found for this template line is
                        // used.
                        var discrim = EntidadesClientesDiscrimDataAccess.ListAll(context, ComprobanteDeudor.GuidEntidadCliente, cierreDetalleEnt.GuidComprobCierreAgrupa, cierreDetalleEnt.Guid).FirstOrDefault();
                        if (discrim != null)
                        {
                            // The override percentage applies only when the voucher net falls
                            // inside its inclusive range Desde..Hasta and is positive; a non-null
                            // coefficient marks the line so the plain percentage calculation below
                            // is skipped.
                            if (totalNeto >= discrim.ImporteAplicaDesde && totalNeto <= discrim.ImporteAplicaHasta)
                            {
                                if (discrim.PorcentajeAAplicar != null && discrim.PorcentajeAAplicar > 0)
                                    porcentaje = discrim.PorcentajeAAplicar.Value;

                                if (discrim.CoeficienteCalculoBaseInponible != null)
                                    tieneCoeficiente = true;
                            }
                            // A discount due date is taken from the override regardless of the
                            // amount range, together with a positive PorcNoReten.
                            if (discrim.FecVtoAplicDcto != null)
                            {
                                fecVtoAplicDcto = discrim.FecVtoAplicDcto;
                                if (discrim.PorcNoReten != null && discrim.PorcNoReten > 0)
                                    porcNoReten = discrim.PorcNoReten;
                            }
                        }
                        #endregion

                        bool ivaDefecto = false;
                        // Template lines tied to an IVA type are the only ones that set Proceso,
                        // which the completeness check after the loop relies on.
                        if (cierreDetalleEnt.IdIvaAgrupador > 0)
                        {
                            comprobanteCierre.Importe = 0;
                            comprobanteCierre.ImporteSinDcto = 0;
                            comprobanteCierre.BaseImponible = comprobanteCierre.Importe;
                            comprobanteCierre.Alicuota = 0;
                            comprobanteCierre.ImporteNCDcto = 0;

                            var acumulado = acumuladoList.SingleOrDefault(v => v.IdTipoIva == cierreDetalleEnt.IdIvaAgrupador);
                            if (acumulado != null)
                            {
                                acumulado.Proceso = true;
                                comprobanteCierre.Importe = acumulado.Importe;
                                comprobanteCierre.ImporteSinDcto = acumulado.Importe;
                                comprobanteCierre.BaseImponible = comprobanteCierre.Importe;
                                comprobanteCierre.Alicuota = 0;
                            }
                            else if (cierreDetalleEnt.IdSegunAfip == "NoGrav" && cierreDetalleEnt.AplicaTotal.GetValueOrDefault() && cierreDetalleEnt.PorcentajeAAplicar > 0)
                            {
                                // With no accumulated lines for that type, a "NoGrav" line applied
                                // to the total takes its configured percentage of the voucher net:
                                // 2% of 1000 gives 20.
                                comprobanteCierre.Importe = totalNeto * cierreDetalleEnt.PorcentajeAAplicar / 100;
                                comprobanteCierre.BaseImponible = comprobanteCierre.Importe;
                                comprobanteCierre.Alicuota = 0;
                                comprobanteCierre.ImporteSinDcto = comprobanteCierre.Importe;
                            }

                            // Whether the IVA type is flagged as default; such a cierre is created
                            // even when its amount is zero.
                            ivaDefecto = ivaTipoList.Where(i => i.Id.Equals(cierreDetalleEnt.IdIvaAgrupador.Value)).Select(i => i.IvaDefecto).SingleOrDefault().GetValueOrDefault();
                        }
                        else if (cierreDetalleEnt.IdIvaRefValorExterno > 0 && discrimina)
                        {
                            // Lines tied to an external IVA reference take that type's net as base
                            // and its IVA as amount, or stay at zero if the type was not used.
                            comprobanteCierre.BaseImponible = 0;
                            comprobanteCierre.Importe = 0;
                            comprobanteCierre.Alicuota = 0;
                            comprobanteCierre.ImporteNCDcto = 0;

                            var acumulado = acumuladoList.SingleOrDefault(v => v.IdTipoIva == cierreDetalleEnt.IdIvaRefValorExterno);
                            if (acumulado != null)
                            {
                                comprobanteCierre.BaseImponible = acumulado.Importe;
                                comprobanteCierre.Importe = acumulado.ImporteIVA;
                                comprobanteCierre.Alicuota = acumulado.Alicuota.GetValueOrDefault();
                            }
                            comprobanteCierre.ImporteSinDcto = 0;
                        }
                        else if (porcentaje >= 0 && discrimina)
                        {
                            // Percentage-based lines: applied to the total when AplicaTotal is
                            // set, otherwise to a single IVA type.
                            comprobanteCierre.ImporteNCDcto = 0;
                            if (cierreDetalleEnt.AplicaTotal.GetValueOrDefault())
                            {
                                // When the voucher date is on or before the discount due date, a
                                // zero-amount cierre carrying the date and PorcNoReten is prepared
                                // instead of a percentage amount.
                                if (fecVtoAplicDcto != null && ComprobanteDeudor.FechaComprob != null && ComprobanteDeudor.FechaComprob <= fecVtoAplicDcto)
                                {
                                    comprobanteCierre.PorcNoReten = porcNoReten;
                                    comprobanteCierre.FecVtoAplicDcto = fecVtoAplicDcto;
                                    comprobanteCierre.Importe = 0;
                                    comprobanteCierre.BaseImponible = totalNeto;
                                    comprobanteCierre.Alicuota = 0;
                                    comprobanteCierre.ImporteSinDcto = 0;
                                }
                                else if (!tieneCoeficiente)
                                {
                                    // 3% over a net of 1000 gives an Importe of 30 with base 1000
                                    // and Alicuota 3; with a coefficient from the override this
                                    // branch is skipped and Importe stays unset.
                                    comprobanteCierre.Importe = totalNeto * porcentaje / 100;
                                    comprobanteCierre.BaseImponible = totalNeto;
                                    comprobanteCierre.Alicuota = porcentaje;
                                    comprobanteCierre.ImporteSinDcto = 0;
                                }
                            }
                            else
                            {
                                // The amount comes from the IVA type given by
                                // IdIvaAgrupadorAplica, rounded to two decimals.
                                comprobanteCierre.BaseImponible = 0;

                                var acumulado = acumuladoList.SingleOrDefault(v => v.IdTipoIva == cierreDetalleEnt.IdIvaAgrupadorAplica);
                                if (acumulado != null)
                                {
                                    comprobanteCierre.BaseImponible = acumulado.Importe;
                                    comprobanteCierre.Importe = acumulado.ImporteIVA;
                                    comprobanteCierre.Importe = decimal.Round(comprobanteCierre.Importe.Value, 2);
                                }
                                else
                                {
                                    // The base was just set to 0, so this fallback always yields
                                    // 0.
                                    comprobanteCierre.Importe = decimal.Round(comprobanteCierre.BaseImponible.GetValueOrDefault() * porcentaje / 100, 2);
                                }
                                comprobanteCierre.Alicuota = porcentaje;
                                comprobanteCierre.ImporteSinDcto = 0;
                            }
                        }

                        // A cierre is kept when its amount is positive, when it is a zero-rate,
                        // zero-amount line not tied to an IVA type, when it carries a discount
                        // date, or when it belongs to a default IVA type; a null Importe fails
                        // every amount comparison.
                        bool crea = comprobanteCierre.Importe > 0
                            || (comprobanteCierre.Importe == 0 && cierreDetalleEnt.IdIvaAgrupador == null && comprobanteCierre.Alicuota == 0)
                            || (comprobanteCierre.Importe == 0 && fecVtoAplicDcto != null)
                            || (cierreDetalleEnt.IdIvaAgrupador > 0 && ivaDefecto);

                        if (crea)
                        {
                            ComprobantesDeudoresCierresDataAccess.Create(context, comprobanteCierre, Autenticacion.GuidUsuario);
                        }
                    }

                    // Returning here skips SaveChanges, so none of this run's changes on this
                    // context are saved.
                    if (acumuladoList.Exists(p => !p.Proceso.GetValueOrDefault()))
                    {
                        oResult.AddError("ERROR - No Todos los Cierres de Factura Estan Configurados según los Tipos de IVA Usados");
                        return oResult;
                    }

                    // The voucher total is set to the sum of gross amounts, and the Subtotal is
                    // recomputed from it, whenever they differ.
                    decimal totalConIva = acumuladoList.Sum(p => p.ImporteConIVA);
                    if (totalConIva != ComprobanteDeudor.Total)
                    {
                        ComprobanteDeudor.Total = totalConIva;
                        ComprobanteDeudor.Subtotal = totalConIva - totalIvaDescontado;
                        ComprobantesDeudoresDataAccess.Modify(context, ComprobanteDeudor, Autenticacion.GuidUsuario);
                    }

                    context.SaveChanges();
                }
            }
            return oResult;
        }

        /// <summary>
        /// Computes the share of the discount credit-note amount over the amount of cierres tied to
        /// an IVA type, but any non-zero result is logged with the voucher sequence and replaced by
        /// 0, so the method always returns 0.
        /// </summary>
        private static decimal CoeficienteNCDctoDesdeCierres(ComprobantesDeudorEnt ComprobantesEnt, List<ComprobantesDeudoresCierreEnt> ComprobanteCierreList)
        {
            decimal TotalIvaAgrup = ComprobanteCierreList.Where(a => a.IdIvaAgrupador != null && a.IdIvaAgrupador > 0).Sum(a => a.Importe) ?? 0;
            decimal TotalIvaAgrupImporteNCDcto = ComprobanteCierreList.Where(a => a.IdIvaAgrupador != null && a.IdIvaAgrupador > 0).Sum(a => a.ImporteNCDcto) ?? 0;

            decimal Result = 0;
            if (TotalIvaAgrupImporteNCDcto > 0 && TotalIvaAgrupImporteNCDcto < TotalIvaAgrup)
            {
                // The expression reduces to ImporteNCDcto / Importe: with 1000 and 100 it gives 1
                // - (900 * 100 / 1000) / 100 = 0.1.
                Result = 1 - ((((TotalIvaAgrup - TotalIvaAgrupImporteNCDcto) * 100) / TotalIvaAgrup) / 100);
            }
            if (Result != 0)
            {
                Logger.Write("Problemas en el Coeficiente de NCDcto desde Cierres de Comprobantes - Valor Calculado: " + Result.ToString() + " // Nro de Pedido: " + ComprobantesEnt.Secuencia.ToString());
                Result = 0;
            }
            return Result;
        }

        #endregion

        #region Interfaz

        /// <summary>
        /// Copies a voucher with its detail lines and its cierres under a new Guid, letting the
        /// caller override client, invoice type, concept, payment terms, sign, amount and date
        /// through the clone.
        /// </summary>
        public static ResultEnt DuplicarComprobante(AutenticacionEnt Autenticacion, Guid GuidComprobante, Guid? GuidEntidadCliente = null, Guid? GuidComprobFactTipo = null, Guid? GuidComprobCptoTipo = null, Guid? GuidComprobCondPago = null, bool bReutilizaRemito = false, bool bActualizaImportes = false, int? iSignoOperacion = null, decimal? dImporteAPagar = null, DateTime? dFechaComprob = null)
        {
            ResultEnt oResult = new ResultEnt();

            // The new Guid is created before any database work and returned as data even when the
            // copy fails, so callers must check the errors before using it.
            Guid GuidReturn = Guid.NewGuid();
            try
            {
                using (MarketEntities context = new MarketEntities())
                {
                    // CommandTimeout is in seconds, so commands on this context may run up to 30
                    // minutes.
                    context.Database.CommandTimeout = 1800;

                    Comprobantes_Deudores oEnt = ComprobantesDeudoresDataAccess.Find(context, GuidComprobante);

                    // The clone is not attached yet; it is created below only after its Guid and
                    // remito fields are settled.
                    Comprobantes_Deudores oNewEnt = ComprobantesDeudoresDataAccess.Clone(oEnt, GuidEntidadCliente, GuidComprobFactTipo, GuidComprobCptoTipo, GuidComprobCondPago, bReutilizaRemito, iSignoOperacion, dImporteAPagar, dFechaComprob);
                    oNewEnt.Guid = GuidReturn;

                    if (bReutilizaRemito)
                    {
                        #region Recupera Nro de Remito si es que lo tiene
                        string NroRemito = oEnt.NroRemito;
                        string MensajePedido = oEnt.MensajePedido;
                        // When the voucher has no remito of its own, the remito and message of the
                        // voucher it was generated from are used.
                        if (String.IsNullOrEmpty(NroRemito))
                        {
                            Comprobantes_Deudores_Relacion oRelacion = ComprobantesDeudoresRelacionDataAccess.FindGenerado(GuidComprobante);
                            if (oRelacion != null)
                            {
                                Comprobantes_Deudores oComprobanteRelacion = ComprobantesDeudoresDataAccess.Find(oRelacion.GuidComprobanteOrigen);
                                if (oComprobanteRelacion != null)
                                {
                                    NroRemito = oComprobanteRelacion.NroRemito;
                                    MensajePedido = oComprobanteRelacion.MensajePedido;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty(NroRemito))
                        {
                            oNewEnt.NroRemito = NroRemito;
                            oNewEnt.MensajePedido = "REMITO REUTILIZADO: " + NroRemito;
                        }
                        oNewEnt.MensajePedido = MensajePedido;
                        // A duplicate that reuses a remito starts in the PROVISORIO expedition
                        // state.
                        oNewEnt.IdExpedicionEstado = (int)ComprobantesDeudoresExpedicionEstados.PROVISORIO;
                        #endregion
                    }

                    // The header is created before the details and cierres that point to it
                    // through GuidReturn.
                    ComprobantesDeudoresDataAccess.Create(context, oNewEnt, Autenticacion.GuidUsuario);

                    var list = ComprobantesDeudoresDetallesDataAccess.ListAll(context, GuidComprobante, false);
                    foreach (Comprobantes_Deudores_Detalles item in list)
                    {
                        Comprobantes_Deudores_Detalles oNewEntDetalle = ComprobantesDeudoresDetallesDataAccess.Clone(item, GuidReturn);
                        ComprobantesDeudoresDetallesDataAccess.Create(context, oNewEntDetalle, Autenticacion.GuidUsuario);
                    }

                    // Cierres are copied as stored rather than regenerated, so they keep the
                    // original amounts even if importes were overridden.
                    var comprobdeudlist = ComprobantesDeudoresCierresDataAccess.ListAll(context, GuidComprobante);
                    foreach (Comprobantes_Deudores_Cierres comprobdeud in comprobdeudlist)
                    {
                        Comprobantes_Deudores_Cierres NewComprobDeud = ComprobantesDeudoresCierresDataAccess.Clone(comprobdeud, GuidReturn);
                        ComprobantesDeudoresCierresDataAccess.Create(context, NewComprobDeud, Autenticacion.GuidUsuario);
                    }

                    context.SaveChanges();

                }
            }
            catch (Exception exc)
            {
                // Any failure, including the Find and Clone calls, is returned as an error rather
                // than thrown.
                oResult.AddError(exc);
            }

            oResult.setData(GuidReturn);

            return oResult;
        }

        #region Utilidades

        /// <summary>
        /// Classifies a voucher's total, multiplied by the operation sign, into the TotalesEnt
        /// bucket for its payment group and sets a readable label. Mixed payments are rebuilt from
        /// the voucher's stored values instead of the given total.
        /// </summary>
        public static TotalesEnt GetTotalesPorMedioPago(Guid GuidComprobante, int? IdValorTipoAgrupa, decimal dImporteTotal, int iSignoOperacion)
        {
            TotalesEnt oPagos = new TotalesEnt();

            // A sign of -1 turns the total negative, so returns and credit notes subtract from the
            // buckets.
            dImporteTotal = dImporteTotal * (decimal)iSignoOperacion;

            if(IdValorTipoAgrupa == (int)MedioPagoTipo.EFECTIVO)
            {
                oPagos.TotalEfectivo += dImporteTotal;
                oPagos.MedioPago = "EFECTIVO";
            }
            else if (IdValorTipoAgrupa == (int)MedioPagoTipo.MERCADO_PAGO)
            {
                oPagos.TotalMercadoPago += dImporteTotal;
                oPagos.MedioPago = "MERCADO PAGO";
            }
            else if (IdValorTipoAgrupa == (int)MedioPagoTipo.TARJETA)
            {
                oPagos.TotalTarjetas += dImporteTotal;
                oPagos.MedioPago = "TARJETA";
            }
            else if (IdValorTipoAgrupa == (int)MedioPagoTipo.PEDIDOS_YA)
            {
                oPagos.TotalPedidosYa += dImporteTotal;
                oPagos.MedioPago = "PEDIDOS YA";
            }
            else if (IdValorTipoAgrupa == (int)MedioPagoTipo.CUENTA_DNI)
            {
                oPagos.TotalCuentaDNI += dImporteTotal;
                oPagos.MedioPago = "CUENTA DNI";
            }
            else if (IdValorTipoAgrupa == (int)MedioPagoTipo.VOUCHER)
            {
                oPagos.TotalVoucher += dImporteTotal;
                oPagos.MedioPago = "VOUCHER";
            }
            else if(IdValorTipoAgrupa == (int)MedioPagoTipo.PAGOS_VARIOS)
            {
                // For mixed payments dImporteTotal is ignored; each stored value is signed and
                // added to its own bucket, and the label concatenates one entry per value.
                oPagos.MedioPago = string.Empty;

                var comprobantesValoresList = ComprobantesValoresDataAccess.ListAllComprob(GuidComprobante);

                foreach (var valor in comprobantesValoresList)
                {
                    decimal importe = valor.Importe.GetValueOrDefault() * (decimal)iSignoOperacion;
                    // Values are grouped with ValoresTipoAgrupa, a different enumeration from the
                    // MedioPagoTipo used for the voucher above.
                    if (valor.IdComprobValorTipoAgrupagor == (int)ValoresTipoAgrupa.EFECTIVO)
                    {
                        oPagos.TotalEfectivo += importe;
                        oPagos.MedioPago += "EFECTIVO";
                    }
                    else if (valor.IdComprobValorTipoAgrupagor == (int)ValoresTipoAgrupa.MERCADO_PAGO)
                    {
                        oPagos.TotalMercadoPago += importe;
                        oPagos.MedioPago += "MERCADO PAGO";
                    }
                    else if (valor.IdComprobValorTipoAgrupagor == (int)ValoresTipoAgrupa.TARJETAS)
                    {
                        oPagos.TotalTarjetas += importe;
                        oPagos.MedioPago += "TARJETA";
                    }
                    else if (valor.IdComprobValorTipoAgrupagor == (int)ValoresTipoAgrupa.PEDIDOS_YA)
                    {
                        oPagos.TotalPedidosYa += importe;
                        oPagos.MedioPago += "PEDIDOS YA";
                    }
                    else if (valor.IdComprobValorTipoAgrupagor == (int)ValoresTipoAgrupa.CUENTA_DNI)
                    {
                        oPagos.TotalCuentaDNI += importe;
                        oPagos.MedioPago += "CUENTA DNI";
                    }
                    else if (valor.IdComprobValorTipoAgrupagor == (int)ValoresTipoAgrupa.VOUCHER)
                    {
                        oPagos.TotalVoucher += importe;
                        oPagos.MedioPago += "VOUCHER";
                    }
                    else
                    {
                        oPagos.TotalOtros += importe;
                        oPagos.MedioPago += "OTROS";
                    }
                    // Each label entry ends with the signed amount in the current culture's
                    // currency format, such as the name followed by the formatted amount and a
                    // space.
                    oPagos.MedioPago += string.Format(" {0} ", importe.ToString("c2"));
                }
            }
            else
            {
                // Any group not listed above goes to TotalOtros with the label OTROS, including a
                // null IdValorTipoAgrupa.
                oPagos.TotalOtros += dImporteTotal;
                oPagos.MedioPago = "OTROS";
            }

            return oPagos;
        }

        #endregion

        #endregion
    }
}
