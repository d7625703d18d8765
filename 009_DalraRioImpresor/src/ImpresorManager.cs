/*
 * Declares the printer operations callers rely on, each of which reports success or failure
 * through a returned ResultEnt.
 */
using DalraRio.Hasar;
using DalraRio.Market.Entities;
using System.Collections.Generic;

namespace DalraRio.Impresor
{
    public abstract class ImpresorManager
    {
        public abstract ResultEnt Conectar(
            string ipAddress,
            int port,
            int tiempoEspera,
            int tiempoEsperaLecturaEscritura,
            string archivoRegistro);

        public abstract ResultEnt CerrarJornadaFiscal();

        public abstract ResultEnt CerrarJornadaParcial();

        /// <summary>
        /// The voucher's details become printed items, and the list supplies the payments.
        /// </summary>
        public abstract ResultEnt ImprimirTicket(
            ComprobantesDeudorEnt ComprobanteDeudor,
            List<ComprobantesValorEnt> ValoresList);
    }
}
