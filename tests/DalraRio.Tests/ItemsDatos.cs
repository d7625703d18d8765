/*
 * Builds a session object and a set of related rows around one random company, so each test works
 * on its own data in the shared database. The constructor only fills Autenticacion, and nothing
 * reaches the database until Guardar. Callers can therefore first build extra entities from the
 * public keys, as the transfer-note tests do, and hand them to Guardar. Stock only builds an
 * Items_Stocks row for that company and does not add it.
 */
using System;
using System.Collections.Generic;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;

namespace DalraRio.Tests
{
    /// <summary>
    /// Items for the 010 tests, with fresh keys each time, saved in one SaveChanges: a user, a
    /// category, price lists L1 (the session's default) and L2, depots D1 (the session's) and D2;
    /// "Leche entera" A (code 100, barcode Barra, 500 in L1 and 600 in L2, lot P1 with 10 in D1
    /// and 3 in D2) and "Pan de leche" B (code 200, 300 in L1, no stock); Guardar adds any extra entities.
    /// </summary>
    public class ItemsDatos
    {
        public Guid E = Guid.NewGuid(), U = Guid.NewGuid(), L1 = Guid.NewGuid(), L2 = Guid.NewGuid(), D1 = Guid.NewGuid(), D2 = Guid.NewGuid(),
            A = Guid.NewGuid(), B = Guid.NewGuid(), StockA1 = Guid.NewGuid();
        /// <summary>
        /// A random 7-digit suffix (1000000 to 9999999) makes each barcode 10 characters and very
        /// likely different between instances.
        /// </summary>
        public string Barra = "779" + Random.Shared.Next(1000000, 10000000);
        public AutenticacionEnt Autenticacion = new AutenticacionEnt();

        public ItemsDatos()
        {
            Autenticacion.Empresa = new EmpresaEnt { Guid = E };
            Autenticacion.Usuario = new UsuarioEnt { Guid = U };
            Autenticacion.GuidDeposito = D1;
            // The parameter value is L1's Guid string, which is how L1 becomes the session's
            // default list.
            Autenticacion.SetParametros(new List<ParametroEnt> { new ParametroEnt { Clave = "GuidPrecioListaDefault", Valor = L1.ToString() } });
        }

        /// <summary>
        /// Returns this, so a test can write new ItemsDatos().Guardar() and keep the instance.
        /// </summary>
        public ItemsDatos Guardar(params object[] extra)
        {
            Guid c = Guid.NewGuid();
            using (var db = new MarketEntities())
            {
                db.Seguridad_Usuarios.Add(new Seguridad_Usuarios { Guid = U, Nombre = "Cajero", Activo = true });
                db.Items_Categorias.Add(new Items_Categorias { Guid = c, GuidEmpresa = E, Descripcion = "Lácteos", Orden = 1, Activo = true });
                db.Precios_Listas.Add(new Precios_Listas { Guid = L1, GuidEmpresa = E, Descripcion = "Minorista", Activo = true });
                db.Precios_Listas.Add(new Precios_Listas { Guid = L2, GuidEmpresa = E, Descripcion = "Mayorista", Activo = true });
                db.Items.Add(new Market.Model.Items { Guid = A, GuidEmpresa = E, GuidCategoria = c, Codigo = "100", Descripcion = "Leche entera", Orden = 1, Habilitado = true, Activo = true });
                db.Items.Add(new Market.Model.Items { Guid = B, GuidEmpresa = E, GuidCategoria = c, Codigo = "200", Descripcion = "Pan de leche", Orden = 2, Habilitado = true, Activo = true });
                db.Precios_Listas_Detalle.Add(new Precios_Listas_Detalle { Guid = Guid.NewGuid(), GuidPreciosLista = L1, GuidItem = A, PrecioVta = 500, Activo = true });
                db.Precios_Listas_Detalle.Add(new Precios_Listas_Detalle { Guid = Guid.NewGuid(), GuidPreciosLista = L2, GuidItem = A, PrecioVta = 600, Activo = true });
                db.Precios_Listas_Detalle.Add(new Precios_Listas_Detalle { Guid = Guid.NewGuid(), GuidPreciosLista = L1, GuidItem = B, PrecioVta = 300, Activo = true });
                db.Items_Stocks.Add(Stock(StockA1, A, D1, "P1", 10));
                db.Items_Stocks.Add(Stock(Guid.NewGuid(), A, D2, "P1", 3));
                db.Items_Codigos_Barras.Add(new Items_Codigos_Barras { Guid = Guid.NewGuid(), GuidEmpresa = E, GuidItem = A, CodigoBarra = Barra, Principal = true, Activo = true });
                // Set(Type) adds each extra entity to the set of its runtime type, so rows of any
                // mapped type join the same SaveChanges.
                foreach (object e in extra) db.Set(e.GetType()).Add(e);
                // A single SaveChanges covers the fixture and the extras, so one failing row
                // leaves none of them stored.
                db.SaveChanges();
            }
            return this;
        }

        /// <summary>
        /// Builds the row without adding it; activo defaults to true.
        /// </summary>
        public Items_Stocks Stock(Guid guid, Guid item, Guid deposito, string partida, decimal stock, bool activo = true)
        {
            return new Items_Stocks { Guid = guid, GuidEmpresa = E, GuidItem = item, GuidDeposito = deposito, NumeroPartida = partida, StockActual = stock, Activo = activo };
        }
    }
}
