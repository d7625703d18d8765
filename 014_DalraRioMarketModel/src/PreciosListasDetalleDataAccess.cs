/*
 * Reads and writes price list detail rows (Precios_Listas_Detalle) through the MarketEntities
 * context, and maps them to and from PreciosListasDetalleEnt. Most operations come in pairs: one
 * overload opens its own context, delegates to the overload that takes a context, and for writes
 * calls SaveChanges before the context is disposed. The overloads that take a context only queue
 * changes, so a caller passing its own context must call SaveChanges itself. Deletion is soft:
 * rows get Activo false and removal audit fields. Lookups by list, item or stock filter on Activo,
 * while lookups by Guid do not. Modify and Delete clear FechaEnvio and Enviado sets it, which is
 * how ListAllEnt finds lines still pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Model
{
    public class PreciosListasDetalleDataAccess
    {
        /// <summary>
        /// Loads one line by Guid in a short-lived context, whether it is active or not, and
        /// returns null when no row matches. The returned entity is no longer tracked once the
        /// context is disposed.
        /// </summary>
        public static Precios_Listas_Detalle Find(Guid Guid)
        {
            Precios_Listas_Detalle Precios_Listas_Detalle;
            using (var db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 30 * 60 gives 1800 seconds, that is 30 minutes
                // per command.
                db.Database.CommandTimeout = 30 * 60;
                Precios_Listas_Detalle = Find(db, Guid);
            }
            return Precios_Listas_Detalle;
        }

        public static Precios_Listas_Detalle Find(MarketEntities db, Guid Guid)
        {
            // There is no Activo filter here, so a soft-deleted line is still found. Save and
            // Delete by Guid depend on this.
            return db.Precios_Listas_Detalle.Where(p => p.Guid.Equals(Guid)).FirstOrDefault();
        }

        public static Precios_Listas_Detalle Find(Guid GuidPreciosLista, Guid GuidItem)
        {
            Precios_Listas_Detalle Precios_Listas_Detalle;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Precios_Listas_Detalle = Find(db, GuidPreciosLista, GuidItem);
            }
            return Precios_Listas_Detalle;
        }

        public static Precios_Listas_Detalle Find(MarketEntities db, Guid GuidPreciosLista, Guid GuidItem)
        {
            // The query has no ordering, so if a list holds more than one active line for the same
            // item, which one comes back is not defined.
            return db.Precios_Listas_Detalle.Where(p => p.Activo && p.GuidPreciosLista.Equals(GuidPreciosLista) && p.GuidItem.Equals(GuidItem)).FirstOrDefault();
        }

        public static PreciosListasDetalleEnt FindEnt(Guid GuidPreciosLista, Guid GuidItem)
        {
            PreciosListasDetalleEnt registro;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                registro = FindEnt(db, GuidPreciosLista, GuidItem);
            }
            return registro;
        }

        public static PreciosListasDetalleEnt FindEnt(MarketEntities db, Guid GuidPreciosLista, Guid GuidItem)
        {
            // Uses the passed context through Find(db, GuidPreciosLista, GuidItem). Only active
            // lines are matched, and when none exists null is returned.
            Precios_Listas_Detalle registro = Find(db, GuidPreciosLista, GuidItem);
            return registro != null ? Convert(registro) : null;
        }

        public static bool Exists(Guid Guid)
        {
            bool exists;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                exists = Exists(db, Guid);
            }
            return exists;
        }

        public static bool Exists(MarketEntities db, Guid Guid)
        {
            // Soft-deleted rows are counted too, so this returns true for a Guid that was deleted
            // with Delete.
            int count = db.Precios_Listas_Detalle.Where(p => p.Guid.Equals(Guid)).Count();
            return count > 0;
        }

        public static decimal GetPrecio(Guid GuidStock)
        {
            decimal precio;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                precio = GetPrecio(db, GuidStock);
            }
            return precio;
        }

        public static decimal GetPrecio(MarketEntities db, Guid GuidStock)
        {
            // Matches active lines on GuidStock across all lists and returns the first row found;
            // with several matches, which one is returned is not defined.
            Precios_Listas_Detalle d =  db.Precios_Listas_Detalle.Where(p => p.Activo && p.GuidStock == GuidStock).FirstOrDefault();
            // Returns 0 when no active line matches, so callers cannot tell a missing price from a
            // stored price of zero.
            return d != null ? d.PrecioVta : 0;
        }

        public static decimal GetPrecio(Guid GuidPreciosLista, Guid GuidItem)
        {
            decimal precio;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                precio = GetPrecio(db, GuidPreciosLista, GuidItem);
            }
            return precio;
        }

        public static decimal GetPrecio(MarketEntities db, Guid GuidPreciosLista, Guid GuidItem)
        {
            // Only active lines are matched, as in Find by list and item.
            Precios_Listas_Detalle d = db.Precios_Listas_Detalle.Where(p => p.Activo && p.GuidPreciosLista == GuidPreciosLista && p.GuidItem == GuidItem).FirstOrDefault();
            // Returns 0 when the item has no active line in that list.
            return d != null ? d.PrecioVta : 0;
        }

        public static List<Precios_Listas_Detalle> ListAll(Guid GuidEmpresa, Guid? GuidPreciosLista = null)
        {
            List<Precios_Listas_Detalle> Precios_Listas_Detalles;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Precios_Listas_Detalles = ListAll(db, GuidEmpresa, GuidPreciosLista);
            }
            return Precios_Listas_Detalles;
        }

        public static List<Precios_Listas_Detalle> ListAll(MarketEntities db, Guid GuidEmpresa, Guid? GuidPreciosLista = null)
        {
            // When GuidPreciosLista is null, !HasValue is true for every row, so all active lists
            // of the company are kept. With a value, only that list is kept, and only if it is
            // active and belongs to the company.
            var pl = db.Precios_Listas.Where(p =>p.GuidEmpresa == GuidEmpresa && p.Activo && (!GuidPreciosLista.HasValue || p.Guid == GuidPreciosLista.Value));

            // The inner join drops detail lines whose list was filtered out above. Only the detail
            // entities are returned, without any list data.
            return pl.Join(
                /* lo junto con */
                db.Precios_Listas_Detalle,
                /* clave en la tabla pl */
                p => p.Guid,
                /* clave en la tabla d */
                d => d.GuidPreciosLista,
                /* duevuelvo la info a traves de un objeto anonimo de tipo y */
                (p, d) => new { p, d })
                .Where(h => h.d.Activo)
                .Select(h => h.d).ToList();
        }

        public static List<Precios_Listas_Detalle> ListAllByItem(Guid GuidItem)
        {
            List<Precios_Listas_Detalle> Precios_Listas_Detalles;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Precios_Listas_Detalles = ListAllByItem(db, GuidItem);
            }
            return Precios_Listas_Detalles;
        }
        public static List<Precios_Listas_Detalle> ListAllByItem(MarketEntities db, Guid GuidItem)
        {
            // There is no join with Precios_Listas, so lines on inactive lists or on lists of any
            // company are included.
            return db.Precios_Listas_Detalle.Where(d => d.GuidItem == GuidItem && d.Activo).ToList();
        }

        public static List<PreciosListasDetalleEnt> ListAllEnt(Guid GuidEmpresa, bool bShippingPending = false)
        {
            List<PreciosListasDetalleEnt> registros;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                registros = ListAllEnt(db, GuidEmpresa, bShippingPending );
            }
            return registros;
        }
        public static List<PreciosListasDetalleEnt> ListAllEnt(MarketEntities db, Guid GuidEmpresa, bool bShippingPending = false)
        {
            // Unlike ListAll, lists are not filtered on Activo, so lines of inactive lists can
            // appear.
            var pl = db.Precios_Listas.Where(p => p.GuidEmpresa == GuidEmpresa);

            // The filter depends on bShippingPending. When it is false, only active lines are
            // returned, whatever their FechaEnvio. When it is true, every line without FechaEnvio
            // is returned, including soft-deleted ones, because Delete clears FechaEnvio.
            // PrecioLista is filled from the list Descripcion, which Convert does not do.
            return pl.Join(
                /* lo junto con */
                db.Precios_Listas_Detalle,
                /* clave en la tabla pl */
                p => p.Guid,
                /* clave en la tabla d */
                d => d.GuidPreciosLista,
                /* duevuelvo la info a traves de un objeto anonimo de tipo y */
                (p, d) => new { p, d })
                .Where(h => ((!bShippingPending && h.d.Activo) || (bShippingPending && !h.d.FechaEnvio.HasValue)))
                .Select(h => new PreciosListasDetalleEnt
                {
                    Guid = h.d.Guid,
                    // Precio de lista
                    GuidPreciosLista = h.d.GuidPreciosLista,
                    // Stock
                    GuidStock = h.d.GuidStock,
                    // Item
                    GuidItem = h.d.GuidItem,
                    // Porcentaje de descuento sobre el precio de lista
                    Porcentaje = h.d.Porcentaje,
                    // Precio de venta
                    PrecioVta = h.d.PrecioVta,
                    // Activo
                    Activo = h.d.Activo,
                    // Lista de precios
                    PrecioLista = h.p.Descripcion
                }).ToList();
        }

        public static Guid Create(Precios_Listas_Detalle PreciosListasDetalle, Guid GuidUsuario)
        {
            Guid Guid;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid = Create(db, PreciosListasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Create(MarketEntities db, Precios_Listas_Detalle PreciosListasDetalle, Guid GuidUsuario)
        {
            // A Guid set by the caller is kept, which lets Save insert an Ent with a known Guid.
            // Otherwise a new one is generated and returned.
            if (PreciosListasDetalle.Guid == null || PreciosListasDetalle.Guid == Guid.Empty)
                PreciosListasDetalle.Guid = Guid.NewGuid();

            // Activo is forced to true whatever the caller passed. FechaModif copies FechaAlta, so
            // a new line starts out as modified at its creation time.
            PreciosListasDetalle.Activo = true;
            PreciosListasDetalle.GuidUsuarioAlta = GuidUsuario;
            // The timestamp comes from the server through the same context, not from the local
            // clock.
            PreciosListasDetalle.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            PreciosListasDetalle.GuidUsuarioModif = GuidUsuario;
            PreciosListasDetalle.FechaModif = PreciosListasDetalle.FechaAlta;
            // Add only queues the insert. The public Create overload writes it with SaveChanges,
            // and callers of this overload must do the same.
            db.Precios_Listas_Detalle.Add(PreciosListasDetalle);
            return PreciosListasDetalle.Guid;
        }

        public static Guid Modify(Precios_Listas_Detalle PreciosListasDetalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Modify(db, PreciosListasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return PreciosListasDetalle.Guid;
        }

        public static Guid Modify(MarketEntities db, Precios_Listas_Detalle PreciosListasDetalle, Guid GuidUsuario)
        {
            // Attach es necesario para que entero se guarde, si no lo especifico no me anda el FechaBaja
            try
            {
                // If Attach throws, the exception is discarded and the steps below still run on
                // the same object.
                db.Precios_Listas_Detalle.Attach(PreciosListasDetalle);
            }
            catch { }
            PreciosListasDetalle.GuidUsuarioModif = GuidUsuario;
            PreciosListasDetalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            // Clearing FechaEnvio makes the line show up again in ListAllEnt with bShippingPending
            // true.
            PreciosListasDetalle.FechaEnvio = null;
            // Marking the whole entry Modified writes every column except the creation audit
            // fields, so other fields left unset on a detached object overwrite the stored values.
            db.Entry(PreciosListasDetalle).State = System.Data.Entity.EntityState.Modified;
            db.Entry(PreciosListasDetalle).Property(p => p.FechaAlta).IsModified = false;
            db.Entry(PreciosListasDetalle).Property(p => p.GuidUsuarioAlta).IsModified = false;
            return PreciosListasDetalle.Guid;
        }

        /// <summary>
        /// An empty Guid goes through Save of the entity as an insert. Any other Guid is deleted
        /// when the Ent is inactive, inserted when no row has it, and updated otherwise. An update
        /// copies only Porcentaje and PrecioVta, so changes to GuidPreciosLista, GuidStock or
        /// GuidItem in the Ent are not written.
        /// </summary>
        public static Guid Save(PreciosListasDetalleEnt PreciosListasDetalleEnt, Guid GuidUsuario)
        {
            // Example: for an Ent with Guid.Empty, Convert gives an entity with an empty Guid and
            // Create assigns a new one, which is returned. The Ent itself keeps Guid.Empty,
            // because Convert built a separate object.
            if (PreciosListasDetalleEnt.Guid == null || PreciosListasDetalleEnt.Guid == Guid.Empty)
                return Save(Convert(PreciosListasDetalleEnt), GuidUsuario);
            else
            {
                using (var db = new MarketEntities())
                {
                    db.Database.CommandTimeout = 30 * 60;
                    // Delete opens and saves its own context, so the context opened above is not
                    // used on this branch.
                    if (!PreciosListasDetalleEnt.Activo)
                        Delete(PreciosListasDetalleEnt.Guid, GuidUsuario);
                    else
                    {
                        // When Find returns null, the line is inserted with its Guid.
                        Precios_Listas_Detalle registro = Find(db, PreciosListasDetalleEnt.Guid);
                        if (registro == null)
                        {
                            Create(db, Convert(PreciosListasDetalleEnt), GuidUsuario);
                            db.SaveChanges();
                        }
                        else if (registro.Porcentaje != PreciosListasDetalleEnt.Porcentaje ||
                            registro.PrecioVta != PreciosListasDetalleEnt.PrecioVta)
                        {
                            registro.Porcentaje = PreciosListasDetalleEnt.Porcentaje;
                            registro.PrecioVta = PreciosListasDetalleEnt.PrecioVta;
                            // registro was loaded through db and is tracked, so Save finds it with
                            // Exists and takes the Modify path.
                            Save(db, registro, GuidUsuario);
                            db.SaveChanges();
                        }
                    }
                }
            }
            return PreciosListasDetalleEnt.Guid;
        }

        public static Guid Save(Precios_Listas_Detalle PreciosListasDetalle, Guid GuidUsuario)
        {
            Guid Guid;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Guid = Save(db, PreciosListasDetalle, GuidUsuario);
                db.SaveChanges();
            }
            return Guid;
        }

        public static Guid Save(MarketEntities db, Precios_Listas_Detalle PreciosListasDetalle, Guid GuidUsuario)
        {
            // Exists also matches soft-deleted rows, so saving such a Guid goes through Modify.
            // Modify does not touch Activo, so the stored value is whatever the passed object
            // holds, whereas Create always sets it to true.
            if (Exists(db, PreciosListasDetalle.Guid))
                return Modify(db, PreciosListasDetalle, GuidUsuario);
            else
                return Create(db, PreciosListasDetalle, GuidUsuario);
        }

        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(Precios_Listas_Detalle Precios_Listas_Detalle, Guid GuidUsuario)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                Delete(db, Precios_Listas_Detalle, GuidUsuario);
                db.SaveChanges();
            }
        }

        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            // Find by Guid ignores Activo, so deleting a line that is already deleted overwrites
            // its FechaBaja and GuidUsuarioBaja.
            var Precios_Listas_Detalle = Find(db, Guid);
            Delete(db, Precios_Listas_Detalle, GuidUsuario);
        }

        public static void Delete(MarketEntities db, Precios_Listas_Detalle Precios_Listas_Detalle, Guid GuidUsuario)
        {
            // The row stays in the table and only changes state. FechaBaja takes the same server
            // time as FechaModif, and FechaEnvio is cleared so that ListAllEnt with
            // bShippingPending true returns the line again.
            Precios_Listas_Detalle.Activo = false;
            Precios_Listas_Detalle.GuidUsuarioModif = GuidUsuario;
            Precios_Listas_Detalle.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Precios_Listas_Detalle.GuidUsuarioBaja = GuidUsuario;
            Precios_Listas_Detalle.FechaBaja = Precios_Listas_Detalle.FechaModif;
            Precios_Listas_Detalle.FechaEnvio = null;
            // Setting the state to Modified attaches a detached object and writes every column,
            // creation audit fields included, which Modify leaves out.
            db.Entry(Precios_Listas_Detalle).State = System.Data.Entity.EntityState.Modified;
        }

        public static void Enviado(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 30 * 60;
                // The line is looked up by Guid in this same context, so it is already tracked
                // when Enviado attaches it.
                Enviado(db, Find(db, Guid));
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Marca de envio a las Tiendas web
        /// </summary>
        public static void Enviado(MarketEntities db, Precios_Listas_Detalle PrecioListaDetalle)
        {
            // Attach es necesario para que entero se guarde, si no lo especifico no me anda el FechaBaja
            try
            {
                db.Precios_Listas_Detalle.Attach(PrecioListaDetalle);
            }
            catch { }
            // Only FechaEnvio is changed here, but the Modified state below writes every column
            // with the values the object holds.
            PrecioListaDetalle.FechaEnvio = MarketDateTimeDataAccess.GetServerTime(db);
            db.Entry(PrecioListaDetalle).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Audit fields, FechaBaja and FechaEnvio are not copied. By default the copy gets a new
        /// Guid, and a null guidPreciosLista keeps the source list. For example, Copy(line,
        /// otherList) gives a new line for otherList with the same item, stock and prices, ready to
        /// pass to Create, which stamps the audit fields and sets Activo to true.
        /// </summary>
        public static Precios_Listas_Detalle Copy(Precios_Listas_Detalle registro, Guid? guidPreciosLista = null, bool newGuid=true)
        {
            Precios_Listas_Detalle copia = new Precios_Listas_Detalle
            {
                Guid = newGuid ? Guid.NewGuid() : registro.Guid,
                // Precio de lista
                GuidPreciosLista = guidPreciosLista.HasValue ? guidPreciosLista.Value : registro.GuidPreciosLista,
                // Stock
                GuidStock = registro.GuidStock,
                // Item
                GuidItem = registro.GuidItem,
                // Porcentaje
                Porcentaje = registro.Porcentaje,
                // Precio de venta
                PrecioVta = registro.PrecioVta,
                // Activo
                Activo = registro.Activo
            };
            return copia;
        }

        /// <summary>
        /// Only the key, reference and price fields are mapped. The audit fields and FechaEnvio
        /// keep their defaults, and PrecioLista from the Ent is dropped.
        /// </summary>
        public static Precios_Listas_Detalle Convert(PreciosListasDetalleEnt registro)
        {
            Precios_Listas_Detalle copia = new Precios_Listas_Detalle
            {
                Guid = registro.Guid,
                // Precio de lista
                GuidPreciosLista = registro.GuidPreciosLista,
                // Stock
                GuidStock = registro.GuidStock,
                // Item
                GuidItem = registro.GuidItem,
                // Porcentaje
                Porcentaje = registro.Porcentaje,
                // Precio de venta
                PrecioVta = registro.PrecioVta,
                // Activo
                Activo = registro.Activo
            };
            return copia;
        }

        /// <summary>
        /// PrecioLista is left unset here, unlike the rows that ListAllEnt builds.
        /// </summary>
        public static PreciosListasDetalleEnt Convert(Precios_Listas_Detalle registro)
        {
            PreciosListasDetalleEnt copia = new PreciosListasDetalleEnt
            {
                Guid = registro.Guid,
                // Precio de lista
                GuidPreciosLista = registro.GuidPreciosLista,
                // Stock
                GuidStock = registro.GuidStock,
                // Item
                GuidItem = registro.GuidItem,
                // Porcentaje
                Porcentaje = registro.Porcentaje,
                // Precio de venta
                PrecioVta = registro.PrecioVta,
                // Activo
                Activo = registro.Activo
            };
            return copia;
        }

    }
}
