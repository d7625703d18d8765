/*
 * Builds the export invoice request object for the web service proxy from one of two input shapes.
 * The first GetRequestFEx overload copies a prepared Request field by field, casting amounts to
 * double and the point of sale to short, and copies every associated voucher and item. The second
 * builds a request from a stored voucher entity, parsing its text fields into numbers and filling
 * most of the export-specific fields with fixed values, one associated voucher at most and a
 * single summary item. Both return null when given a null voucher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.ARCA.Entities;
using DalraRio.AFIP.FE.WsFEx;

namespace DalraRio.AFIP.FE
{
    public class ConvertionManagerFEx
    {

        /// <summary>
        /// Copies a request that already carries the export fields; Comprobante.ClsFexRequest must
        /// be set, since it is read without a check.
        /// </summary>
        public ClsFEXRequest GetRequestFEx(Request Comprobante)
        {
            ClsFEXRequest objRequest = null;

            if (Comprobante != null)
            {
                objRequest = new ClsFEXRequest();

                objRequest.Cbte_nro = Comprobante.ClsFexRequest.CbteNro;
                objRequest.Tipo_cbte = Comprobante.ClsFexRequest.CbteTipo;
                objRequest.Cliente = Comprobante.ClsFexRequest.Cliente;
                objRequest.Cuit_pais_cliente = Comprobante.ClsFexRequest.CuitPaisCliente;
                objRequest.Domicilio_cliente = Comprobante.ClsFexRequest.DomicilioCliente;
                objRequest.Dst_cmp = Comprobante.ClsFexRequest.DstCmp;
                objRequest.Fecha_cbte = Comprobante.ClsFexRequest.FechaCbte;
                objRequest.Forma_pago = Comprobante.ClsFexRequest.FormaPago;
                objRequest.Id = Comprobante.ClsFexRequest.Id;
                objRequest.Idioma_cbte = Comprobante.ClsFexRequest.IdiomaCbte;
                objRequest.Id_impositivo = Comprobante.ClsFexRequest.IdImpositivo;
                // The proxy stores amounts and the exchange rate as double, so each value is cast
                // on the way in.
                objRequest.Imp_total = (double)Comprobante.ClsFexRequest.ImpTotal;
                objRequest.Incoterms = Comprobante.ClsFexRequest.Incoterms;
                objRequest.Moneda_ctz = (double)Comprobante.ClsFexRequest.MonedaCtz;
                objRequest.Moneda_Id = Comprobante.ClsFexRequest.MonedaId;
                objRequest.Obs = Comprobante.ClsFexRequest.Obs;
                objRequest.Obs_comerciales = Comprobante.ClsFexRequest.ObsComerciales;
                objRequest.Punto_vta = (short)Comprobante.ClsFexRequest.PuntoVta;
                objRequest.Tipo_expo = Comprobante.ClsFexRequest.TipoExpo;
                objRequest.Permiso_existente = Comprobante.ClsFexRequest.PermisoExistente;

                if (Comprobante.ClsFexRequest.CmpsAsoc != null)
                {
                    foreach (var item in Comprobante.ClsFexRequest.CmpsAsoc.CmpAsoc)
                    {
                        var item_cmp_asoc = new Cmp_asoc();
                        item_cmp_asoc.Cbte_nro = item.CbteNro;
                        item_cmp_asoc.Cbte_punto_vta = (short)item.CbtePuntoVta;
                        item_cmp_asoc.CBte_tipo = item.CbteTipo;

                        // The array is rebuilt on each pass: the current array becomes a list, the
                        // new entry is added and the list goes back to an array. With three
                        // associated vouchers the array grows to lengths 1, 2 and 3.
                        var listCmpAsoc = objRequest.Cmps_asoc == null ? new List<Cmp_asoc>() : objRequest.Cmps_asoc.ToList();
                        listCmpAsoc.Add(item_cmp_asoc);
                        objRequest.Cmps_asoc = listCmpAsoc.ToArray();
                    }
                }

                if (Comprobante.ClsFexRequest.Items != null)
                {
                    int itemIndex = 0;
                    foreach (var item in Comprobante.ClsFexRequest.Items.Item)
                    {
                        var itemDetle = new WsFEx.Item();
                        itemDetle.Pro_codigo = item.ProCodigo;
                        itemDetle.Pro_ds = item.ProDs;
                        itemDetle.Pro_precio_uni = (double)item.ProPrecioUni;
                        itemDetle.Pro_qty = (double)item.ProQty;
                        itemDetle.Pro_total_item = (double)item.ProTotalItem;
                        itemDetle.Pro_umed = item.ProUmed;

                        // The array is sized once, on the first item, to the total item count, and
                        // itemIndex fills it in order; three items give an array of length 3
                        // filled at positions 0, 1 and 2. An empty item list leaves Items null.
                        if (objRequest.Items == null)
                        {
                            objRequest.Items = new WsFEx.Item[Comprobante.ClsFexRequest.Items.Item.Count()];
                        }
                        objRequest.Items[itemIndex++] = itemDetle;
                    }
                }
            }

            return objRequest;
        }

        /// <summary>
        /// Builds a service export request from a stored voucher and the issuer CUIT, parsing text
        /// fields into numbers first.
        /// </summary>
        public ClsFEXRequest GetRequestFEx(ComprobanteEnt Comprobante, string Cuit)
        {
            ClsFEXRequest objRequest = null;

            if (Comprobante != null)
            {
                Int16 Tipo_cbte, Punto_vta;
                // Each TryParse leaves 0 when the text is not a valid number, so a non-numeric
                // DescFiscal sends voucher type 0 instead of failing here.
                Int16.TryParse(Comprobante.DescFiscal, out Tipo_cbte);
                Int16.TryParse(Comprobante.PuntoVenta, out Punto_vta);
                Int64 nroCbte = Comprobante.CbteNro;
                Int64 nroImpos;
                Int64.TryParse(Comprobante.NroImpos, out nroImpos);
                Int64 nroCuit;
                Int64.TryParse(Cuit, out nroCuit);
                // FechaComprob must have a value, since Value throws on an empty nullable; the
                // date is written as four-digit year, month and day with no separators.
                String FechaCbteStr = Comprobante.FechaComprob.Value.ToString("yyyyMMdd");

                objRequest = new ClsFEXRequest();

                objRequest.Id = Comprobante.Secuencia;
                objRequest.Tipo_cbte = Tipo_cbte;
                objRequest.Punto_vta = Punto_vta;
                objRequest.Cbte_nro = nroCbte;
                objRequest.Tipo_expo = 4; //Servicios
                objRequest.Cliente = Comprobante.Cliente;
                objRequest.Cuit_pais_cliente = nroImpos;
                objRequest.Id_impositivo = null;
                objRequest.Domicilio_cliente = Comprobante.DomicilioCliente;
                objRequest.Fecha_cbte = FechaCbteStr;
                objRequest.Idioma_cbte = 1; //Español
                objRequest.Moneda_Id = "PES"; //Pesos
                objRequest.Moneda_ctz = 1;
                // A missing total becomes 0 through GetValueOrDefault.
                objRequest.Imp_total = (double)Comprobante.Total.GetValueOrDefault();
                objRequest.Dst_cmp = 200; //Argentina 
                objRequest.Obs = null;
                objRequest.Incoterms = null;
                objRequest.Forma_pago = null;
                objRequest.Obs_comerciales = null;
                objRequest.Permiso_existente = "";

                //*********** Se verifica si tiene comprobante asociado (N/C N/D) o se comporta como null.
                if (Comprobante.ComprobAsociados.Count > 0)
                {
                    // Punto_vta is reused for the associated voucher; the header already holds its
                    // own copy of the earlier value, so overwriting the local does not change it.
                    // Only the first associated voucher is sent, even when the list holds more.
                    Int16.TryParse(Comprobante.ComprobAsociados[0].PuntoVenta, out Punto_vta);
                    Cmp_asoc objCmpAsoc = new Cmp_asoc()
                    {
                        CBte_tipo = (Int16)Comprobante.ComprobAsociados[0].CbteTipo,
                        Cbte_nro = Comprobante.ComprobAsociados[0].CbteNro,
                        Cbte_punto_vta = Punto_vta
                    };
                    objRequest.Cmps_asoc = new Cmp_asoc[1];
                    objRequest.Cmps_asoc[0] = objCmpAsoc;
                }

                // A single placeholder item carries the whole amount: quantity 1 and unit price
                // equal to Imp_total, so the item total always equals the request total, for
                // example 1500 times 1 gives 1500.
                WsFEx.Item objItem = new WsFEx.Item()
                {
                    Pro_codigo = "COD",
                    Pro_ds = "DESC",
                    Pro_precio_uni = objRequest.Imp_total,
                    Pro_qty = 1,
                    Pro_total_item = objRequest.Imp_total,
                    Pro_umed = 7

                };
                // Items always has exactly one entry in this overload, replacing any per-line
                // detail the voucher may have.
                objRequest.Items = new WsFEx.Item[1];
                objRequest.Items[0] = objItem;
            }
            return objRequest;
        }
    }
}
