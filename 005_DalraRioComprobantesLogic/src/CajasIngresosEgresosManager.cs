/*
 * Records cash-box movements as a running ledger and lists them for display. Create and Anular
 * each have an overload that opens its own MarketEntities context, calls the db overload and
 * saves, and an overload that only adds the new row to a caller's context, leaving SaveChanges to
 * that caller. Each new row takes its balance from the latest row of the same company and cash
 * box, so rows written one after another chain their balances. Anular leaves the original row
 * untouched and appends a mirror entry. ListAll fetches rows and fills display names from lookup
 * lists loaded once per call.
 */
using DalraRio.ConstValues;
using DalraRio.Logging;
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DalraRio.Comprobantes.Logic
{
    public class CajasIngresosEgresosManager
    {
        public static void Create(AutenticacionEnt Autenticacion, Guid GuidCaja, Guid GuidTipo, Guid GuidConcepto,
            int iNumero, decimal dImporte, string sObservaciones, Guid? GuidEmpleado = null,
            Guid? GuidCliente = null, Guid? GuidComprobante = null, Guid? GuidProveedor = null, Guid? GuidValor = null,
            Guid? GuidBancoMovimiento = null)
        {
            using (var db = new MarketEntities())
            {
                // EF6 CommandTimeout is in seconds, so commands here may run for up to 18000
                // seconds.
                db.Database.CommandTimeout = 18000;

                Create(Autenticacion, db, GuidCaja, GuidTipo, GuidConcepto, iNumero, dImporte,sObservaciones, 
                    GuidEmpleado, GuidCliente, GuidComprobante, GuidProveedor, GuidValor, GuidBancoMovimiento);

                // Commits the row the db overload added; without this call nothing is written.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Splits the signed amount into Ingreso or Egreso by movement type, computes the new cash
        /// balance and adds the row to db without saving.
        /// </summary>
        public static void Create(AutenticacionEnt Autenticacion, MarketEntities db, Guid GuidCaja, Guid GuidTipo, Guid GuidConcepto,
            int iNumero, decimal dImporte, string sObservaciones, Guid? GuidEmpleado = null,
            Guid? GuidCliente = null, Guid? GuidComprobante = null, Guid? GuidProveedor = null, Guid? GuidValor = null,
            Guid? GuidBancoMovimiento = null)
        {
            // A zero amount adds no row at all, and the caller gets no error.
            if (dImporte == 0) return;

            decimal dIngreso = 0;
            decimal dEgreso = 0;

            // For a count (arqueo) the sign picks the side: +80 gives Ingreso 80, -80 gives Egreso
            // 80.
            if (GuidTipo == GuidValues.GuidCajaArqueo)
            {
                if (dImporte > 0)
                {
                    dIngreso = dImporte;
                }
                else
                {
                    dEgreso = -1 * dImporte;
                }
            }
            else if (GuidTipo == GuidValues.GuidCajaIngreso)
            {
                // Income ignores the sign: -80 and 80 both give Ingreso 80.
                dIngreso = Math.Abs(dImporte);
            }
            else
            {
                // Every type other than count or income is booked as an outflow by absolute value:
                // -30 or 30 gives Egreso 30.
                dEgreso = Math.Abs(dImporte);
            }

            // The date comes from the database server, not the local machine.
            DateTime dtFecha = MarketDateTimeDataAccess.GetServerTime(db);

            Cajas_Ingresos_Egresos CajasIngresosEgresosLast = CajasIngresosEgresosDataAccess.GetLast(db, Autenticacion.GuidEmpresa, GuidCaja);
            // A last row carrying Guid.Empty triggers one retry after 30 ms; whatever the second
            // lookup returns becomes the base, with no further check.
            if (CajasIngresosEgresosLast.Guid == Guid.Empty)
            {
                System.Threading.Thread.Sleep(30);
                CajasIngresosEgresosLast = CajasIngresosEgresosDataAccess.GetLast(db, Autenticacion.GuidEmpresa, GuidCaja);
            }
            // Running balance: last SaldoEfectivo 100 plus Ingreso 20 gives 120; last 100 with
            // Egreso 30 gives 70.
            decimal dSaldoEfectivo = CajasIngresosEgresosLast.SaldoEfectivo + dIngreso - dEgreso;

            // SaldoGeneral and Efectivo are not assigned here, unlike in Anular.
            Cajas_Ingresos_Egresos cOperacion = new Cajas_Ingresos_Egresos()
            {
                GuidEmpresa = Autenticacion.GuidEmpresa,
                GuidSucursal = Autenticacion.GuidSucursal,
                GuidCaja = GuidCaja,
                GuidTipo = GuidTipo,
                GuidConcepto = GuidConcepto,
                GuidEmpleado = GuidEmpleado,
                GuidCliente = GuidCliente,
                GuidComprobante = GuidComprobante,
                GuidProveedor = GuidProveedor,
                GuidValor = GuidValor,
                GuidBancoMovimiento = GuidBancoMovimiento,
                Fecha = dtFecha,
                Numero = iNumero,
                Ingreso = dIngreso,
                Egreso = dEgreso,
                SaldoEfectivo = dSaldoEfectivo,
                Observaciones = sObservaciones
            };

            // The row is added under the current user's Guid and reaches the database only when db
            // is saved.
            CajasIngresosEgresosDataAccess.Create(db, cOperacion, Autenticacion.GuidUsuario);
        }

        public static void Anular(AutenticacionEnt Autenticacion, Cajas_Ingresos_Egresos CajaIngresoEgreso)
        {
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 18000;

                Anular(db, Autenticacion, CajaIngresoEgreso);

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Company, cash box and references come from the original row; Autenticacion supplies only
        /// the user Guid. There is no zero check, so a zero-amount row still gets a reversal.
        /// </summary>
        public static void Anular(MarketEntities db, AutenticacionEnt Autenticacion, Cajas_Ingresos_Egresos CajaIngresoEgreso)
        {
            DateTime dtFecha = MarketDateTimeDataAccess.GetServerTime(db);

            // The base is the latest row of that cash box, so the reversal adjusts the balance as
            // it stands now, not as it stood at the original.
            Cajas_Ingresos_Egresos CajasIngresosEgresosLast = CajasIngresosEgresosDataAccess.GetLast(db, CajaIngresoEgreso.GuidEmpresa, CajaIngresoEgreso.GuidCaja);

            decimal dSaldoGeneral = CajasIngresosEgresosLast.SaldoGeneral - CajaIngresoEgreso.Ingreso + CajaIngresoEgreso.Egreso;
            // Example: latest SaldoEfectivo 500 and original Ingreso 120, Egreso 0 give 380; an
            // original Egreso 40 would instead give 540. SaldoGeneral follows the same rule.
            decimal dSaldoEfectivo = CajasIngresosEgresosLast.SaldoEfectivo - CajaIngresoEgreso.Ingreso + CajaIngresoEgreso.Egreso;

            // Sides are swapped, so the reversal's Ingreso is the original's Egreso and vice
            // versa; Numero is copied so both rows share a number, and the text gets "Anulación "
            // in front.
            Cajas_Ingresos_Egresos cAnulacion = new Cajas_Ingresos_Egresos()
            {
                GuidEmpresa = CajaIngresoEgreso.GuidEmpresa,
                GuidSucursal = CajaIngresoEgreso.GuidSucursal,
                GuidCaja = CajaIngresoEgreso.GuidCaja,
                GuidTipo = GuidValues.GuidCajaAnulacion,
                GuidConcepto = CajaIngresoEgreso.GuidConcepto,
                GuidEmpleado = CajaIngresoEgreso.GuidEmpleado,
                GuidCliente = CajaIngresoEgreso.GuidCliente,
                GuidComprobante = CajaIngresoEgreso.GuidComprobante,
                GuidProveedor = CajaIngresoEgreso.GuidProveedor,
                GuidValor = CajaIngresoEgreso.GuidValor,
                GuidBancoMovimiento = CajaIngresoEgreso.GuidBancoMovimiento,
                Fecha = dtFecha,
                Numero = CajaIngresoEgreso.Numero,
                Ingreso = CajaIngresoEgreso.Egreso,
                Egreso = CajaIngresoEgreso.Ingreso,
                SaldoEfectivo = dSaldoEfectivo,
                SaldoGeneral = dSaldoGeneral,
                Efectivo = CajaIngresoEgreso.Efectivo,
                Observaciones = "Anulación " + CajaIngresoEgreso.Observaciones
            };

            CajasIngresosEgresosDataAccess.Create(db, cAnulacion, Autenticacion.GuidUsuario);
        }

        public static void AnularComprobante(AutenticacionEnt Autenticacion, Guid GuidComprobante)
        {
            // Buscar el comprobante de CajaIngreso y anularlo
            using (var db = new MarketEntities())
            {
                // Only the one row returned by FindByComprobante is reversed, and no
                // CommandTimeout is set, so the context default applies.
                Cajas_Ingresos_Egresos cEntity = CajasIngresosEgresosDataAccess.FindByComprobante(db, GuidComprobante);
                if (cEntity != null)
                {
                    Anular(db, Autenticacion, cEntity);
                }
                // Runs even when no row was found, in which case this method has added nothing to
                // save.
                db.SaveChanges();
            }
        }

        public static List<Cajas_Ingresos_Egresos> ListAll(Guid GuidEmpresa,  List<Guid> GuidSucursales, DateTime FechaDesde, DateTime FechaHasta, Guid GuidCaja)
        {
            List<Cajas_Ingresos_Egresos> lIngresosEgresos;
            using (var db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;

                lIngresosEgresos = ListAll(db, GuidEmpresa, GuidSucursales, FechaDesde, FechaHasta, GuidCaja);
            }
            // The list is built inside the using block and returned after the context is disposed.
            return lIngresosEgresos;
        }

        public static List<Cajas_Ingresos_Egresos> ListAll(MarketEntities db, Guid GuidEmpresa, 
            List<Guid> GuidSucursales, DateTime FechaDesde, DateTime FechaHasta, Guid GuidCaja)
        {
            // All lookup lists are loaded once per call and matched in memory for each row instead
            // of querying per row.
            List<Cajas_Ingresos_Egresos> lIngresosEgresos = CajasIngresosEgresosDataAccess.ListAll(db, GuidEmpresa, FechaDesde, FechaHasta, GuidCaja, GuidSucursales);
            List<Cajas> lCajas = CajasDataAccess.ListAll(db, GuidSucursales, false);
            List<Cajas_Ingresos_Egresos_Tipos> lTipos = CajasIngresosEgresosTiposDataAccess.ListAll(db);
            List<Cajas_Ingresos_Egresos_Conceptos> lConceptos = CajasIngresosEgresosConceptosDataAccess.ListAll(db, GuidEmpresa, false);
            var lClientes = EntidadesClientesDataAccess.ListAll(db, GuidEmpresa);
            var lEmpleados = EntidadesEmpleadosDataAccess.ListAll(db, GuidEmpresa);
            var lUsuarios = SeguridadUsuariosDataAccess.ListAll(db, false);

            foreach (Cajas_Ingresos_Egresos cia in lIngresosEgresos)
            {
                // These three lookups read Descripcion or Nombre straight from the match, so every
                // row's type, concept and creating user must be present in the loaded lists.
                cia.Tipo = lTipos.Find(p => p.Guid == cia.GuidTipo).Descripcion;
                cia.Concepto = lConceptos.Find(p => p.Guid == cia.GuidConcepto).Descripcion;
                cia.UsuarioAlta = lUsuarios.Find(p => p.Guid == cia.GuidUsuarioAlta).Nombre;
                // Traer la descripción de la caja
                if (lCajas.Count > 1)
                {
                    // Cash-box names are filled only when more than one box is loaded; with a
                    // single box Caja stays as fetched, and a box missing from the list shows
                    // "OTRA".
                    Cajas caja = lCajas.Find(p => p.Guid == cia.GuidCaja);
                    cia.Caja = caja != null ? caja.Nombre : "OTRA";
                }
                if (cia.GuidCliente != null)
                {
                    // A matching client replaces the stored Observaciones with the client
                    // description; with no match the stored text stays.
                    Entidades_Clientes ent = lClientes.FirstOrDefault(p => p.Guid == cia.GuidCliente.Value);
                    if (ent != null)
                        cia.Observaciones = ent.Descripcion;
                }
                if (cia.GuidEmpleado != null)
                {
                    var emp = lEmpleados.Find(p => p.Guid == cia.GuidEmpleado.Value);
                    if (emp != null)
                    {
                        // The employee description is appended after "; " unless the text is
                        // empty: client X and employee Y give "X; Y", while empty text gives just
                        // "Y".
                        cia.Observaciones += String.IsNullOrEmpty(cia.Observaciones) ? string.Empty : "; ";
                        cia.Observaciones += emp.Descripcion;
                    }
                }
            }

            return lIngresosEgresos;
        }
    }
}
