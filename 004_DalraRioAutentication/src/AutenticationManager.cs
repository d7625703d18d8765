/*
 * Authenticates users by user name and password, changes a user's password and checks whether an
 * active user name exists. ChangePassword and IsValidUser look the user up through
 * SeguridadUsuariosDataAccess.Find. ExistsUser queries Seguridad_Usuarios directly through its own
 * MarketEntities context.
 */
using DalraRio.Market.Entities;
using DalraRio.Market.Model;
using System;
using System.Linq;

namespace DalraRio.Autentication
{
    public class AutenticationManager
    {
        public static bool ChangePassword(string UserName, string Password, string NewPassword,Guid GuidUsuario)
        {
            try
            {
                var user = SeguridadUsuariosDataAccess.Find(UserName, Password);
                user.Password = NewPassword;
                SeguridadUsuariosDataAccess.Modify(user,GuidUsuario);
                return true;
            }
            catch
            {
                // A wrong user name or password leaves user null, so the assignment throws and
                // lands here as false; so does any failure inside Modify.
                return false;
            }
        }

        public static bool IsValidUser(string UserName, string Password)
        {
            return SeguridadUsuariosDataAccess.Find(UserName, Password) != null;
        }

        public static bool ExistsUser(string UserName)
        {
            // Declaración de variables
            bool retorno = false;
            IQueryable<Seguridad_Usuarios> usuarios;

            // Acción de la función
            using (MarketEntities db = new MarketEntities())
            {
                db.Database.CommandTimeout = 1800;
                usuarios = db.Seguridad_Usuarios.Where(u => u.Activo && u.UserName == UserName);
                // Only active users count.
                retorno = usuarios.ToList().Count > 0;
            }

            return retorno;
        }
    }
}
