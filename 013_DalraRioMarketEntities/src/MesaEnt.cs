/*
 * Holds one MesaEnt record in plain auto-properties with no logic: its own, company and sector
 * Guids, a number and label, height, width and top and left margins, a person count, a state id,
 * flags, a sequence and a colour.
 */
using System;

namespace DalraRio.Market.Entities
{
	public class MesaEnt
	{
		public Guid Guid { get; set; }

		public Guid GuidEmpresa { get; set; }

		public Guid GuidSector { get; set; }

		public Int32 Numero { get; set; }

		public String Etiqueta { get; set; }

		public Int32 Alto { get; set; }

		public Int32 Ancho { get; set; }

		public Int32 MargenSuperior { get; set; }

		public Int32 MargenIzquierdo { get; set; }

		public Int32 CantPersonas { get; set; }

		public Boolean? Reacomodable { get; set; }

		public Int32 IdEstado { get; set; }

		public Boolean Activo { get; set; }

		public Int32 Secuencia { get; set; }

		public Boolean EsMesa { get; set; }

		public String Color { get; set; }
	}
}
