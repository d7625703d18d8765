/*
 * Holds an address: street, number, postal code, two cross streets, int keys to its locality and
 * province, and audit fields. The constructor starts the collections of companies, salespeople and
 * customers that use this address as empty sets. Direccion builds one display line from the parts.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    /// <summary>
    /// Address of a customer, supplier, employee, salesperson or company.
    /// </summary>
    public class Entidades_Direcciones
    {
        public Entidades_Direcciones()
        {
            this.Empresas = new HashSet<Empresas>();
            this.Vendedores = new HashSet<Vendedores>();
            this.Entidades_Clientes = new HashSet<Entidades_Clientes>();
        }

        public System.Guid Guid { get; set; }
        public string Calle { get; set; }
        public string Numero { get; set; }
        public string CodPostal { get; set; }
        /// <summary>
        /// Locality and province use int keys, unlike the Guid keys of the other references.
        /// </summary>
        public int IdLocalidad { get; set; }
        public int IdProvincia { get; set; }
        public string EntreCalle1 { get; set; }
        public string EntreCalle2 { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }

        /// <summary>
        /// Starts from Calle and appends each non-empty part in a fixed order: number, first cross
        /// street, second cross street, then the postal code in brackets. For example, Calle "San
        /// Martín", Numero "120", EntreCalle1 "Mitre", an empty EntreCalle2 and CodPostal "1900"
        /// give "San Martín Nro. 120 e/ Mitre (1900)". If Calle is null and every other part is
        /// empty, the result is null.
        /// </summary>
        public string Direccion
        {
            get
            {
                string s = Calle;

                if (!string.IsNullOrEmpty(Numero))
                { s = s + " Nro. " + Numero; }

                if (!string.IsNullOrEmpty(EntreCalle1))
                { s = s + " e/ " + EntreCalle1; }

                if (!string.IsNullOrEmpty(EntreCalle2))
                { s = s + " y " + EntreCalle2; }

                if (!string.IsNullOrEmpty(CodPostal))
                { s += string.Format(" ({0})", CodPostal); }

                return s;
            }
        }

        /// <summary>
        /// Navigations to the locality and province named by IdLocalidad and IdProvincia, plus the
        /// collections of rows that use this address.
        /// </summary>
        public virtual Localidades Localidades { get; set; }
        public virtual Provincias Provincias { get; set; }
        public virtual ICollection<Empresas> Empresas { get; set; }
        public virtual ICollection<Vendedores> Vendedores { get; set; }
        public virtual ICollection<Entidades_Clientes> Entidades_Clientes { get; set; }
    }
}
