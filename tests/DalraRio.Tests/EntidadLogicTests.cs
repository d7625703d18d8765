/*
 * Tests the entity managers that join customers, suppliers and employees with their places, and
 * that derive employee schedules and commissions from the shared database. Each test seeds rows
 * under fresh Guids and saves them. It then reads through a manager, in a new context or without
 * one, and compares the derived text, time slots or amounts. The schedule tests work on today's
 * date: bookable slots over three days minus booked ones, and blocked spans outside an employee's
 * working hours.
 */
using System;
using System.Linq;
using DalraRio.Entidad.Logic;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class EntidadLogicTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Builds a time of day on 1 January 1900, the form in which the Horarios fields are filled
        /// here.
        /// </summary>
        static DateTime Hora(int h, int m = 0) => new DateTime(1900, 1, 1, h, m, 0);

        [Fact]
        public void ClientesProveedoresEmpleados_ActivosDeLaEmpresaConDireccion()
        {
            Guid empresa = Guid.NewGuid(), dir = Guid.NewGuid(), sector = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                db.Provincias.Add(new Provincias { Id = 2, Nombre = "Buenos Aires" });
                db.Localidades.Add(new Localidades { Id = 7, Nombre = "Tandil", IdProvincia = 2 });
                db.Entidades_Direcciones.Add(new Entidades_Direcciones { Guid = dir, Calle = "Pinto", Numero = "450", IdLocalidad = 7, IdProvincia = 2 });
                db.Entidades_Empleados_Sectores.Add(new Entidades_Empleados_Sectores { Guid = sector, Descripcion = "Salón" });
                // For each kind, code 1 is active with an address, code 2 is active without one,
                // code 3 is inactive and code 4 belongs to another company; only codes 1 and 2 are
                // expected back.
                foreach (var (codigo, guidEmpresa, activo, direccion) in new[] { (1, empresa, true, (Guid?)dir), (2, empresa, true, null), (3, empresa, false, dir), (4, Guid.NewGuid(), true, dir) })
                {
                    db.Entidades_Clientes.Add(new Entidades_Clientes { Guid = Guid.NewGuid(), GuidEmpresa = guidEmpresa, Codigo = codigo, Activo = activo, GuidDireccion = direccion });
                    db.Entidades_Proveedores.Add(new Entidades_Proveedores { Guid = Guid.NewGuid(), GuidEmpresa = guidEmpresa, Codigo = codigo, Activo = activo, GuidDireccion = direccion });
                    // An employee gets a sector only when it has an address, so the second
                    // employee also lacks a sector.
                    db.Entidades_Empleados.Add(new Entidades_Empleados { Guid = Guid.NewGuid(), GuidEmpresa = guidEmpresa, Codigo = codigo, Activo = activo, GuidDireccion = direccion, GuidoSector = direccion.HasValue ? sector : null });
                }
                db.SaveChanges();
            }

            // Expected text: street and number joined by Nro., then locality and province; with no
            // address each of the three is Indefinida.
            string[] conDireccion = { "Pinto Nro. 450", "Tandil", "Buenos Aires" }, sinDireccion = { "Indefinida", "Indefinida", "Indefinida" };
            using (var db = new MarketEntities())
            {
                // Sorted by Codigo in the test, since ListAll's order is not checked.
                var clientes = EntidadesClientesManager.ListAll(db, empresa).OrderBy(p => p.Codigo).Select(p => new[] { p.Direccion, p.Localidad, p.Provincia });
                Assert.Equal(new[] { conDireccion, sinDireccion }, clientes);
                var proveedores = EntidadesProveedoresManager.ListAll(db, empresa).OrderBy(p => p.Codigo).Select(p => new[] { p.Direccion, p.Localidad, p.Provincia });
                Assert.Equal(new[] { conDireccion, sinDireccion }, proveedores);
                var empleados = EntidadesEmpleadosManager.ListAll(db, empresa).OrderBy(p => p.Codigo).Select(p => new[] { p.Direccion, p.Localidad, p.Provincia, p.Sector });
                // A missing sector reads Indefinido rather than Indefinida.
                Assert.Equal(new[] { conDireccion.Append("Salón").ToArray(), sinDireccion.Append("Indefinido").ToArray() }, empleados);
            }
        }

        [Fact]
        public void HorariosDisponibles_TresDiasSinLosReservados()
        {
            Guid empresa = Guid.NewGuid(), servicio = Guid.NewGuid(), horario = Guid.NewGuid(), ana = Guid.NewGuid(), beto = Guid.NewGuid(), ciro = Guid.NewGuid();
            DateTime hoy = DateTime.Today;
            using (var db = new MarketEntities())
            {
                db.Items.Add(new Market.Model.Items { Guid = servicio, GuidEmpresa = empresa, Descripcion = "Corte", Activo = true });
                // Only start times are set, 9:00 every day, with no cut, resume or end.
                db.Horarios.Add(new Horarios { Guid = horario, GuidEmpresa = empresa, Activo = true, Lu_I = Hora(9), Ma_I = Hora(9), Mi_I = Hora(9), Ju_I = Hora(9), Vi_I = Hora(9), Sa_I = Hora(9), Do_I = Hora(9) });
                // Ana and Beto (no timetable) serve the service; Ciro serves another one.
                foreach (var (empleado, horarioEmpleado, item) in new[] { (ana, (Guid?)horario, servicio), (beto, null, servicio), (ciro, horario, Guid.NewGuid()) })
                {
                    db.Entidades_Empleados.Add(new Entidades_Empleados { Guid = empleado, GuidEmpresa = empresa, Apellido = "Apellido", Nombres = empleado == ana ? "Ana" : "Otro", Activo = true, GuidHorario = horarioEmpleado });
                    // Each employee serves one item for 45 minutes.
                    db.Entidades_Empleados_Categorias.Add(new Entidades_Empleados_Categorias { Guid = Guid.NewGuid(), GuidEmpresa = empresa, GuidEmpleado = empleado, GuidItem = item, TiempoAtencion = 45, Activo = true });
                }
                // Ana is booked tomorrow from 9:15 to 10:00.
                db.Entidades_Empleados_Reservas.Add(new Entidades_Empleados_Reservas { Guid = Guid.NewGuid(), GuidEmpresa = empresa, GuidEmpleado = ana, GuidItem = servicio, FechaDesde = hoy.AddDays(1).AddMinutes(9 * 60 + 15), FechaHasta = hoy.AddDays(1).AddHours(10), Activo = true });
                db.SaveChanges();
            }

            // Only Ana can give the slots: Beto has no timetable and Ciro serves a different item.
            var turnos = EntidadesEmpleadosManager.ListAllHorariosDisponibles(empresa, servicio);

            // One 45-minute slot at 9:00 for today and one for the day after tomorrow. Tomorrow's
            // 9:00 to 9:45 overlaps the 9:15 to 10:00 booking and is dropped.
            Assert.Equal(new[] { (hoy.AddHours(9), hoy.AddMinutes(9 * 60 + 45)), (hoy.AddDays(2).AddHours(9), hoy.AddDays(2).AddMinutes(9 * 60 + 45)) },
                turnos.Select(t => (t.FechaDesde, t.FechaHasta)));
            // The employee is shown as Apellido, a space, then Nombres.
            Assert.All(turnos, t => Assert.Equal("Apellido Ana", t.Empleado));
        }

        [Fact]
        public void HorariosNoDisponibles_AntesDelInicioElCorteYDespuesDelFin()
        {
            Guid empresa = Guid.NewGuid(), conCorte = Guid.NewGuid(), sinInicio = Guid.NewGuid();
            Guid sinHorario = Guid.NewGuid(), cuatroTramos = Guid.NewGuid(), diaLibre = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                // Every day: start 9:00, cut 13:00, resume 15:00, end 20:30.
                db.Horarios.Add(new Horarios { Guid = conCorte, GuidEmpresa = empresa, Activo = true,
                    Lu_I = Hora(9), Lu_C = Hora(13), Lu_R = Hora(15), Lu_F = Hora(20, 30), Ma_I = Hora(9), Ma_C = Hora(13), Ma_R = Hora(15), Ma_F = Hora(20, 30),
                    Mi_I = Hora(9), Mi_C = Hora(13), Mi_R = Hora(15), Mi_F = Hora(20, 30), Ju_I = Hora(9), Ju_C = Hora(13), Ju_R = Hora(15), Ju_F = Hora(20, 30),
                    Vi_I = Hora(9), Vi_C = Hora(13), Vi_R = Hora(15), Vi_F = Hora(20, 30), Sa_I = Hora(9), Sa_C = Hora(13), Sa_R = Hora(15), Sa_F = Hora(20, 30),
                    Do_I = Hora(9), Do_C = Hora(13), Do_R = Hora(15), Do_F = Hora(20, 30) });
                // A timetable with no times at all.
                db.Horarios.Add(new Horarios { Guid = sinInicio, GuidEmpresa = empresa, Activo = true });
                // One employee with no timetable, one with the split timetable, one with the empty
                // timetable, and an inactive employee, which is expected to get no blocks.
                foreach (var (empleado, horario, activo) in new[] { (sinHorario, (Guid?)null, true), (cuatroTramos, conCorte, true), (diaLibre, sinInicio, true), (Guid.NewGuid(), null, false) })
                    db.Entidades_Empleados.Add(new Entidades_Empleados { Guid = empleado, GuidEmpresa = empresa, Activo = activo, GuidHorario = horario });
                db.SaveChanges();
            }

            // finDelDia is today at 23:59:59.
            DateTime hoy = DateTime.Today, finDelDia = hoy.AddSeconds(24 * 3600 - 1);
            using (var db = new MarketEntities())
            {
                var bloqueos = EntidadesEmpleadosManager.ListAllHorariosNoDisponibles(db, empresa);
                // Five blocks: a whole day each for no timetable and the empty timetable, plus
                // three for the split timetable; the inactive employee adds none.
                Assert.Equal(5, bloqueos.Count);
                Assert.All(bloqueos, b => Assert.Equal("No disponible", b.Descripcion));
                (DateTime, DateTime)[] De(Guid empleado) => bloqueos.Where(b => b.GuidEmpleado == empleado).Select(b => (b.FechaDesde, b.FechaHasta)).ToArray();
                Assert.Equal(new[] { (hoy, finDelDia) }, De(sinHorario));
                Assert.Equal(new[] { (hoy, finDelDia) }, De(diaLibre));
                // Blocked before 9:00, from the 13:00 cut to 15:00:59 (the resume time plus 59
                // seconds), and from 20:30 to the end of the day.
                Assert.Equal(new[] { (hoy, hoy.AddHours(9)), (hoy.AddHours(13), hoy.AddSeconds(15 * 3600 + 59)), (hoy.AddMinutes(20 * 60 + 30), finDelDia) }, De(cuatroTramos));
            }
        }

        [Fact]
        public void Comisiones_DelPeriodoYEmpleado()
        {
            Guid ana = Guid.NewGuid(), beto = Guid.NewGuid(), categoria = Guid.NewGuid(), comprob = Guid.NewGuid(), detalle = Guid.NewGuid();
            DateTime hoy = DateTime.Today;
            using (var db = new MarketEntities())
            {
                db.Entidades_Empleados.Add(new Entidades_Empleados { Guid = ana, Apellido = "Paz", Nombres = "Ana", Activo = true });
                db.Entidades_Empleados.Add(new Entidades_Empleados { Guid = beto, Apellido = "Sosa", Activo = true });
                db.Items_Categorias.Add(new Items_Categorias { Guid = categoria, Descripcion = "Color", Activo = true });
                // The receipt total is 300 and its one detail of 2 at 150 is also 300, so this
                // test does not tell the line total from the receipt total.
                db.Comprobantes_Deudores.Add(new Comprobantes_Deudores { Guid = comprob, NroComprobante = "B-0001-00000012", Total = 300, IdValorTipoAgrupa = 1, SignoOperacion = 1, Activo = true });
                db.Comprobantes_Deudores_Detalles.Add(new Comprobantes_Deudores_Detalles { Guid = detalle, GuidComprobante = comprob, Descripcion = "Tintura", Cantidad = 2, Precio = 150, Activo = true });
                // Ana's row of today, a replaced one and one of last month; Beto's row of today.
                foreach (var (empleado, alta, activo, importe) in new[] { (ana, hoy.AddHours(10), true, 30m), (ana, hoy.AddHours(9), false, 20m), (ana, hoy.AddDays(-40), true, 10m), (beto, hoy.AddHours(11), true, 15m) })
                    db.Entidades_Empleados_Comisiones.Add(new Entidades_Empleados_Comisiones { Guid = Guid.NewGuid(), GuidEmpleado = empleado, GuidCategoria = categoria, GuidComprobDetalle = detalle, PorcComision = importe / 3, Importe = importe, FechaAlta = alta, Activo = activo });
                db.SaveChanges();
            }

            using (var db = new MarketEntities())
            {
                // Between a week ago and tomorrow, only Ana's active row of today is expected: the
                // replaced row is inactive and the other is 40 days old.
                var comision = Assert.Single(EntidadesComisionesManager.ListAll(db, hoy.AddDays(-7), hoy.AddDays(1), ana));
                // PorcComision was stored as Importe / 3, so 30 gives 10; Empleado is Apellido and
                // Nombres joined by a space.
                Assert.Equal((hoy.AddHours(10), "Paz Ana", "Color", "Tintura", 2m, 150m, 300m, 10m, 30m),
                    (comision.FechaAlta, comision.Empleado, comision.Categoria, comision.Descripcion, comision.Cantidad, comision.Precio.Value, comision.Total, comision.PorcComision.Value, comision.Importe.Value));
                // The receipt's number, Guid, total, grouping type and sign come through the
                // detail.
                Assert.Equal(("B-0001-00000012", comprob, 300m, 1, 1), (comision.NroComprobante, comision.GuidComprobante, comision.TotalComprobante.Value, comision.IdValorTipoAgrupa.Value, comision.SignoOperacion));

                // Guid.Empty lists every employee: Ana's 30, then Beto's 15, in this order.
                Assert.Equal(new decimal?[] { 30m, 15m }, EntidadesComisionesManager.ListAll(db, hoy.AddDays(-7), hoy.AddDays(1), Guid.Empty).Select(c => c.Importe));
            }
        }
    }
}
