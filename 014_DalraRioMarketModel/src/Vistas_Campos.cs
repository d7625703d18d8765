/*
 * Entity class for Vistas_Campos, a field that belongs to one view through GuidVista. It is typed
 * by IdTipo and carries optional join settings. It links to the forms and grids that place it and
 * to its stored content, and the three collections start empty. It also has the standard audit
 * columns.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Vistas_Campos
    {
        public Vistas_Campos()
        {
            this.Vistas_Campos_Forms = new HashSet<Vistas_Campos_Forms>();
            this.Vistas_Campos_Grillas = new HashSet<Vistas_Campos_Grillas>();
            this.Vistas_Campos_Contenido = new HashSet<Vistas_Campos_Contenido>();
        }
    
        public System.Guid Guid { get; set; }
        public Nullable<int> Codigo { get; set; }
        public System.Guid GuidVista { get; set; }
        /// <summary>
        /// IdTipo matches the int Id of Vistas_Campos_Tipos, whose navigation property is
        /// Vistas_Campos_Tipos.
        /// </summary>
        public int IdTipo { get; set; }
        public string Nombre { get; set; }
        public string DisplayMember { get; set; }
        public string Evento { get; set; }
        public bool Multiple { get; set; }
        public bool Fisico { get; set; }
        public System.DateTime FechaAlta { get; set; }
        public System.Guid GuidUsuarioAlta { get; set; }
        public Nullable<System.DateTime> FechaBaja { get; set; }
        public Nullable<System.Guid> GuidUsuarioBaja { get; set; }
        public System.DateTime FechaModif { get; set; }
        public System.Guid GuidUsuarioModif { get; set; }
        public bool Activo { get; set; }
        public int Secuencia { get; set; }
        /// <summary>
        /// InnerJoin is nullable, so null is a third state beside true and false.
        /// </summary>
        public Nullable<bool> InnerJoin { get; set; }
        /// <summary>
        /// TableJoin, FieldJoin, FieldJoinFK and FieldToShowFK are plain strings, and no code here
        /// checks them against real tables or columns.
        /// </summary>
        public string TableJoin { get; set; }
        public string FieldJoin { get; set; }
        public string FieldJoinFK { get; set; }
        public string FieldToShowFK { get; set; }
    
        public virtual Vistas Vistas { get; set; }
        public virtual ICollection<Vistas_Campos_Forms> Vistas_Campos_Forms { get; set; }
        public virtual ICollection<Vistas_Campos_Grillas> Vistas_Campos_Grillas { get; set; }
        public virtual Vistas_Campos_Tipos Vistas_Campos_Tipos { get; set; }
        public virtual ICollection<Vistas_Campos_Contenido> Vistas_Campos_Contenido { get; set; }
    }
}
