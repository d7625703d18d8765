/*
 * Tests the company, branch, place, currency, parameter and numerator data access on the shared
 * database. The first test seeds two companies whose branches are linked to one user, then checks
 * the lookups by code, name, province, postal code and Guid. The second writes a parameter row
 * with raw SQL and updates it by key. The third walks one numerator through next, wrap, increase,
 * rollback, modify and reset, each call starting from the value the previous one stored.
 */
using System;
using System.Linq;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    /// <summary>
    /// Company and configuration (014): companies and branches of a user, places, parameters, numerators, currencies.
    /// </summary>
    [Collection("Database")]
    public class EmpresasDataAccessTests : IClassFixture<MarketDatabase>
    {
        /// <summary>
        /// Static, so all three tests record their changes under one user Guid.
        /// </summary>
        static readonly Guid Usuario = Guid.NewGuid();

        [Fact]
        public void EmpresasSucursalesLugaresYMonedas()
        {
            // No Guid is set here; Create is expected to assign one, since kiosco.Guid is compared
            // with lookups later.
            var kiosco = new Empresas { Codigo = 10, NombreFantasia = "Kiosco", Apellido = "COMPLETAR" };
            var otra = new Empresas { Codigo = 20, NombreFantasia = "Otra" };
            Guid suc1 = Guid.NewGuid(), suc2 = Guid.NewGuid(), suc3 = Guid.NewGuid(), peso = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                EmpresasDataAccess.Create(db, kiosco, Usuario);
                EmpresasDataAccess.Create(db, otra, Usuario);
                // Kiosco gets two active branches and Otra one that is made inactive; the user is
                // linked to all three.
                foreach (var (suc, empresa, activa) in new[] { (suc1, kiosco.Guid, true), (suc2, kiosco.Guid, true), (suc3, otra.Guid, false) })
                {
                    var sucursal = new Sucursales { Guid = suc, GuidEmpresa = empresa, Nombre = "S" };
                    SucursalesDataAccess.Create(db, sucursal, Usuario);
                    // Set after Create and before SaveChanges, so the stored branch takes this
                    // value.
                    sucursal.Activo = activa;
                    SucursalesUsuariosDataAccess.Create(db, suc, Usuario, Usuario);
                }
                db.Provincias.Add(new Provincias { Id = 14, Nombre = "Córdoba" });
                db.Localidades.Add(new Localidades { Id = 500, Nombre = "Río Cuarto", IdProvincia = 14 });
                // Rosario is under province 21, so the listing for province 14 holds only Río
                // Cuarto.
                db.Localidades.Add(new Localidades { Id = 501, Nombre = "Rosario", IdProvincia = 21 });
                CodigosPostalesDataAccess.Create(db, "5800", 500, Usuario);
                MonedasDataAccess.Create(db, new Monedas { Guid = peso, Descripcion = "Peso", Cotizacion = 1050.25m }, Usuario);
                db.Iva_Tipos.Add(new Iva_Tipos { Id = 5, Descripcion = "21%", Porcentaje = 21m });
                db.SaveChanges();
            }

            // The companies of a user: through his active branches, each company once.
            Assert.Equal(new[] { kiosco.Guid }, EmpresasDataAccess.ListAll(Usuario).Select(e => e.Guid));
            using (var db = new MarketEntities())
            {
                Assert.Equal(otra.Guid, EmpresasDataAccess.Find(db, 20).Guid);
                // The lower-case name still finds Kiosco.
                Assert.Equal(kiosco.Guid, EmpresasDataAccess.GetOrCreate(db, "kiosco").Guid);
                // Otra is not returned even though it is the other company's NombreFantasia; the
                // company given back has Guid.Empty and Apellido COMPLETAR.
                var nueva = EmpresasDataAccess.GetOrCreate(db, "Otra");
                Assert.Equal((Guid.Empty, "COMPLETAR"), (nueva.Guid, nueva.Apellido));
                // Both sides are sorted, since the listing's order is not part of the check.
                Assert.Equal(new[] { suc1, suc2 }.OrderBy(g => g), SucursalesDataAccess.ListAll(db, kiosco.Guid, Usuario).Select(s => s.Guid).OrderBy(g => g));
                Assert.Equal("Río Cuarto", Assert.Single(LocalidadesDataAccess.ListAll(db, 14)).Nombre);
                Assert.Equal("Córdoba", ProvinciasDataAccess.Find(db, 14).Nombre);
                Assert.Equal("5800", CodigosPostalesDataAccess.GetByLocalidad(db, 500));
                Assert.Equal(500, CodigosPostalesDataAccess.GetIdLocalidad(db, "5800"));
                // An unknown postal code gives -1.
                Assert.Equal(-1, CodigosPostalesDataAccess.GetIdLocalidad(db, "9999"));
                Assert.Equal(1050.25m, MonedasDataAccess.Find(db, peso).Cotizacion);
                Assert.Equal(21m, IvaTiposDataAccess.Find(db, 5).Porcentaje);
            }
        }

        [Fact]
        public void Parametros_ModifyByKey()
        {
            // Written with raw SQL, so the test starts from a stored value of 30 under the
            // mixed-case key.
            MarketDatabase.Execute("INSERT INTO Parametros (Clave, ValorDefault, PermiteModificar, FechaModif, GuidUsuarioModif) VALUES ('DiasVencimiento', '30', 1, '2024-01-01', @p0)", Guid.Empty);
            // The key differs in case from the stored one and the row is still updated; the number
            // is stored as the text 45 along with the user.
            ParametrosDataAccess.Modify("diasvencimiento", 45, Usuario);
            // An unknown key must not throw, or the test fails here.
            ParametrosDataAccess.Modify("NoExiste", 1, Usuario);
            var parametro = ParametrosDataAccess.Find("DiasVencimiento");
            Assert.Equal(("45", Usuario), (parametro.ValorDefault, parametro.GuidUsuarioModif));
        }

        [Fact]
        public void Numeradores_WrapAtMaximoRollbackAndReset()
        {
            Guid empresa = Guid.NewGuid(), guid = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                // Valor 8, step 1, range 5 to 10. The second numerator shares the key under
                // another company, so lookups must filter by company.
                db.Numeradores.Add(new Numeradores { Guid = guid, GuidEmpresa = empresa, Clave = "Ticket", Valor = 8, Incremento = 1, Minimo = 5, Maximo = 10 });
                db.Numeradores.Add(new Numeradores { Guid = Guid.NewGuid(), GuidEmpresa = Guid.NewGuid(), Clave = "Ticket", Valor = 100, Incremento = 1 });
                db.SaveChanges();
                Assert.Equal(8, NumeradoresDataAccess.GetValue(db, empresa, "Ticket"));
                // By key the stored 8 is read; by Guid the result is 9, one step ahead. The next
                // call still yields 9, so neither read stores a change.
                Assert.Equal(9, NumeradoresDataAccess.GetValue(db, guid));
            }
            // Only the company is filled in, for the overloads that take an AutenticacionEnt.
            var auth = new AutenticacionEnt { Empresa = new EmpresaEnt { Guid = empresa } };
            Assert.Equal(9, NumeradoresDataAccess.GetNextValue(empresa, "Ticket", Usuario));
            Assert.Equal(5, NumeradoresDataAccess.GetNextValue(auth, guid));   // 10 reaches Maximo
            // From 5, one step gives 6; rolling back by key then returns 5.
            Assert.Equal(6, NumeradoresDataAccess.IncreaseValue(auth, guid));
            Assert.Equal(5, NumeradoresDataAccess.RollbackValue(empresa, "Ticket", Usuario));
            // An unknown key yields 0.
            Assert.Equal(0, NumeradoresDataAccess.GetNextValue(empresa, "NoExiste", Usuario));
            NumeradoresDataAccess.Modify(guid, 9, Usuario);
            // After the value is set to 9, reset goes back to Minimo 5, and reading by key shows
            // it stored.
            Assert.Equal(5, NumeradoresDataAccess.ResetValue(auth, "Ticket"));
            Assert.Equal(5, NumeradoresDataAccess.GetValue(empresa, "Ticket"));
        }
    }
}
