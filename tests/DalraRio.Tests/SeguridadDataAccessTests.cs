/*
 * Seeds users, roles, menu items, role-to-menu grants, menu events and branch links in one
 * context, then checks lookups across them. Some rows are switched inactive after Create but
 * before SaveChanges, so they are stored inactive. A user's menu is reached only through active
 * roles and active menu items.
 */
using System;
using System.Linq;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Users, roles, branches and menus (014): what a user may open, through the roles and branches granted to him.
    /// </summary>
    [Collection("Database")]
    public class SeguridadDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// The admin guid is recorded as the author of every change.
        /// </summary>
        static readonly Guid Admin = Guid.NewGuid();

        [Fact]
        public void UsuariosRolesSucursalesYMenus()
        {
            var ana = new Seguridad_Usuarios { Nombre = "Ana", UserName = "ana", Password = "Clave1" };
            var beto = new Seguridad_Usuarios { Nombre = "Beto", UserName = "beto", Password = "x" };
            Guid caja = Guid.NewGuid(), aux = Guid.NewGuid(), baja = Guid.NewGuid(), suc1 = Guid.NewGuid(), suc2 = Guid.NewGuid();
            Guid ventas = Guid.NewGuid(), stock = Guid.NewGuid(), cerrado = Guid.NewGuid(), admin = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                SeguridadUsuariosDataAccess.Create(db, ana, Admin);
                SeguridadUsuariosDataAccess.Create(db, beto, Admin);
                // Switched off after Create but before saving, so Beto is stored inactive: he gets
                // no menu and is left out of the active user list.
                beto.Activo = false;
                foreach (var (rol, activo) in new[] { (caja, true), (aux, true), (baja, false) })
                    db.Seguridad_Roles.Add(new Seguridad_Roles { Guid = rol, Nombre = "Rol", Activo = activo });
                foreach (Guid rol in new[] { caja, aux, baja })
                    SeguridadUsuariosRolesDataAccess.Create(db, rol, ana.Guid);
                // Each tuple is menu, Orden, event id and active flag. The cerrado item is
                // inactive, and the admin item is granted only through the inactive role baja.
                foreach (var (menu, orden, evento, activo) in new[] { (ventas, 2, 105, true), (stock, 1, 50, true), (cerrado, 0, 70, false), (admin, 0, 60, true) })
                    db.Menu_Items.Add(new Menu_Items { Guid = menu, Nombre = "M" + orden, Orden = orden, IdMenuEvento = evento, Activo = activo });
                // ventas is granted by two roles, so the menu listing must still show it only
                // once.
                foreach (var (rol, menu) in new[] { (caja, ventas), (caja, stock), (aux, ventas), (caja, cerrado), (baja, admin) })
                    db.Seguridad_Roles_Menu_Items.Add(new Seguridad_Roles_Menu_Items { Guid = Guid.NewGuid(), GuidRol = rol, GuidMenuItem = menu, Activo = true });
                db.Menu_Eventos.Add(new Menu_Eventos { Id = 105, Nombre = "PuntoDeVenta", Activo = true });
                // Ana gets two event rows and Beto one, so the listing for Ana expects 2.
                foreach (Guid usuario in new[] { ana.Guid, ana.Guid, beto.Guid })
                    db.Menu_Usuarios_Eventos.Add(new Menu_Usuarios_Eventos { Guid = Guid.NewGuid(), GuidUsuario = usuario, Evento = "Abrir" });
                SucursalesUsuariosDataAccess.Create(db, suc1, ana.Guid, Admin);
                var otra = new Sucursales_Usuarios { GuidSucursal = suc2, GuidUsuario = ana.Guid };
                SucursalesUsuariosDataAccess.Create(db, otra, Admin);
                // This link is stored inactive, so Exists for suc2 below is false.
                otra.Activo = false;
                db.SaveChanges();
            }

            // The menu of a user: active items of his active roles, each once, by Orden.
            Assert.Equal(new[] { stock, ventas }, MenuItemsDataAccess.ListAll(ana.Guid).Select(m => m.Guid));
            Assert.Empty(MenuItemsDataAccess.ListAll(beto.Guid));

            using (var db = new MarketEntities())
            {
                // The user name matches regardless of case ("ANA"); the password must match
                // exactly, as the next line shows.
                Assert.Equal(ana.Guid, SeguridadUsuariosDataAccess.Find(db, "ANA", "Clave1").Guid);
                Assert.Null(SeguridadUsuariosDataAccess.Find(db, "ana", "Clave2"));
                var ent = SeguridadUsuariosDataAccess.FindEnt(db, ana.Guid);
                // FindEnt exposes the stored password as TokenKey.
                Assert.Equal(("ana", "Clave1", true), (ent.UserName, ent.TokenKey, ent.Activo));
                // Exists finds a user even when he is inactive.
                Assert.True(SeguridadUsuariosDataAccess.Exists(db, "beto"));
                // Passing true restricts the list to active users, which leaves only Ana.
                Assert.Equal(new[] { "ana" }, SeguridadUsuariosDataAccess.ListAll(db, true).Select(u => u.UserName));
                // Both sides are sorted because ListAll's order isn't asserted; the inactive role
                // baja is left out.
                Assert.Equal(new[] { aux, caja }.OrderBy(g => g), SeguridadRolesDataAccess.ListAll(db, ana.Guid).Select(r => r.Guid).OrderBy(g => g));
                Assert.True(SucursalesUsuariosDataAccess.Exists(db, suc1, ana.Guid));
                Assert.False(SucursalesUsuariosDataAccess.Exists(db, suc2, ana.Guid));
                // ventas is the only item linked to event 105, which is seeded as PuntoDeVenta.
                Assert.Equal(ventas, MenuItemsDataAccess.GetMenuPtoVta(db).Guid);
                Assert.Equal("PuntoDeVenta", MenuEventosDataAccess.Find(db, 105).Nombre);
                Assert.Equal(2, MenuUsuariosEventosDataAccess.ListAll(db, ana.Guid).Count);

                // Delete takes the user and then the role, while Exists takes the role and then
                // the user.
                SeguridadUsuariosRolesDataAccess.Delete(db, ana.Guid, aux, Admin);
                db.SaveChanges();
                Assert.False(SeguridadUsuariosRolesDataAccess.Exists(db, aux, ana.Guid));
                Assert.True(SeguridadUsuariosRolesDataAccess.Exists(db, caja, ana.Guid));
            }
        }
    }
}
