/*
 * Exercises the data access classes for items, barcodes, stock, audits, depots, price-list lines
 * and offers against the shared test database. Each test seeds rows with fresh Guids, partly
 * through the data access Create calls and partly straight into a MarketEntities context, and
 * saves once. It then checks lookups in that same context. The calls that take no context (Delete,
 * Save, Copy, and the context-free GetPrecio and ListAll) are checked afterwards, with a new
 * context opened whenever the test reads back their effect.
 */
using System;
using System.Linq;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Items, stock and prices (014): finding an item by its text or barcode, lots, stock audit, price lists, offers.
    /// </summary>
    [Collection("Database")]
    public class ItemsDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Acting user passed to the data access calls; unlike ana, no Seguridad_Usuarios row is
        /// ever saved for it.
        /// </summary>
        static readonly Guid Usuario = Guid.NewGuid();

        [Fact]
        public void ItemsCodigosDeBarrasYStock()
        {
            Guid empresa = Guid.NewGuid(), categoria = Guid.NewGuid(), deposito = Guid.NewGuid(), detalle = Guid.NewGuid();
            // The Orden values 30, 20 and 50 feed GetNextOrder below, and QuickAccess is set on
            // coca and pepsi only.
            var coca = new Market.Model.Items { GuidEmpresa = empresa, Codigo = "779", Descripcion = "Coca Cola", GuidCategoria = categoria, QuickAccess = true, Orden = 30 };
            var agua = new Market.Model.Items { GuidEmpresa = empresa, Codigo = "780", Descripcion = "Agua", GuidCategoria = categoria, Orden = 20 };
            var pepsi = new Market.Model.Items { GuidEmpresa = empresa, Codigo = "781", Descripcion = "Pepsi", GuidCategoria = categoria, QuickAccess = true, Orden = 50 };
            var l2 = new Items_Stocks { Guid = Guid.NewGuid(), GuidDeposito = deposito, NumeroPartida = "L2" };
            var ana = new Seguridad_Usuarios { Guid = Guid.NewGuid(), Nombre = "Ana" };
            using (var db = new MarketEntities())
            {
                foreach (Market.Model.Items item in new[] { coca, agua, pepsi }) ItemsDataAccess.Create(db, item, Usuario);
                // Set after Create and before SaveChanges, so pepsi is stored inactive: Find by
                // its code then misses it unless false is passed, and its Orden 50 is expected not
                // to count.
                pepsi.Activo = false;
                foreach (var (codigo, principal) in new[] { ("7790001", true), ("7790002", false) })
                    ItemsCodigosBarrasDataAccess.Create(db, new Items_Codigos_Barras { GuidItem = coca.Guid, CodigoBarra = codigo, Principal = principal }, Usuario);
                l2.GuidItem = coca.Guid;
                db.Items_Stocks.Add(l2);
                db.Seguridad_Usuarios.Add(ana);
                // Concept 3 is added before the audit that points to it through IdConcepto, and
                // ana is the audit's user, so both navigations can be read back below.
                db.Items_Stocks_Audit_Conceptos.Add(new Items_Stocks_Audit_Conceptos { Id = 3, Descripcion = "Ajuste" });
                ItemsStocksAuditDataAccess.Create(db, new Items_Stocks_Audit { IdConcepto = 3, GuidStock = l2.Guid, GuidItem = coca.Guid, GuidComprobanteDetalle = detalle, Ajuste = 5 }, ana.Guid);
                db.SaveChanges();

                // Lower-case text finds "Coca Cola", so the text match is expected to ignore case.
                Assert.Equal(coca.Guid, ItemsDataAccess.Find(db, "coca cola").Guid);
                Assert.Null(ItemsDataAccess.Find(db, "781"));
                Assert.Equal(pepsi.Guid, ItemsDataAccess.Find(db, "781", false).Guid);
                // Coca and pepsi both have QuickAccess and agua has none; with true only coca is
                // expected, since pepsi is inactive.
                Assert.Equal(new[] { coca.Guid }, ItemsDataAccess.ListByCategoria(db, categoria, true).Select(i => i.Guid));
                // Worked value: the highest active Orden is coca's 30, plus 10 gives 40; a company
                // with no items is expected to start at 10.
                Assert.Equal(40, ItemsDataAccess.GetNextOrder(db, empresa));
                Assert.Equal(10, ItemsDataAccess.GetNextOrder(db, Guid.NewGuid()));

                // The secondary barcode still resolves to its item, while GetCodBarras returns the
                // one marked Principal.
                Assert.Equal(coca.Guid, ItemsCodigosBarrasDataAccess.GetGuidItem(db, "7790002"));
                Assert.Equal("7790001", ItemsCodigosBarrasDataAccess.GetCodBarras(db, coca.Guid));
                // Agua has no barcode; with true the expected value is its Guid string from index
                // 24, which is the last 12 hex digits (8+4+4+4 digits plus 4 hyphens = 24).
                Assert.Equal(agua.Guid.ToString().Substring(24), ItemsCodigosBarrasDataAccess.GetCodBarras(db, agua.Guid, true));

                Assert.Equal(l2.Guid, ItemsStocksDataAccess.Find(db, deposito, coca.Guid, "L2").Guid);
                Assert.Null(ItemsStocksDataAccess.Find(db, deposito, coca.Guid, "L2", true));
                Items_Stocks_Audit audit = Assert.Single(ItemsStocksAuditDataAccess.ListAll(db, detalle));
                Assert.Equal(("Ana", "Ajuste"), (audit.Seguridad_Usuarios.Nombre, audit.Items_Stocks_Audit_Conceptos.Descripcion));
            }

            // Deleting an item drops its barcodes too.
            ItemsDataAccess.Delete(coca.Guid, Usuario);
            // A new context, because Delete takes none and its result must be read from the
            // database rather than from the entities tracked above.
            using (var db = new MarketEntities())
            {
                // An unknown or dropped barcode yields Guid.Empty rather than null.
                Assert.Equal(Guid.Empty, ItemsCodigosBarrasDataAccess.GetGuidItem(db, "7790001"));
                // Find by Guid still returns coca, so the delete only marks the row inactive.
                Assert.False(ItemsDataAccess.Find(db, coca.Guid).Activo);
            }

            // A deleted depot of an active branch leaves the company's depot list.
            Guid sucursal = Guid.NewGuid(), viejo = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                db.Sucursales.Add(new Sucursales { Guid = sucursal, GuidEmpresa = empresa, Nombre = "Centro", Activo = true });
                foreach (Guid guid in new[] { deposito, viejo }) db.Items_Depositos.Add(new Items_Depositos { Guid = guid, GuidSucursal = sucursal, Nombre = "Depósito", Activo = true });
                db.SaveChanges();
            }
            ItemsDepositosDataAccess.Delete(viejo, Usuario);
            // Depots are expected to be listed through their branch's company, leaving out the one
            // just deleted.
            Assert.Equal(new[] { deposito }, ItemsDepositosDataAccess.ListAll(empresa).Select(d => d.Guid));
        }

        [Fact]
        public void PreciosYOfertas()
        {
            Guid empresa = Guid.NewGuid(), lista1 = Guid.NewGuid(), lista2 = Guid.NewGuid(), item = Guid.NewGuid(), stock = Guid.NewGuid();
            // PrecioVta 100 is the price every lookup below expects until the update to 120.
            var detalle = new Precios_Listas_Detalle { GuidPreciosLista = lista1, GuidItem = item, GuidStock = stock, Porcentaje = 30, PrecioVta = 100 };
            using (var db = new MarketEntities())
            {
                db.Precios_Listas.Add(new Precios_Listas { Guid = lista1, GuidEmpresa = empresa, Descripcion = "Mostrador", Activo = true });
                db.Precios_Listas.Add(new Precios_Listas { Guid = lista2, GuidEmpresa = empresa, Descripcion = "Delivery", Activo = true });
                PreciosListasDetalleDataAccess.Create(db, detalle, Usuario);
                // Offer codes 4 to 1: 4 inactive, 2 expired yesterday, 3 a combo expiring today, 1
                // open-ended; Activo is set after Create, so each stored value is the one listed.
                foreach (var (codigo, vence, combo, activa) in new (int, DateTime?, bool, bool)[] { (4, null, false, false), (2, DateTime.Today.AddDays(-1), false, true), (3, DateTime.Today, true, true), (1, null, false, true) })
                {
                    var oferta = new Ofertas { Codigo = codigo, GuidEmpresa = empresa, Vencimiento = vence, EsCombo = combo };
                    OfertasDataAccess.Create(db, oferta, Usuario);
                    oferta.Activo = activa;
                }
                db.SaveChanges();

                Assert.Equal(100m, PreciosListasDetalleDataAccess.GetPrecio(db, stock));
                Assert.Equal(100m, PreciosListasDetalleDataAccess.GetPrecio(db, lista1, item));
                // A list with no line for the item is expected to price it at 0.
                Assert.Equal(0m, PreciosListasDetalleDataAccess.GetPrecio(db, lista2, item));
                Assert.Equal("Mostrador", PreciosListasDetalleDataAccess.Find(db, detalle.Guid).Precios_Listas.Descripcion);

                // Worked value: the highest code is 4, held by the inactive offer, so inactive
                // offers still count and the next code is 5.
                Assert.Equal(5, OfertasDataAccess.GetNextCode(db));
                // Only 1 and 3 are expected: 4 is inactive, 2 expired yesterday, and 3 still
                // counts on the day it expires.
                Assert.Equal(new[] { 1, 3 }, OfertasDataAccess.ListAll(db, true).Select(o => o.Codigo).OrderBy(c => c));
                Assert.Equal(new[] { 3 }, OfertasDataAccess.ListAll(db, false, true).Select(o => o.Codigo));
            }

            // Copy a line to another list, then change the price of the first and drop the copy.
            Precios_Listas_Detalle copia = PreciosListasDetalleDataAccess.Copy(detalle, lista2);
            Assert.NotEqual(detalle.Guid, copia.Guid);
            PreciosListasDetalleDataAccess.Save(copia, Usuario);
            Assert.Equal(100m, PreciosListasDetalleDataAccess.GetPrecio(lista2, item));
            // Save with only the Guid and new values updates the existing line found by that Guid:
            // 100 becomes 120.
            PreciosListasDetalleDataAccess.Save(new PreciosListasDetalleEnt { Guid = detalle.Guid, Porcentaje = 30, PrecioVta = 120, Activo = true }, Usuario);
            // Saving Activo false drops the line; afterwards lista2 prices the item at 0 again and
            // ListAllByItem leaves the copy out.
            PreciosListasDetalleDataAccess.Save(new PreciosListasDetalleEnt { Guid = copia.Guid, Activo = false }, Usuario);
            using (var db = new MarketEntities())
            {
                Assert.Equal(120m, PreciosListasDetalleDataAccess.GetPrecio(db, lista1, item));
                Assert.Equal(0m, PreciosListasDetalleDataAccess.GetPrecio(db, lista2, item));
                Assert.Equal(new[] { detalle.Guid }, PreciosListasDetalleDataAccess.ListAllByItem(db, item).Select(d => d.Guid));
            }
            // With both lines of the stock dropped, it has no price.
            PreciosListasDetalleDataAccess.Delete(detalle.Guid, Usuario);
            Assert.Equal(0m, PreciosListasDetalleDataAccess.GetPrecio(stock));
        }
    }
}
