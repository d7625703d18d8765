/*
 * Puts the abstract printer operations onto one HasarManager created with the instance, and turns
 * any exception into a failed ResultEnt instead of letting it escape. ImprimirTicket drives the
 * device in a fixed order: it opens a receipt, prints the items, then the payments, and then
 * closes, returning what the close produced as the result's data.
 */
using DalraRio.Hasar;
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;

namespace DalraRio.Impresor
{
    public class ImpresorHasarManager : ImpresorManager
    {
        private HasarManager hasarManager = new HasarManager();

        public override ResultEnt Conectar(string ipAddress, int port, int tiempoEspera, int tiempoEsperaLecturaEscritura, string archivoRegistro)
        {
            try
            {
                hasarManager.Conectar(ipAddress, port, tiempoEspera, tiempoEsperaLecturaEscritura, archivoRegistro);

                return new ResultEnt();
            }
            catch (Exception ex)
            {
                return new ResultEnt(ex);
            }
        }

        public override ResultEnt CerrarJornadaFiscal()
        {
            try
            {
                hasarManager.CerrarJornadaFiscal();

                return new ResultEnt();
            }
            catch (Exception ex)
            {
                return new ResultEnt(ex);
            }
        }

        public override ResultEnt CerrarJornadaParcial()
        {
            try
            {
                hasarManager.CerrarJornadaParcial();

                return new ResultEnt();
            }
            catch (Exception ex)
            {
                return new ResultEnt(ex);
            }
        }

        public override ResultEnt ImprimirTicket(ComprobantesDeudorEnt Comprobante, List<ComprobantesValorEnt> ValoresList)
        {
            try
            {
                ResultEnt result = new ResultEnt();

                // The receipt is opened with the voucher's letter before any item or payment is
                // sent.
                hasarManager.Abrir(Comprobante.Letra);

                foreach (var detalle in Comprobante.Detalles)
                {
                    // Details with zero or negative quantity are skipped and never reach the
                    // device.
                    if (detalle.Cantidad > 0)
                    {
                        // A missing price is printed as 0.01 and a missing VAT percentage as 0;
                        // for example, a detail with Cantidad 2 and no Precio prints two units at
                        // 0.01 each.
                        hasarManager.ImprimirItem(detalle.Descripcion, detalle.Cantidad,
                            detalle.Precio ?? 0.01M, detalle.PorcentajeIVA ?? 0);
                    }
                }

                foreach (var comprobValor in ValoresList)
                {
                    // A null Importe compares as false here, so null and non-positive amounts are
                    // skipped and Value is only read on a positive amount.
                    if (comprobValor.Importe > 0)
                    {
                        hasarManager.ImprimirPago(comprobValor.ComprobValorTipo, comprobValor.Importe.Value);
                    }
                }

                var result1 = hasarManager.Cerrar();
                result.setData(result1);

                return result;
            }
            catch (Exception ex)
            {
                return new ResultEnt(ex);
            }
        }
    }
}
