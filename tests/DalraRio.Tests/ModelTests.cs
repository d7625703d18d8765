/*
 * Runs one category through create, find, list, modify and delete against the shared database
 * fixture. New rows should start active with a positive Secuencia. Delete should only clear
 * Activo.
 */
using System;
using System.Linq;
using DalraRio.Market.Model;
using Xunit;

namespace DalraRio.Tests
{
    [Collection("Database")]
    public class ModelTests : IClassFixture<MarketDatabase>
    {
        [Fact]
        public void Categoria_CreateFindListModifyDelete()
        {
            // A fresh empresa guid means ListAll's count of 2 is not affected by rows that other
            // tests leave in the database.
            Guid empresa = Guid.NewGuid(), usuario = Guid.NewGuid();
            Guid guid = ItemsCategoriasDataAccess.Create(new Items_Categorias { GuidEmpresa = empresa, Descripcion = "Bebidas" }, usuario);
            ItemsCategoriasDataAccess.Create(new Items_Categorias { GuidEmpresa = empresa, Descripcion = "Panadería" }, usuario);

            Items_Categorias found = ItemsCategoriasDataAccess.Find(guid);
            Assert.Equal("Bebidas", found.Descripcion);
            Assert.True(found.Activo);
            Assert.True(found.Secuencia > 0);
            Assert.Equal(2, ItemsCategoriasDataAccess.ListAll(empresa).Count);

            found.Descripcion = "Bebidas frías";
            ItemsCategoriasDataAccess.Modify(found, usuario);
            Assert.Equal("Bebidas frías", ItemsCategoriasDataAccess.Find(guid).Descripcion);

            ItemsCategoriasDataAccess.Delete(guid, usuario);
            // Find still returns the row after Delete, so deletion here is logical, not physical.
            Assert.False(ItemsCategoriasDataAccess.Find(guid).Activo);
        }
    }
}
