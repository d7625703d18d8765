/*
 * Queries and maintains Comprobantes_Valores rows through MarketEntities. Each method has a
 * variant that opens a context with a 30-minute command timeout, and write variants save before
 * disposing it. A second variant works inside the caller's context and leaves SaveChanges to the
 * caller. The list methods filter by client or by voucher, and ListAllComprob returns a projection
 * rather than entities. Save picks Modify or Create by asking the database through Exists. Delete
 * is a soft delete that stamps user and server time.
 */
namespace DalraRio.Market.Model
{
  using System;
  using System.Collections.Generic;
  using System.Data.Entity;
  using System.Data.SqlClient;
  using System.Linq;

  public class ComprobantesValoresDataAccess
  {
    #region Single Primary Keys
		/// <summary>
		/// Returns null when no row carries the Guid, because the shared overload uses
		/// FirstOrDefault.
		/// </summary>
		public static Comprobantes_Valores Find(Guid Guid)
    {
      Comprobantes_Valores ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Find(db, Guid);
      }

      return ret;
    }
    
    public static Comprobantes_Valores Find(MarketEntities db, Guid Guid)
    {
      return db.Comprobantes_Valores.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
    }
    #endregion 


    #region Exists 
    public static bool Exists(Guid Guid)
    {
      bool ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Exists(db, Guid);
      }

      return ret;
    }

		public static bool Exists(MarketEntities db, Guid Guid)
    {
      // Counts matching rows in the database, so an entity added to the same context but not yet
      // saved is reported as absent.
      return (db.Comprobantes_Valores.Where(p => p.Guid.Equals(Guid)).Count() > 0);
    }
    #endregion Exists
    public static List<Comprobantes_Valores> ListAll(Guid GuidEntidadCliente)
    {
      List<Comprobantes_Valores> ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = ListAll(db, GuidEntidadCliente);
      }

      return ret;
    }

    public static List<Comprobantes_Valores> ListAll(MarketEntities db, Guid GuidEntidadCliente)
    {
      // Filters only by client and not by Activo, so soft-deleted values are included.
      return db.Comprobantes_Valores.Where(p => p.GuidEntidadCliente == GuidEntidadCliente).ToList();
    }
    public static List<Comprobantes_Valores> ListAllSaldoDeu(Guid GuidEntidadCliente)
    {
      List<Comprobantes_Valores> ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = ListAllSaldoDeu(db, GuidEntidadCliente);
      }

      return ret;
    }

    public static List<Comprobantes_Valores> ListAllSaldoDeu(MarketEntities db, Guid GuidEntidadCliente)
    {
      // Keeps the client's values whose ImporteAUtilizarDeu differs from zero. Negative amounts
      // therefore count as outstanding, just like positive ones.
      return db.Comprobantes_Valores.Where(p => p.GuidEntidadCliente == GuidEntidadCliente && p.ImporteAUtilizarDeu != 0).ToList();
    }
    public static List<Comprobantes_Valores> ListAllSaldoProv(Guid GuidEntidadCliente)
    {
      List<Comprobantes_Valores> ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = ListAllSaldoProv(db, GuidEntidadCliente);
      }

      return ret;
    }

    public static List<Comprobantes_Valores> ListAllSaldoProv(MarketEntities db, Guid GuidEntidadCliente)
    {
      // Same rule as ListAllSaldoDeu, applied to ImporteAUtilizarProv: any non-zero amount,
      // positive or negative, is kept.
      return db.Comprobantes_Valores.Where(p => p.GuidEntidadCliente == GuidEntidadCliente && p.ImporteAUtilizarProv != 0).ToList();
    }

    public static List<DalraRio.Market.Entities.ComprobantesValorEnt> ListAllComprob(Guid GuidComprobante)
    {
      List<DalraRio.Market.Entities.ComprobantesValorEnt> ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = ListAllComprob(db, GuidComprobante);
      }

      return ret;
    }

    public static List<DalraRio.Market.Entities.ComprobantesValorEnt> ListAllComprob(MarketEntities db, Guid GuidComprobante)
    {
      // The Select runs inside the query, so the type's IdComprobValorTipo is read through the
      // navigation property in SQL and stored in IdComprobValorTipoAgrupagor. The results are
      // plain ComprobantesValorEnt objects, so changes to them never reach the context.
      return db.Comprobantes_Valores.Where(v => v.GuidComprobante == GuidComprobante).Select(v => new DalraRio.Market.Entities.ComprobantesValorEnt() { Guid = v.Guid, Importe = v.Importe, IdComprobValorTipoAgrupagor = v.Comprobantes_Valores_Tipos.IdComprobValorTipo }).ToList();
    }


    #region create
    public static Guid Create(Comprobantes_Valores ComprobantesValor, Guid GuidUsuario)
    {
      Guid ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Create(db, ComprobantesValor, GuidUsuario);
        // Create only queues the insert; this call writes it.
        db.SaveChanges();
      }

      return ret;
    }

    /// <summary>
    /// Sets the new row's state before adding it. An unset Guid is replaced and a preset one is
    /// kept, Activo is set to true, and the same user and one server-time reading fill both the
    /// creation and modification stamps.
    /// </summary>
    public static Guid Create(MarketEntities db, Comprobantes_Valores ComprobantesValor, Guid GuidUsuario)
    {
      if (ComprobantesValor.Guid == Guid.Empty) ComprobantesValor.Guid = Guid.NewGuid();
      
      ComprobantesValor.Activo = true;
      ComprobantesValor.GuidUsuarioAlta = GuidUsuario;
      ComprobantesValor.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
      ComprobantesValor.GuidUsuarioModif = GuidUsuario;
      ComprobantesValor.FechaModif = ComprobantesValor.FechaAlta;

      db.Comprobantes_Valores.Add(ComprobantesValor);

      return ComprobantesValor.Guid;
    }
    #endregion

    #region modify
    public static Guid Modify(Comprobantes_Valores ComprobantesValor, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Modify(db, ComprobantesValor, GuidUsuario);
        db.SaveChanges();
      }

      return ComprobantesValor.Guid;
    }

    public static Guid Modify(MarketEntities db, Comprobantes_Valores ComprobantesValor, Guid GuidUsuario)
    {
      try
      {
        // An exception from Attach, for example when the context already tracks the entity, is
        // caught so that execution goes on to the stamping and state change.
        db.Comprobantes_Valores.Attach(ComprobantesValor);
      }
      catch { /* ignored */ }

      ComprobantesValor.GuidUsuarioModif = GuidUsuario;
      ComprobantesValor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
      // Modified marks every scalar property as changed, so the whole passed object overwrites the
      // stored row on SaveChanges, including fields the caller did not touch.
      db.Entry(ComprobantesValor).State = System.Data.Entity.EntityState.Modified;
      
      return ComprobantesValor.Guid;
    }
    #endregion

    #region save
    public static Guid Save(Comprobantes_Valores ComprobantesValor, Guid GuidUsuario)
    {
      Guid ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Save(db, ComprobantesValor, GuidUsuario);
        db.SaveChanges();
      }

      return ret;
    }

    public static Guid Save(MarketEntities db, Comprobantes_Valores ComprobantesValor, Guid GuidUsuario)
    {
      // Save decides by a database lookup of the Guid, routing to Modify when a row exists and to
      // Create otherwise.
      if (Exists(db, ComprobantesValor.Guid))
        return Modify(db, ComprobantesValor, GuidUsuario);
      else
        return Create(db, ComprobantesValor, GuidUsuario);
    }
    #endregion

    #region delete
    public static void Delete(Guid Guid, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Delete(db, Guid, GuidUsuario);
        db.SaveChanges();
      }
    }

    public static void Delete(Comprobantes_Valores Comprobantes_Valor, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Delete(db, Comprobantes_Valor, GuidUsuario);
        db.SaveChanges();
      }
    }

    public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
    {
      // Expects the Guid to match a stored row, because Find's result goes straight to the entity
      // overload.
      Delete(db, Find(db, Guid), GuidUsuario);
    }

    /// <summary>
    /// The row is kept: Activo becomes false, and the modification and removal stamps share one
    /// server-time value. Nothing is written until the caller saves.
    /// </summary>
    public static void Delete(MarketEntities db, Comprobantes_Valores Comprobantes_Valor, Guid GuidUsuario)
    {
      Comprobantes_Valor.Activo = false;
      Comprobantes_Valor.GuidUsuarioModif = GuidUsuario;
      Comprobantes_Valor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
      Comprobantes_Valor.GuidUsuarioBaja = GuidUsuario;
      Comprobantes_Valor.FechaBaja = Comprobantes_Valor.FechaModif;
      db.Entry(Comprobantes_Valor).State = System.Data.Entity.EntityState.Modified;
    }
    #endregion
  }
}
