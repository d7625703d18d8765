/*
 * Reads, creates and updates receipt rows in Comprobantes_Deudores through an Entity Framework
 * MarketEntities context. Most operations come in pairs. One overload opens its own context, sets
 * a long command timeout and delegates to the other; for writes it also calls SaveChanges. The
 * other overload takes the caller's context and only queries or stages changes, so a caller can
 * group several changes into one SaveChanges. Every write stamps its user and time fields with the
 * time from MarketDateTimeDataAccess.GetServerTime. Queries return tracked entities or project
 * rows into ComprobantesDeudorEnt, and Convert and Clone build new unsaved entities from existing
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using DalraRio.Market.Entities;
using System.Data.Entity.Infrastructure;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Static helpers only, with no state of their own. Overloads that take a MarketEntities leave
    /// saving and disposal to the caller; overloads that do not take one create a context and
    /// dispose it before returning.
    /// </summary>
    public class ComprobantesDeudoresDataAccess
    {
        /// <summary>
        /// The context is disposed on return, so the entity handed back is no longer tracked. To
        /// write it back, pass it to Modify or Save, which attach it to a fresh context.
        /// </summary>
        public static Comprobantes_Deudores Find(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                // CommandTimeout is in seconds, so 1800 lets each command on this context run for
                // up to 30 minutes before failing.
                db.Database.CommandTimeout = 1800;
                return (Find(db, Guid));
            }
        }
        /// <summary>
        /// Returns null when no row has this Guid. FirstOrDefault stops at the first match.
        /// </summary>
        public static Comprobantes_Deudores Find(MarketEntities db, Guid Guid)
        {
            return (from p in db.Comprobantes_Deudores
                    where p.Guid.Equals(Guid)
                    select p).FirstOrDefault();
        }
        /// <summary>
        /// Same lookup as Find(Guid), but by Secuencia, in a short-lived context.
        /// </summary>
        public static Comprobantes_Deudores Find(int Secuencia)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (Find(db, Secuencia));
            }
        }
        /// <summary>
        /// The query has no ordering, so if several rows share a Secuencia, which one comes back is
        /// not fixed. Returns null when none match.
        /// </summary>
        public static Comprobantes_Deudores Find(MarketEntities db, int Secuencia)
        {
            return (from p in db.Comprobantes_Deudores
                    where p.Secuencia.Equals(Secuencia)
                    select p).FirstOrDefault();
        }

        /// <summary>
        /// Opens its own context only for the check; nothing is kept tracked.
        /// </summary>
        public static bool Exists(Guid Guid)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (Exists(db, Guid));
            }
        }
        /// <summary>
        /// True when at least one row has the Guid. Save relies on this to choose between an update
        /// and an insert.
        /// </summary>
        public static bool Exists(MarketEntities db, Guid Guid)
        {
            return ((from p in db.Comprobantes_Deudores where p.Guid.Equals(Guid) select p).Count() > 0);
        }

        /// <summary>
        /// Same query as the context overload, run in a short-lived context.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAll(Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAll(db, GuidEmpresa, FechaDesde, FechaHasta));
            }
        }
        /// <summary>
        /// Both date bounds are inclusive and compare the full FechaAlta, time included. For
        /// example, a FechaHasta of a day at 00:00 leaves out a row created at 10:00 that same day.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAll(MarketEntities db, Guid GuidEmpresa, DateTime FechaDesde, DateTime FechaHasta)
        {
            return (from p in db.Comprobantes_Deudores
                    where p.GuidEmpresa == GuidEmpresa
                          && p.FechaAlta >= FechaDesde
                          && p.FechaAlta <= FechaHasta
                    select p).ToList();
        }

        /// <summary>
        /// Same as the company filter above, but covering every company.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAll(DateTime FechaDesde, DateTime FechaHasta)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAll(db, FechaDesde, FechaHasta));
            }
        }
        /// <summary>
        /// Inclusive range on FechaAlta with no company filter.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAll(MarketEntities db, DateTime FechaDesde, DateTime FechaHasta)
        {
            return (from p in db.Comprobantes_Deudores
                    where p.FechaAlta >= FechaDesde
                          && p.FechaAlta <= FechaHasta
                    select p).ToList();
        }

        /// <summary>
        /// Wraps the context overload in a short-lived context.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAll(int Operacion)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAll(db, Operacion));
            }
        }
        /// <summary>
        /// Returns every row that shares the Operacion number, oldest FechaAlta first, whatever its
        /// state or Activo flag.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAll(MarketEntities db, int Operacion)
        {
            return (from p in db.Comprobantes_Deudores where p.Operacion == Operacion orderby p.FechaAlta select p).ToList();
        }
        /// <summary>
        /// Opens a context for the projected listing; the results are plain ComprobantesDeudorEnt
        /// objects, not tracked entities.
        /// </summary>
        public static List<ComprobantesDeudorEnt> ListAllEnt(DateTime FechaDesde, DateTime FechaHasta, Guid GuidComprobFactTipo,
                                                             List<int> EstadosList, Guid GuidSucursal, Guid GuidMesa, Guid GuidEmpleado)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllEnt( db,  FechaDesde,  FechaHasta,  GuidComprobFactTipo,
                                     EstadosList,  GuidSucursal,  GuidMesa,  GuidEmpleado));
            }
        }
        /// <summary>
        /// Unlike ListAll, this filters on FechaComprob, inclusive at both ends. Guid.Empty in
        /// GuidComprobFactTipo, GuidSucursal, GuidMesa or GuidEmpleado turns that filter off; for
        /// example, an empty GuidMesa with a set GuidEmpleado returns that employee's receipts from
        /// every table. EstadosList becomes an IN list, so an empty list matches no rows.
        /// </summary>
        public static List<ComprobantesDeudorEnt> ListAllEnt(MarketEntities db, DateTime FechaDesde, DateTime FechaHasta, Guid GuidComprobFactTipo,
                                                             List<int> EstadosList, Guid GuidSucursal, Guid GuidMesa, Guid GuidEmpleado)
        {
            // The inner join to Seguridad_Usuarios supplies UsuarioAlta. It drops any receipt
            // whose GuidUsuarioAlta has no matching user row.
            return (from c in db.Comprobantes_Deudores
                    join u in db.Seguridad_Usuarios on c.GuidUsuarioAlta equals u.Guid
                    where c.FechaComprob >= FechaDesde
                        && c.FechaComprob <= FechaHasta
                        && EstadosList.Contains(c.IdEstado)
                        && (GuidComprobFactTipo == Guid.Empty || c.GuidComprobFactTipo == GuidComprobFactTipo)
                        && (GuidSucursal == Guid.Empty || c.GuidSucursal == GuidSucursal)
                        && (GuidMesa == Guid.Empty || c.GuidMesa == GuidMesa)
                        && (GuidEmpleado == Guid.Empty || c.GuidEmpleado == GuidEmpleado)
                    select new ComprobantesDeudorEnt()
                    {
                        // Optional links are replaced with fallbacks. A missing CantidadPersonas
                        // becomes 0. Without a fact type, ComprobanteFactTipo is an empty string.
                        // Without a table or employee, MesaNumero and MozoCodigo are 0. The client
                        // name fields come through the Entidades_Clientes navigation, which the
                        // query translates into SQL.
                        Guid = c.Guid,
                        GuidEmpresa = c.GuidEmpresa,
                        GuidSucursal = c.GuidSucursal,
                        GuidEntidadCliente = c.GuidEntidadCliente,
                        NroComprobante = c.NroComprobante,
                        NroRemito = c.NroRemito,
                        FechaComprob = c.FechaComprob,
                        FechaContabiliza = c.FechaContabiliza,
                        FechaEntrega = c.FechaEntrega,
                        GuidNumerador = c.GuidNumerador,
                        GuidComprobCierreAgrup = c.GuidComprobCierreAgrup,
                        GuidComprobFactTipo = c.GuidComprobFactTipo,
                        GuidComprobCondPago = c.GuidComprobCondPago,
                        GuidComprobCptoTipo = c.GuidComprobCptoTipo,
                        GuidPrecioLista = c.GuidPrecioLista,
                        Retira = c.Retira,
                        NroImpos = c.NroImpos,
                        CAE = c.CAE,
                        BarrasCAE = c.BarrasCAE,
                        IdCAE = c.IdCAE,
                        FechaVtoCAE = c.FechaVtoCAE,
                        IdEstado = c.IdEstado,
                        Costo = c.Costo,
                        Subtotal = c.Subtotal,
                        Total = c.Total,
                        PorcAjuste = c.PorcAjuste,
                        MensajePedido = c.MensajePedido,
                        MensajeFactura = c.MensajeFactura,
                        ImporteAPagar = c.ImporteAPagar,
                        FechaVtoPago = c.FechaVtoPago,
                        FechaAlta = c.FechaAlta,
                        GuidUsuarioAlta = c.GuidUsuarioAlta,
                        FechaBaja = c.FechaBaja,
                        GuidUsuarioBaja = c.GuidUsuarioBaja,
                        FechaModif = c.FechaModif,
                        GuidUsuarioModif = c.GuidUsuarioModif,
                        Activo = c.Activo,
                        Operacion = c.Operacion,
                        Secuencia = c.Secuencia,
                        IdContribuyente = c.IdContribuyente,
                        SignoOperacion = c.SignoOperacion,
                        PagoEfectivo = c.PagoEfectivo,
                        CantidadPersonas = c.CantidadPersonas ?? 0,
                        GuidMesa = c.GuidMesa,
                        GuidEmpleado = c.GuidEmpleado,
                        IdValorTipoAgrupa = c.IdValorTipoAgrupa,
                        NombreFantasia = c.Entidades_Clientes.NombreFantasia,
                        Apellido = c.Entidades_Clientes.Apellido,
                        Nombres = c.Entidades_Clientes.Nombres,
                        ComprobanteFactTipo = c.GuidComprobFactTipo.HasValue? c.Comprobantes_Fact_Tipos.Descripcion : "",
                        Estado = c.Comprobantes_Deudores_Estados.Descripcion,
                        UsuarioAlta = u.Nombre,
                        MesaNumero = c.GuidMesa.HasValue ? c.Mesas.Numero: 0,
                        MozoCodigo = c.GuidEmpleado.HasValue ? c.Entidades_Empleados.Codigo : 0,
                        Propina = c.Propina,

                    }).ToList();
        }


        /// <summary>
        /// Opens a context for the parameterless check.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllAValidar()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllAValidar(db));
            }
        }
        /// <summary>
        /// Keeps active rows whose IdCAE differs from NoValidadoFiscalmente and whose fact type has
        /// a non-empty DescFiscal. The fact type condition is read through the
        /// Comprobantes_Fact_Tipos navigation inside the same SQL query.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllAValidar(MarketEntities db)
        {
            return (from p in db.Comprobantes_Deudores where p.Activo && p.IdCAE != (int)ComprobantesDeudoresCAE.NoValidadoFiscalmente
                    && p.Comprobantes_Fact_Tipos.DescFiscal != ""
                    select p).ToList();
        }
        /// <summary>
        /// Opens a context for the error listing.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllConProblemaValidar()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllConProblemaValidar(db));
            }
        }
        /// <summary>
        /// Keeps only active rows whose IdCAE equals ErrorValidacionFiscal, with no date or company
        /// filter.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllConProblemaValidar(MarketEntities db)
        {
            return (from p in db.Comprobantes_Deudores
                    where p.Activo && p.IdCAE == (int)ComprobantesDeudoresCAE.ErrorValidacionFiscal
                    select p).ToList();
        }

        /// <summary>
        /// Opens a context and passes the client, date and amount filters through unchanged.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllAValidar(Guid? GuidEntidadCliente, DateTime fechaComprobHasta, decimal dTotal)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllAValidar(db, GuidEntidadCliente, fechaComprobHasta, dTotal));
            }
        }
        /// <summary>
        /// Matches Total exactly and FechaComprob strictly before fechaComprobHasta, newest
        /// FechaAlta first. A null GuidEntidadCliente drops the client filter. Unlike the
        /// parameterless overload, this one does not check DescFiscal. For example, dTotal 100.00
        /// with a null client returns active rows of any client totalling exactly 100.00.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllAValidar(MarketEntities db, Guid? GuidEntidadCliente, DateTime fechaComprobHasta, decimal dTotal)
        {
            return (from p in db.Comprobantes_Deudores
                    where p.Activo && p.IdCAE != (int)ComprobantesDeudoresCAE.NoValidadoFiscalmente
                        && p.Total == dTotal && p.FechaComprob < fechaComprobHasta
                        && (!GuidEntidadCliente.HasValue || p.GuidEntidadCliente == GuidEntidadCliente.Value)
                    select p).OrderByDescending(p => p.FechaAlta).ToList();
        }

        /// <summary>
        /// Creates no context itself; the four-argument overload below opens one.
        /// </summary>
        public static List<ComprobantesDeudorEnt> ListAllSaldo(Guid GuidEntidadCliente)
        {
            // Null dates and Guid.Empty for the branch are passed down, meaning no date or branch
            // filter.
            return(ListAllSaldo(null, null, GuidEntidadCliente, Guid.Empty));
        }
        /// <summary>
        /// Wraps the saldo query in a short-lived context with the long timeout.
        /// </summary>
        public static List<ComprobantesDeudorEnt> ListAllSaldo(DateTime? FechaDesde, DateTime? FechaHasta, Guid GuidEntidadCliente, Guid GuidSucursal)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllSaldo(db, FechaDesde, FechaHasta, GuidEntidadCliente, GuidSucursal));
            }
        }

        /// <summary>
        /// Active receipts of the client that still have an amount to pay (ImporteAPagar), oldest
        /// first. Null dates and Guid.Empty for the client or the branch leave that filter out; the
        /// dates bound FechaComprob.
        /// </summary>
        public static List<ComprobantesDeudorEnt> ListAllSaldo(MarketEntities db, DateTime? FechaDesde, DateTime? FechaHasta, Guid GuidEntidadCliente, Guid GuidSucursal)
        {
            // The ordering by FechaComprob is applied before the projection, so rows come oldest
            // first. Only the listed fields are filled; the other ComprobantesDeudorEnt properties
            // keep their default values. For example, a null FechaDesde with a FechaHasta of X
            // returns every owed receipt up to and including X.
            return (from c in db.Comprobantes_Deudores
                    where c.Activo && c.ImporteAPagar > 0
                        && (!FechaDesde.HasValue || c.FechaComprob >= FechaDesde.Value)
                        && (!FechaHasta.HasValue || c.FechaComprob <= FechaHasta.Value)
                        && (GuidEntidadCliente == Guid.Empty || c.GuidEntidadCliente == GuidEntidadCliente)
                        && (GuidSucursal == Guid.Empty || c.GuidSucursal == GuidSucursal)
                    orderby c.FechaComprob
                    select new ComprobantesDeudorEnt()
                    {
                        Guid = c.Guid,
                        GuidEmpresa = c.GuidEmpresa,
                        GuidSucursal = c.GuidSucursal,
                        GuidEntidadCliente = c.GuidEntidadCliente,
                        NroComprobante = c.NroComprobante,
                        FechaComprob = c.FechaComprob,
                        FechaVtoPago = c.FechaVtoPago,
                        GuidComprobFactTipo = c.GuidComprobFactTipo,
                        IdEstado = c.IdEstado,
                        Total = c.Total,
                        ImporteAPagar = c.ImporteAPagar,
                        Operacion = c.Operacion,
                        SignoOperacion = c.SignoOperacion,
                        Secuencia = c.Secuencia,
                        Activo = c.Activo,
                        NombreFantasia = c.Entidades_Clientes.NombreFantasia,
                        Apellido = c.Entidades_Clientes.Apellido,
                        Nombres = c.Entidades_Clientes.Nombres,
                        ComprobanteFactTipo = c.GuidComprobFactTipo.HasValue ? c.Comprobantes_Fact_Tipos.Descripcion : ""
                    }).ToList();
        }

        /// <summary>
        /// Opens a context for the provisional listing.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllProvisorios(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllProvisorios(db, GuidEmpresa));
            }
        }
        /// <summary>
        /// Returns rows in the PROVISORIO state for one company, regardless of Activo.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllProvisorios(MarketEntities db, Guid GuidEmpresa)
        {
            return (from p in db.Comprobantes_Deudores where p.GuidEmpresa.Equals(GuidEmpresa) && p.IdEstado == (int)ComprobantesDeudoresEstados.PROVISORIO select p).ToList();
        }

        /// <summary>
        /// Opens a context for the undelivered listing.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllNoEntregados()
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllNoEntregados(db));
            }
        }
        /// <summary>
        /// A missing FechaEntrega is the only condition, so this returns rows of every company,
        /// state and Activo value.
        /// </summary>
        public static List<Comprobantes_Deudores> ListAllNoEntregados(MarketEntities db)
        {
            return (from p in db.Comprobantes_Deudores where !p.FechaEntrega.HasValue select p).ToList();
        }

        /// <summary>
        /// Opens a context; the result holds receipt Guids only, not entities.
        /// </summary>
        public static List<Guid> ListAllProvConPostre(Guid GuidEmpresa)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (ListAllProvConPostre(db, GuidEmpresa));
            }
        }
        /// <summary>
        /// Limited to PROVISORIO receipts tied to a table (GuidMesa set) that have at least one
        /// detail line with EsPostre set.
        /// </summary>
        public static List<Guid> ListAllProvConPostre(MarketEntities db,Guid GuidEmpresa)
        {
            var query = from c in db.Comprobantes_Deudores
                            join d in db.Comprobantes_Deudores_Detalles on c.Guid equals d.GuidComprobante
                            where c.GuidEmpresa.Equals(GuidEmpresa)
                            && c.GuidMesa != null
                            && d.EsPostre == true
                            && c.IdEstado == (int)ComprobantesDeudoresEstados.PROVISORIO
                            select c.Guid;
            // The join yields one row per dessert detail line, so Distinct is needed to collapse
            // them. For example, a receipt with three dessert lines produces three join rows but
            // one Guid.
            return (query.Distinct().ToList());
        }

        /// <summary>
        /// Opens a context; the returned entity, found or new, is not tracked afterwards.
        /// </summary>
        public static Comprobantes_Deudores GetProvisorio(Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                return (GetProvisorio(db, GuidUsuario));
            }
        }
        /// <summary>
        /// With no ordering, if a user has several provisional rows, any one of them may come back.
        /// When there are none, the result is a new unsaved entity instead of null, with Guid left
        /// as Guid.Empty. Passing it to Save inserts it, and Create assigns it a fresh Guid.
        /// </summary>
        public static Comprobantes_Deudores GetProvisorio(MarketEntities db,Guid GuidUsuario)
        {
            return (from p in db.Comprobantes_Deudores where p.GuidUsuarioAlta.Equals(GuidUsuario) && p.IdEstado == (int)ComprobantesDeudoresEstados.PROVISORIO select p).FirstOrDefault() ?? new Comprobantes_Deudores();
        }

        /// <summary>
        /// Sums CantidadPersonas over active receipts tied to a table and modified strictly after
        /// FechaDesde. The filter uses FechaModif, not the creation date.
        /// </summary>
        public static int GetTotalCubiertos(Guid GuidEmpresa,DateTime FechaDesde)
        {
            int iTotal = 0;

            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                var query = from p in db.Comprobantes_Deudores
                            where p.GuidEmpresa.Equals(GuidEmpresa) && p.Activo && p.FechaModif > FechaDesde && p.GuidMesa != null
                            select p;

                // In Entity Framework, a Sum over no rows fails, because SQL SUM returns NULL for
                // an int result. Checking Count first keeps iTotal at 0 in that case, at the cost
                // of a second query.
                if (query.Count() > 0)
                {
                    // A missing CantidadPersonas counts as 0. For example, rows with 2, null and 4
                    // add up to 6.
                    iTotal = query.Sum(p => p.CantidadPersonas ?? 0);
                }
            }
            return (iTotal);
        }



        /// <summary>
        /// Stages the insert and saves it in one context. The returned Guid is the one Create kept
        /// or generated.
        /// </summary>
        public static Guid Create(Comprobantes_Deudores ComprobantesDeudor, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // Create only adds the entity to the context. The SaveChanges that follows is what
                // inserts the row.
                Guid GuidRow = Create(db, ComprobantesDeudor, GuidUsuario);
                db.SaveChanges();
                return (GuidRow);
            }
        }
        /// <summary>
        /// Keeps a Guid the caller supplied and generates one only for Guid.Empty. Whatever the
        /// caller put in Activo, GuidUsuarioAlta, FechaAlta, GuidUsuarioModif and FechaModif is
        /// overwritten. Does not save; a caller using its own context must call SaveChanges.
        /// </summary>
        public static Guid Create(MarketEntities db, Comprobantes_Deudores ComprobantesDeudor, Guid GuidUsuario)
        {
            if (ComprobantesDeudor.Guid == Guid.Empty)
                ComprobantesDeudor.Guid = Guid.NewGuid();

            ComprobantesDeudor.Activo = true;
            ComprobantesDeudor.GuidUsuarioAlta = GuidUsuario;
            // The timestamp comes from GetServerTime on the same context, not from DateTime.Now.
            ComprobantesDeudor.FechaAlta = MarketDateTimeDataAccess.GetServerTime(db);
            ComprobantesDeudor.GuidUsuarioModif = ComprobantesDeudor.GuidUsuarioAlta;
            // Creation and modification times start out identical. They only diverge once Modify,
            // Delete or ModifyEstado stamps a new FechaModif.
            ComprobantesDeudor.FechaModif = ComprobantesDeudor.FechaAlta;

            // Add puts the entity in the Added state, so the INSERT happens at the next
            // SaveChanges on this context.
            db.Comprobantes_Deudores.Add(ComprobantesDeudor);
            return (ComprobantesDeudor.Guid);
        }

        /// <summary>
        /// Convert does not carry GuidEncuesta, IdExpedicionEstado or NroPedido. Because the update
        /// writes every column, these are first copied from the stored row, read through Find in a
        /// separate context. Without that copy the update would blank them. If no stored row
        /// exists, they keep their defaults.
        /// </summary>
        public static Guid Modify(ComprobantesDeudorEnt ComprobantesDeudor, Guid GuidUsuario)
        {
            Comprobantes_Deudores Comprobante = Convert(ComprobantesDeudor);
            Comprobantes_Deudores Actual = Find(Comprobante.Guid);
            if (Actual != null)
            {
                Comprobante.GuidEncuesta = Actual.GuidEncuesta;
                Comprobante.IdExpedicionEstado = Actual.IdExpedicionEstado;
                Comprobante.NroPedido = Actual.NroPedido;
            }
            return Modify(Comprobante, GuidUsuario);
        }
        /// <summary>
        /// Stages the update and saves it in one context. The returned Guid is the entity's own.
        /// </summary>
        public static Guid Modify(Comprobantes_Deudores ComprobantesDeudor, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // Modify only marks the entity; the following SaveChanges sends the UPDATE.
                Modify(db, ComprobantesDeudor, GuidUsuario);
                db.SaveChanges();
            }
            return (ComprobantesDeudor.Guid);
        }
        /// <summary>
        /// The entity usually comes from outside this context. Any exception thrown by Attach is
        /// ignored, and the audit stamp and state change still run.
        /// </summary>
        public static Guid Modify(MarketEntities db, Comprobantes_Deudores ComprobantesDeudor, Guid GuidUsuario)
        {
            try
            {
                db.Comprobantes_Deudores.Attach(ComprobantesDeudor);
            }
            catch { }

            // Only the modification stamp is refreshed here. FechaAlta, GuidUsuarioAlta and every
            // other column are written exactly as the caller's object holds them, so the caller
            // must pass a fully filled entity.
            ComprobantesDeudor.GuidUsuarioModif = GuidUsuario;
            ComprobantesDeudor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            // Setting the state to Modified marks every scalar property as changed. The UPDATE
            // therefore writes all columns, including null or default ones, not just those that
            // differ from the database.
            db.Entry(ComprobantesDeudor).State = EntityState.Modified;
            return (ComprobantesDeudor.Guid);
        }




        /// <summary>
        /// Saves the insert or update in one context.
        /// </summary>
        public static Guid Save(Comprobantes_Deudores ComprobantesDeudor, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                Guid Guid = Save(db, ComprobantesDeudor, GuidUsuario);
                db.SaveChanges();
                return (Guid);
            }
        }
        /// <summary>
        /// Upsert in two steps: an existence query on the same context, then a staged Modify or
        /// Create. Nothing is written until the caller's SaveChanges.
        /// </summary>
        public static Guid Save(MarketEntities db, Comprobantes_Deudores ComprobantesDeudor, Guid GuidUsuario)
        {
            if (Exists(db, ComprobantesDeudor.Guid))
                return (Modify(db, ComprobantesDeudor, GuidUsuario));
            else
                return (Create(db, ComprobantesDeudor, GuidUsuario));
        }


        /// <summary>
        /// Cancels by Guid in a short-lived context and saves the cancellation.
        /// </summary>
        public static void Delete(Guid Guid, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // The Guid is expected to match an existing row, since the entity is looked up
                // before being marked.
                Delete(db, Guid, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Accepts an entity from outside and cancels it through a fresh context. Marking it
        /// Modified attaches it there.
        /// </summary>
        public static void Delete(Comprobantes_Deudores Comprobantes_Deudor, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                // Because the entity is written back in full, its other fields must already hold
                // the stored values.
                Delete(db, Comprobantes_Deudor, GuidUsuario);
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Loads the row in the caller's context so that only the cancellation fields differ from
        /// the stored values.
        /// </summary>
        public static void Delete(MarketEntities db, Guid Guid, Guid GuidUsuario)
        {
            Delete(db, Find(db, Guid), GuidUsuario);
        }
        /// <summary>
        /// Cancelling is a soft delete: the row stays and is marked ANULADO and inactive.
        /// ImporteAPagar is zeroed so the receipt no longer counts as owed. FechaBaja takes the
        /// same server time as FechaModif, so both timestamps match exactly.
        /// </summary>
        public static void Delete(MarketEntities db, Comprobantes_Deudores Comprobantes_Deudor, Guid GuidUsuario)
        {
            Comprobantes_Deudor.IdEstado = (int)ComprobantesDeudoresEstados.ANULADO;
            Comprobantes_Deudor.Activo = false;
            Comprobantes_Deudor.GuidUsuarioModif = GuidUsuario;
            Comprobantes_Deudor.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            Comprobantes_Deudor.GuidUsuarioBaja = GuidUsuario;
            Comprobantes_Deudor.FechaBaja = Comprobantes_Deudor.FechaModif;
            Comprobantes_Deudor.ImporteAPagar = 0;

            // Marking the entity Modified writes every column. An entity passed in from outside
            // therefore overwrites the row with all of its values, not only the cancellation
            // fields.
            db.Entry(Comprobantes_Deudor).State = EntityState.Modified;
        }

        /// <summary>
        /// Changes the main state and saves it in one context.
        /// </summary>
        public static void ModifyEstado(Guid GuidComprobante, DalraRio.Market.Entities.ComprobantesDeudoresEstados Estado,  Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                ModifyEstado(db, GuidComprobante, Estado, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The row is loaded in this same context, so only IdEstado and the modification stamp
        /// change; the other columns keep their stored values. The Guid must match an existing row.
        /// </summary>
        public static void ModifyEstado(MarketEntities db, Guid GuidComprobante, DalraRio.Market.Entities.ComprobantesDeudoresEstados Estado, Guid GuidUsuario)
        {
            Comprobantes_Deudores Comprobante = Find(db, GuidComprobante);
            Comprobante.IdEstado = (int)Estado;
            Comprobante.GuidUsuarioModif = GuidUsuario;
            Comprobante.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);

            db.Entry(Comprobante).State = EntityState.Modified;
        }

        /// <summary>
        /// Passes a null SubTotal, so Subtotal and Total stay as they are.
        /// </summary>
        public static void ModifyEstado(Guid GuidComprobante, DalraRio.Market.Entities.ComprobantesDeudoresExpedicionEstados ExpedicionEstado, Guid GuidUsuario)
        {
            ModifyEstado(GuidComprobante, ExpedicionEstado, null, GuidUsuario);
        }

        /// <summary>
        /// Opens a context, applies the expedition state change and saves it.
        /// </summary>
        public static void ModifyEstado(Guid GuidComprobante, DalraRio.Market.Entities.ComprobantesDeudoresExpedicionEstados ExpedicionEstado, decimal? SubTotal, Guid GuidUsuario)
        {
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                ModifyEstado(db, GuidComprobante, ExpedicionEstado, SubTotal, GuidUsuario);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same as the overload below with no amount change, on the caller's context.
        /// </summary>
        public static void ModifyEstado(MarketEntities db, Guid GuidComprobante, DalraRio.Market.Entities.ComprobantesDeudoresExpedicionEstados ExpedicionEstado, Guid GuidUsuario)
        {
            ModifyEstado(db, GuidComprobante, ExpedicionEstado, null, GuidUsuario);
        }

        /// <summary>
        /// Sets the expedition state on a row loaded in this context. When SubTotal is given, it
        /// replaces both Subtotal and Total; for example, 150.00 sets both to 150.00. PorcAjuste
        /// and ImporteAPagar stay as they were.
        /// </summary>
        public static void ModifyEstado(MarketEntities db, Guid GuidComprobante, DalraRio.Market.Entities.ComprobantesDeudoresExpedicionEstados ExpedicionEstado, decimal? SubTotal, Guid GuidUsuario)
        {
            Comprobantes_Deudores Comprobante = Find(db, GuidComprobante);
            // Casts the enum to int? because the column accepts null.
            Comprobante.IdExpedicionEstado = (int?)ExpedicionEstado;
            Comprobante.GuidUsuarioModif = GuidUsuario;
            Comprobante.FechaModif = MarketDateTimeDataAccess.GetServerTime(db);
            if (SubTotal != null)
            {
                Comprobante.Subtotal = SubTotal;
                Comprobante.Total = SubTotal;
            }
            db.Entry(Comprobante).State = EntityState.Modified;
        }

        /// <summary>
        /// Copies the flat fields of a ComprobantesDeudorEnt into a new, untracked entity.
        /// GuidEncuesta, IdExpedicionEstado, NroPedido and all navigation properties are not set,
        /// which is why Modify restores the first three from the stored row.
        /// </summary>
        public static Comprobantes_Deudores Convert(ComprobantesDeudorEnt ComprobanteDeudor)
        {
            return new Comprobantes_Deudores
            {
                Guid = ComprobanteDeudor.Guid,
                GuidEmpresa = ComprobanteDeudor.GuidEmpresa,
                GuidSucursal = ComprobanteDeudor.GuidSucursal,
                GuidEntidadCliente = ComprobanteDeudor.GuidEntidadCliente,
                NroComprobante = ComprobanteDeudor.NroComprobante,
                NroRemito = ComprobanteDeudor.NroRemito,
                FechaComprob = ComprobanteDeudor.FechaComprob,
                FechaContabiliza = ComprobanteDeudor.FechaContabiliza,
                FechaEntrega = ComprobanteDeudor.FechaEntrega,
                GuidNumerador = ComprobanteDeudor.GuidNumerador,
                GuidComprobCierreAgrup = ComprobanteDeudor.GuidComprobCierreAgrup,
                GuidComprobFactTipo = ComprobanteDeudor.GuidComprobFactTipo,
                GuidComprobCondPago = ComprobanteDeudor.GuidComprobCondPago,
                GuidComprobCptoTipo = ComprobanteDeudor.GuidComprobCptoTipo,
                GuidPrecioLista = ComprobanteDeudor.GuidPrecioLista,
                Retira = ComprobanteDeudor.Retira,
                NroImpos = ComprobanteDeudor.NroImpos,
                CAE = ComprobanteDeudor.CAE,
                BarrasCAE = ComprobanteDeudor.BarrasCAE,
                IdCAE = ComprobanteDeudor.IdCAE,
                FechaVtoCAE = ComprobanteDeudor.FechaVtoCAE,
                IdEstado = ComprobanteDeudor.IdEstado,
                Costo = ComprobanteDeudor.Costo,
                Subtotal = ComprobanteDeudor.Subtotal,
                Total = ComprobanteDeudor.Total,
                PorcAjuste = ComprobanteDeudor.PorcAjuste,
                MensajePedido = ComprobanteDeudor.MensajePedido,
                MensajeFactura = ComprobanteDeudor.MensajeFactura,
                ImporteAPagar = ComprobanteDeudor.ImporteAPagar,
                FechaVtoPago = ComprobanteDeudor.FechaVtoPago,
                FechaAlta = ComprobanteDeudor.FechaAlta,
                GuidUsuarioAlta = ComprobanteDeudor.GuidUsuarioAlta,
                FechaBaja = ComprobanteDeudor.FechaBaja,
                GuidUsuarioBaja = ComprobanteDeudor.GuidUsuarioBaja,
                FechaModif = ComprobanteDeudor.FechaModif,
                GuidUsuarioModif = ComprobanteDeudor.GuidUsuarioModif,
                Activo = ComprobanteDeudor.Activo,
                Operacion = ComprobanteDeudor.Operacion,
                Secuencia = ComprobanteDeudor.Secuencia,
                IdContribuyente = ComprobanteDeudor.IdContribuyente,
                SignoOperacion = ComprobanteDeudor.SignoOperacion,
                GuidMesa = ComprobanteDeudor.GuidMesa,
                GuidEmpleado = ComprobanteDeudor.GuidEmpleado,
                CantidadPersonas = ComprobanteDeudor.CantidadPersonas,
                PagoEfectivo = ComprobanteDeudor.PagoEfectivo,
                IdValorTipoAgrupa = ComprobanteDeudor.IdValorTipoAgrupa,
                Propina = ComprobanteDeudor.Propina,
            };
        }

        /// <summary>
        /// Copies every listed column except Guid, so the copy keeps Guid.Empty and Create assigns
        /// it a new one on insert. Secuencia, FechaBaja and GuidUsuarioBaja are carried over as
        /// they are. Create overwrites Activo and the creation and modification stamps.
        /// </summary>
        public static Comprobantes_Deudores Clone(Comprobantes_Deudores ComprobanteDeudor)
        {
            return new Comprobantes_Deudores
            {
                GuidEmpresa = ComprobanteDeudor.GuidEmpresa,
                GuidSucursal = ComprobanteDeudor.GuidSucursal,
                GuidEntidadCliente = ComprobanteDeudor.GuidEntidadCliente,
                NroComprobante = ComprobanteDeudor.NroComprobante,
                NroRemito = ComprobanteDeudor.NroRemito,
                FechaComprob = ComprobanteDeudor.FechaComprob,
                FechaContabiliza = ComprobanteDeudor.FechaContabiliza,
                FechaEntrega = ComprobanteDeudor.FechaEntrega,
                GuidNumerador = ComprobanteDeudor.GuidNumerador,
                GuidComprobCierreAgrup = ComprobanteDeudor.GuidComprobCierreAgrup,
                GuidComprobFactTipo = ComprobanteDeudor.GuidComprobFactTipo,
                GuidComprobCondPago = ComprobanteDeudor.GuidComprobCondPago,
                GuidComprobCptoTipo = ComprobanteDeudor.GuidComprobCptoTipo,
                GuidPrecioLista = ComprobanteDeudor.GuidPrecioLista,
                Retira = ComprobanteDeudor.Retira,
                NroImpos = ComprobanteDeudor.NroImpos,
                CAE = ComprobanteDeudor.CAE,
                BarrasCAE = ComprobanteDeudor.BarrasCAE,
                IdCAE = ComprobanteDeudor.IdCAE,
                FechaVtoCAE = ComprobanteDeudor.FechaVtoCAE,
                IdEstado = ComprobanteDeudor.IdEstado,
                Costo = ComprobanteDeudor.Costo,
                Subtotal = ComprobanteDeudor.Subtotal,
                Total = ComprobanteDeudor.Total,
                PorcAjuste = ComprobanteDeudor.PorcAjuste,
                MensajePedido = ComprobanteDeudor.MensajePedido,
                MensajeFactura = ComprobanteDeudor.MensajeFactura,
                ImporteAPagar = ComprobanteDeudor.ImporteAPagar,
                FechaVtoPago = ComprobanteDeudor.FechaVtoPago,
                FechaAlta = ComprobanteDeudor.FechaAlta,
                GuidUsuarioAlta = ComprobanteDeudor.GuidUsuarioAlta,
                FechaBaja = ComprobanteDeudor.FechaBaja,
                GuidUsuarioBaja = ComprobanteDeudor.GuidUsuarioBaja,
                FechaModif = ComprobanteDeudor.FechaModif,
                GuidUsuarioModif = ComprobanteDeudor.GuidUsuarioModif,
                Activo = ComprobanteDeudor.Activo,
                Operacion = ComprobanteDeudor.Operacion,
                Secuencia = ComprobanteDeudor.Secuencia,
                IdContribuyente = ComprobanteDeudor.IdContribuyente,
                SignoOperacion = ComprobanteDeudor.SignoOperacion,
                GuidMesa = ComprobanteDeudor.GuidMesa,
                GuidEncuesta = ComprobanteDeudor.GuidEncuesta,
                GuidEmpleado = ComprobanteDeudor.GuidEmpleado,
                IdExpedicionEstado = ComprobanteDeudor.IdExpedicionEstado,
                CantidadPersonas = ComprobanteDeudor.CantidadPersonas,
                NroPedido = ComprobanteDeudor.NroPedido,
                PagoEfectivo = ComprobanteDeudor.PagoEfectivo,
                IdValorTipoAgrupa = ComprobanteDeudor.IdValorTipoAgrupa,
                Propina = ComprobanteDeudor.Propina,
            };
        }
        /// <summary>
        /// Builds a new receipt from an existing one and lets selected fields be replaced. Guid,
        /// NroComprobante, Secuencia, the CAE fields, Activo and all user and time stamps are not
        /// copied, so they keep their defaults. NroRemito is copied only when bReutilizaRemito is
        /// true and is an empty string otherwise. For example, dImporteAPagar 0 and iSignoOperacion
        /// -1 yield a copy with those two values and an empty NroRemito.
        /// </summary>
        public static Comprobantes_Deudores Clone(Comprobantes_Deudores ComprobanteDeudor, 
            Guid? GuidEntidadCliente = null, Guid? GuidComprobFactTipo = null, Guid? GuidComprobCptoTipo = null, Guid? GuidComprobCondPago = null,
            bool bReutilizaRemito = false, int? iSignoOperacion = null, decimal? dImporteAPagar = null, DateTime? dFechaComprob = null)
        {
            return new Comprobantes_Deudores
            {
                GuidEmpresa = ComprobanteDeudor.GuidEmpresa,
                GuidSucursal = ComprobanteDeudor.GuidSucursal,
                GuidEntidadCliente = GuidEntidadCliente ?? ComprobanteDeudor.GuidEntidadCliente,
                NroRemito = bReutilizaRemito ? ComprobanteDeudor.NroRemito : "",
                FechaComprob = dFechaComprob ?? ComprobanteDeudor.FechaComprob,
                FechaContabiliza = ComprobanteDeudor.FechaContabiliza,
                FechaEntrega = ComprobanteDeudor.FechaEntrega,
                GuidNumerador = ComprobanteDeudor.GuidNumerador,
                GuidComprobCierreAgrup = ComprobanteDeudor.GuidComprobCierreAgrup,
                GuidComprobFactTipo = GuidComprobFactTipo ?? ComprobanteDeudor.GuidComprobFactTipo,
                GuidComprobCptoTipo = GuidComprobCptoTipo ?? ComprobanteDeudor.GuidComprobCptoTipo,
                GuidComprobCondPago = GuidComprobCondPago ?? ComprobanteDeudor.GuidComprobCondPago,
                ImporteAPagar = dImporteAPagar ?? ComprobanteDeudor.ImporteAPagar,
                GuidPrecioLista = ComprobanteDeudor.GuidPrecioLista,
                SignoOperacion = iSignoOperacion ?? ComprobanteDeudor.SignoOperacion,
                Retira = ComprobanteDeudor.Retira,
                NroImpos = ComprobanteDeudor.NroImpos,
                IdEstado = ComprobanteDeudor.IdEstado,
                Costo = ComprobanteDeudor.Costo,
                Subtotal = ComprobanteDeudor.Subtotal,
                Total = ComprobanteDeudor.Total,
                PorcAjuste = ComprobanteDeudor.PorcAjuste,
                MensajePedido = ComprobanteDeudor.MensajePedido,
                MensajeFactura = ComprobanteDeudor.MensajeFactura,
                FechaVtoPago = ComprobanteDeudor.FechaVtoPago,
                Operacion = ComprobanteDeudor.Operacion,
                IdContribuyente = ComprobanteDeudor.IdContribuyente,
                GuidMesa = ComprobanteDeudor.GuidMesa,
                GuidEncuesta = ComprobanteDeudor.GuidEncuesta,
                GuidEmpleado = ComprobanteDeudor.GuidEmpleado,
                IdExpedicionEstado = ComprobanteDeudor.IdExpedicionEstado,
                CantidadPersonas = ComprobanteDeudor.CantidadPersonas,
                NroPedido = ComprobanteDeudor.NroPedido,
                PagoEfectivo = ComprobanteDeudor.PagoEfectivo,
                IdValorTipoAgrupa = ComprobanteDeudor.IdValorTipoAgrupa,
                Propina = ComprobanteDeudor.Propina,
            };
        }
    }
}
