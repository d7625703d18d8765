using System;
using System.Collections.Generic;
using System.Linq;

namespace DalraRio.Market.Model
{
    public partial class MenuItemsDataAccess
    {
        /// <summary>
        /// The active menu items that the user's active roles grant, each once, sorted by Orden.
        /// </summary>
        public static List<Menu_Items> ListAll(MarketEntities db, Guid GuidUsuario)
        {
            return (from ur in db.Seguridad_Usuarios_Roles
                    join r in db.Seguridad_Roles on ur.GuidRol equals r.Guid
                    join rm in db.Seguridad_Roles_Menu_Items on r.Guid equals rm.GuidRol
                    join m in db.Menu_Items on rm.GuidMenuItem equals m.Guid
                    where ur.GuidUsuario == GuidUsuario && ur.Activo && r.Activo && rm.Activo && m.Activo
                    select m).Distinct().OrderBy(m => m.Orden).ToList();
        }
    }
}
