/*
 * Holds one stored text value for a view field, with typed readings of it and three properties
 * forwarded to the linked Vistas_Campos. Reading Nombre, DisplayMember or IdTipo with no linked
 * record gives an empty string or 0. Setting any of them first creates a new Vistas_Campos and
 * then writes to it. ValorEntero, ValorFecha and ValorDecimal parse Valor again on every read and
 * return null for null, empty or unparsable text.
 */
using System;

namespace DalraRio.Market.Model
{
    public class Vistas_Campos_Contenido
    {
        public string Nombre 
        { 
            get 
            {
                return Vistas_Campos != null ? Vistas_Campos.Nombre : string.Empty;
            }
            set 
            {
                // Setting a forwarded property when no record is linked attaches a new default
                // Vistas_Campos, so later reads return the value that was set instead of an empty
                // one.
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.Nombre = value;
            }
        }
        /// <summary>
        /// Like Nombre and IdTipo, returns an empty value when no Vistas_Campos is linked.
        /// </summary>
        public string DisplayMember 
        { 
            get 
            {
                return Vistas_Campos != null ? Vistas_Campos.DisplayMember : string.Empty;
            }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.DisplayMember = value; 
            }
        }
        public int IdTipo 
        {
            get { return Vistas_Campos != null ? Vistas_Campos.IdTipo : 0; }
            set 
            {
                if (Vistas_Campos == null) Vistas_Campos = new Vistas_Campos();
                Vistas_Campos.IdTipo = value; 
            }
        }
        /// <summary>
        /// Casts IdTipo straight to TablaCampoTipo. With no linked Vistas_Campos this is the value
        /// for 0, and an IdTipo with no named member still casts and prints as its number.
        /// </summary>
        public DalraRio.Market.Entities.TablaCampoTipo Tipo 
        { 
            get { return (DalraRio.Market.Entities.TablaCampoTipo)IdTipo; }
        }
        public Nullable<int> ValorEntero 
        { 
            get 
            {
                // Example: Valor "42" gives 42. For "4.2", "abc" or a number too large for int,
                // int.Parse throws and the result is null. An empty Valor returns null without
                // parsing.
                if (string.IsNullOrEmpty(Valor)) return null;
                try { return int.Parse(Valor); } catch { return null; } 
            }
        }
        public Nullable<DateTime> ValorFecha 
        {
            get 
            {
                // DateTime.Parse and decimal.Parse follow the current culture, so the same Valor
                // text can read differently on machines with different regional settings.
                if (string.IsNullOrEmpty(Valor)) return null;
                try { return DateTime.Parse(Valor); } catch { return null; } 
            }
        }
        public Nullable<decimal> ValorDecimal 
        {
            get 
            {
                if (string.IsNullOrEmpty(Valor)) return null;
                try { return decimal.Parse(Valor); } catch { return null; } 
            }
        }

        public Guid Guid { get; set; }
        public System.Guid GuidVistaCampo { get; set; }
        public Nullable<System.Guid> GuidReferencia { get; set; }
        public string Valor { get; set; }
        public string Observacion { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public Nullable<System.DateTime> FechaEnvio { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
    
        public virtual Vistas_Campos Vistas_Campos { get; set; }
    }
}
