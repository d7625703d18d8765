/*
 * Reads and writes stock rows of Items_Stocks through Entity Framework. Every operation comes in
 * two overloads. One opens its own MarketEntities context with an 1800-second command timeout and,
 * for writes, calls SaveChanges. The other works on a caller's context and only queries or stages
 * changes, so several staged writes can be committed by one SaveChanges. Deletion is a soft delete
 * that clears Activo and stamps audit fields. FechaEnviado acts as a sent marker: Modify and
 * Delete clear it, Enviado sets it, and ListAllEnt can return only rows that lack it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class ItemsStocksDataAccess
    {
        public static Items_Stocks Find(Guid Guid)
        {
            Items_Stocks Items_Stock;

            // The context is disposed when the using block ends, so the returned entity is no
            // longer tracked; later writes go through Modify, Save or Delete on a fresh context.
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Items_Stock = Find(db, Guid);
            }

            return Items_Stock;
        }

        public static Items_Stocks Find(MarketEntities db, Guid Guid)
        {
            // FirstOrDefault gives null when no row has this Guid.
            return db.Items_Stocks.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();

        }

        public static Items_Stocks Find(Guid GuidDeposito, Guid GuidItem, string NumeroPartida, bool bSoloActivas = false)
        {
            Items_Stocks Items_Stock;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Items_Stock = Find(db, GuidDeposito, GuidItem, NumeroPartida, bSoloActivas);
            }

            return Items_Stock;
        }

        public static Items_Stocks Find(MarketEntities db, Guid GuidDeposito, Guid GuidItem, string NumeroPartida, bool bSoloActivas = false)
        {
            // An empty NumeroPartida skips the batch test, so any NumeroPartida of that item under
            // that GuidDeposito can match. With bSoloActivas false, inactive rows are included
            // too. No ordering is applied, so with several matches the query does not fix which
            // row comes back.
            return db.Items_Stocks.Where(p => (!bSoloActivas || p.Activo == true) && p.GuidDeposito.Equals(GuidDeposito) && p.GuidItem.Equals(GuidItem) && ( NumeroPartida == "" || p.NumeroPartida.Equals(NumeroPartida))).FirstOrDefault();

        }


        public static bool Exists(Guid Guid)
        {
            bool bExists;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                bExists = Exists(db, Guid);
            }

            return bExists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Count() > 0 is true when at least one row carries the Guid; Save uses this to choose
            // between Modify and Create.
            return db.Items_Stocks.Where(p => p.Guid.Equals(Guid)).Count() > 0; 

        }


        public static Int32 GetNextOrder(Guid GuidItem)
        {
            Int32 iNextOrder;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                iNextOrder = GetNextOrder(db, GuidItem);
            }

            return iNextOrder;
        }

        /// <summary>
        /// Returns 10 past the highest Orden among the item's active rows. Example: active rows
        /// with Orden 10 and 20 give Max 20 and a result of 30. When no active row has Orden above
        /// 0, the Max query is skipped and the result is 10, which also keeps Max from running on
        /// an empty set.
        /// </summary>
        public static Int32 GetNextOrder(MarketEntities db, Guid GuidItem)
        {
            Int32 iNextOrder = 0;

            if (db.Items_Stocks.Where(p => p.GuidItem == GuidItem && p.Activo && p.Orden > 0).Count() > 0)
            {
                iNextOrder = db.Items_Stocks.Where(p => p.GuidItem == GuidItem && p.Activo).Max(p => p.Orden);
            }

            return iNextOrder + 10;
        }


        public static List<Items_Stocks> ListAll(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAll(db, GuidEmpresa);
            }
        }

        public static List<Items_Stocks> ListAll(MarketEntities db, Guid GuidEmpresa)
        {
            // Only active rows of the given GuidEmpresa; soft-deleted rows are left out.
            return db.Items_Stocks.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();
        }

        public static List<Items_Stocks> ListByItem(Guid GuidItem)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListByItem(db, GuidItem);
            }
        }

        public static List<Items_Stocks> ListByItem(MarketEntities db, Guid GuidItem)
        {
            return db.Items_Stocks.Where(p => p.Activo && p.GuidItem == GuidItem).ToList();
        }

        public static List<ItemsStockEnt> ListAllEnt(Guid GuidEmpresa, bool bShippingPending = false)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return ListAllEnt(db, GuidEmpresa, bShippingPending);
            }
        }

        public static List<ItemsStockEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false)
        {
            // The projection runs inside the query, so only the listed columns are read. Unlike
            // ListAll, Activo is not filtered, so soft-deleted rows come back with Activo false.
            // With bShippingPending true, only rows whose FechaEnviado is unset are returned,
            // which includes rows touched by Modify or Delete since the last Enviado.
            return db.Items_Stocks.Where( i => i.GuidEmpresa == GuidEmpresa && (!bShippingPending || !i.FechaEnviado.HasValue) )
                                    .Select(i => new ItemsStockEnt
                                    {
                                        Guid = i.Guid,
                                        GuidEmpresa = i.GuidEmpresa,
                                        GuidDeposito = i.GuidDeposito,
                                        GuidItem = i.GuidItem,
                                        Orden = i.Orden,
                                        NumeroPartida = i.NumeroPartida,
                                        FechaVtoPartida = i.FechaVtoPartida,
                                        Ubicacion = i.Ubicacion,
                                        CostoPartida = i.CostoPartida,
                                        StockActual = i.StockActual,
                                        Activo = i.Activo
                                    }).ToList();

        }


        public static Guid Create(Items_Stocks ItemsStock, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // The Guid returned is the one Create kept or assigned, and it is known before
                // SaveChanges runs.
                Guid GuidItemStock = Create(db, ItemsStock, GuidUsuario);

                db.SaveChanges();

                return GuidItemStock;
            }
        }

        public static Guid Create(MarketEntities db, Items_Stocks ItemsStock, Guid GuidUsuario)
        {
            // A caller-supplied Guid is kept; only Guid.Empty is replaced with a new one.
            if (ItemsStock.Guid == Guid.Empty) ItemsStock.Guid = Guid.NewGuid();

            ItemsStock.Activo = true;
            ItemsStock.GuidUsuarioAlta = GuidUsuario;
            ItemsStock.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ItemsStock.GuidUsuarioModif = GuidUsuario;
            // The change stamp starts equal to the creation stamp, both taken from GetServerTime.
            ItemsStock.FechaModif = ItemsStock.FechaAlta;

            // Add only stages the insert; nothing reaches the database until SaveChanges on this
            // context.
            db.Items_Stocks.Add(ItemsStock);

            return ItemsStock.Guid;
        }

        public static Guid Modify(Items_Stocks ItemsStock, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Modify(db, ItemsStock, GuidUsuario);

                db.SaveChanges();
            }

            return ItemsStock.Guid;
        }

        public static Guid Modify(MarketEntities db, Items_Stocks ItemsStock, Guid GuidUsuario)
        {
            try
            {
                // Attach starts tracking an entity that came from another context. Any exception
                // it throws is ignored, and the code still sets the audit fields and marks the
                // entity Modified.
                db.Items_Stocks.Attach(ItemsStock);
            }
            catch { }
            ItemsStock.GuidUsuarioModif = GuidUsuario;
            ItemsStock.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Clearing FechaEnviado puts the row back among those ListAllEnt returns with
            // bShippingPending.
            ItemsStock.FechaEnviado = null;

            // Marking the whole entity Modified makes SaveChanges write every mapped column from
            // this object, not only the changed ones.
            db.Entry(ItemsStock).State = System.Data.Entity.EntityState.Modified;

            return ItemsStock.Guid;
        }


        public static Guid Save(Items_Stocks ItemsStock, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Guid GuidItemStock = Save(db, ItemsStock, GuidUsuario);

                db.SaveChanges();

                return GuidItemStock;
            }
        }

        public static Guid Save(MarketEntities db, Items_Stocks ItemsStock, Guid GuidUsuario)
        {
            // Exists picks the branch: a Guid already stored updates that row, otherwise the row
            // is inserted, with a new Guid if it held Guid.Empty.
            if (Exists(db, ItemsStock.Guid))
                return Modify(db, ItemsStock, GuidUsuario);
            else
                return Create(db, ItemsStock, GuidUsuario);
        }


        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Guid, GuidUsuario);

                db.SaveChanges();
            }
        }

        public static void Delete(Items_Stocks Items_Stock, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Delete(db, Items_Stock, GuidUsuario);

                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find returns null for an unknown Guid, and setting Activo in the next overload then
            // throws NullReferenceException.
            Delete(db, Find(db, Guid), GuidUsuario);
        }

        public static void Delete(MarketEntities db, Items_Stocks Items_Stock, Guid GuidUsuario)
        {
            // Soft delete: the row stays in the table with Activo false, FechaBaja equal to
            // FechaModif, and FechaEnviado cleared so it counts as pending again.
            Items_Stock.Activo = false;
            Items_Stock.GuidUsuarioModif = GuidUsuario;
            Items_Stock.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Items_Stock.GuidUsuarioBaja = GuidUsuario;
            Items_Stock.FechaBaja = Items_Stock.FechaModif;
            Items_Stock.FechaEnviado = null;

            db.Entry(Items_Stock).State = System.Data.Entity.EntityState.Modified;
        }



        public static void Enviado(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Enviado(db, Find(db, Guid));

                db.SaveChanges();
            }
        }

        public static void Enviado(MarketEntities db, Items_Stocks Items_Stock)
        {
            try
            {
                db.Items_Stocks.Attach(Items_Stock);
            }
            catch { }
            // Sets the sent marker to the current time, so ListAllEnt with bShippingPending stops
            // returning the row until a later Modify or Delete clears it.
            Items_Stock.FechaEnviado = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(Items_Stock).State = System.Data.Entity.EntityState.Modified;
        }

    }
}
