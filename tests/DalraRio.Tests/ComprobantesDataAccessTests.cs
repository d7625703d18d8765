/*
 * Exercises the receipt data access against the shared test database. Each test seeds its own
 * user, clients, types and receipts through one context, saves once, then queries the listings and
 * compares them with what it built. The first test checks receipt lists filtered by state, table,
 * date and branch, the balance and to-validate lists, and the provisional lookup. It then creates
 * and deletes a clone through overloads that take no context. The second test checks detail lines,
 * closings, payment values, supplier receipts and the closing lines proposed for a new supplier
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Vouchers and receipts (014): listing receipts with their client, type, state, table and waiter; balances; states; the closing lines of a new supplier invoice.
    /// </summary>
    [Collection("Database")]
    public class ComprobantesDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Three dates in increasing order, D0 &lt; D1 &lt; D2; each listing below is checked
        /// against the receipts that fall between a pair of them.
        /// </summary>
        static readonly DateTime D0 = new DateTime(2024, 3, 1), D1 = new DateTime(2024, 3, 5), D2 = new DateTime(2024, 3, 10);
        /// <summary>
        /// Static, so both tests share this company and these branches; the closing query at the
        /// end of the second test lists by this company.
        /// </summary>
        static readonly Guid Empresa = Guid.NewGuid(), Suc1 = Guid.NewGuid(), Suc2 = Guid.NewGuid();
        /// <summary>
        /// An instance field, and xUnit builds a new instance for each test, so each test gets a
        /// user with a fresh Guid and adds it itself without a key clash.
        /// </summary>
        readonly Seguridad_Usuarios cajero = new Seguridad_Usuarios { Guid = Guid.NewGuid(), Nombre = "Caja 1" };

        /// <summary>
        /// Builds a receipt with a fixed Total of 100, number and sign, and passes it to Create
        /// with the cashier as creator. It returns the entity so the caller can still change fields
        /// such as table, waiter or Activo before the single SaveChanges that stores them.
        /// </summary>
        Comprobantes_Deudores Comprobante(MarketEntities db, Guid cliente, Guid sucursal, DateTime fecha, ComprobantesDeudoresEstados estado, decimal aPagar, Guid? tipo = null, int idCAE = 2)
        {
            var c = new Comprobantes_Deudores { GuidEmpresa = Empresa, GuidSucursal = sucursal, GuidEntidadCliente = cliente, FechaComprob = fecha, IdEstado = (int)estado,
                ImporteAPagar = aPagar, Total = 100, GuidComprobFactTipo = tipo, IdCAE = idCAE, NroComprobante = "B-0001-00000001", SignoOperacion = 1 };
            ComprobantesDeudoresDataAccess.Create(db, c, cajero.Guid);
            return c;
        }

        [Fact]
        public void ListadosSaldosYEstados()
        {
            var cliente = new Entidades_Clientes { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Apellido = "Pérez", Codigo = 1 };
            var otro = new Entidades_Clientes { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Apellido = "Gómez", Codigo = 2 };
            var factura = new Comprobantes_Fact_Tipos { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Descripcion = "Factura B", DescFiscal = "FB", Activo = true };
            var interno = new Comprobantes_Fact_Tipos { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Descripcion = "Interno", DescFiscal = "", Activo = true };
            var mesa = new Mesas { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Numero = 7 };
            var mozo = new Entidades_Empleados { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Codigo = 3 };
            // Declared outside the context so their Guid and Secuencia can still be compared after
            // it is disposed.
            Comprobantes_Deudores a, b, c, e;
            using (var db = new MarketEntities())
            {
                db.Seguridad_Usuarios.Add(cajero);
                foreach (var entidad in new object[] { cliente, otro, factura, interno, mesa, mozo }) db.Set(entidad.GetType()).Add(entidad);
                // The state rows give ListAllEnt the descriptions it returns, such as Facturado
                // for state 2.
                foreach (var (id, nombre) in new[] { (0, "Provisorio"), (1, "Pedido"), (2, "Facturado"), (3, "Anulado") })
                    db.Comprobantes_Deudores_Estados.Add(new Comprobantes_Deudores_Estados { Id = id, Descripcion = nombre });
                // Five receipts: a is billed at Suc1 on D1 with table and waiter; b is provisional
                // with nothing to pay; c is billed at Suc2 on D0 with the internal type; one
                // billed receipt is made inactive; e is billed for another client on D2 with IdCAE
                // 0.
                a = Comprobante(db, cliente.Guid, Suc1, D1, ComprobantesDeudoresEstados.FACTURADO, 50, factura.Guid);
                a.GuidMesa = mesa.Guid;
                a.GuidEmpleado = mozo.Guid;
                b = Comprobante(db, cliente.Guid, Suc1, D2, ComprobantesDeudoresEstados.PROVISORIO, 0, null, 0);
                c = Comprobante(db, cliente.Guid, Suc2, D0, ComprobantesDeudoresEstados.FACTURADO, 30, interno.Guid);
                Comprobante(db, cliente.Guid, Suc1, D1, ComprobantesDeudoresEstados.FACTURADO, 20, factura.Guid).Activo = false;
                e = Comprobante(db, otro.Guid, Suc1, D2, ComprobantesDeudoresEstados.FACTURADO, 10, factura.Guid, 0);
                db.SaveChanges();

                // Four matches in state 2 between D0 and D2: a, c, e and the inactive receipt. So
                // both ends of the range count, this list is expected not to filter on Activo, and
                // Guid.Empty arguments add no filter.
                var facturados = ComprobantesDeudoresDataAccess.ListAllEnt(db, D0, D2, Guid.Empty, new List<int> { 2 }, Guid.Empty, Guid.Empty, Guid.Empty);
                Assert.Equal(4, facturados.Count);
                // Filtering by the table leaves only a. Its joined fields are then checked: client
                // surname, type description, state description, creating user's name, table number
                // and waiter code.
                var enMesa = Assert.Single(ComprobantesDeudoresDataAccess.ListAllEnt(db, D0, D2, Guid.Empty, new List<int> { 2 }, Guid.Empty, mesa.Guid, Guid.Empty));
                Assert.Equal((a.Guid, "Pérez", "Factura B", "Facturado", "Caja 1", 7, 3), (enMesa.Guid, enMesa.Apellido, enMesa.ComprobanteFactTipo, enMesa.Estado, enMesa.UsuarioAlta, enMesa.MesaNumero.Value, enMesa.MozoCodigo.Value));

                // For the client with no dates and no branch, b (nothing to pay) and the inactive
                // receipt drop out. The expected order, c on D0 before a on D1, follows the dates.
                Assert.Equal(new[] { c.Guid, a.Guid }, ComprobantesDeudoresDataAccess.ListAllSaldo(db, null, null, cliente.Guid, Guid.Empty).Select(s => s.Guid));
                // From D1 to D2 at Suc1 for any client: a on D1, then e on D2; c is at Suc2 and
                // outside the dates.
                Assert.Equal(new[] { a.Guid, e.Guid }, ComprobantesDeudoresDataAccess.ListAllSaldo(db, D1, D2, Guid.Empty, Suc1).Select(s => s.Guid));
                // Only a is expected. c shares IdCAE 2 but has the internal type, the inactive
                // receipt shares both type and IdCAE, and b and e have IdCAE 0.
                Assert.Equal(new[] { a.Guid }, ComprobantesDeudoresDataAccess.ListAllAValidar(db).Select(s => s.Guid));
                // Only the type with DescFiscal FB is expected, not the internal one.
                Assert.Equal(new[] { factura.Guid }, ComprobantesFactTiposDataAccess.ListFiscalAll(db, Empresa).Select(f => f.Guid));
                // The cashier's provisional receipt is b; for an unknown user the result is an
                // object with Guid.Empty, not null.
                Assert.Equal(b.Guid, ComprobantesDeudoresDataAccess.GetProvisorio(db, cajero.Guid).Guid);
                Assert.Equal(Guid.Empty, ComprobantesDeudoresDataAccess.GetProvisorio(db, Guid.NewGuid()).Guid);
            }

            // A clone is a new receipt with its own number in the sequence; deleting it cancels it.
            ComprobantesDeudoresDataAccess.ModifyEstado(b.Guid, ComprobantesDeudoresEstados.PEDIDO, cajero.Guid);
            // a comes from the disposed context; Clone copies it, GuidMesa included, and Create
            // and Delete here are the overloads that take no context.
            Comprobantes_Deudores clon = ComprobantesDeudoresDataAccess.Clone(a);
            ComprobantesDeudoresDataAccess.Create(clon, cajero.Guid);
            ComprobantesDeudoresDataAccess.Delete(clon.Guid, cajero.Guid);
            using (var db = new MarketEntities())
            {
                // A new context reads what ModifyEstado, Create and Delete stored.
                Assert.Equal((int)ComprobantesDeudoresEstados.PEDIDO, ComprobantesDeudoresDataAccess.Find(db, b.Guid).IdEstado);
                // Find still returns the clone after Delete, with state ANULADO, Activo false and
                // nothing to pay.
                var anulado = ComprobantesDeudoresDataAccess.Find(db, clon.Guid);
                Assert.NotEqual(a.Guid, anulado.Guid);
                // Compared with a's value, so Create is expected to number the clone after a
                // rather than copy a's Secuencia.
                Assert.True(anulado.Secuencia > a.Secuencia);
                Assert.Equal(((int)ComprobantesDeudoresEstados.ANULADO, false, 0m, a.GuidMesa), (anulado.IdEstado, anulado.Activo, anulado.ImporteAPagar.Value, anulado.GuidMesa));
            }
        }

        [Fact]
        public void DetallesCierresValoresYProveedores()
        {
            var bebidas = new Items_Categorias { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Descripcion = "Bebidas" };
            var coca = new Market.Model.Items { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, Descripcion = "Coca", GuidCategoria = bebidas.Guid };
            var efectivo = new Comprobantes_Valores_Tipos { Guid = Guid.NewGuid(), GuidEmpresa = Empresa, IdComprobValorTipo = 2 };
            Comprobantes_Deudores comprobante;
            // Each tuple holds a closing group's Guid, whether the group is active, and its
            // sub-journal.
            var grupos = new[] { (Guid.NewGuid(), true, 2), (Guid.NewGuid(), false, 2), (Guid.NewGuid(), true, 1) };
            // The group of sub-journal 2 holds IVA at order 2 with 21, Neto at order 1 with 100,
            // and an inactive detail; the inactive group and the sub-journal 1 group get one
            // detail each.
            var detalles = new[] { (grupos[0].Item1, "IVA 21%", 2, 21m, true), (grupos[0].Item1, "Neto", 1, 100m, true), (grupos[0].Item1, "Anulado", 0, 0m, false),
                (grupos[1].Item1, "Del grupo inactivo", 0, 0m, true), (grupos[2].Item1, "Del subdiario 1", 0, 0m, true) }
                .Select(d => new Comprobantes_Cierres_Detalle { Guid = Guid.NewGuid(), GuidComprobCierreAgrupa = d.Item1, Descripcion = d.Item2, OrdenCierreFactura = d.Item3, PorcentajeAAplicar = d.Item4, Activo = d.Item5 }).ToArray();
            using (var db = new MarketEntities())
            {
                db.Seguridad_Usuarios.Add(cajero);
                db.Items_Categorias.Add(bebidas);
                db.Items.Add(coca);
                db.Comprobantes_Valores_Tipos.Add(efectivo);
                // Dated before the period that the other test lists, and not to be validated.
                comprobante = Comprobante(db, Guid.NewGuid(), Suc1, D0.AddDays(-1), ComprobantesDeudoresEstados.FACTURADO, 0, null, 0);
                // A line for two units of the item at 50; the next line has no item and carries
                // FechaPreparado.
                ComprobantesDeudoresDetallesDataAccess.Create(db, new Comprobantes_Deudores_Detalles { GuidComprobante = comprobante.Guid, GuidItem = coca.Guid, Cantidad = 2, Precio = 50 }, cajero.Guid);
                ComprobantesDeudoresDetallesDataAccess.Create(db, new Comprobantes_Deudores_Detalles { GuidComprobante = comprobante.Guid, Cantidad = 1, FechaPreparado = D1 }, cajero.Guid);
                // Kept in a variable so it can be set inactive after Create; the unnamed closing
                // created before it stays active.
                var anulado = new Comprobantes_Deudores_Cierres { GuidComprobante = comprobante.Guid, Importe = 100 };
                ComprobantesDeudoresCierresDataAccess.Create(db, new Comprobantes_Deudores_Cierres { GuidComprobante = comprobante.Guid, Importe = 100 }, cajero.Guid);
                ComprobantesDeudoresCierresDataAccess.Create(db, anulado, cajero.Guid);
                anulado.Activo = false;
                // The value type has IdComprobValorTipo 2, which the listing is expected to return
                // as IdComprobValorTipoAgrupagor.
                ComprobantesValoresDataAccess.Create(db, new Comprobantes_Valores { GuidComprobante = comprobante.Guid, GuidComprobValorTipo = efectivo.Guid, Importe = 100 }, cajero.Guid);
                ComprobantesProveedoresDataAccess.Create(db, new Comprobantes_Proveedores { GuidEmpresa = Empresa, NroComprobante = "A-0003-00000123", Total = 500 }, cajero.Guid);
                // Closing groups: an active one of sub-journal 2, an inactive one, one of sub-journal 1, each with its details.
                foreach (var (guid, activo, subDiario) in grupos)
                    db.Comprobantes_Cierres_Agrupa.Add(new Comprobantes_Cierres_Agrupa { Guid = guid, GuidEmpresa = Empresa, Descripcion = "Grupo", IdSudDiario = subDiario, Activo = activo });
                db.Comprobantes_Cierres_Detalle.AddRange(detalles);
                db.SaveChanges();

                // With true as the last argument only the item line is expected; the line without
                // an item and with FechaPreparado is left out.
                Assert.Equal(new[] { coca.Guid }, ComprobantesDeudoresDetallesDataAccess.ListAll(db, comprobante.Guid, true).Select(d => d.GuidItem.Value));
                // The window runs from today's midnight to an hour from now, well after the
                // receipt's own date, so the match rests on a time set when the line is stored.
                // The predicate picks this test's line among any others in the shared database.
                var linea = Assert.Single(ComprobantesDeudoresDetallesDataAccess.ListAllEnt(db, DateTime.Today, DateTime.Now.AddHours(1), cajero.Guid, Suc1), d => d.GuidItem == coca.Guid);
                // Category, user name and the receipt's Secuencia are joined onto the line.
                Assert.Equal(("Bebidas", "Caja 1", comprobante.Secuencia), (linea.Categoria, linea.UsuarioAlta, linea.Secuencia));
                // One closing is expected, because the one set inactive before SaveChanges is left
                // out.
                Assert.Single(ComprobantesDeudoresCierresDataAccess.ListAll(db, comprobante.Guid));
                var valor = Assert.Single(ComprobantesValoresDataAccess.ListAllComprob(db, comprobante.Guid));
                Assert.Equal((100m, 2), (valor.Importe.Value, valor.IdComprobValorTipoAgrupagor));
                Assert.Equal(500m, ComprobantesProveedoresDataAccess.Find(db, "A-0003-00000123").Total);
            }
            // For the company and sub-journal 2, only the active group's active details come back,
            // Neto (order 1) before IVA (order 2). Each row carries the group's Guid both as Guid
            // and as GuidComprobCierreAgrupa, the detail's percentage, and an Importe of 0.
            Assert.Equal(new[] { (grupos[0].Item1, grupos[0].Item1, detalles[1].Guid, "Neto", 100m, 0m), (grupos[0].Item1, grupos[0].Item1, detalles[0].Guid, "IVA 21%", 21m, 0m) },
                ComprobantesProveedoresCierresDataAccess.ListAll(Empresa, 2).Select(c => (c.Guid, c.GuidComprobCierreAgrupa, c.GuidComprobCierreDetalle, c.Descripcion, c.PorcentajeAAplicar.Value, c.Importe.Value)));
        }
    }
}
