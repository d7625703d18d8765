/*
 * Holds one row of an instalment plan for a company's payment type, with keys to both, the
 * creation, cancellation and last-change audit fields, and Activo. The two virtual navigation
 * properties let Entity Framework load the related company and payment type.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Instalment plan of a payment type of a company.
    /// </summary>
    public class Comprobantes_Valores_Tipos_Cuotas
    {
        public System.Guid Guid { get; set; }
        public System.Guid GuidEmpresa { get; set; }
        public System.Guid GuidValorTipo { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        /// <summary>
        /// Nullable, so a row with no recorded cancellation has neither a date nor a user here.
        /// </summary>
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }

        public virtual Empresas Empresas { get; set; }
        public virtual Comprobantes_Valores_Tipos Comprobantes_Valores_Tipos { get; set; }
    }
}
