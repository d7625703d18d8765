/*
 * Seeds the Parametros table with one key per value type before each test, then checks each typed
 * getter of SqlDataAccess. The cases include a key with a quote, a semicolon-separated guid list,
 * an empty value and missing keys. Missing keys give an empty text or the given default for a
 * logical value; the other getters throw with the key in the message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DalraRio.Parametros.SqlDataAccess;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class SqlDataAccessTests : IClassFixture<MarketDatabase>
    {
        static readonly Guid G1 = Guid.NewGuid(), G2 = Guid.NewGuid();

        public SqlDataAccessTests()
        {
            // xUnit runs the constructor before each test. Each key is deleted and then reinserted
            // with parameters, so reruns don't duplicate rows and the apostrophe needs no
            // escaping.
            foreach (var (clave, valor) in new[] { ("Texto", "Hola"), ("O'Brien", "comilla"), ("Decimal", "12.5"), ("Entero", "42"),
                ("Logico", "true"), ("Guid", G1.ToString()), ("Guids", $"{G1}; {G2}"), ("GuidsMal", $"{G1};"), ("Vacio", "") })
                MarketDatabase.Execute("DELETE FROM Parametros WHERE Clave = @p0; INSERT INTO Parametros (Clave, ValorDefault) VALUES (@p0, @p1)", clave, valor);
        }

        [Fact]
        public void GetParametro_ReadsEachType()
        {
            // Invariant culture makes "12.5" parse with a dot; the setting changes the current
            // thread's culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // The lowercase key "texto" still finds the row stored as "Texto".
            Assert.Equal("Hola", SqlDataAccess.GetParametroTexto("texto"));
            Assert.Equal("comilla", SqlDataAccess.GetParametroTexto("O'Brien"));
            Assert.Equal(12.5m, SqlDataAccess.GetParametroDecimal("Decimal"));
            Assert.Equal(42, SqlDataAccess.GetParametroEntero("Entero"));
            Assert.True(SqlDataAccess.GetParametroLogico("Logico"));
            Assert.Equal(G1, SqlDataAccess.GetParametroGuid("Guid"));
            // A separator followed by a space is accepted, and the guids keep their stored order.
            Assert.Equal(new List<Guid> { G1, G2 }, SqlDataAccess.GetParametroGuidList("Guids"));
            // An empty value gives an empty list, not an error.
            Assert.Empty(SqlDataAccess.GetParametroGuidList("Vacio"));
        }

        [Fact]
        public void GetParametro_MissingKey()
        {
            Assert.Equal("", SqlDataAccess.GetParametroTexto("NoExiste"));
            // With a default supplied, a missing logical key returns the default instead of
            // throwing.
            Assert.True(SqlDataAccess.GetParametroLogico("NoExiste", true));
            foreach (Func<object> get in new Func<object>[] { () => SqlDataAccess.GetParametroDecimal("NoExiste"),
                () => SqlDataAccess.GetParametroEntero("NoExiste"), () => SqlDataAccess.GetParametroLogico("NoExiste"),
                () => SqlDataAccess.GetParametroGuid("NoExiste"), () => SqlDataAccess.GetParametroFecha("NoExiste") })
                Assert.Equal("Falta el parametro de configuración NoExiste", Assert.Throws<Exception>(get).Message);
            // The trailing semicolon leaves an empty piece, which the list getter reports with the
            // same missing-parameter message.
            Assert.Equal("Falta el parametro de configuración GuidsMal", Assert.Throws<Exception>(() => SqlDataAccess.GetParametroGuidList("GuidsMal")).Message);
        }
    }
}
