/*
 * Exercises the data access for reports, report fields, notification emails and accounts, sync
 * tables and script history. Calls that take a MarketEntities are followed by SaveChanges before
 * ids are used or changes are read back. A second context then confirms what was stored. The
 * transfer-note test seeds users, states and depots directly. It checks that ListAllEnt resolves
 * their names, sorts by number and filters by state, date range, branch and depots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Reports, notifications, sync and internal transfer notes (014).
    /// </summary>
    [Collection("Database")]
    public class ReportesDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// One user guid is recorded as the author of every change made in this class.
        /// </summary>
        static readonly Guid Usuario = Guid.NewGuid();

        [Fact]
        public void ReportesNotificacionesYSync()
        {
            var ticket = new Reportes { Name = "Ticket" };
            var factura = new Reportes { Name = "Factura" };
            var campo = new Reportes_Campos { FieldName = "Total", DefaultText = "0,00" };
            var ventas = new Sync_Tablas { Nombre = "Ventas" };
            using (var db = new MarketEntities())
            {
                ReportesDataAccess.Create(db, ticket, Usuario);
                ReportesDataAccess.Create(db, factura, Usuario);
                // The reports are saved first because the fields created next take ticket.Id and
                // factura.Id, which are only read after this save.
                db.SaveChanges();
                campo.IdReporte = ticket.Id;
                ReportesCamposDataAccess.Create(db, campo, Usuario);
                ReportesCamposDataAccess.Create(db, new Reportes_Campos { IdReporte = factura.Id, FieldName = "Cliente" }, Usuario);
                NotificacionesEmailsDataAccess.Create(db, new Notificaciones_Emails { Clave = "CierreCaja", EmailAdress = "dueno@kiosco.com;encargado@kiosco.com" }, Usuario);
                NotificacionesCuentasDataAccess.Create(db, new Notificaciones_Cuentas { Nombre = "Avisos", SmtpServerName = "127.0.0.1", SmtpServerPort = 25 }, Usuario);
                SyncTablasDataAccess.Create(db, ventas, Usuario);
                // Three script history rows go in by name, and Last is expected to return the
                // final one, "003.sql".
                foreach (string nombre in new[] { "001.sql", "002.sql", "003.sql" })
                    SyncScriptsHistorialDataAccess.Create(db, new Sync_Scripts_Historial { Nombre = nombre }, Usuario);
                db.SaveChanges();

                // Reports come back sorted by name, Factura before Ticket, although Ticket was
                // created first.
                Assert.Equal(new[] { "Factura", "Ticket" }, ReportesDataAccess.ListAll(db).Select(r => r.Name));
                Assert.Equal(new[] { campo.Id }, ReportesCamposDataAccess.ListAll(db, ticket.Id).Select(c => c.Id));
                // These Modify overloads take an id and the new value rather than an entity, and
                // they take effect on the next SaveChanges.
                ReportesCamposDataAccess.Modify(db, campo.Id, "$ 0,00", Usuario);
                SyncTablasDataAccess.Modify(db, ventas.Id, new DateTime(2024, 6, 1, 12, 30, 0), Usuario);
                db.SaveChanges();
                // The key lookup ignores case ("cierrecaja" finds "CierreCaja"), and the stored
                // semicolon-separated list is split into one entry per address.
                Assert.Equal(new[] { "dueno@kiosco.com", "encargado@kiosco.com" }, NotificacionesEmailsDataAccess.GetEmailList(db, "cierrecaja"));
                // An unknown key gives an empty list, not null.
                Assert.Empty(NotificacionesEmailsDataAccess.GetEmailList(db, "NoExiste"));
                Assert.Equal(25, NotificacionesCuentasDataAccess.Find(db, "Avisos").SmtpServerPort);
                Assert.Equal("003.sql", SyncScriptsHistorialDataAccess.Last(db).Nombre);
            }

            // This overload takes no context and persists on its own, so the new context below
            // sees the replaced list.
            NotificacionesEmailsDataAccess.Modify("CierreCaja", "contador@kiosco.com", Usuario);
            using (var db = new MarketEntities())
            {
                Assert.Equal(new[] { "contador@kiosco.com" }, NotificacionesEmailsDataAccess.GetEmailList(db, "CierreCaja"));
                Assert.Equal("$ 0,00", ReportesCamposDataAccess.Find(db, campo.Id).DefaultText);
                Assert.Equal(new DateTime(2024, 6, 1, 12, 30, 0), SyncTablasDataAccess.Find(db, ventas.Id).UltFechaModif);
            }
        }

        [Fact]
        public void RemitosInternos_ListAllEnt()
        {
            // Fresh guids for the branch and the depots keep the filters below matching only the
            // three notes seeded here.
            Guid sucursal = Guid.NewGuid(), central = Guid.NewGuid(), local = Guid.NewGuid();
            var ana = new Seguridad_Usuarios { Guid = Guid.NewGuid(), Nombre = "Ana" };
            var beto = new Seguridad_Usuarios { Guid = Guid.NewGuid(), Nombre = "Beto" };
            using (var db = new MarketEntities())
            {
                db.Seguridad_Usuarios.Add(ana);
                db.Seguridad_Usuarios.Add(beto);
                foreach (var (id, nombre) in new[] { (1, "Emitido"), (2, "Enviado"), (3, "Recibido") })
                    db.Remitos_Internos_Estados.Add(new Remitos_Internos_Estados { Id = id, Descripcion = nombre });
                db.Items_Depositos.Add(new Items_Depositos { Guid = central, Nombre = "Central" });
                db.Items_Depositos.Add(new Items_Depositos { Guid = local, Nombre = "Local" });
                // Each tuple is number, state, previous state, origin, destination and receiver.
                // They are inserted in the order 2, 1, 3 to show that ListAllEnt sorts by Numero.
                foreach (var (numero, estado, previo, origen, destino, receptor) in new (int, int, int?, Guid, Guid, Guid?)[] {
                    (2, 3, 2, central, local, beto.Guid), (1, 1, null, central, local, null), (3, 2, 1, local, central, null) })
                {
                    var remito = new Remitos_Internos { GuidSucursal = sucursal, Numero = numero, IdEstado = estado, IdEstadoPrev = previo, GuidDepositoOrigen = origen, GuidDepositoDestino = destino, GuidUsuarioReceptor = receptor };
                    RemitosInternosDataAccess.Create(db, remito, ana.Guid);
                    // FechaAlta is set after Create, and that value is what gets stored: note n
                    // gets day n of the month, which the date filters below rely on.
                    remito.FechaAlta = new DateTime(2024, 7, numero);
                }
                db.SaveChanges();
            }

            // An empty state list, null dates and Guid.Empty switch every filter off; this
            // overload opens its own context.
            var todos = RemitosInternosDataAccess.ListAllEnt(new List<int>(), null, null, Guid.Empty, Guid.Empty, Guid.Empty);
            Assert.Equal(new[] { 1, 2, 3 }, todos.Select(r => r.Numero));
            // Index 1 is note 2. Its state names come from IdEstado 3 and IdEstadoPrev 2, its
            // depots from Central to Local, its creator is Ana (from Create) and its receiver is
            // Beto.
            var recibido = todos[1];
            Assert.Equal(("Recibido", "Enviado", "Central", "Local", "Ana", "Beto"), (recibido.Estado, recibido.PrevEstado, recibido.DepositoOrigen, recibido.DepositoDestino, recibido.UsuarioAlta, recibido.UsuarioReceptor));
            // Note 1 has no receiver guid, so its receiver name is null.
            Assert.Null(todos[0].UsuarioReceptor);
            using (var db = new MarketEntities())
            {
                // States 1 or 2, from day 2 on, this branch and origin Local: note 1 fails the
                // date, note 2 has state 3, so only note 3 remains.
                Assert.Equal(new[] { 3 }, RemitosInternosDataAccess.ListAllEnt(db, new List<int> { 1, 2 }, new DateTime(2024, 7, 2), null, sucursal, local, Guid.Empty).Select(r => r.Numero));
                // Up to day 2 inclusive with destination Local keeps notes 1 and 2; note 3 is
                // dated day 3 and goes to Central.
                Assert.Equal(new[] { 1, 2 }, RemitosInternosDataAccess.ListAllEnt(db, new List<int>(), null, new DateTime(2024, 7, 2), Guid.Empty, Guid.Empty, local).Select(r => r.Numero));
            }
        }
    }
}
