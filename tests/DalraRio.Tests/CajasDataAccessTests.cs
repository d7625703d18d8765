/*
 * Seeds registers, shift closings and cash movements for two branches. It then checks how
 * CajasDataAccess, CajasIngresosEgresosDataAccess and CierresTurnosDataAccess filter by branch,
 * activity and deletion, and which row each treats as the latest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Cash (014): the cash registers of some branches (a deleted one listed only with inactive ones), the last movement and balance of a register, the last shift closing.
    /// </summary>
    [Collection("Database")]
    public class CajasDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Fresh ids per run, so the company and branch filters see only rows this test wrote.
        /// </summary>
        static readonly Guid Usuario = Guid.NewGuid(), Empresa = Guid.NewGuid(), Suc1 = Guid.NewGuid(), Suc2 = Guid.NewGuid();

        [Fact]
        public void CajasMovimientosYCierres()
        {
            Guid caja1 = Guid.NewGuid(), caja2 = Guid.NewGuid(), vieja = Guid.NewGuid(), comprobante = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                // Caja A has no branch yet is expected in the Suc1 lists, Caja C is in Suc2 only,
                // Caja D is inactive, and Caja Vieja is deleted below.
                foreach (var (guid, nombre, sucursal, activa) in new (Guid, string, Guid?, bool)[] {
                    (caja1, "Caja B", Suc1, true), (caja2, "Caja A", null, true), (Guid.NewGuid(), "Caja C", Suc2, true), (Guid.NewGuid(), "Caja D", Suc1, false), (vieja, "Caja Vieja", Suc1, true) })
                    db.Cajas.Add(new Cajas { Guid = guid, Nombre = nombre, GuidSucursal = sucursal, Activo = activa });
                foreach (var (sucursal, total) in new[] { (Suc1, 100m), (Suc1, 300m), (Suc2, 900m) })
                {
                    // Saving inside the loop stores the closings one at a time, so the 300 closing
                    // is the later one for Suc1.
                    CierresTurnosDataAccess.Create(db, new Cierres_Turnos { GuidEmpresa = Empresa, GuidSucursal = sucursal, TotalVentas = total }, Usuario);
                    db.SaveChanges();
                }
            }
            // Saved one by one, so the database numbers them in this order; the last one is then deleted.
            var movimientos = new[] { new Cajas_Ingresos_Egresos { GuidEmpresa = Empresa, GuidCaja = caja1, Ingreso = 50, SaldoEfectivo = 50 },
                new Cajas_Ingresos_Egresos { GuidEmpresa = Empresa, GuidCaja = caja1, Ingreso = 20, SaldoEfectivo = 70, GuidComprobante = comprobante },
                new Cajas_Ingresos_Egresos { GuidEmpresa = Empresa, GuidCaja = caja2, Ingreso = 5, SaldoEfectivo = 5 },
                new Cajas_Ingresos_Egresos { GuidEmpresa = Empresa, GuidCaja = caja1, Egreso = 70, SaldoEfectivo = 0 } };
            foreach (var movimiento in movimientos) CajasIngresosEgresosDataAccess.Create(movimiento, Usuario);
            CajasIngresosEgresosDataAccess.Delete(movimientos[3].Guid, Usuario);
            CajasDataAccess.Delete(vieja, Usuario);

            // With false, inactive and deleted registers stay listed, sorted by name; only Suc2's
            // Caja C is left out.
            Assert.Equal(new[] { "Caja A", "Caja B", "Caja D", "Caja Vieja" }, CajasDataAccess.ListAll(new List<Guid> { Suc1 }, false).Select(c => c.Nombre));
            using (var db = new MarketEntities())
            {
                // This overload keeps only active, undeleted registers.
                Assert.Equal(new[] { "Caja A", "Caja B" }, CajasDataAccess.ListAll(db, new List<Guid> { Suc1 }).Select(c => c.Nombre));
                Assert.Equal(comprobante, CajasIngresosEgresosDataAccess.GetLast(db, Empresa, caja1).GuidComprobante);
                // The caja2 movement saved after it does not count, so the balance is per
                // register: 70 from the second movement once the fourth is deleted.
                Assert.Equal(70m, CajasIngresosEgresosDataAccess.GetLastSaldo(db, Empresa, caja1));
                // A register with no movements reads as zero rather than an error.
                Assert.Equal(0m, CajasIngresosEgresosDataAccess.GetLastSaldo(db, Empresa, Guid.NewGuid()));
                Assert.Equal(20m, CajasIngresosEgresosDataAccess.FindByComprobante(db, comprobante).Ingreso);
                Assert.Equal(300m, CierresTurnosDataAccess.GetLast(db, Empresa, Suc1).TotalVentas);
                // For a branch with no closings, GetLast returns an object with an empty Guid
                // rather than null.
                Assert.Equal(Guid.Empty, CierresTurnosDataAccess.GetLast(db, Empresa, Guid.NewGuid()).Guid);
            }
        }
    }
}
