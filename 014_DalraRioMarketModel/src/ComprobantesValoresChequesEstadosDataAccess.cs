/*
 * Reads and writes Comprobantes_Valores_Cheques_Estados rows through the MarketEntities Entity
 * Framework context. Each operation comes in two overloads. One opens its own context, sets a long
 * command timeout and, for writes, calls SaveChanges before disposing it. The other takes the
 * caller's context and only queues changes. Save asks the database through Exists and then routes
 * to Modify or Create. Create, Modify and Delete stamp the acting user and a time taken from
 * MarketDateTimeDataAccess, and Delete keeps the row but flags it inactive.
 */
namespace DalraRio.Market.Model
{
  using System;
  using System.Collections.Generic;
  using System.Data.Entity;
  using System.Data.SqlClient;
  using System.Linq;

  public class ComprobantesValoresChequesEstadosDataAccess
  {
    #region Single Primary Keys
		/// <summary>
		/// Uses a context that lives only for this lookup and returns null when no row has the
		/// given Guid, because the shared overload ends with FirstOrDefault.
		/// </summary>
		public static Comprobantes_Valores_Cheques_Estados Find(Guid Guid)
    {
      Comprobantes_Valores_Cheques_Estados ret;

      using (MarketEntities db = new MarketEntities())
      {
        // CommandTimeout is in seconds, so 1800 lets each query run for up to 30 minutes before it
        // fails.
        db.Database.CommandTimeout = 1800;
        ret = Find(db, Guid);
      }

      return ret;
    }
    
    public static Comprobantes_Valores_Cheques_Estados Find(MarketEntities db, Guid Guid)
    {
      return db.Comprobantes_Valores_Cheques_Estados.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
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
		/// Returns true when at least one stored row matches. The count runs against the database,
		/// so an entity added to db but not yet saved is not found.
		/// </summary>
		public static bool Exists(MarketEntities db, Guid Guid)
    {
      return (db.Comprobantes_Valores_Cheques_Estados.Where(p => p.Guid.Equals(Guid)).Count() > 0);
    }
    #endregion Exists
    /// <summary>
    /// Mtodo para obtener Todos los Comprobantes_Valores_Cheques_Estado sin ningn tipo de Filtro
    /// </summary>
    public static List<Comprobantes_Valores_Cheques_Estados> ListAll()
    {
      List<Comprobantes_Valores_Cheques_Estados> ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = ListAll(db);
      }

      return ret;
    }

    /// <summary>
    /// Mtodo para obtener Todos los Comprobantes_Valores_Cheques_Estado sin ningn tipo de Filtro
    /// </summary>
    public static List<Comprobantes_Valores_Cheques_Estados> ListAll(MarketEntities db)
    {
      // There is no Activo filter, so rows that Delete has flagged inactive are returned as well.
      return db.Comprobantes_Valores_Cheques_Estados.ToList();
    }



    #region create
    public static Guid Create(Comprobantes_Valores_Cheques_Estados ComprobantesValoresChequesEstado, Guid GuidUsuario)
    {
      Guid ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Create(db, ComprobantesValoresChequesEstado, GuidUsuario);
        // The shared overload only adds the entity to the context; nothing reaches the database
        // until this SaveChanges.
        db.SaveChanges();
      }

      return ret;
    }

    /// <summary>
    /// A caller that passes its own context must call SaveChanges itself. An unset Guid is replaced
    /// with a new one, while a preset Guid is kept. FechaModif copies FechaAlta, so a new row
    /// starts with identical creation and modification stamps from a single server-time call.
    /// </summary>
    public static Guid Create(MarketEntities db, Comprobantes_Valores_Cheques_Estados ComprobantesValoresChequesEstado, Guid GuidUsuario)
    {
      if (ComprobantesValoresChequesEstado.Guid == Guid.Empty) ComprobantesValoresChequesEstado.Guid = Guid.NewGuid();
      
      ComprobantesValoresChequesEstado.Activo = true;
      ComprobantesValoresChequesEstado.GuidUsuarioAlta = GuidUsuario;
      ComprobantesValoresChequesEstado.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
      ComprobantesValoresChequesEstado.GuidUsuarioModif = GuidUsuario;
      ComprobantesValoresChequesEstado.FechaModif = ComprobantesValoresChequesEstado.FechaAlta;

      db.Comprobantes_Valores_Cheques_Estados.Add(ComprobantesValoresChequesEstado);

      return ComprobantesValoresChequesEstado.Guid;
    }
    #endregion

    #region modify
    public static Guid Modify(Comprobantes_Valores_Cheques_Estados ComprobantesValoresChequesEstado, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Modify(db, ComprobantesValoresChequesEstado, GuidUsuario);
        db.SaveChanges();
      }

      return ComprobantesValoresChequesEstado.Guid;
    }

    public static Guid Modify(MarketEntities db, Comprobantes_Valores_Cheques_Estados ComprobantesValoresChequesEstado, Guid GuidUsuario)
    {
      try
      {
        // The call is wrapped so that an exception from Attach, such as one raised when the
        // context already tracks the entity, does not stop the stamping below.
        db.Comprobantes_Valores_Cheques_Estados.Attach(ComprobantesValoresChequesEstado);
      }
      catch { /* ignored */ }

      ComprobantesValoresChequesEstado.GuidUsuarioModif = GuidUsuario;
      ComprobantesValoresChequesEstado.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
      // Marking the entry Modified flags every scalar property, so SaveChanges writes all columns
      // from the passed object and not only the audit fields.
      db.Entry(ComprobantesValoresChequesEstado).State = System.Data.Entity.EntityState.Modified;
      
      return ComprobantesValoresChequesEstado.Guid;
    }
    #endregion

    #region save
    public static Guid Save(Comprobantes_Valores_Cheques_Estados ComprobantesValoresChequesEstado, Guid GuidUsuario)
    {
      Guid ret;

      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        ret = Save(db, ComprobantesValoresChequesEstado, GuidUsuario);
        db.SaveChanges();
      }

      return ret;
    }

    public static Guid Save(MarketEntities db, Comprobantes_Valores_Cheques_Estados ComprobantesValoresChequesEstado, Guid GuidUsuario)
    {
      // If a row with this Guid is already stored, this updates it; otherwise it inserts the
      // object, and Create assigns a Guid when none is set.
      if (Exists(db, ComprobantesValoresChequesEstado.Guid))
        return Modify(db, ComprobantesValoresChequesEstado, GuidUsuario);
      else
        return Create(db, ComprobantesValoresChequesEstado, GuidUsuario);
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

    public static void Delete(Comprobantes_Valores_Cheques_Estados Comprobantes_Valores_Cheques_Estado, Guid GuidUsuario)
    {
      using (MarketEntities db = new MarketEntities())
      {
        db.Database.CommandTimeout = 1800;
        Delete(db, Comprobantes_Valores_Cheques_Estado, GuidUsuario);
        db.SaveChanges();
      }
    }

    public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
    {
      // Expects the Guid to match a stored row, because Find's result is passed on without a
      // check.
      Delete(db, Find(db, Guid), GuidUsuario);
    }

    /// <summary>
    /// Soft delete: Activo becomes false and the removal fields are filled in, with FechaBaja
    /// copying FechaModif so both share one timestamp. The caller still has to call SaveChanges.
    /// </summary>
    public static void Delete(MarketEntities db, Comprobantes_Valores_Cheques_Estados Comprobantes_Valores_Cheques_Estado, Guid GuidUsuario)
    {
      Comprobantes_Valores_Cheques_Estado.Activo = false;
      Comprobantes_Valores_Cheques_Estado.GuidUsuarioModif = GuidUsuario;
      Comprobantes_Valores_Cheques_Estado.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
      Comprobantes_Valores_Cheques_Estado.GuidUsuarioBaja = GuidUsuario;
      Comprobantes_Valores_Cheques_Estado.FechaBaja = Comprobantes_Valores_Cheques_Estado.FechaModif;
      db.Entry(Comprobantes_Valores_Cheques_Estado).State = System.Data.Entity.EntityState.Modified;
    }
    #endregion
  }
}
