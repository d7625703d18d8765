/*
 * Checks PreciosManager.SavePreciosRelated on the ItemsDatos fixture: a new price for L1 is pushed
 * to the lists related to L1, and a failure partway leaves every price as it was.
 */
using System;
using System.Collections.Generic;
using DalraRio.Items.Logic;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class PreciosManagerTests : IClassFixture<MarketDatabase>
    {
        [Fact]
        public void SavePreciosRelated_PricesRelatedListsFromTheSavedOne()
        {
            var m = new ItemsDatos().Guardar();
            Guid nueva = Guid.NewGuid();
            var listas = new List<Precios_Listas>
            {
                new Precios_Listas { Guid = m.L1 },
                new Precios_Listas { Guid = m.L2, GuidPrecioListaRelacion = m.L1, PorcentajeRelacion = 15 },
                new Precios_Listas { Guid = nueva, GuidPrecioListaRelacion = m.L1 },
            };

            Assert.True(PreciosManager.SavePreciosRelated(listas, new PreciosListasDetalleEnt { GuidPreciosLista = m.L1, GuidItem = m.A, PrecioVta = 200 }, m.U).Result);

            // Worked value: 200 plus L2's 15 percent is 230; the new list, which has no
            // percentage, takes 200 unchanged, and L1 itself keeps its stored 500.
            Assert.Equal(230m, PreciosListasDetalleDataAccess.Find(m.L2, m.A).PrecioVta);
            Assert.Equal(200m, PreciosListasDetalleDataAccess.Find(nueva, m.A).PrecioVta);
            Assert.Equal(500m, PreciosListasDetalleDataAccess.Find(m.L1, m.A).PrecioVta);

            // A related list named twice fails on its second price; the call fails and no price changes.
            listas.Add(new Precios_Listas { Guid = m.L2, GuidPrecioListaRelacion = m.L1, PorcentajeRelacion = 10 });
            Assert.False(PreciosManager.SavePreciosRelated(listas, new PreciosListasDetalleEnt { GuidPreciosLista = m.L1, GuidItem = m.A, PrecioVta = 300 }, m.U).Result);
            // Still 230 and 200, not 345 and 300, so any price written before the failure is
            // undone.
            Assert.Equal((230m, 200m), (PreciosListasDetalleDataAccess.Find(m.L2, m.A).PrecioVta, PreciosListasDetalleDataAccess.Find(nueva, m.A).PrecioVta));
        }
    }
}
