/*
 * A single cash-box entry that records an amount in and an amount out, running cash and general
 * balances, and optional links to an employee, client, supplier, bank movement, value or voucher.
 * Navigation properties reach the box, company, branch, concept, type and two related entries.
 * Caller-set display strings sit beside them, along with a signed Importe derived from Ingreso and
 * Egreso.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Cajas_Ingresos_Egresos
    {
        /// <summary>
        /// The constructor is empty because this class has no collection properties to set up.
        /// </summary>
        public Cajas_Ingresos_Egresos()
        {

        }
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidSucursal { get; set; }
        public System.Guid GuidCaja { get; set; }
        /// <summary>
        /// The type is optional, while the concept is required.
        /// </summary>
        public Nullable<System.Guid> GuidTipo { get; set; }
        public System.Guid GuidConcepto { get; set; }
        public System.DateTime Fecha { get; set; }
        public int Numero { get; set; }
        public decimal Ingreso { get; set; }
        public decimal Egreso { get; set; }
        public bool Efectivo { get; set; }
        /// <summary>
        /// Both balances are stored values. This class never recomputes them from Ingreso or
        /// Egreso, so whoever saves the entry must supply them.
        /// </summary>
        public decimal SaldoEfectivo { get; set; }
        public decimal SaldoGeneral { get; set; }
        public string Observaciones { get; set; }
        public Nullable<System.Guid> GuidEmpleado { get; set; }
        public Nullable<System.Guid> GuidCliente { get; set; }
        public Nullable<System.Guid> GuidProveedor { get; set; }
        public Nullable<System.Guid> GuidBancoMovimiento { get; set; }
        public Nullable<System.Guid> GuidValor { get; set; }
        public bool Validado { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public Nullable<System.Guid> GuidComprobante { get; set; }
    
        public virtual Cajas Cajas { get; set; }
        /// <summary>
        /// Two references point to other entries of this same type. They are distinct
        /// relationships, and only the mapping decides which key each one follows.
        /// </summary>
        public virtual Cajas_Ingresos_Egresos Cajas_Ingresos_Egresos1 { get; set; }
        public virtual Cajas_Ingresos_Egresos Cajas_Ingresos_Egresos2 { get; set; }
        public virtual Cajas_Ingresos_Egresos_Conceptos Cajas_Ingresos_Egresos_Conceptos { get; set; }
        public virtual Cajas_Ingresos_Egresos_Tipos Cajas_Ingresos_Egresos_Tipos { get; set; }
        public virtual Empresas Empresas { get; set; }
        public virtual Entidades_Clientes Entidades_Clientes { get; set; }
        public virtual Entidades_Empleados Entidades_Empleados { get; set; }
        public virtual Sucursales Sucursales { get; set; }

        #region Propiedades de la clase en vez del Look up, hardcodeadas
        /// <summary>
        /// These strings hold display text that the caller fills in. They are not loaded from the
        /// Cajas, type, concept or user navigation properties.
        /// </summary>
        private string _Caja;
        public string Caja { get { return this._Caja; } set { this._Caja = value; } }
        private string _Tipo;
        public string Tipo { get { return this._Tipo; } set { this._Tipo = value; } }
        private string _Concepto;
        public string Concepto { get { return this._Concepto; } set { this._Concepto = value; } }
        private string _UsuarioAlta;
        public string UsuarioAlta { get { return this._UsuarioAlta; } set { this._UsuarioAlta = value; } }
        /// <summary>
        /// Importe returns Ingreso when it is greater than zero, and otherwise returns the negated
        /// Egreso. For example, Ingreso 120 gives 120 whatever Egreso holds. Ingreso 0 with Egreso
        /// 50 gives -50, and both at zero gives 0.
        /// </summary>
        public decimal Importe { get { return this.Ingreso > 0 ? this.Ingreso : -this.Egreso; } }
        #endregion
    }
}
