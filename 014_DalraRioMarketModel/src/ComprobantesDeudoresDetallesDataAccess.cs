/*
 * Static Entity Framework helpers that read and write the detail rows of deudor comprobantes
 * through MarketEntities. Nearly every operation comes in two forms: one opens its own context
 * with an 1800-second command timeout, calls the overload that takes a db and, for writes, calls
 * SaveChanges; the other only stages work on the caller's context, so several calls can be
 * committed by one SaveChanges. Deletion only marks rows inactive, and ListAll and ListAllEnt skip
 * inactive detail rows. Create, Modify, Delete and Enviado take their timestamps from
 * MarketDateTimeDataAccess.GetServerTime(db).
 */
using DalraRio.Market.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{

    public class ComprobantesDeudoresDetallesDataAccess
    {

        public static Comprobantes_Deudores_Detalles Find(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Find(db, Guid);
            }
        }

        /// <summary>
        /// FirstOrDefault yields null when no row has this Guid; Delete(db, Guid) and Enviado use
        /// the result directly, so they need an existing Guid.
        /// </summary>
        public static Comprobantes_Deudores_Detalles Find(MarketEntities db, Guid Guid)
        {
            return db.Comprobantes_Deudores_Detalles.FirstOrDefault(p => p.Guid.Equals(Guid));
        }

        public static bool Exists(Guid Guid)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return Exists(db, Guid);
            }
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // No Activo filter here, so a soft-deleted row still counts as existing; Save
            // therefore modifies it instead of creating a new one.
            return db.Comprobantes_Deudores_Detalles.Where(p => p.Guid.Equals(Guid)).Count() > 0;
        }

        public static List<Comprobantes_Deudores_Detalles> ListAll(Guid GuidComprobante, bool bSoloPendDePreparar = false)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAll(db, GuidComprobante, bSoloPendDePreparar);
            }
        }

        /// <summary>
        /// Returns the active rows of one comprobante, oldest FechaAlta first. With
        /// bSoloPendDePreparar true, a row is kept only when both FechaAPreparar and FechaPreparado
        /// are null; a row with FechaAPreparar set but FechaPreparado null is left out.
        /// </summary>
        public static List<Comprobantes_Deudores_Detalles> ListAll(MarketEntities db, Guid GuidComprobante, bool bSoloPendDePreparar = false)
        {
            return db.Comprobantes_Deudores_Detalles.Where(p => p.Activo && p.GuidComprobante == GuidComprobante &&
             (!bSoloPendDePreparar || ((!p.FechaAPreparar.HasValue) && (!p.FechaPreparado.HasValue)))).OrderBy(p => p.FechaAlta).ToList();
        }

        /// <summary>
        /// Passes Guid.Empty as the user, which turns off the user filter in the full overload.
        /// </summary>
        public static List<ComprobantesDeudoresDetalleEnt> ListAllEnt(DateTime FechaDesde, DateTime FechaHasta, Guid GuidSucursal, bool bOmitirAnulados = true)
        {
            return ListAllEnt(FechaDesde, FechaHasta, Guid.Empty, GuidSucursal, bOmitirAnulados);
        }

        public static List<ComprobantesDeudoresDetalleEnt> ListAllEnt(DateTime FechaDesde, DateTime FechaHasta, Guid GuidUsuarioAlta, Guid GuidSucursal, bool bOmitirAnulados = true)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return ListAllEnt(db, FechaDesde, FechaHasta, GuidUsuarioAlta, GuidSucursal, bOmitirAnulados);
            }
        }

        /// <summary>
        /// Builds flat report rows from active details, their comprobante header and the creating
        /// user. Guid.Empty for GuidUsuarioAlta or GuidSucursal disables that filter. With
        /// bOmitirAnulados false, details of inactive headers are kept and come out with Anulado
        /// true. A null PagoEfectivo on the header becomes false.
        /// </summary>
        public static List<ComprobantesDeudoresDetalleEnt> ListAllEnt(MarketEntities db, DateTime FechaDesde, DateTime FechaHasta, Guid GuidUsuarioAlta, Guid GuidSucursal, bool bOmitirAnulados = true)
        {
            // Both date bounds are inclusive and compared against the full FechaAlta. If
            // FechaHasta is a date at 00:00, rows stamped later that day are excluded. The join to
            // Seguridad_Usuarios is an inner join, so a detail whose GuidUsuarioAlta has no
            // matching user is dropped.
            return db.Comprobantes_Deudores_Detalles
                .Where(d =>
                    d.Activo && d.FechaAlta >= FechaDesde && d.FechaAlta <= FechaHasta
                            && (GuidUsuarioAlta == Guid.Empty || d.GuidUsuarioAlta == GuidUsuarioAlta)
                )
                .Join(db.Comprobantes_Deudores, d => d.GuidComprobante, c => c.Guid, (d, c) => new { d, c })
                .Where(c => ((!bOmitirAnulados) || c.c.Activo)
                    && (GuidSucursal == Guid.Empty || c.c.GuidSucursal == GuidSucursal)
                )
                .Join(db.Seguridad_Usuarios, h => h.d.GuidUsuarioAlta, u => u.Guid, (h, u) => new ComprobantesDeudoresDetalleEnt()
                {
                    Guid = h.d.Guid,
                    GuidItem = h.d.GuidItem,
                    Descripcion = h.d.Descripcion,
                    Cantidad = h.d.Cantidad,
                    Costo = h.d.Costo,
                    Precio = h.d.Precio,
                    FechaAlta = h.d.FechaAlta,
                    Categoria = h.d.Items.Items_Categorias.Descripcion,
                    UsuarioAlta = u.Nombre,
                    Secuencia = h.c.Secuencia,
                    IdValorTipoAgrupa = h.c.IdValorTipoAgrupa,
                    SignoOperacion = h.c.SignoOperacion,
                    PagoEfectivo = h.c.PagoEfectivo == null ? false : (bool)h.c.PagoEfectivo,
                    PorcAjuste = h.d.PorcAjuste,
                    PorcAjusteGral =  h.c.PorcAjuste,
                    Anulado = !h.c.Activo,
                    GuidPrecioLista = h.c.GuidPrecioLista
                })
                .ToList();
        }

        public static List<Comprobantes_Deudores_Detalles> List25NoEnviados()
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                return List25NoEnviados(db);
            }
        }

        /// <summary>
        /// Feeds a sending loop: rows without FechaEnvio, created within the last month, at most 25
        /// per call. Enviado sets FechaEnvio, so sent rows stop appearing here.
        /// </summary>
        public static List<Comprobantes_Deudores_Detalles> List25NoEnviados(MarketEntities db)
        {
            // The cutoff uses the local DateTime.Today, not the server time used elsewhere. The
            // query sets no order, so the database picks which 25 rows come back.
            var FechaDesde = DateTime.Today.AddMonths(-1);
            return db.Comprobantes_Deudores_Detalles.Where(p => !p.FechaEnvio.HasValue && p.FechaAlta > FechaDesde).Take(25).ToList();
        }

        public static Guid Create(Comprobantes_Deudores_Detalles ComprobantesDeudoresDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Guid Guid = Create(db, ComprobantesDeudoresDetalle, GuidUsuario);
                db.SaveChanges();

                return Guid;
            }
        }

        /// <summary>
        /// Only stages the insert; nothing reaches the database until the caller's SaveChanges. Any
        /// incoming Activo, creator or timestamps are overwritten. Alta and Modif get the same
        /// server time and user.
        /// </summary>
        public static Guid Create(MarketEntities db, Comprobantes_Deudores_Detalles ComprobantesDeudoresDetalle, Guid GuidUsuario)
        {
            if (ComprobantesDeudoresDetalle.Guid == Guid.Empty)
                ComprobantesDeudoresDetalle.Guid = Guid.NewGuid();

            ComprobantesDeudoresDetalle.Activo = true;
            ComprobantesDeudoresDetalle.GuidUsuarioAlta = GuidUsuario;
            ComprobantesDeudoresDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);

            ComprobantesDeudoresDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesDeudoresDetalle.FechaModif = ComprobantesDeudoresDetalle.FechaAlta;

            db.Comprobantes_Deudores_Detalles.Add(ComprobantesDeudoresDetalle);

            return ComprobantesDeudoresDetalle.Guid;
        }

        /// <summary>
        /// The Guid is read after the context is disposed; it is the value already on the entity.
        /// </summary>
        public static Guid Modify(Comprobantes_Deudores_Detalles ComprobantesDeudoresDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Modify(db, ComprobantesDeudoresDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return ComprobantesDeudoresDetalle.Guid;
        }

        public static Guid Modify(MarketEntities db, Comprobantes_Deudores_Detalles ComprobantesDeudoresDetalle, Guid GuidUsuario)
        {
            // Any exception from Attach is swallowed, so the method still goes on to stamp the
            // entity and set its state.
            try { db.Comprobantes_Deudores_Detalles.Attach(ComprobantesDeudoresDetalle); } catch { }

            ComprobantesDeudoresDetalle.GuidUsuarioModif = GuidUsuario;
            ComprobantesDeudoresDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Setting the state to Modified marks every scalar property as changed, so SaveChanges
            // writes the whole row as the object holds it, not just the stamped fields.
            db.Entry(ComprobantesDeudoresDetalle).State = System.Data.Entity.EntityState.Modified;
            return ComprobantesDeudoresDetalle.Guid;
        }

        public static Guid Save(Comprobantes_Deudores_Detalles ComprobantesDeudoresDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                // Lazy loading is turned off only in this self-contained overload; callers that
                // pass their own db keep their context's setting.
                db.Configuration.LazyLoadingEnabled = false;
                var Guid = Save(db, ComprobantesDeudoresDetalle, GuidUsuario);
                db.SaveChanges();

                return Guid;
            }
        }

        /// <summary>
        /// Picks the operation by checking for an existing row with the entity's Guid: found goes
        /// to Modify, otherwise Create. A soft-deleted row takes the Modify path and stays inactive
        /// unless the caller has set Activo.
        /// </summary>
        public static Guid Save(MarketEntities db, Comprobantes_Deudores_Detalles ComprobantesDeudoresDetalle, Guid GuidUsuario)
        {
            if (Exists(db, ComprobantesDeudoresDetalle.Guid))
            {
                return Modify(db, ComprobantesDeudoresDetalle, GuidUsuario);
            }
            else
            {
                return Create(db, ComprobantesDeudoresDetalle, GuidUsuario);
            }
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Comprobantes_Deudores_Detalles Comprobantes_Deudores_Detalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                Delete(db, Comprobantes_Deudores_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Looks the row up first; if no row has this Guid, null is passed on to the entity
        /// overload.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Comprobantes_Deudores_Detalles Comprobantes_Deudores_Detalle = Find(db, Guid);
            Delete(db, Comprobantes_Deudores_Detalle, GuidUsuario);
        }

        /// <summary>
        /// Soft delete: the row is kept with Activo false. Modif and Baja share one server
        /// timestamp and user. Marking the entry Modified lets an entity loaded in another context
        /// be saved through this one.
        /// </summary>
        public static void Delete(MarketEntities db, Comprobantes_Deudores_Detalles Comprobantes_Deudores_Detalle, Guid GuidUsuario)
        {
            Comprobantes_Deudores_Detalle.Activo = false;
            Comprobantes_Deudores_Detalle.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Deudores_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Deudores_Detalle.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Deudores_Detalle.FechaBaja = Comprobantes_Deudores_Detalle.FechaModif;
            db.Entry(Comprobantes_Deudores_Detalle).State = System.Data.Entity.EntityState.Modified;

        }

        /// <summary>
        /// Stamps FechaEnvio with server time and saves at once in its own context. Any exception,
        /// including a null from Find for an unknown Guid, is logged and swallowed, so callers are
        /// not told of failure.
        /// </summary>
        public static void Enviado(Guid GuidComprobDetalle)
        {
            try
            {
                using (var db = new MarketEntities())
                {
                    db.Database.CommandTimeout = 1800;
                    var oComprobDetalles = Find(db, GuidComprobDetalle);
                    oComprobDetalles.FechaEnvio = MarketDateTimeDataAccess.GetServerTime(db);
                    db.Entry(oComprobDetalles).State = System.Data.Entity.EntityState.Modified;
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                DalraRio.Logging.Logger.Write(ex);
            }
        }


        /// <summary>
        /// Copies the listed scalar fields into a new, untracked instance. Guid, FechaEnvio and
        /// navigation properties are not copied. A Guid left at Guid.Empty gets a fresh value from
        /// Create, and the copy appears again in List25NoEnviados. A null guidComprobante keeps the
        /// source's comprobante. Create later overwrites the copied Activo, creator and timestamps.
        /// </summary>
        public static Comprobantes_Deudores_Detalles Clone(Comprobantes_Deudores_Detalles detalle, Guid? guidComprobante = null)
        {
            var _detalle = new Comprobantes_Deudores_Detalles();
            _detalle.GuidComprobante = guidComprobante ?? detalle.GuidComprobante;
            _detalle.GuidDeposito = detalle.GuidDeposito;
            _detalle.GuidItem = detalle.GuidItem;
            _detalle.GuidStock = detalle.GuidStock;
            _detalle.Descripcion = detalle.Descripcion;
            _detalle.NumeroPartida = detalle.NumeroPartida;
            _detalle.Costo = detalle.Costo;
            _detalle.Precio = detalle.Precio;
            _detalle.Cantidad = detalle.Cantidad;
            _detalle.PorcAjuste = detalle.PorcAjuste;
            _detalle.GuidOferta = detalle.GuidOferta;
            _detalle.FechaAlta = detalle.FechaAlta;
            _detalle.GuidUsuarioAlta = detalle.GuidUsuarioAlta;
            _detalle.FechaBaja = detalle.FechaBaja;
            _detalle.GuidUsuarioBaja = detalle.GuidUsuarioBaja;
            _detalle.FechaModif = detalle.FechaModif;
            _detalle.GuidUsuarioModif = detalle.GuidUsuarioModif;
            _detalle.Activo = detalle.Activo;
            _detalle.IdIva = detalle.IdIva;
            _detalle.ImporteIVA = detalle.ImporteIVA;
            _detalle.GuidEmpleado1 = detalle.GuidEmpleado1;
            _detalle.GuidEmpleado2 = detalle.GuidEmpleado2;
            _detalle.EsPostre = detalle.EsPostre;
            _detalle.TerminalName = detalle.TerminalName;
            _detalle.PrinterName = detalle.PrinterName;
            _detalle.Observaciones = detalle.Observaciones;
            _detalle.FechaAPreparar = detalle.FechaAPreparar;
            _detalle.FechaPreparado = detalle.FechaPreparado;
            return _detalle;
        }

    }
}
