/*
 * Holds one record with an int type id, an optional code, two subdiary ids, two bank movement
 * keys, nullable flags, a numerator key and text fields, plus audit fields. It has references to
 * related records and three collections, which the constructor starts as empty HashSet instances.
 */
namespace DalraRio.Market.Model
{
    using System;
    using System.Collections.Generic;
    
public partial class Comprobantes_Valores_Tipos
{

    public Comprobantes_Valores_Tipos()
    {

        this.Comprobantes_Valores = new HashSet<Comprobantes_Valores>();

        this.Comprobantes_Condiciones_Pagos = new HashSet<Comprobantes_Condiciones_Pagos>();

        this.Comprobantes_Valores_Tipos_Cuotas = new HashSet<Comprobantes_Valores_Tipos_Cuotas>();

    }


    public System.Guid Guid { get; set; }

    public System.Guid GuidEmpresa { get; set; }

    /// <summary>
    /// A required int that starts at 0. Comprobantes_Valores carries its own IdComprobValorTipo,
    /// and nothing in either class copies one into the other.
    /// </summary>
    public int IdComprobValorTipo { get; set; }

    public Nullable<int> Codigo { get; set; }

    public string Descripcion { get; set; }

    public Nullable<int> IdSubDiarioTipoIng { get; set; }

    public Nullable<int> IdSubDiarioTipoEgr { get; set; }

    public Nullable<bool> RelacionaConCaja { get; set; }

    public Nullable<System.Guid> GuidBancoMovimientoTipoDebe { get; set; }

    public Nullable<System.Guid> GuidBancoMovimientoTipoHaber { get; set; }

    /// <summary>
    /// Nullable flags, so null, false and true are three distinct states, and an == true test
    /// treats null as false.
    /// </summary>
    public Nullable<bool> DesimputacionDeuBorraValor { get; set; }

    public Nullable<bool> DesimputacionProvBorraValor { get; set; }

    public Nullable<int> MuestraEnOP_Cob { get; set; }

    public Nullable<System.Guid> GuidNumerador { get; set; }

    /// <summary>
    /// An int? here, so null is allowed, unlike the plain int SignoOperacion on Comprobantes_Tipos.
    /// </summary>
    public Nullable<int> SignoOperacion { get; set; }

    public string CodigoJurisdiccionIIBB { get; set; }

    public string TituloReporteRetencion { get; set; }

    public System.DateTime FechaAlta { get; set; }

    public System.Guid GuidUsuarioAlta { get; set; }

    public Nullable<System.DateTime> FechaBaja { get; set; }

    public Nullable<System.Guid> GuidUsuarioBaja { get; set; }

    public System.DateTime FechaModif { get; set; }

    public System.Guid GuidUsuarioModif { get; set; }

    public bool Activo { get; set; }

    public int Secuencia { get; set; }



    /// <summary>
    /// Two references share the Bancos_Movimientos_Tipos type and differ only in their suffix. They
    /// sit beside the two bank movement keys above, and the class does not state which goes with
    /// which.
    /// </summary>
    public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos { get; set; }

    public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos1 { get; set; }

    public virtual ICollection<Comprobantes_Valores> Comprobantes_Valores { get; set; }

    public virtual Comprobantes_Valores_Tipos_Agrupa Comprobantes_Valores_Tipos_Agrupa { get; set; }

    public virtual Empresas Empresas { get; set; }

    public virtual ICollection<Comprobantes_Condiciones_Pagos> Comprobantes_Condiciones_Pagos { get; set; }

    public virtual ICollection<Comprobantes_Valores_Tipos_Cuotas> Comprobantes_Valores_Tipos_Cuotas { get; set; }

}

}
