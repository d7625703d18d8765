/*
 * Defines a bank movement type record that holds scalar columns and virtual navigation properties
 * to companies, users, sub-journal types, cheque states and value types. The constructor fills
 * every collection property with an empty HashSet, so a new instance can take added children
 * without null checks. The class carries no logic of its own. Any rule about which movement types
 * are linked together lives in the code that fills these properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalraRio.Market.Model
{
    public class Bancos_Movimientos_Tipos
    {
        public Bancos_Movimientos_Tipos()
        {
            // The seven collections are created here, and only here. If a setter later assigns
            // null, any code that adds to that collection fails.
            this.Bancos_Movimientos_Tipos1 = new HashSet<Bancos_Movimientos_Tipos>();
            this.Comprobantes_Valores_Cheques_Estados = new HashSet<Comprobantes_Valores_Cheques_Estados>();
            this.Comprobantes_Valores_Cheques_Estados1 = new HashSet<Comprobantes_Valores_Cheques_Estados>();
            this.Comprobantes_Valores_Cheques_Estados2 = new HashSet<Comprobantes_Valores_Cheques_Estados>();
            this.Comprobantes_Valores_Cheques_Estados3 = new HashSet<Comprobantes_Valores_Cheques_Estados>();
            this.Comprobantes_Valores_Tipos = new HashSet<Comprobantes_Valores_Tipos>();
            this.Comprobantes_Valores_Tipos1 = new HashSet<Comprobantes_Valores_Tipos>();
        }
        public System.Guid Guid { get; set; }
        public int Codigo { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public int IdSubDiarioTipo { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionBreve { get; set; }
        /// <summary>
        /// A nullable Guid that points at another row of this same type. Callers must check
        /// HasValue before using it.
        /// </summary>
        public Nullable<System.Guid> GuidBcoMovTipoInverso { get; set; }
        public Nullable<int> OperacionBancoMovimientoTipo { get; set; }
        public Nullable<bool> PresentaMov { get; set; }
        public Nullable<bool> EmiteReporteCarga { get; set; }
        public Nullable<bool> NumeraCompAutom { get; set; }
        public Nullable<bool> RelacionaConCaja { get; set; }
        public Nullable<bool> EsCanjeDeCheque { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public Nullable<System.Guid> GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public Nullable<System.Guid> GuidUsuarioModif { get; set; }
        /// <summary>
        /// Activo is a nullable bool here, so it has three states. A test such as Activo == true
        /// treats null as inactive, while Activo != false treats null as active.
        /// </summary>
        public Nullable<bool> Activo { get; set; }
        public int Secuencia { get; set; }
    
        /// <summary>
        /// Several navigation properties share a target type and differ only by a numeric suffix.
        /// Each is a separate relationship, so code must pick the exact suffixed property it means.
        /// </summary>
        public virtual ICollection<Bancos_Movimientos_Tipos> Bancos_Movimientos_Tipos1 { get; set; }
        public virtual Bancos_Movimientos_Tipos Bancos_Movimientos_Tipos2 { get; set; }
        public virtual Contable_SubDiarios_Tipos Contable_SubDiarios_Tipos { get; set; }
        public virtual Empresas Empresas { get; set; }
        /// <summary>
        /// Three user references sit beside the three user Guid columns above. Which reference
        /// matches which column cannot be told from this class.
        /// </summary>
        public virtual Seguridad_Usuarios Seguridad_Usuarios { get; set; }
        public virtual Seguridad_Usuarios Seguridad_Usuarios1 { get; set; }
        public virtual Seguridad_Usuarios Seguridad_Usuarios2 { get; set; }
        public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados { get; set; }
        public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados1 { get; set; }
        public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados2 { get; set; }
        public virtual ICollection<Comprobantes_Valores_Cheques_Estados> Comprobantes_Valores_Cheques_Estados3 { get; set; }
        public virtual ICollection<Comprobantes_Valores_Tipos> Comprobantes_Valores_Tipos { get; set; }
        public virtual ICollection<Comprobantes_Valores_Tipos> Comprobantes_Valores_Tipos1 { get; set; }
    }
}
