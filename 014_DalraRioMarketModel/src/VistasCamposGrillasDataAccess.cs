/*
 * Persists rows that link a grid (GuidGrilla) to a view field (GuidVistaCampo) along with that
 * field's per-grid settings, using MarketEntities. Each operation pairs a self-contained overload
 * with one that takes a caller's context. The self-contained overload opens a context with an
 * 1800-second command timeout and commits writes with SaveChanges. The caller-context overload
 * only stages changes for the caller to commit. Create, Modify and Delete stamp user and
 * server-time audit fields, and Delete only flags the row inactive. Copy clones a row's values so
 * they can be saved as a new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
	public class VistasCamposGrillasDataAccess
	{
		public static Vistas_Campos_Grillas Find(Guid Guid)
		{
			Vistas_Campos_Grillas res = null;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				// The row is returned after its context is disposed, so it is no longer tracked;
				// write it back with Modify or Save.
				res = Find(db, Guid);
			}
			return res;
		}
		public static Vistas_Campos_Grillas Find(MarketEntities db, Guid Guid)
		{
			return db.Vistas_Campos_Grillas.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
		}
		public static bool Exists(Guid Guid)
		{
			bool res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Exists(db, Guid);
			}
			return res;
		}
		public static bool Exists(MarketEntities db, Guid Guid)
		{
			// Count() > 0 counts every match, active or not; a missing Guid gives false.
			return db.Vistas_Campos_Grillas.Where(p => p.Guid.Equals(Guid)).Count() > 0;
		}
		public static List<Vistas_Campos_Grillas> ListAll(Guid guidGrilla)
		{
			List<Vistas_Campos_Grillas> res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = ListAll(db, guidGrilla);
			}
			return res;
		}
		public static List<Vistas_Campos_Grillas> ListAll(MarketEntities db, Guid guidGrilla)
		{
			// The filter is GuidGrilla only, so soft-deleted fields of the grid are included, and
			// an unknown grid gives an empty list.
			return db.Vistas_Campos_Grillas.Where(p => p.GuidGrilla == guidGrilla).ToList();
		}
		public static Guid Create(Vistas_Campos_Grillas VistasCamposGrilla, Guid GuidUsuario)
		{
			Guid res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Create(db, VistasCamposGrilla, GuidUsuario);
				db.SaveChanges();
			}
			return res;
		}
		public static Guid Create(MarketEntities db, Vistas_Campos_Grillas VistasCamposGrilla, Guid GuidUsuario)
		{
			// An existing Guid is respected and only Guid.Empty gets a new one; nothing is written
			// until the caller's SaveChanges.
			if (VistasCamposGrilla.Guid == Guid.Empty) VistasCamposGrilla.Guid = Guid.NewGuid();
			VistasCamposGrilla.Activo = true;
			VistasCamposGrilla.GuidUsuarioAlta = GuidUsuario;
			VistasCamposGrilla.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
			VistasCamposGrilla.GuidUsuarioModif = GuidUsuario;
			// Creation and modification stamps are set from a single server-time read, so they
			// match exactly.
			VistasCamposGrilla.FechaModif = VistasCamposGrilla.FechaAlta;
			db.Vistas_Campos_Grillas.Add(VistasCamposGrilla);
			return VistasCamposGrilla.Guid;
		}
		public static Guid Modify(Vistas_Campos_Grillas VistasCamposGrilla, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Modify(db, VistasCamposGrilla, GuidUsuario);
				db.SaveChanges();
			}
			return VistasCamposGrilla.Guid;
		}
		public static Guid Modify(MarketEntities db, Vistas_Campos_Grillas VistasCamposGrilla, Guid GuidUsuario)
		{
			// An exception from Attach is swallowed, so the audit fields are still stamped and the
			// state still set.
			try { db.Vistas_Campos_Grillas.Attach(VistasCamposGrilla); }
			catch { }
			VistasCamposGrilla.GuidUsuarioModif = GuidUsuario;
			VistasCamposGrilla.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			// The Modified state sends all columns on SaveChanges, including FechaAlta,
			// GuidUsuarioAlta and Activo as they stand on the passed object.
			db.Entry(VistasCamposGrilla).State = System.Data.Entity.EntityState.Modified;
			return VistasCamposGrilla.Guid;
		}
		public static Guid Save(Vistas_Campos_Grillas VistasCamposGrilla, Guid GuidUsuario)
		{
			Guid res;
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				res = Save(db, VistasCamposGrilla, GuidUsuario);
				db.SaveChanges();
			}
			return res;
		}
		public static Guid Save(MarketEntities db, Vistas_Campos_Grillas VistasCamposGrilla, Guid GuidUsuario)
		{
			// For example, a row built by Copy with Guid.Empty is normally not found, so it goes
			// to Create and receives a fresh key; a row loaded by Find goes to Modify.
			if (Exists(db, VistasCamposGrilla.Guid))
				return Modify(db, VistasCamposGrilla, GuidUsuario);
			else
				return Create(db, VistasCamposGrilla, GuidUsuario);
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
		public static void Delete(Vistas_Campos_Grillas Vistas_Campos_Grilla, Guid GuidUsuario)
		{
			using (MarketEntities db = new MarketEntities())
			{
				db.Database.CommandTimeout = 1800;
				Delete(db, Vistas_Campos_Grilla, GuidUsuario);
				db.SaveChanges();
			}
		}
		public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
		{
			// When the Guid matches no row, Find returns null and the entity overload throws
			// NullReferenceException on its first assignment.
			Delete(db, Find(db, Guid), GuidUsuario);
		}
		public static void Delete(MarketEntities db, Vistas_Campos_Grillas Vistas_Campos_Grilla, Guid GuidUsuario)
		{
			// The row is not removed; Activo becomes false, and FechaModif and FechaBaja get the
			// same server time.
			Vistas_Campos_Grilla.Activo = false;
			Vistas_Campos_Grilla.GuidUsuarioModif = GuidUsuario;
			Vistas_Campos_Grilla.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
			Vistas_Campos_Grilla.GuidUsuarioBaja = GuidUsuario;
			Vistas_Campos_Grilla.FechaBaja = Vistas_Campos_Grilla.FechaModif;
			db.Entry(Vistas_Campos_Grilla).State = System.Data.Entity.EntityState.Modified;
		}

		public static Vistas_Campos_Grillas Copy(Vistas_Campos_Grillas item)
		{
			// Guid is not copied, so the new instance keeps whatever key a fresh object starts
			// with; if that is Guid.Empty, Create or Save assigns a new one.
			Vistas_Campos_Grillas res = new Vistas_Campos_Grillas();
			res.Codigo = item.Codigo;
			res.GuidGrilla = item.GuidGrilla;
			res.GuidVistaCampo = item.GuidVistaCampo;
			res.Etiqueta = item.Etiqueta;
			res.Visible = item.Visible;
			res.Orden = item.Orden;
			res.AnchoCol = item.AnchoCol;
			res.Filtra = item.Filtra;
			res.AnchoFil = item.AnchoFil;
			res.SoloLectura = item.SoloLectura;
			res.FilDesdeHasta = item.FilDesdeHasta;
			res.Agrupa = item.Agrupa;
			res.Cuenta = item.Cuenta;
			res.Suma = item.Suma;
			res.Promedia = item.Promedia;
			res.Max = item.Max;
			res.Min = item.Min;
			res.ValorDefault = item.ValorDefault;
			res.Ordena = item.Ordena;
			res.OrdenaTipo = item.OrdenaTipo;
			// All audit columns are carried over. Create later overwrites FechaAlta,
			// GuidUsuarioAlta, the Modif pair and Activo, but FechaBaja, GuidUsuarioBaja,
			// FechaEnvio and Secuencia keep the source's values.
			res.FechaAlta = item.FechaAlta;
			res.GuidUsuarioAlta = item.GuidUsuarioAlta;
			res.FechaBaja = item.FechaBaja;
			res.GuidUsuarioBaja = item.GuidUsuarioBaja;
			res.FechaModif = item.FechaModif;
			res.GuidUsuarioModif = item.GuidUsuarioModif;
			res.FechaEnvio = item.FechaEnvio;
			res.Activo = item.Activo;
			res.Secuencia = item.Secuencia;
			return res;
		}
	}
}
