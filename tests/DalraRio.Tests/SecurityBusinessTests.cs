/*
 * Checks SecurityBusiness and SecurityHelper against rows seeded with raw SQL through
 * MarketDatabase.Execute. Guids are passed as strings to match the text Guid storage that
 * connection uses. The first test covers the company id, user names, login by password or token,
 * and password change. The second links users and an action to a role and reads the role's home
 * page back through those links.
 */
using System;
using System.Linq;
using DalraRio.Market.Model;
using DalraRio.Security;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class SecurityBusinessTests : IClassFixture<MarketDatabase>
    {
        [Fact]
        public void UsersValidatedBySql()
        {
            Guid ana = Guid.NewGuid(), baja = Guid.NewGuid(), caja = Guid.NewGuid();
            // Company 3 is inactive and company 7 active, so GetIdEmpresa is expected to return
            // the active one.
            MarketDatabase.Execute("INSERT INTO Empresas (Guid, Id, Activo) VALUES (@p0, 3, 0), (@p1, 7, 1)", Guid.NewGuid().ToString(), Guid.NewGuid().ToString());
            MarketDatabase.Execute("INSERT INTO Seguridad_Usuarios (Guid, Nombre, UserName, Password, Email, Activo, GuidCaja) VALUES (@p0, 'Ana Díaz', 'ana', 'clave', 'ana@mail.com', 1, @p1), (@p2, 'Baja', 'baja', 'clave', NULL, 0, NULL)",
                ana.ToString(), caja.ToString(), baja.ToString());
            // The employee row ties ana to an email password, which the UserResult overload
            // returns as EmailPassword.
            MarketDatabase.Execute("INSERT INTO Entidades_Empleados (Guid, GuidUsuario, EmailPassword) VALUES (@p0, @p1, 'secreto')", Guid.NewGuid().ToString(), ana.ToString());

            Assert.Equal(7, SecurityBusiness.GetIdEmpresa());
            Assert.Equal("Ana Díaz", SecurityBusiness.GetUserName(ana));
            // An unknown user gives an empty string, not null.
            Assert.Equal(string.Empty, SecurityBusiness.GetUserName(Guid.NewGuid()));

            string nombre = null;
            Guid? guidCaja = null;
            Assert.Equal(ana, SecurityBusiness.ValidateUser("ana", "clave", ref nombre, ref guidCaja));
            Assert.Equal(("Ana Díaz", caja), (nombre, guidCaja.Value));
            // Reset so the next assertion sees the name this call writes, not the one left over
            // from above.
            nombre = null;
            Assert.Equal(ana, SecurityBusiness.ValidateUser("ana", "clave", ref nombre));
            Assert.Equal("Ana Díaz", nombre);
            Assert.Equal(ana, SecurityHelper.ValidateUser("ana", "clave"));
            Assert.True(SecurityHelper.ValidateUser(ana, "clave"));
            UserResult user = SecurityBusiness.ValidateUser("ana", "clave");
            Assert.Equal((ana, "Ana Díaz", "ana@mail.com", "secreto"), (user.Guid, user.Nombre, user.EmailAddress, user.EmailPassword));

            // wrong or injected password, inactive user, also by token
            Assert.Equal(Guid.Empty, SecurityBusiness.ValidateUser("ana", "otra", ref nombre));
            // A password containing quotes is compared as plain text and matches nothing.
            Assert.Equal(Guid.Empty, SecurityBusiness.ValidateUser("ana", "' OR '1'='1", ref nombre, ref guidCaja));
            // baja has the right password but Activo 0, so every overload rejects it.
            Assert.Equal(Guid.Empty, SecurityBusiness.ValidateUser("baja", "clave").Guid);
            Assert.Equal(Guid.Empty, SecurityHelper.ValidateUser("baja", "clave"));
            Assert.Equal(Guid.Empty, SecurityBusiness.ValidateToken("baja", "clave"));
            Assert.Equal(Guid.Empty, SecurityBusiness.ValidateToken("baja", "otra"));

            // 1 is the count of rows changed; the new password holds a quote, and the token check
            // must match it exactly while the old one fails.
            Assert.Equal(1, SecurityBusiness.UpdatePassword(ana, "nueva'clave"));
            Assert.Equal(ana, SecurityBusiness.ValidateToken("ana", "nueva'clave"));
            Assert.Equal(Guid.Empty, SecurityBusiness.ValidateToken("ana", "clave"));
        }

        [Fact]
        public void RoleLinksBySql()
        {
            Guid ana = Guid.NewGuid(), beto = Guid.NewGuid(), cajeros = Guid.NewGuid(), accion = Guid.NewGuid();
            // The role as an administrator sets it up: its GuidRol and its home page.
            MarketDatabase.Execute("INSERT INTO Seguridad_Roles (Guid, Nombre, Activo, GuidRol, DefaultHomePage) VALUES (@p0, 'Cajeros', 1, @p0, 'Ventas')", cajeros.ToString());

            Assert.Equal(1, SecurityBusiness.CreateUserGroupRelation(ana, cajeros));
            Assert.Equal(1, SecurityBusiness.CreateUserGroupRelation(beto, cajeros));
            Assert.Equal(1, SecurityBusiness.CreateGroupActionRelation(cajeros, accion));
            // Ana reaches the home page only through her user-role link, so once that link is
            // removed she gets an empty string while beto keeps his.
            Assert.Equal("Ventas", SecurityBusiness.GetDefaultHomePage(ana));
            Assert.Equal(1, SecurityBusiness.RemoveUserGroupRelByUser(ana));
            Assert.Equal(string.Empty, SecurityBusiness.GetDefaultHomePage(ana));
            Assert.Equal("Ventas", SecurityBusiness.GetDefaultHomePage(beto));

            using (var db = new MarketEntities())
            {
                // Single proves ana's link row is gone rather than only inactive, since otherwise
                // two rows would match cajeros.
                Seguridad_Usuarios_Roles usuarioRol = db.Seguridad_Usuarios_Roles.Single(r => r.GuidRol == cajeros);
                Seguridad_Roles_Acciones rolAccion = db.Seguridad_Roles_Acciones.Single(r => r.GuidRol == cajeros);
                Assert.Equal((beto, true, accion, true), (usuarioRol.GuidUsuario, usuarioRol.Activo, rolAccion.GuidAccion, rolAccion.Activo));
                Assert.NotEqual(usuarioRol.Guid, rolAccion.Guid);
                // FechaModif is expected to hold the local time of the insert.
                Assert.InRange(usuarioRol.FechaModif, DateTime.Now.AddMinutes(-5), DateTime.Now);
            }
            // Each removal is expected to affect the one remaining row, and afterwards beto has no
            // home page either.
            Assert.Equal(1, SecurityBusiness.RemoveUserGroupRelByGroup(cajeros));
            Assert.Equal(1, SecurityBusiness.RemoveGroupActionRelation(cajeros));
            Assert.Equal(string.Empty, SecurityBusiness.GetDefaultHomePage(beto));
        }
    }
}
