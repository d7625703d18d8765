/*
 * Exercises the authentication and view managers against the shared test database. Users are
 * created and deleted through the data-access layer, and then the sign-in, existence and
 * password-change results are checked. A company's forms and grids are seeded directly through
 * MarketEntities and read back through VistasManager in a second context. The company and view
 * rows use fresh Guids, so the company filter sees only this test's rows.
 */
using System;
using System.Linq;
using DalraRio.Autentication;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using DalraRio.Market.Model.DataAccess;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so tests sharing the database do
    /// not interleave.
    /// </summary>
    [Collection("Database")]
    public class AutenticationTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Random id passed as the acting user to every create, delete and password change.
        /// </summary>
        static readonly Guid Admin = Guid.NewGuid();

        [Fact]
        public void SignInChecks()
        {
            SeguridadUsuariosDataAccess.Create(new Seguridad_Usuarios { Nombre = "Ana", UserName = "ana", Password = "clave1" }, Admin);
            Guid baja = SeguridadUsuariosDataAccess.Create(new Seguridad_Usuarios { Nombre = "Beto", UserName = "beto", Password = "clave2" }, Admin);
            // The deleted user must vanish from ExistsUser even though its row was created.
            SeguridadUsuariosDataAccess.Delete(baja, Admin);

            Assert.True(AutenticationManager.IsValidUser("ana", "clave1"));
            Assert.False(AutenticationManager.IsValidUser("ana", "otra"));
            Assert.True(AutenticationManager.ExistsUser("ana"));
            Assert.False(AutenticationManager.ExistsUser("beto"));

            // A wrong current password must return false and leave the old password working, as
            // the next line checks.
            Assert.False(AutenticationManager.ChangePassword("ana", "mal", "nueva", Admin));
            Assert.True(AutenticationManager.IsValidUser("ana", "clave1"));
            Assert.True(AutenticationManager.ChangePassword("ana", "clave1", "nueva", Admin));
            Assert.True(AutenticationManager.IsValidUser("ana", "nueva"));
            Assert.False(AutenticationManager.IsValidUser("ana", "clave1"));
        }

        [Fact]
        public void GetFormsAndGrillas_OfTheCompany()
        {
            Guid empresa = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                var vista = new Vistas { Guid = Guid.NewGuid(), Codigo = 7, Nombre = "Clientes", Activo = true };
                db.Vistas.Add(vista);
                db.Vistas_Forms.Add(new Vistas_Forms { Guid = Guid.NewGuid(), GuidEmpresa = empresa, GuidVista = vista.Guid, Descripcion = "Alta de clientes", Activo = true });
                // Same view under another company, which GetForms must leave out.
                db.Vistas_Forms.Add(new Vistas_Forms { Guid = Guid.NewGuid(), GuidEmpresa = Guid.NewGuid(), GuidVista = vista.Guid, Descripcion = "Otra empresa", Activo = true });
                Guid grilla = VistasGrillasDataAccess.Create(db, new Vistas_Grillas { GuidEmpresa = empresa, GuidVista = vista.Guid, Descripcion = "Clientes" }, Admin);
                foreach (var (nombre, orden, activo) in new[] { ("Apellido", 2, true), ("Codigo", 1, true), ("Baja", 0, false) })
                {
                    var campo = new Vistas_Campos { Guid = Guid.NewGuid(), GuidVista = vista.Guid, Nombre = nombre, Activo = true };
                    db.Vistas_Campos.Add(campo);
                    // Apellido is hidden, Baja is inactive, and Codigo has the lowest order among
                    // the active fields, which sets up the expectations below.
                    db.Vistas_Campos_Grillas.Add(new Vistas_Campos_Grillas { Guid = Guid.NewGuid(), GuidGrilla = grilla, GuidVistaCampo = campo.Guid, Etiqueta = nombre, Orden = orden, Visible = nombre != "Apellido", Activo = activo });
                }
                // Buttons are added with ids 3 then 1, so the expected Boton1, Boton3 order
                // differs from the insertion order.
                foreach (int id in new[] { 3, 1 })
                {
                    db.Vistas_Botones.Add(new Vistas_Botones { Id = id, Etiqueta = "Boton" + id, Evento = "Evento" + id });
                    db.Vistas_Grillas_Botones.Add(new Vistas_Grillas_Botones { Guid = Guid.NewGuid(), GuidVistaGrilla = grilla, IdBoton = id, Activo = true });
                }
                db.SaveChanges();
            }

            using (var db = new MarketEntities())
            {
                var auth = new AutenticacionEnt { Empresa = new EmpresaEnt { Guid = empresa } };
                Assert.Equal("Alta de clientes", Assert.Single(VistasManager.GetForms(db, auth)).Descripcion);
                VistasGrillaEnt g = Assert.Single(VistasManager.GetGrillas(db, auth));
                // Inactive Baja is dropped and the rest follow Orden: Codigo (1) comes before
                // Apellido (2).
                Assert.Equal(new[] { "Codigo", "Apellido" }, g.CamposGrilla.Select(c => c.Nombre));
                // Only fields that are both active and visible are listed.
                Assert.Equal(new[] { "Codigo" }, g.CamposVisiblesGrilla);
                Assert.Equal(new[] { "Boton1", "Boton3" }, g.Botones.Select(b => b.Etiqueta));
                Assert.Equal("Evento3", g.Botones[1].Evento);
            }
        }
    }
}
