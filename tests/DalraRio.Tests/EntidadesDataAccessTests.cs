/*
 * Tests the customer, supplier, address, contact, employee and commission-rate data access on the
 * shared database. Entities are created through the Create methods without Guids, and the tests
 * then read those Guids back from the objects. Lookups go by code, document or tax number, Guid,
 * or item. Employee lookups join the security user and the sector, and commission rates are
 * matched either on the item or on its category.
 */
using System;
using System.Linq;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Customers, suppliers, employees and contacts (014).
    /// </summary>
    [Collection("Database")]
    public class EntidadesDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Static user Guid under which every Create records its changes.
        /// </summary>
        static readonly Guid Usuario = Guid.NewGuid();

        [Fact]
        public void ClientesProveedoresDireccionesYContactos()
        {
            Guid empresa = Guid.NewGuid(), entidad = Guid.NewGuid();
            // No Guid is set here; Create is expected to supply it, since perez.Guid is compared
            // later.
            var perez = new Entidades_Clientes { GuidEmpresa = empresa, Codigo = 1, Apellido = "Pérez", NroDocumento = "20123456", NroImpositivo = "20201234569" };
            var gomez = new Entidades_Clientes { GuidEmpresa = empresa, Codigo = 2, Apellido = "Gómez SA", NroImpositivo = "30712345678" };
            var direccion = new Entidades_Direcciones { Calle = "San Martín", Numero = "120", CodPostal = "5800", IdLocalidad = 500, IdProvincia = 14 };
            using (var db = new MarketEntities())
            {
                EntidadesClientesDataAccess.Create(db, perez, Usuario);
                EntidadesClientesDataAccess.Create(db, gomez, Usuario);
                EntidadesProveedoresDataAccess.Create(db, new Entidades_Proveedores { GuidEmpresa = empresa, Codigo = 5 }, Usuario);
                EntidadesDireccionesDataAccess.Create(db, direccion, Usuario);
                // Three contacts for one entity (a blank email under IdTabla 1, an email under
                // IdTabla 2, an email under IdTabla 1) and one with no email for another entity.
                foreach (var (tabla, guid, email) in new[] { (1, entidad, ""), (2, entidad, "compras@gomez.com"), (1, entidad, "ventas@gomez.com"), (1, Guid.NewGuid(), null) })
                    ContactosDataAccess.Create(db, new Contactos { IdTabla = tabla, GuidEntidad = guid, Apellido = "Contacto", Email = email }, Usuario);
                db.SaveChanges();

                Assert.Equal(gomez.Guid, EntidadesClientesDataAccess.Find(db, 2).Guid);
                // The string lookup matches Pérez by NroDocumento and Gómez by NroImpositivo.
                Assert.Equal(perez.Guid, EntidadesClientesDataAccess.Find(db, "20123456").Guid);
                Assert.Equal(gomez.Guid, EntidadesClientesDataAccess.Find(db, "30712345678").Guid);
                Assert.True(EntidadesProveedoresDataAccess.Exists(db, 5));
                Assert.False(EntidadesProveedoresDataAccess.Exists(db, 6));
                // Both addresses come back whatever their IdTabla, while the blank and null emails
                // do not; the result is sorted since order is not checked.
                Assert.Equal(new[] { "compras@gomez.com", "ventas@gomez.com" }, ContactosDataAccess.ListAllWithEmail(db).Select(c => c.Email).OrderBy(e => e));
                // Of the entity's contacts, the expected one is IdTabla 1 with an email; the blank
                // one and the IdTabla 2 one are passed over.
                Assert.Equal("ventas@gomez.com", ContactosDataAccess.GetContactoEmail(db, entidad).Email);
            }
            // Read without a context; Activo is true although it was never set here.
            var ent = EntidadesDireccionesDataAccess.FindEnt(direccion.Guid);
            Assert.Equal(("San Martín", "120", 500, 14, true), (ent.Calle, ent.Numero, ent.IdLocalidad, ent.IdProvincia, ent.Activo));
            // An unknown Guid gives an object with Guid.Empty rather than null.
            Assert.Equal(Guid.Empty, EntidadesDireccionesDataAccess.FindEnt(Guid.NewGuid()).Guid);
        }

        [Fact]
        public void EmpleadosConUsuarioSectorYComisiones()
        {
            Guid empresa = Guid.NewGuid(), categoria = Guid.NewGuid();
            var mozo = new Seguridad_Usuarios { Guid = Guid.NewGuid(), UserName = "mozo", Password = "m1" };
            var cajera = new Seguridad_Usuarios { Guid = Guid.NewGuid(), UserName = "cajera", Password = "c1" };
            var salon = new Entidades_Empleados_Sectores { Guid = Guid.NewGuid(), GuidEmpresa = empresa, Codigo = 4, Descripcion = "Salón" };
            var lopez = new Entidades_Empleados { GuidEmpresa = empresa, Codigo = 7, Apellido = "López", GuidUsuario = mozo.Guid, GuidoSector = salon.Guid, FechaIngreso = new DateTime(2020, 3, 1) };
            var diaz = new Entidades_Empleados { GuidEmpresa = empresa, Codigo = 8, Apellido = "Díaz", GuidUsuario = cajera.Guid, FechaIngreso = new DateTime(2021, 5, 1) };
            // His GuidUsuario points to no stored user.
            var sinUsuario = new Entidades_Empleados { GuidEmpresa = empresa, Codigo = 9, Apellido = "Ruiz", GuidUsuario = Guid.NewGuid(), FechaIngreso = new DateTime(2022, 1, 1) };
            // These items are never added to the database; Find is handed the objects themselves.
            Market.Model.Items corte = new Market.Model.Items { Guid = Guid.NewGuid(), GuidCategoria = categoria }, otro = new Market.Model.Items { Guid = Guid.NewGuid() };
            using (var db = new MarketEntities())
            {
                db.Seguridad_Usuarios.Add(mozo);
                db.Seguridad_Usuarios.Add(cajera);
                db.Entidades_Empleados_Sectores.Add(salon);
                // Create gives each employee the Guid used below.
                foreach (var empleado in new[] { lopez, diaz, sinUsuario }) EntidadesEmpleadosDataAccess.Create(db, empleado, Usuario);
                // López has a rate for one service; Díaz one for the whole category.
                EntidadesEmpleadosCategoriasDataAccess.Create(db, new Entidades_Empleados_Categorias { GuidEmpresa = empresa, GuidEmpleado = lopez.Guid, GuidCategoria = categoria, GuidItem = corte.Guid, PorcComision = 15 }, Usuario);
                EntidadesEmpleadosCategoriasDataAccess.Create(db, new Entidades_Empleados_Categorias { GuidEmpresa = empresa, GuidEmpleado = diaz.Guid, GuidCategoria = categoria, PorcComision = 10 }, Usuario);
                db.SaveChanges();
            }

            var ents = EntidadesEmpleadosDataAccess.ListAllEnt(empresa);
            // Ruiz is absent because his user does not exist; names are sorted since order is not
            // checked.
            Assert.Equal(new[] { "Díaz", "López" }, ents.Select(e => e.Apellido).OrderBy(a => a));
            using (var db = new MarketEntities())
            {
                var ent = EntidadesEmpleadosDataAccess.FindEnt(db, lopez.Guid);
                // UserToken carries the user's Password and DescSector the sector's description;
                // CodSector is the sector code 4 as a decimal.
                Assert.Equal(("mozo", "m1", "Salón"), (ent.UserName, ent.UserToken, ent.DescSector));
                Assert.Equal(4m, ent.CodSector);
                Assert.Equal(new DateTime(2020, 3, 1), ent.FechaIngreso);
                // Díaz has no sector, so DescSector is null.
                Assert.Null(ents.Single(e => e.Apellido == "Díaz").DescSector);
                // With no matching user FindEnt returns null, unlike the address lookup, which
                // returns an empty object.
                Assert.Null(EntidadesEmpleadosDataAccess.FindEnt(db, sinUsuario.Guid));

                // López's rate is set on this item.
                Assert.Equal(15m, EntidadesEmpleadosCategoriasDataAccess.Find(db, lopez.Guid, corte).PorcComision);
                // Díaz has no item rate, but the item's category matches his 10% category rate.
                Assert.Equal(10m, EntidadesEmpleadosCategoriasDataAccess.Find(db, diaz.Guid, corte).PorcComision);
                // The other item has no category, so no rate is found.
                Assert.Null(EntidadesEmpleadosCategoriasDataAccess.Find(db, diaz.Guid, otro));
            }
        }
    }
}
