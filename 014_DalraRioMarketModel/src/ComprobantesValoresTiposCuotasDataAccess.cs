/*
 * Handles Comprobantes_Valores_Tipos_Cuotas rows through MarketEntities. Each operation pairs an
 * overload that opens its own context with a 30-minute command timeout and, for writes, saves
 * before disposing it, with an overload that works in the caller's context and leaves saving to
 * the caller. ListAll returns only active rows of one company. Save chooses Modify or Create after
 * a database existence check. Create, Modify and Delete stamp the acting user and the time from
 * MarketDateTimeDataAccess, and Delete flags the row inactive instead of removing it.
 */
namespace DalraRio.Market.Model
{
  using System;
  using System.Collections.Generic;
  using System.Data.Entity;
  using System.Data.SqlClient;
  using System.Linq;

  public class ComprobantesValoresTiposCuotasDataAccess
  {
    #region Single Primary Keys
		/// <summary>
		/// Returns null when the Guid matches no row, because the shared overload ends with
		/// FirstOrDefault.
		/// </summary>
		public static Comprobantes_Valores_Tipos_Cuotas Find(Guid Guid)
    {
      Comprobantes_Valores_Tipos_Cuotas ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Find(db, Guid);
      }

      return ret;
    }
    
    public static Comprobantes_Valores_Tipos_Cuotas Find(MarketEntities db, Guid Guid)
    {
      return db.Comprobantes_Valores_Tipos_Cuotas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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

		/// <summary>
		/// Queries the database, so an entity only added to db and not yet saved makes this return
		/// false.
		/// </summary>
		public static bool Exists(MarketEntities db, Guid Guid)
    {
      return (db.Comprobantes_Valores_Tipos_Cuotas.Where(p => p.Guid.Equals(Guid)).Count() > 0);
    }
    #endregion Exists
    public static List<Comprobantes_Valores_Tipos_Cuotas> ListAll(Guid GuidEmpresa)
    {
      List<Comprobantes_Valores_Tipos_Cuotas> ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = ListAll(db, GuidEmpresa);
      }

      return ret;
    }

    public static List<Comprobantes_Valores_Tipos_Cuotas> ListAll(MarketEntities db, Guid GuidEmpresa)
    {
      // Excludes rows that Delete has flagged inactive and rows of other companies.
      return db.Comprobantes_Valores_Tipos_Cuotas.Where(p => p.Activo && p.GuidEmpresa == GuidEmpresa).ToList();
    }



    #region create
    public static Guid Create(Comprobantes_Valores_Tipos_Cuotas ComprobantesValoresTiposCuota, Guid GuidUsuario)
    {
      Guid ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Create(db, ComprobantesValoresTiposCuota, GuidUsuario);
        // The shared Create only adds the entity to the context; this call performs the insert.
        db.SaveChanges();
      }

      return ret;
    }

    /// <summary>
    /// Keeps a preset Guid and generates one only when the Guid is unset. FechaModif copies
    /// FechaAlta, so both stamps come from one server-time call and start out equal.
    /// </summary>
    public static Guid Create(MarketEntities db, Comprobantes_Valores_Tipos_Cuotas ComprobantesValoresTiposCuota, Guid GuidUsuario)
    {
      if (ComprobantesValoresTiposCuota.Guid == Guid.Empty) ComprobantesValoresTiposCuota.Guid = Guid.NewGuid();
      
      ComprobantesValoresTiposCuota.Activo = true;
      ComprobantesValoresTiposCuota.GuidUsuarioAlta = GuidUsuario;
      ComprobantesValoresTiposCuota.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
      ComprobantesValoresTiposCuota.GuidUsuarioModif = GuidUsuario;
      ComprobantesValoresTiposCuota.FechaModif = ComprobantesValoresTiposCuota.FechaAlta;

      db.Comprobantes_Valores_Tipos_Cuotas.Add(ComprobantesValoresTiposCuota);

      return ComprobantesValoresTiposCuota.Guid;
    }
    #endregion

    #region modify
    public static Guid Modify(Comprobantes_Valores_Tipos_Cuotas ComprobantesValoresTiposCuota, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Modify(db, ComprobantesValoresTiposCuota, GuidUsuario);
        db.SaveChanges();
      }

      return ComprobantesValoresTiposCuota.Guid;
    }

    public static Guid Modify(MarketEntities db, Comprobantes_Valores_Tipos_Cuotas ComprobantesValoresTiposCuota, Guid GuidUsuario)
    {
      try
      {
        // An exception from Attach, such as one raised when the context already tracks this key,
        // is swallowed so the update path continues.
        db.Comprobantes_Valores_Tipos_Cuotas.Attach(ComprobantesValoresTiposCuota);
      }
      catch { /* ignored */ }

      ComprobantesValoresTiposCuota.GuidUsuarioModif = GuidUsuario;
      ComprobantesValoresTiposCuota.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
      // The Modified state flags every scalar property, so all columns are written from the passed
      // object when the caller saves.
      db.Entry(ComprobantesValoresTiposCuota).State = System.Data.Entity.EntityState.Modified;
      
      return ComprobantesValoresTiposCuota.Guid;
    }
    #endregion

    #region save
    public static Guid Save(Comprobantes_Valores_Tipos_Cuotas ComprobantesValoresTiposCuota, Guid GuidUsuario)
    {
      Guid ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Save(db, ComprobantesValoresTiposCuota, GuidUsuario);
        db.SaveChanges();
      }

      return ret;
    }

    public static Guid Save(MarketEntities db, Comprobantes_Valores_Tipos_Cuotas ComprobantesValoresTiposCuota, Guid GuidUsuario)
    {
      // Existence is decided by the stored rows: an update when the Guid is found, otherwise an
      // insert.
      if (Exists(db, ComprobantesValoresTiposCuota.Guid))
        return Modify(db, ComprobantesValoresTiposCuota, GuidUsuario);
      else
        return Create(db, ComprobantesValoresTiposCuota, GuidUsuario);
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

    public static void Delete(Comprobantes_Valores_Tipos_Cuotas Comprobantes_Valores_Tipos_Cuota, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Delete(db, Comprobantes_Valores_Tipos_Cuota, GuidUsuario);
        db.SaveChanges();
      }
    }

    public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
    {
      // Expects a stored row with this Guid, because Find's result is used without a check.
      Delete(db, Find(db, Guid), GuidUsuario);
    }

    /// <summary>
    /// Soft delete: Activo becomes false, so ListAll stops returning the row, and FechaBaja copies
    /// FechaModif so both record the same moment. The caller still has to call SaveChanges.
    /// </summary>
    public static void Delete(MarketEntities db, Comprobantes_Valores_Tipos_Cuotas Comprobantes_Valores_Tipos_Cuota, Guid GuidUsuario)
    {
      Comprobantes_Valores_Tipos_Cuota.Activo = false;
      Comprobantes_Valores_Tipos_Cuota.GuidUsuarioModif = GuidUsuario;
      Comprobantes_Valores_Tipos_Cuota.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
      Comprobantes_Valores_Tipos_Cuota.GuidUsuarioBaja = GuidUsuario;
      Comprobantes_Valores_Tipos_Cuota.FechaBaja = Comprobantes_Valores_Tipos_Cuota.FechaModif;
      db.Entry(Comprobantes_Valores_Tipos_Cuota).State = System.Data.Entity.EntityState.Modified;
    }
    #endregion
  }
}
