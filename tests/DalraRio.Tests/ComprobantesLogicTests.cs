/*
 * Integration tests for the voucher, cash register, commission and statistics managers, run
 * against one shared MarketDatabase fixture. Each test seeds rows through a MarketEntities context
 * and saves them, then calls a manager method. It then reads the outcome back in a new context, so
 * the assertions see what was committed. Rows are keyed by fresh Guids, and the static Auth
 * supplies the company, branch and user for every call. The helpers Comprobante and Cierres build
 * a voucher with a prior close line and read back its active close lines as comparable tuples.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DalraRio.Comprobantes.Logic;
using DalraRio.ConstValues;
using DalraRio.Market.Entities;
using DalraRio.Market.Entities.Common;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// In xUnit, tests in the same named collection never run in parallel; IClassFixture gives this
    /// class a single MarketDatabase instance.
    /// </summary>
    [Collection("Database")]
    public class ComprobantesLogicTests : IClassFixture<MarketDatabase>
    {
        static readonly Guid Empresa = Guid.NewGuid(), Sucursal = Guid.NewGuid(), Usuario = Guid.NewGuid();
        /// <summary>
        /// Queries filter by this company and branch, so seeded rows must use the same Guids to be
        /// found.
        /// </summary>
        static readonly AutenticacionEnt Auth = new AutenticacionEnt { Empresa = new EmpresaEnt { Guid = Empresa }, GuidSucursal = Sucursal, Usuario = new UsuarioEnt { Guid = Usuario } };

        [Fact]
        public void CajasIngresosEgresos_SaldoAnulacionesYListado()
        {
            Guid caja1 = Guid.NewGuid(), caja2 = Guid.NewGuid(), concepto = Guid.NewGuid(), retiro = Guid.NewGuid(), cliente = Guid.NewGuid(), empleado = Guid.NewGuid(), comprob = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                // The three fixed movement types from GuidValues are seeded alongside a custom
                // "Retiro" type, which the listing is expected to name by its description.
                foreach (var (guid, descripcion) in new[] { (GuidValues.GuidCajaIngreso, "Ingreso"), (GuidValues.GuidCajaArqueo, "Arqueo"), (GuidValues.GuidCajaAnulacion, "Anulación"), (retiro, "Retiro") })
                    db.Cajas_Ingresos_Egresos_Tipos.Add(new Cajas_Ingresos_Egresos_Tipos { Guid = guid, Descripcion = descripcion, Activo = true });
                db.Cajas_Ingresos_Egresos_Conceptos.Add(new Cajas_Ingresos_Egresos_Conceptos { Guid = concepto, GuidEmpresa = Empresa, Descripcion = "Varios", Activo = true });
                db.Seguridad_Usuarios.Add(new Seguridad_Usuarios { Guid = Usuario, Nombre = "Ana", Activo = true });
                db.Entidades_Clientes.Add(new Entidades_Clientes { Guid = cliente, GuidEmpresa = Empresa, Apellido = "Paz", Nombres = "Luis", Activo = true });
                db.Entidades_Empleados.Add(new Entidades_Empleados { Guid = empleado, GuidEmpresa = Empresa, Apellido = "Sosa", Nombres = "Beto", Activo = true });
                db.Cajas.Add(new Cajas { Guid = caja1, Nombre = "Caja 1", GuidSucursal = Sucursal, Activo = true });
                db.Cajas.Add(new Cajas { Guid = caja2, Nombre = "Caja 2", GuidSucursal = Sucursal, Activo = true });
                db.SaveChanges();
            }

            // DateTime.Today is midnight, so every movement created below falls after this lower
            // bound.
            DateTime desde = DateTime.Today;
            CajasIngresosEgresosManager.Create(Auth, caja2, retiro, concepto, 1, -10, "otra caja");
            // Taken after the second register's movement and before any of the first register's,
            // so listing up to this instant should return only that one row.
            DateTime corte = DateTime.Now;
            // A zero amount is expected to leave no row in the listing, which has no "cero" entry.
            CajasIngresosEgresosManager.Create(Auth, caja1, GuidValues.GuidCajaIngreso, concepto, 1, 0, "cero");
            CajasIngresosEgresosManager.Create(Auth, caja1, GuidValues.GuidCajaIngreso, concepto, 1, -100, "apertura", GuidCliente: cliente);
            CajasIngresosEgresosManager.Create(Auth, caja1, GuidValues.GuidCajaArqueo, concepto, 2, -30, "faltante");
            CajasIngresosEgresosManager.Create(Auth, caja1, GuidValues.GuidCajaArqueo, concepto, 3, 20, "sobrante");
            // Linked to comprob, so AnularComprobante(Auth, comprob) below is expected to add a
            // reversing "Anulación" row for it.
            CajasIngresosEgresosManager.Create(Auth, caja1, retiro, concepto, 4, 50, "retiro", GuidEmpleado: empleado, GuidComprobante: comprob);
            CajasIngresosEgresosManager.AnularComprobante(Auth, comprob);
            // An unknown voucher Guid is expected to do nothing: no exception and no extra row.
            CajasIngresosEgresosManager.AnularComprobante(Auth, Guid.NewGuid());
            using (var db = new MarketEntities())
                CajasIngresosEgresosManager.Anular(Auth, db.Cajas_Ingresos_Egresos.Single(c => c.Observaciones == "sobrante"));

            using (var db = new MarketEntities())
            {
                var sucursales = new List<Guid> { Sucursal };
                // The range ends one hour ahead so movements stamped up to now are included; rows
                // are ordered by Secuencia to get the running balance order.
                var movimientos = CajasIngresosEgresosManager.ListAll(db, Empresa, sucursales, desde, DateTime.Now.AddHours(1), caja1).OrderBy(c => c.Secuencia);
                // Running balance: 100, minus 30 gives 70, plus 20 gives 90, minus 50 gives 40,
                // the retiro reversal adds 50 back for 90, and the sobrante reversal takes 20 for
                // 70. A client replaces the observations with "Apellido Nombres", an employee is
                // appended after "; ", reversals prefix "Anulación ", and reversed rows stay
                // listed.
                Assert.Equal(new[] {
                    ("Ingreso", 100m, 0m, 100m, "Paz Luis"), ("Arqueo", 0m, 30m, 70m, "faltante"), ("Arqueo", 20m, 0m, 90m, "sobrante"),
                    ("Retiro", 0m, 50m, 40m, "retiro; Sosa Beto"), ("Anulación", 50m, 0m, 90m, "Anulación retiro; Sosa Beto"), ("Anulación", 0m, 20m, 70m, "Anulación sobrante") },
                    movimientos.Select(c => (c.Tipo, c.Ingreso, c.Egreso, c.SaldoEfectivo, c.Observaciones)));
                Assert.All(movimientos, c => Assert.Equal(("Varios", "Ana", "Caja 1"), (c.Concepto, c.UsuarioAlta, c.Caja)));

                // Before the cut only the other register's movement; every register with Guid.Empty.
                var anterior = Assert.Single(CajasIngresosEgresosManager.ListAll(db, Empresa, sucursales, desde, corte, Guid.Empty));
                // Guid.Empty lists every register; the second register's -10 is expected as an
                // outflow of 10 with a balance of -10.
                Assert.Equal(("Caja 2", 10m, -10m), (anterior.Caja, anterior.Egreso, anterior.SaldoEfectivo));
            }
        }

        [Fact]
        public void SaveComision_PorItemAntesQueCategoriaYAmbosEmpleados()
        {
            Guid categoria = Guid.NewGuid(), conCategoria = Guid.NewGuid(), sinCategoria = Guid.NewGuid(), ana = Guid.NewGuid(), beto = Guid.NewGuid(), anterior = Guid.NewGuid();
            // d1 totals 100 × 2 = 200 and has two employees; d2 belongs to an item with no
            // category, and no rate is seeded for it.
            var d1 = new Comprobantes_Deudores_Detalles { Guid = Guid.NewGuid(), GuidItem = conCategoria, Precio = 100, Cantidad = 2, GuidEmpleado1 = ana, GuidEmpleado2 = beto };
            var d2 = new Comprobantes_Deudores_Detalles { Guid = Guid.NewGuid(), GuidItem = sinCategoria, Precio = 100, Cantidad = 1, GuidEmpleado1 = ana };
            using (var db = new MarketEntities())
            {
                db.Items.Add(new Market.Model.Items { Guid = conCategoria, GuidCategoria = categoria, Activo = true });
                db.Items.Add(new Market.Model.Items { Guid = sinCategoria, Activo = true });
                // Ana has a rate for the item and one for its category; Beto only for the category.
                db.Entidades_Empleados_Categorias.Add(new Entidades_Empleados_Categorias { Guid = Guid.NewGuid(), GuidEmpleado = ana, GuidCategoria = categoria, PorcComision = 5, Activo = true });
                db.Entidades_Empleados_Categorias.Add(new Entidades_Empleados_Categorias { Guid = Guid.NewGuid(), GuidEmpleado = ana, GuidItem = conCategoria, PorcComision = 10, Activo = true });
                db.Entidades_Empleados_Categorias.Add(new Entidades_Empleados_Categorias { Guid = Guid.NewGuid(), GuidEmpleado = beto, GuidCategoria = categoria, PorcComision = 4, Activo = true });
                // An earlier commission on d1 that SaveComision is expected to deactivate rather
                // than keep alongside the new ones.
                db.Entidades_Empleados_Comisiones.Add(new Entidades_Empleados_Comisiones { Guid = anterior, GuidEmpleado = ana, GuidComprobDetalle = d1.Guid, Importe = 99, Activo = true });
                db.SaveChanges();
            }

            ComisionesEmpleadosManager.SaveComision(Auth, new List<Comprobantes_Deudores_Detalles> { d1, d2 });

            using (var db = new MarketEntities())
            {
                var comisiones = db.Entidades_Empleados_Comisiones.Where(c => c.GuidComprobDetalle == d1.Guid || c.GuidComprobDetalle == d2.Guid).ToList();
                Assert.False(comisiones.Single(c => c.Guid == anterior).Activo);
                // Ana's item rate of 10% wins over her 5% category rate: 10% of 200 is 20. Beto
                // has only the 4% category rate: 4% of 200 is 8. d2 yields no active commission.
                Assert.Equal(new[] { (ana, 10m, 20m), (beto, 4m, 8m) }.OrderBy(c => c.Item1),
                    comisiones.Where(c => c.Activo).Select(c => (c.GuidEmpleado, c.PorcComision.Value, c.Importe.Value)).OrderBy(c => c.Item1));
                // Every new commission records the detail, the item and also the item's category,
                // even when the item rate was the one applied.
                Assert.All(comisiones.Where(c => c.Activo), c => Assert.Equal((d1.Guid, categoria, (Guid?)conCategoria), (c.GuidComprobDetalle, c.GuidCategoria, c.GuidItem)));
            }
        }

        /// <summary>
        /// Adds an active voucher with SignoOperacion 1, one detail per tuple, and a close line
        /// "anterior" with amount 1. Tests can then tell whether closes were regenerated or left
        /// alone. The caller must call SaveChanges; the voucher and that close's Guid are returned.
        /// </summary>
        static (Comprobantes_Deudores, Guid) Comprobante(MarketEntities db, Guid? cierreAgrup, params (int? iva, decimal precio, decimal cantidad)[] detalles)
        {
            var comprob = new Comprobantes_Deudores { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, GuidComprobCierreAgrup = cierreAgrup, SignoOperacion = 1, Activo = true };
            db.Comprobantes_Deudores.Add(comprob);
            foreach (var (iva, precio, cantidad) in detalles)
                db.Comprobantes_Deudores_Detalles.Add(new Comprobantes_Deudores_Detalles { Guid = Guid.NewGuid(), GuidComprobante = comprob.Guid, IdIva = iva, Precio = precio, Cantidad = cantidad, Activo = true });
            var cierre = new Comprobantes_Deudores_Cierres { Guid = Guid.NewGuid(), GuidComprobante = comprob.Guid, Descripcion = "anterior", Importe = 1, Activo = true };
            db.Comprobantes_Deudores_Cierres.Add(cierre);
            return (comprob, cierre.Guid);
        }

        /// <summary>
        /// ToList runs the query before the tuple projection, so the tuples are built in memory;
        /// null amounts read as 0 and the order by description makes the comparison stable.
        /// </summary>
        static List<(string, decimal, decimal, decimal)> Cierres(MarketEntities db, Guid comprob) =>
            db.Comprobantes_Deudores_Cierres.Where(c => c.Activo && c.GuidComprobante == comprob).OrderBy(c => c.Descripcion).ToList()
                .Select(c => (c.Descripcion, c.Importe.GetValueOrDefault(), c.BaseImponible.GetValueOrDefault(), c.Alicuota.GetValueOrDefault())).ToList();

        [Fact]
        public void GenerarIVACierres_LineasPorTipoDeIvaDelGrupo()
        {
            Guid grupo = Guid.NewGuid();
            Comprobantes_Deudores conAjuste, sinIva;
            using (var db = new MarketEntities())
            {
                db.Iva_Tipos.Add(new Iva_Tipos { Id = 21, Descripcion = "21%", Porcentaje = 21 });
                db.Iva_Tipos.Add(new Iva_Tipos { Id = 10, Descripcion = "10,5%", Porcentaje = 10.5m });
                // The group defines a net line for rate 21, an IVA line applying rate 21, a net
                // line for rate 10, and a Total line tied to neither.
                foreach (var (descripcion, agrupador, aplica) in new[] { ("Neto 21", (int?)21, (int?)null), ("IVA 21", null, 21), ("Neto 10,5", 10, null), ("Total", null, null) })
                    db.Comprobantes_Cierres_Detalle.Add(new Comprobantes_Cierres_Detalle { Guid = Guid.NewGuid(), GuidComprobCierreAgrupa = grupo, Descripcion = descripcion, IdIvaAgrupador = agrupador, IdIvaAgrupadorAplica = aplica, Activo = true });
                (conAjuste, _) = Comprobante(db, grupo, (21, 121, 1), (21, 60.5m, 2));
                // Details sum to 121 + 60.5 × 2 = 242; a 10% adjustment makes 266.20, which splits
                // at 21% into 220.00 net and 46.20 IVA.
                conAjuste.PorcAjuste = 10;
                (sinIva, _) = Comprobante(db, grupo, (21, 121, 1), (null, 10, 1));
                db.SaveChanges();
            }

            Assert.True(ComprobantesDeudoresManager.GenerarIVACierres(Auth, conAjuste).Result);
            ResultEnt error = ComprobantesDeudoresManager.GenerarIVACierres(Auth, sinIva);
            Assert.Equal("Error - Detalles Sin IVA", error.StrErrores);

            using (var db = new MarketEntities())
            {
                // 242 plus 10% is 266.20: net 220.00 and IVA 46.20; the 10.5% line has no sales.
                Assert.Equal(new[] { ("IVA 21", 46.2m, 220m, 21m), ("Neto 21", 220m, 220m, 0m), ("Total", 0m, 220m, 0m) }, Cierres(db, conAjuste.Guid));
                // The failed run must leave the previous close line untouched.
                Assert.Equal(new[] { ("anterior", 1m, 0m, 0m) }, Cierres(db, sinIva.Guid));
            }
        }

        [Fact]
        public void GenerarCierres_PreciosNetosYCierresConfigurados()
        {
            Guid grupo = Guid.NewGuid(), factTipo = Guid.NewGuid();
            Comprobantes_Deudores comprob, sinCierre;
            // The invoice type exists before the vouchers, as a caller's would.
            using (var db = new MarketEntities())
            {
                db.Comprobantes_Fact_Tipos.Add(new Comprobantes_Fact_Tipos { Guid = factTipo, Descripcion = "Factura A", Discrimina = true, Activo = true });
                db.SaveChanges();
            }
            using (var db = new MarketEntities())
            {
                db.Iva_Tipos.Add(new Iva_Tipos { Id = 50, Descripcion = "21%", Porcentaje = 21 });
                db.Iva_Tipos.Add(new Iva_Tipos { Id = 51, Descripcion = "0%", Porcentaje = 0 });
                db.Iva_Tipos.Add(new Iva_Tipos { Id = 52, Descripcion = "10,5%", Porcentaje = 10.5m });
                // The IVA line takes its amount from rate 50 through IdIvaRefValorExterno, while
                // the other two group details by rate.
                foreach (var (descripcion, agrupador, externo) in new[] { ("Neto gravado", (int?)50, (int?)null), ("No gravado", 51, null), ("IVA 21", null, 50) })
                    db.Comprobantes_Cierres_Detalle.Add(new Comprobantes_Cierres_Detalle { Guid = Guid.NewGuid(), GuidComprobCierreAgrupa = grupo, Descripcion = descripcion, IdIvaAgrupador = agrupador, IdIvaRefValorExterno = externo, Activo = true });
                (comprob, _) = Comprobante(db, grupo, (50, 121, 2), (51, 50, 1));
                (sinCierre, _) = Comprobante(db, grupo, (52, 110.5m, 1));
                foreach (var c in new[] { comprob, sinCierre })
                {
                    c.GuidComprobFactTipo = factTipo;
                    // Placeholder totals that generation should recompute: Subtotal 200 + 50 = 250
                    // and Total 250 + 42 = 292.
                    c.Subtotal = 292;
                    c.Total = 300;
                }
                db.SaveChanges();
            }

            Assert.True(ComprobantesDeudoresManager.GenerarCierres(Auth, comprob).Result);
            // On failure the voucher's detail price stays 110.5 and its "anterior" close is kept,
            // as checked below.
            Assert.Equal("ERROR - No Todos los Cierres de Factura Estan Configurados según los Tipos de IVA Usados", ComprobantesDeudoresManager.GenerarCierres(Auth, sinCierre).StrErrores);

            using (var db = new MarketEntities())
            {
                Assert.Equal(new[] { ("IVA 21", 42m, 200m, 21m), ("Neto gravado", 200m, 200m, 0m), ("No gravado", 50m, 50m, 0m) }, Cierres(db, comprob.Guid));
                // 121 at 21% is stored as 100 plus 21 of IVA; the 0% line is left as it was.
                Assert.Equal(new[] { (100m, 21m), (50m, 0m) }, db.Comprobantes_Deudores_Detalles.Where(d => d.GuidComprobante == comprob.Guid).ToList()
                    .Select(d => (d.Precio.Value, d.ImporteIVA.GetValueOrDefault())).OrderByDescending(d => d.Item1));
                var guardado = db.Comprobantes_Deudores.Single(c => c.Guid == comprob.Guid);
                Assert.Equal((292m, 250m), (guardado.Total.Value, guardado.Subtotal.Value));
                Assert.Equal(110.5m, db.Comprobantes_Deudores_Detalles.Single(d => d.GuidComprobante == sinCierre.Guid).Precio);
                Assert.Equal("anterior", Assert.Single(Cierres(db, sinCierre.Guid)).Item1);
            }
        }

        [Fact]
        public void DuplicarComprobante_ConDetallesYCierres()
        {
            Guid cliente = Guid.NewGuid();
            Comprobantes_Deudores origen;
            using (var db = new MarketEntities())
            {
                (origen, _) = Comprobante(db, null, (21, 121, 1), (21, 50, 2));
                origen.NroComprobante = "A-0001-00000005";
                origen.NroRemito = "R-1";
                origen.Total = 221;
                db.SaveChanges();
            }

            // The copy takes the given client and the negated sign, and getData returns the new
            // voucher's Guid.
            ResultEnt result = ComprobantesDeudoresManager.DuplicarComprobante(Auth, origen.Guid, GuidEntidadCliente: cliente, iSignoOperacion: -1);
            Assert.True(result.Result, result.StrErrores);
            Guid nuevo = result.getData<Guid>();

            using (var db = new MarketEntities())
            {
                var copia = db.Comprobantes_Deudores.Single(c => c.Guid == nuevo);
                // Expected copy: Total 221 carried over, NroRemito blanked to "", NroComprobante
                // left null so it can be numbered anew.
                Assert.Equal((cliente, -1, 221m, "", (string)null), (copia.GuidEntidadCliente, copia.SignoOperacion, copia.Total.Value, copia.NroRemito, copia.NroComprobante));
                Assert.Equal(new[] { 50m, 121m }, db.Comprobantes_Deudores_Detalles.Where(d => d.GuidComprobante == nuevo).Select(d => d.Precio.Value).OrderBy(p => p).ToList());
                // Details and the "anterior" close are copied, while the source keeps its own two
                // details.
                Assert.Equal("anterior", Assert.Single(Cierres(db, nuevo)).Item1);
                Assert.Equal(2, db.Comprobantes_Deudores_Detalles.Count(d => d.GuidComprobante == origen.Guid));
            }
        }

        [Fact]
        public void GetTotalesPorMedioPago_CadaCodigo()
        {
            // Each single payment code should put the whole amount times the sign, 100 × -1 =
            // -100, into one total and leave the rest at 0. Codes 7 and null both map to "OTROS";
            // Guid.Empty works because no stored values are read.
            foreach (var (codigo, medio) in new (int?, string)[] { (1, "EFECTIVO"), (2, "TARJETA"), (3, "MERCADO PAGO"), (5, "PEDIDOS YA"), (6, "CUENTA DNI"), (8, "VOUCHER"), (7, "OTROS"), (null, "OTROS") })
            {
                TotalesEnt t = ComprobantesDeudoresManager.GetTotalesPorMedioPago(Guid.Empty, codigo, 100, -1);
                Assert.Equal(medio, t.MedioPago);
                var totales = new Dictionary<string, decimal> { ["EFECTIVO"] = t.TotalEfectivo, ["TARJETA"] = t.TotalTarjetas, ["MERCADO PAGO"] = t.TotalMercadoPago, ["PEDIDOS YA"] = t.TotalPedidosYa, ["CUENTA DNI"] = t.TotalCuentaDNI, ["VOUCHER"] = t.TotalVoucher, ["OTROS"] = t.TotalOtros };
                Assert.All(totales, p => Assert.Equal(p.Key == medio ? -100m : 0m, p.Value));
            }

            // Mixed payment (4): each stored value goes to its own method; the given total is ignored.
            Guid comprob = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                // Value types seen by code 4: 1 cash, 9 Mercado Pago, 5 card, 10 PedidosYa, 11
                // Cuenta DNI, 12 voucher, 7 other, each with a distinct amount.
                foreach (var (tipo, importe) in new[] { (1, 30m), (9, 20m), (5, 15m), (10, 4m), (11, 3m), (12, 2m), (7, 1m) })
                {
                    var valorTipo = new Comprobantes_Valores_Tipos { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, IdComprobValorTipo = tipo, Activo = true };
                    db.Comprobantes_Valores_Tipos.Add(valorTipo);
                    db.Comprobantes_Valores.Add(new Comprobantes_Valores { Guid = Guid.NewGuid(), GuidComprobante = comprob, GuidComprobValorTipo = valorTipo.Guid, Importe = importe, Activo = true });
                }
                db.SaveChanges();
            }
            // Each stored amount is expected to be multiplied by the sign, while the passed total
            // 999 is ignored; MedioPago should name every method used.
            TotalesEnt mixto = ComprobantesDeudoresManager.GetTotalesPorMedioPago(comprob, 4, 999, -1);
            Assert.Equal(new[] { -30m, -20m, -15m, -4m, -3m, -2m, -1m },
                new[] { mixto.TotalEfectivo, mixto.TotalMercadoPago, mixto.TotalTarjetas, mixto.TotalPedidosYa, mixto.TotalCuentaDNI, mixto.TotalVoucher, mixto.TotalOtros });
            Assert.All(new[] { "EFECTIVO", "MERCADO PAGO", "TARJETA", "PEDIDOS YA", "CUENTA DNI", "VOUCHER", "OTROS" }, m => Assert.Contains(m, mixto.MedioPago));
        }

        [Fact]
        public void RetornaNroComprobanteConFormato_LetraYPuntoDeVentaSoloSiHay()
        {
            // The letter and point of sale are joined by "-", and the number is padded to 8
            // digits; a null or empty part is left out along with its dash.
            Assert.Equal("A-0001-00000123", ComprobantesDeudoresManager.RetornaNroComprobanteConFormato(123, "A", "0001"));
            Assert.Equal("B-00000007", ComprobantesDeudoresManager.RetornaNroComprobanteConFormato(7, "B", null));
            Assert.Equal("0002-00000007", ComprobantesDeudoresManager.RetornaNroComprobanteConFormato(7, "", "0002"));
        }

        [Fact]
        public void ListVentasDataSource_PorDiaMesItemYCliente()
        {
            Guid lacteos = Guid.NewGuid(), panaderia = Guid.NewGuid(), leche = Guid.NewGuid(), pan = Guid.NewGuid(), paz = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                db.Items_Categorias.Add(new Items_Categorias { Guid = lacteos, GuidEmpresa = Empresa, Descripcion = "Lácteos", Activo = true });
                db.Items_Categorias.Add(new Items_Categorias { Guid = panaderia, GuidEmpresa = Empresa, Descripcion = "Panadería", Activo = true });
                db.Items.Add(new Market.Model.Items { Guid = leche, GuidEmpresa = Empresa, GuidCategoria = lacteos, Descripcion = "Leche", Activo = true });
                db.Items.Add(new Market.Model.Items { Guid = pan, GuidEmpresa = Empresa, GuidCategoria = panaderia, Descripcion = "Pan", Activo = true });
                // March sales: on the 5th Paz buys 2 Leche (200 sold, 120 cost) and 1 Pan (50,
                // 30); on the 20th another client buys 3 Leche (300, 180).
                foreach (var (fecha, cliente, item, cantidad) in new[] { (new DateTime(2024, 3, 5, 10, 0, 0), paz, leche, 2m), (new DateTime(2024, 3, 5, 10, 0, 0), paz, pan, 1m), (new DateTime(2024, 3, 20, 18, 30, 0), Guid.NewGuid(), leche, 3m) })
                {
                    var comprob = new Comprobantes_Deudores { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, FechaComprob = fecha, GuidEntidadCliente = cliente, SignoOperacion = 1, Activo = true };
                    db.Comprobantes_Deudores.Add(comprob);
                    db.Comprobantes_Deudores_Detalles.Add(new Comprobantes_Deudores_Detalles { Guid = Guid.NewGuid(), GuidComprobante = comprob.Guid, GuidItem = item, Descripcion = item == leche ? "Leche" : "Pan", Cantidad = cantidad, Precio = item == leche ? 100 : 50, Costo = item == leche ? 60 : 30, Activo = true });
                }
                db.SaveChanges();
            }
            // A fresh AutenticacionEnt carrying only a date format parameter, used by every
            // statistics call below.
            var auth = new AutenticacionEnt();
            auth.SetParametros(new List<ParametroEnt> { new ParametroEnt { Clave = "FormatoFechaSQLServer", Valor = "yyyy-MM-dd HH:mm:ss" } });
            var ninguno = new List<Guid>();
            // Positional arguments: the grouping Hashtable, then the client filter with every
            // other filter list empty, and both flags false. RentaPromedio is rounded to 4 places
            // so the 0.4 comparisons are exact.
            List<(string, string, decimal, decimal, decimal, decimal)> Estadistica(Hashtable agrupadores, List<Guid> clientes) =>
                EstadisticasVentasManager.ListVentasDataSource(auth, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59), agrupadores, ninguno, clientes, ninguno, ninguno, ninguno, ninguno, false, false)
                    .Rows.Cast<DataRow>().Select(r => (r["FechaAnioMes"].ToString(), r["Producto"].ToString(), Convert.ToDecimal(r["CantVendida"]), Convert.ToDecimal(r["TotalVendido"]), Convert.ToDecimal(r["CostoTotal"]), Math.Round(Convert.ToDecimal(r["RentaPromedio"]), 4)))
                    .OrderBy(r => r.Item1).ThenBy(r => r.Item2).ToList();

            // Grouped by day, the 5th gives 3 units, 250 sold and 150 cost, so the margin is (250
            // − 150) / 250 = 0.4. The 20th gives 300 and 180, also 0.4. Ungrouped columns come
            // back empty.
            Assert.Equal(new[] { ("2024-03-05", "", 3m, 250m, 150m, 0.4m), ("2024-03-20", "", 3m, 300m, 180m, 0.4m) }, Estadistica(new Hashtable { ["Fecha"] = true }, ninguno));
            // Grouped by month, FechaAnioMes has the "yyyy-MM" form and the totals add to 6, 550
            // and 330.
            Assert.Equal(new[] { ("2024-03", "", 6m, 550m, 330m, 0.4m) }, Estadistica(new Hashtable { ["MesAnio"] = true }, ninguno));
            Assert.Equal(new[] { ("", "Leche", 5m, 500m, 300m, 0.4m), ("", "Pan", 1m, 50m, 30m, 0.4m) }, Estadistica(new Hashtable { ["Producto"] = true }, ninguno));
            // No grouping and a filter on Paz leave only the sale of the 5th.
            Assert.Equal(new[] { ("", "", 3m, 250m, 150m, 0.4m) }, Estadistica(new Hashtable(), new List<Guid> { paz }));

            // Items without sales: only the chosen category's active items, with their stock; a sale after the range counts for nothing.
            Guid yogur = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                db.Items.Add(new Market.Model.Items { Guid = yogur, GuidEmpresa = Empresa, GuidCategoria = lacteos, Descripcion = "Yogur", Activo = true });
                db.Items.Add(new Market.Model.Items { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, GuidCategoria = lacteos, Descripcion = "Manteca", Activo = false });
                db.Items_Stocks.Add(new Items_Stocks { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, GuidItem = yogur, GuidDeposito = Guid.NewGuid(), NumeroPartida = "unidad", StockActual = 8, Activo = true });
                var abril = new Comprobantes_Deudores { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, FechaComprob = new DateTime(2024, 4, 2), GuidEntidadCliente = paz, SignoOperacion = 1, Activo = true };
                db.Comprobantes_Deudores.Add(abril);
                db.Comprobantes_Deudores_Detalles.Add(new Comprobantes_Deudores_Detalles { Guid = Guid.NewGuid(), GuidComprobante = abril.Guid, GuidItem = leche, Descripcion = "Leche", Cantidad = 1, Precio = 150, Costo = 60, Activo = true });
                db.SaveChanges();
            }
            decimal? Valor(DataRow r, string campo) => r.IsNull(campo) ? (decimal?)null : Convert.ToDecimal(r[campo]);
            // Filtered to the dairy category in the fourth list and grouped by product; the first
            // flag is true, and the second chooses whether items without sales are added.
            IEnumerable<(string, decimal?, decimal?)> ConStock(bool sinVentas) =>
                EstadisticasVentasManager.ListVentasDataSource(auth, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59), new Hashtable { ["Producto"] = true }, ninguno, ninguno, ninguno, new List<Guid> { lacteos }, ninguno, ninguno, true, sinVentas)
                    .Rows.Cast<DataRow>().Select(r => (r["Producto"].ToString(), Valor(r, "MaxPrecio"), Valor(r, "StockActual"))).OrderBy(r => r.Item1);
            // Yogur appears only when items without sales are requested, with no price and its
            // stock of 8; Leche has no stock row, so its StockActual is null and Manteca never
            // appears.
            Assert.Equal(new[] { ("Leche", (decimal?)100m, (decimal?)null), ("Yogur", null, 8m) }, ConStock(true));
            Assert.Equal(new[] { ("Leche", (decimal?)100m, (decimal?)null) }, ConStock(false));
        }
    }
}
