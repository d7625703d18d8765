/*
 * Builds and runs a sales statistics query over debtor receipts and their detail lines, and
 * returns the result as a DataTable. The one static method turns the caller's choices into SQL
 * fragments. Each Guid list becomes an on/off flag plus an IN list. Each grouping key adds a
 * selected column, a GROUP BY term and sometimes a join, and two flags add stock columns or switch
 * to an item-driven listing that also shows items without sales. The fragments fill one of two SQL
 * templates through String.Format, the query runs through DataAccessHelper, and the date column of
 * the rows is reformatted when a date grouping was asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DalraRio.Library;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using DalraRio.ConstValues;
using DalraRio.SqlQueries;
using DalraRio.Logging;


namespace DalraRio.Comprobantes.Logic
{
    /// <summary>
    /// Holds no state; its only method is static and can be called without an instance.
    /// </summary>
    public class EstadisticasVentasManager 
    {
        /// <summary>
        /// Each list must be non-null because Count is read on all of them; an empty list means no
        /// filter on that dimension. Only the keys of pAgrupadores are read, never their values.
        /// </summary>
        public static DataTable ListVentasDataSource(AutenticacionEnt Autenticacion, DateTime fechaDesde, DateTime fechaHasta, Hashtable pAgrupadores, List<Guid> guidSucursalesSelected, List<Guid> guidClientesSelected, List<Guid> guidEmpleadosSelected, List<Guid> guidCategoriasSelected, List<Guid> guidFabricantesSelected, List<Guid> guidItemsSelected, bool bVerStocks, bool bItemsSinVentas)
        {
            // The format comes from a text parameter and writes both bounds as quoted literals
            // compared with C.FechaComprob, so it must produce text SQL Server can compare with a
            // datetime.
            string sFormatoFechaSQLServer = Autenticacion.GetParametroTexto("FormatoFechaSQLServer");
            string sqlFechaDesde = fechaDesde.ToString(sFormatoFechaSQLServer);
            string sqlFechaHasta = fechaHasta.ToString(sFormatoFechaSQLServer);

            // Each pair feeds a clause of the form (flag OR column IN (list)). With an empty list
            // the flag is 1 = 1 and the clause always holds; with a non-empty list it is 1 = 2, so
            // only rows whose Guid is in the list pass. The list text is placed in the query in
            // both cases.
            string sFiltroSucursales = guidSucursalesSelected.Count == 0 ? "1 = 1" : "1 = 2";
            string sqlSucursalesSelected = ConvertionHelper.ConvertGuidsToText(guidSucursalesSelected);
            string sFiltroClientes = guidClientesSelected.Count == 0 ? "1 = 1" : "1 = 2";
            string sqlClientesSelected = ConvertionHelper.ConvertGuidsToText(guidClientesSelected);
            string sFiltroEmpleados = guidEmpleadosSelected.Count == 0 ? "1 = 1" : "1 = 2";
            string sqlEmpleadosSelected = ConvertionHelper.ConvertGuidsToText(guidEmpleadosSelected);
            string sFiltroCategorias = guidCategoriasSelected.Count == 0 ? "1 = 1" : "1 = 2";
            string sqlCategoriasSelected = ConvertionHelper.ConvertGuidsToText(guidCategoriasSelected);
            string sFiltroFabricantes = guidFabricantesSelected.Count == 0 ? "1 = 1" : "1 = 2";
            string sqlFabricantesSelected = ConvertionHelper.ConvertGuidsToText(guidFabricantesSelected);
            string sFiltroItems = guidItemsSelected.Count == 0 ? "1 = 1" : "1 = 2";
            string sqlItemsSelected = ConvertionHelper.ConvertGuidsToText(guidItemsSelected);

            // Used only by the sales template. The category and manufacturer filters sit in the ON
            // clause of the Items join; under a LEFT JOIN a failed ON condition only nulls the
            // item columns and keeps the sale, so INNER is needed for those filters to drop rows.
            string sInnerJoinItems = (guidCategoriasSelected.Count > 0 || guidFabricantesSelected.Count > 0) ? "INNER" : "LEFT";

            // Only the presence of each key matters; when both Fecha and MesAnio are present,
            // Fecha is used.
            bool agrupFecha = pAgrupadores.ContainsKey("Fecha");
            bool agrupMesAnio = pAgrupadores.ContainsKey("MesAnio");
            bool agrupSucursal = pAgrupadores.ContainsKey("Sucursal");
            bool agrupCliente = pAgrupadores.ContainsKey("Cliente");
            bool agrupEmpleado = pAgrupadores.ContainsKey("Empleado");
            bool agrupCategoria = pAgrupadores.ContainsKey("Categoria");
            bool agrupItem = pAgrupadores.ContainsKey("Producto");
            bool agrupComprob = pAgrupadores.ContainsKey("Comprobante");

            // The literal '' marks a column that is not grouped: it is selected as an empty
            // constant, and later comparisons with campFecha tell whether date grouping is on.
            string campFecha = "''";
            // SQL Server style 112 writes yyyymmdd; cutting it to char(8) keeps the day and to
            // char(6) keeps only year and month, so rows group per day or per month.
            string sqlFecha = (agrupFecha ? "CONVERT(char(8), C.FechaComprob, 112)" : (agrupMesAnio ? "CONVERT(char(6), C.FechaComprob, 112)" : campFecha));

            string campSucursal = campFecha;
            string campCliente = campFecha;
            string campEmpleado = campFecha;
            string campCategoria = campFecha;
            string campAgrupador = campFecha;
            string campFabricante = campFecha;
            string campItem = campFecha;
            string campTipoComprobante = campFecha;
            string campNroComprobante = campFecha;

            string sqlStockActual = campFecha;
            string sqlStockValorizado = campFecha;

            // groupByCampos2 collects the GROUP BY expressions in the order of the checks below,
            // while groupByCampos1 collects the matching output column names. sqlFromCampos
            // gathers the extra joins, then the GROUP BY, and fills placeholder {13}.
            string groupByCampos1 = "";
            string groupByCampos2 = "";
            string sqlFromCampos              = "";

            if (sqlFecha != campFecha) 
            { 
                groupByCampos1 = "FechaAnioMes"; 
                groupByCampos2 = sqlFecha; 
            }
            if (agrupSucursal) 
            {
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "Sucursal";
                campSucursal = "SU.Nombre";
                if (groupByCampos2.Length > 0) groupByCampos2 += ", ";
                groupByCampos2 += campSucursal;
                sqlFromCampos += "\r\n                LEFT JOIN Sucursales SU ON SU.Guid = C.GuidSucursal";
            }
            if (agrupCliente) 
            {
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "Cliente";
                campCliente = "CL.Apellido";
                if (groupByCampos2.Length > 0) groupByCampos2 += ", ";
                groupByCampos2 += campCliente;
                sqlFromCampos += "\r\n                LEFT JOIN Entidades_Clientes CL ON CL.Guid = C.GuidEntidadCliente";
            }
            if (agrupEmpleado) 
            {
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "Empleado";
                campEmpleado = "E.Nombres";
                if (groupByCampos2.Length > 0) groupByCampos2 += ", ";
                groupByCampos2 += campEmpleado;
                sqlFromCampos += "\r\n                LEFT JOIN Entidades_Empleados E ON E.Guid = C.GuidEmpleado";
            }
            // No join is added here because both templates always LEFT JOIN Items_Categorias as
            // CA.
            if (agrupCategoria) 
            {
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "Categoria"; 
                campCategoria = "CA.Descripcion";
                if (groupByCampos2.Length > 0) groupByCampos2 += ", ";
                groupByCampos2 += campCategoria; 
            }
            if (agrupItem) 
            {
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "Agrupador, Fabricante, Producto";
                campAgrupador = "A.Descripcion";
                campFabricante = "F.Descripcion";
                // In the no-sales listing an unsold item has no detail row, so D.Descripcion would
                // be null there; the item's own description is used instead.
                campItem = bItemsSinVentas ? "I.Descripcion" : "D.Descripcion";
                if (groupByCampos2.Length > 0) groupByCampos2 += ", ";
                groupByCampos2 += campItem;
                groupByCampos2 += ", " + campAgrupador;
                groupByCampos2 += ", " + campFabricante;
            }
            if (agrupComprob) 
            { 
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "TipoComprobante, NroComprobante";
                campTipoComprobante = "TC.DescBreveTipoComp";
                campNroComprobante = "C.NroComprobante";
                if (groupByCampos2.Length > 0) groupByCampos2 += ", ";
                groupByCampos2 += campTipoComprobante;
                groupByCampos2 += ", " + campNroComprobante;
                // This INNER JOIN needs a header row, so rows without one, such as unsold items in
                // the no-sales listing, do not reach the result when grouping by receipt.
                sqlFromCampos += "\r\n                INNER JOIN Comprobantes_Tipos TC ON TC.Guid = C.GuidComprobanteTipo";
            }
            if (bVerStocks) 
            { 
                if (groupByCampos1.Length > 0) groupByCampos1 += ", ";
                groupByCampos1 += "StockActual, StockValorizado";
                // The subquery already sums stock per item, so MAX only carries that single value
                // into the grouped row. The valued stock is the highest CostoPartida times the
                // summed stock, e.g. cost 12.5 and stock 8 give 100.
                sqlStockActual = "MAX(S.StockActual)";
                sqlStockValorizado = "MAX(S.CostoPartida) * MAX(S.StockActual)";
                // The subquery joins on the item, so in the no-sales listing unsold items show
                // their stock too.
                sqlFromCampos += "\r\n\t\t\t\tLEFT JOIN (SELECT GuidItem, MAX(CostoPartida) AS CostoPartida, SUM(StockActual) AS StockActual \r\n                           FROM Items_Stocks (NoLock) \r\n                           WHERE Activo = 1 \r\n                           GROUP BY GuidItem) S ON S.GuidItem = I.Guid"; 
            }

            // The GROUP BY must follow every join, so it is appended last. With no grouping key it
            // is left out and the aggregates fold the whole range into one row, even when stock
            // columns are requested.
            if (groupByCampos2.Length > 0)
            {
                sqlFromCampos += " GROUP BY " + groupByCampos2;
            }

            // With bItemsSinVentas the query starts from the active, selected Items and LEFT JOINs
            // the details of the headers in range, so items with no sales in range still appear
            // with null sums.
            // Otherwise it starts from the headers and only items with sales appear.
            string sqlAllVentasClientes = bItemsSinVentas ? "\r\n\t            SELECT {14} AS FechaAnioMes,\r\n\t\t               {26} AS Sucursal,\r\n\t\t               {15} AS Cliente,\r\n\t\t               {16} AS Empleado,\r\n\t\t               {17} AS Categoria,\r\n\t\t               {27} AS Agrupador,\r\n\t\t               {18} AS Fabricante,\r\n\t\t               {19} AS Producto,\r\n\t\t               {20} AS TipoComprobante,\r\n\t\t               {21} AS NroComprobante,\r\n                       ' ' AS Separador,\r\n                       {22} AS StockActual,\r\n                       {23} AS StockValorizado,\r\n\t\t               SUM(D.Cantidad * C.SignoOperacion) AS CantVendida,\r\n\t\t               MIN(D.Precio) AS MinPrecio,\r\n\t\t               MAX(D.Precio) AS MaxPrecio,\r\n                       AVG(D.Precio) AS PrecioPromedio,\r\n                       SUM(D.Cantidad * D.Costo * C.SignoOperacion) AS CostoTotal,\r\n                       SUM(D.Cantidad * D.Precio * C.SignoOperacion) AS TotalVendido,\r\n\t                   CASE WHEN SUM(D.Precio * D.Cantidad) > 0 THEN (1 - (SUM(D.Costo * D.Cantidad) / SUM(D.Precio * D.Cantidad))) ELSE 0 END AS RentaPromedio\r\n                FROM (SELECT * FROM Items (NoLock) WHERE\r\n                    Activo = 1 AND\r\n                    ({6} OR Guid IN ({7})) AND\r\n                    ({8} OR GuidCategoria IN ({9})) AND \r\n                    ({10} OR GuidFabricante IN ({11}))) I\r\n\t            LEFT JOIN (Comprobantes_Deudores_Detalles D (NoLock)\r\n                INNER JOIN Comprobantes_Deudores C (NoLock) ON \r\n\t\t            C.Activo = 1 AND\r\n\t\t\t\t\t--C.IdEstado = 2 AND -- FACTURADO\r\n                    C.FechaComprob >= '{0}' AND \r\n                    C.FechaComprob <= '{1}' AND\r\n\t\t            C.Guid = GuidComprobante AND \r\n\t\t            ({2} OR C.GuidEntidadCliente IN ({3})) AND\r\n\t\t            ({4} OR C.GuidEmpleado IN ({5})) AND\r\n                    ({24} OR C.GuidSucursal IN ({25}))) ON\r\n                    I.Guid = D.GuidItem AND D.Cantidad > 0\r\n\t            LEFT JOIN Items_Categorias CA (NoLock) ON\r\n\t\t            CA.Guid = I.GuidCategoria\r\n\t            LEFT JOIN Items_Fabricantes F ON\r\n\t\t            F.Guid = I.GuidFabricante\r\n\t            LEFT JOIN Items_Agrupadores A ON\r\n\t\t            A.Guid = I.GuidAgrupador\r\n                {13}" : "\r\n\t            SELECT {14} AS FechaAnioMes,\r\n\t\t               {26} AS Sucursal,\r\n\t\t               {15} AS Cliente,\r\n\t\t               {16} AS Empleado,\r\n\t\t               {17} AS Categoria,\r\n\t\t               {27} AS Agrupador,\r\n\t\t               {18} AS Fabricante,\r\n\t\t               {19} AS Producto,\r\n\t\t               {20} AS TipoComprobante,\r\n\t\t               {21} AS NroComprobante,\r\n                       ' ' AS Separador,\r\n                       {22} AS StockActual,\r\n                       {23} AS StockValorizado,\r\n\t\t               SUM(D.Cantidad * C.SignoOperacion) AS CantVendida,\r\n\t\t               MIN(D.Precio) AS MinPrecio,\r\n\t\t               MAX(D.Precio) AS MaxPrecio,\r\n                       AVG(D.Precio) AS PrecioPromedio,\r\n                       SUM(D.Cantidad * D.Costo * C.SignoOperacion) AS CostoTotal,\r\n                       SUM(D.Cantidad * D.Precio * C.SignoOperacion) AS TotalVendido,\r\n\t                   CASE WHEN SUM(D.Precio * D.Cantidad) > 0 THEN (1 - (SUM(D.Costo * D.Cantidad) / SUM(D.Precio * D.Cantidad))) ELSE 0 END AS RentaPromedio\r\n                FROM Comprobantes_Deudores C (NoLock)\r\n\t            INNER JOIN Comprobantes_Deudores_Detalles D (NoLock) ON \r\n\t\t            C.Activo = 1 AND\r\n\t\t\t\t\t--C.IdEstado = 2 AND -- FACTURADO\r\n                    C.FechaComprob >= '{0}' AND \r\n                    C.FechaComprob <= '{1}' AND\r\n                    D.Cantidad > 0 AND\r\n\t\t            C.Guid = GuidComprobante AND \r\n\t\t            ({2} OR C.GuidEntidadCliente IN ({3})) AND\r\n\t\t            ({4} OR C.GuidEmpleado IN ({5})) AND\r\n                    ({6} OR D.GuidItem IN ({7})) AND\r\n                    ({24} OR C.GuidSucursal IN ({25})) \r\n                {12} JOIN Items I (NoLock) ON\r\n                    I.Guid = D.GuidItem AND \r\n                    ({8} OR I.GuidCategoria IN ({9})) AND \r\n                    ({10} OR I.GuidFabricante IN ({11}))\r\n\t            LEFT JOIN Items_Categorias CA (NoLock) ON\r\n\t\t            CA.Guid = I.GuidCategoria\r\n\t            LEFT JOIN Items_Fabricantes F ON\r\n\t\t            F.Guid = I.GuidFabricante\r\n\t            LEFT JOIN Items_Agrupadores A ON\r\n\t\t            A.Guid = I.GuidAgrupador\r\n                {13}";

            // Placeholders map by position: {0} and {1} are the date bounds, {2} to {11} with {24}
            // and {25} the filter flags and lists, {12} the join kind, {13} the extra joins plus
            // GROUP BY, and {14} to {23} with {26} and {27} the selected columns. Quantity, cost
            // and total are multiplied by C.SignoOperacion, but the price MIN, MAX, AVG and
            // RentaPromedio are not. RentaPromedio is 1 minus cost over price sums, e.g. price 200
            // and cost 150 give 0.25, and 0 when the price sum is not positive.
            string sql = String.Format(sqlAllVentasClientes, sqlFechaDesde, sqlFechaHasta, sFiltroClientes, sqlClientesSelected, sFiltroEmpleados, sqlEmpleadosSelected, sFiltroItems, sqlItemsSelected, sFiltroCategorias, sqlCategoriasSelected, sFiltroFabricantes, sqlFabricantesSelected, sInnerJoinItems, sqlFromCampos, sqlFecha, campCliente, campEmpleado, campCategoria, campFabricante, campItem, campTipoComprobante, campNroComprobante, sqlStockActual, sqlStockValorizado, sFiltroSucursales, sqlSucursalesSelected, campSucursal, campAgrupador);
            
            DataSet myDs = DataAccessHelper.ExecuteCommandDataSet(sql);
            // The query yields one result set, read as the first table.
            DataTable myTable = myDs.Tables[0];

            // Rows are changed in place only when a date grouping built FechaAnioMes; otherwise
            // that column holds the empty constant and a null CantVendida stays null.
            if (sqlFecha != campFecha)
            {

                foreach (DataRow rAnioMes in myTable.Rows)
                {
                    if (!rAnioMes.IsNull("FechaAnioMes"))
                    {
                        // The raw value is the yyyymmdd or yyyymm text from the CONVERT above,
                        // passed to the converter that matches the chosen grouping.
                        rAnioMes["FechaAnioMes"] = (agrupFecha ? ConvertMethods.ConvertFecha(rAnioMes["FechaAnioMes"].ToString()) : ConvertMethods.ConvertAnioMes(rAnioMes["FechaAnioMes"].ToString()));
                    }
                    else
                    {
                        // A null date comes from a row with no header, as for unsold items in the
                        // no-sales listing; those rows get the start of the range at the same
                        // granularity.
                        rAnioMes["FechaAnioMes"] = (agrupFecha ? fechaDesde.ToString("yyyy-MM-dd") : fechaDesde.ToString("yyyy-MM"));
                    }

                    // Only the quantity of such rows is set to 0; cost, total and the price
                    // columns keep their nulls.
                    if (rAnioMes.IsNull("CantVendida")) rAnioMes["CantVendida"] = 0;
                }

            }

            // Ungrouped columns hold the empty constant in every row, and the columns keep the
            // order of the SELECT.
            return myTable;
        }
    }
}
