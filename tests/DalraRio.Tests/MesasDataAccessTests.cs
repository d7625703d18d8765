/*
 * Checks the data access for tables, table reservations and surveys on the shared test database.
 * Everything is created in one context and saved together. It covers the next table number, the
 * listing filters and the sequence a survey gets on save. It then annuls a reservation and reads
 * the result back in a fresh context.
 */
using System;
using System.Linq;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Tables, reservations and surveys (014).
    /// </summary>
    [Collection("Database")]
    public class MesasDataAccessTests : IClassFixture<MarketDatabase>
    {
        static readonly Guid Usuario = Guid.NewGuid(), Empresa = Guid.NewGuid();

        [Fact]
        public void MesasReservasYEncuestas()
        {
            var reserva = new Mesas_Reservas { GuidEmpresa = Empresa, GuidCliente = Guid.NewGuid(), CantidadPersonas = 4, FechaDesde = new DateTime(2024, 5, 3, 21, 0, 0), FechaHasta = new DateTime(2024, 5, 3, 23, 0, 0) };
            var otra = new Mesas_Reservas { GuidEmpresa = Empresa, CantidadPersonas = 2, FechaDesde = new DateTime(2024, 5, 3, 13, 0, 0), FechaHasta = new DateTime(2024, 5, 3, 14, 0, 0) };
            var encuesta = new Encuestas { GuidEmpresa = Empresa, Oservaciones = "Muy bien" };
            using (var db = new MarketEntities())
            {
                // Tables 3, 12 and 20 belong to the company, with 12 already sent and 20 inactive;
                // table 50 belongs to another company.
                foreach (var (numero, activa, enviada, empresa) in new[] { (3, true, false, Empresa), (12, true, true, Empresa), (20, false, false, Empresa), (50, true, false, Guid.NewGuid()) })
                {
                    var mesa = new Mesas { GuidEmpresa = empresa, Numero = numero, Etiqueta = "Mesa " + numero };
                    MesasDataAccess.Create(db, mesa, Usuario);
                    // Activo and FechaEnviado are set after Create and before SaveChanges, so
                    // these are the values stored.
                    mesa.Activo = activa;
                    mesa.FechaEnviado = enviada ? DateTime.Today : (DateTime?)null;
                }
                MesasReservasDataAccess.Create(db, reserva, Usuario);
                MesasReservasDataAccess.Create(db, otra, Usuario);
                EncuestasDataAccess.Create(db, encuesta, Usuario);
                db.SaveChanges();

                // The next number follows the highest active table of the company.
                Assert.Equal(13, MesasDataAccess.GetNextNumber(db, Empresa));
                // Inactive table 20 and the other company's 50 do not count, hence 12 + 1 = 13
                // above; a company with no tables starts at 1.
                Assert.Equal(1, MesasDataAccess.GetNextNumber(db, Guid.NewGuid()));
                // Without flags the listing includes the inactive table 20.
                Assert.Equal(new[] { 3, 12, 20 }, MesasDataAccess.ListAllEnt(db, Empresa).Select(m => m.Numero).OrderBy(n => n));
                // With both flags only table 3 remains: 12 has a send date and 20 is inactive.
                Assert.Equal(new[] { 3 }, MesasDataAccess.ListAllEnt(db, Empresa, true, true).Select(m => m.Numero));
                // Saving gives the survey a Secuencia above 0.
                Assert.True(EncuestasDataAccess.Find(db, encuesta.Guid).Secuencia > 0);
            }

            // Anular runs outside the test's context, so its result is read through a new
            // MarketEntities.
            MesasReservasDataAccess.Anular(reserva.Guid, Usuario);
            using (var db = new MarketEntities())
            {
                var anulada = MesasReservasDataAccess.Find(db, reserva.Guid);
                // Annulling sets state 3, clears Activo and records the user in GuidUsuarioBaja.
                Assert.Equal((3, false, Usuario), (anulada.IdEstado, anulada.Activo, anulada.GuidUsuarioBaja.Value));
                // Both reservations fall on 3 May, but the annulled one is left out of the
                // listing.
                Assert.Equal(new[] { otra.Guid }, MesasReservasDataAccess.ListAll(db, Empresa, new DateTime(2024, 5, 3), new DateTime(2024, 5, 4)).Select(r => r.Guid));
            }
        }
    }
}
