/*
 * Describes a form view keyed by Guid and GuidEmpresa: its size in Ancho and Alto, an optional
 * menu item, audit stamps, an active flag and sequence, the MuestraSolapaVarios flag and the
 * fields of the form.
 */
using System;
using System.Collections.Generic;
using DalraRio.Market.Entities;

namespace DalraRio.Market.Entities
{
    public class VistasFormEnt
    {
        public Guid Guid { get; set; }
        public Guid GuidEmpresa { get; set; }
        public int? Codigo { get; set; }
        public Guid GuidVista { get; set; }
        public string Descripcion { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public Guid? GuidMenuItem { get; set; }
        public DateTime FechaAlta { get; set; }
        public Guid GuidUsuarioAlta { get; set; }
        public DateTime? FechaBaja { get; set; }
        public Guid? GuidUsuarioBaja { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }
        public DateTime? FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        public bool MuestraSolapaVarios { get; set; }
        /// <summary>
        /// CamposVisiblesForm holds plain strings while CamposForm holds full field descriptions,
        /// and nothing here keeps the two lists in step.
        /// </summary>
        public List<string> CamposVisiblesForm { get; set; }
        public List<VistasCamposFormEnt> CamposForm { get; set; }
    }
}
