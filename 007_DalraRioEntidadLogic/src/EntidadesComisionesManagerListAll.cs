/*
 * Builds one LINQ to Entities query on the caller's MarketEntities context and runs it with
 * ToList. The query filters commissions by state, creation date and, optionally, employee, then
 * joins each to its sale line, voucher, category and employee. It sorts the rows by creation time
 * and projects each one into an EntidadesComisionEnt.
 */
using DalraRio.Market.Entities.Entidades;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Entidad.Logic
{
    public partial class EntidadesComisionesManager
    {
        /// <summary>
        /// Active commissions created between the two dates, both ends inclusive, oldest first;
        /// Guid.Empty as employee lists every employee. Each row carries its sale line, voucher,
        /// category and employee; MedioPago is left for the caller.
        /// </summary>
        public static List<EntidadesComisionEnt> ListAll(MarketEntities db, DateTime fechaDesde, DateTime fechaHasta, Guid guidEmpleado)
        {
            // The joins are inner joins, so a commission whose sale line, voucher, category or
            // employee row is missing is dropped. The bounds are compared with their time part, so
            // a fechaHasta at midnight leaves out rows created later that day.
            return (from c in db.Entidades_Empleados_Comisiones
                    where c.Activo && c.FechaAlta >= fechaDesde && c.FechaAlta <= fechaHasta
                        && (guidEmpleado == Guid.Empty || c.GuidEmpleado == guidEmpleado)
                    join d in db.Comprobantes_Deudores_Detalles on c.GuidComprobDetalle equals d.Guid
                    join v in db.Comprobantes_Deudores on d.GuidComprobante equals v.Guid
                    join i in db.Items_Categorias on c.GuidCategoria equals i.Guid
                    join e in db.Entidades_Empleados on c.GuidEmpleado equals e.Guid
                    orderby c.FechaAlta
                    select new EntidadesComisionEnt()
                    {
                        // Voucher fields repeat on every row. A voucher with three commissioned
                        // lines gives three rows with the same TotalComprobante, so summing that
                        // field over the rows counts the voucher three times.
                        FechaAlta = c.FechaAlta,
                        Apellido = e.Apellido,
                        Nombres = e.Nombres,
                        Categoria = i.Descripcion,
                        Descripcion = d.Descripcion,
                        Cantidad = d.Cantidad,
                        Precio = d.Precio,
                        PorcComision = c.PorcComision,
                        Importe = c.Importe,
                        Secuencia = v.Secuencia,
                        NroComprobante = v.NroComprobante,
                        IdValorTipoAgrupa = v.IdValorTipoAgrupa,
                        GuidComprobante = v.Guid,
                        TotalComprobante = v.Total,
                        SignoOperacion = v.SignoOperacion
                    }).ToList();
        }
    }
}
