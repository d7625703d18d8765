/*
 * Reads and changes user records, user-role links and role-action links by building SQL text with
 * String.Format and passing it to DataAccessHelper. Read methods take the first row of the first
 * table in the returned DataSet and turn a failure while reading it into a fallback value: 0, an
 * empty string, Guid.Empty or a partly filled UserResult. String arguments go through EscapeSql
 * before formatting, while Guid arguments are formatted straight into quoted literals. Write
 * methods return whatever DataAccessHelper.ExecuteCommand returns, and no state is kept between
 * calls.
 */
namespace DalraRio.Security
{
    using DalraRio.Library;
    using System;

    /// <summary>
    /// Carries the outcome of the two-argument ValidateUser, where a Guid of Guid.Empty means no
    /// matching active user was read.
    /// </summary>
    public class UserResult
    {
        Guid _Guid;
        string _Nombre;
        string _UserName;
        string _EmailAddress;
        string _EmailPassword;
        Guid? _GuidCaja;

        public Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                _Nombre = value;
            }
        }
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                _EmailAddress = value;
            }
        }
        public string EmailPassword
        {
            get
            {
                return _EmailPassword;
            }
            set
            {
                _EmailPassword = value;
            }
        }
        public Guid? GuidCaja
        {
            get
            {
                return _GuidCaja;
            }
            set
            {
                _GuidCaja = value;
            }
        }

        /// <summary>
        /// Only Guid and Nombre get defaults, so on failure callers can test Guid against
        /// Guid.Empty; the other strings and GuidCaja stay null unless set.
        /// </summary>
        public UserResult()
        {
            _Guid = Guid.Empty;
            _Nombre = String.Empty;
        }
    }

    public class SecurityBusiness
    {
        /// <summary>
        /// Doubles each single quote, so it's becomes it''s and the value stays inside the quoted
        /// literal it is formatted into; null comes back as null, which String.Format inserts as
        /// empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static int GetIdEmpresa()
        {
            string sql = @"SELECT Id FROM Empresas WHERE Activo = 1";

            // The query runs outside the try, so an exception from DataAccessHelper reaches the
            // caller instead of becoming 0.
            var ds = DataAccessHelper.ExecuteCommandDataSet(sql);
            try
            {
                // Uses the first row returned when several companies are active; with no rows
                // Rows[0] throws, and the catch returns 0, as it also does when the value does not
                // parse as an int.
                return int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public static string GetUserName(Guid guid)
        {
            string sql = @"SELECT Nombre FROM Seguridad_Usuarios WHERE Guid = '{0}';";

            // A Guid formats in its default hyphenated hex form, which holds no quote characters,
            // so it is inserted without escaping.
            var ds = DataAccessHelper.ExecuteCommandDataSet(String.Format(sql, guid));
            try
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Name and guidCaja are written only when a matching active user is read; otherwise they
        /// keep the values the caller passed in.
        /// </summary>
        public static Guid ValidateUser(string UserName, string Password, ref string Name, ref Guid? guidCaja)
        {
            string sql = @"SELECT Guid, Nombre, GuidCaja
                           FROM Seguridad_Usuarios 
                           WHERE UserName = '{0}' 
                           AND Password = '{1}'
                           AND Activo = 1";

            string command = string.Format(sql, EscapeSql(UserName), EscapeSql(Password));

            var ds = DataAccessHelper.ExecuteCommandDataSet(command);
            try
            {
                // Name is set before the Guid parses, so if a later parse throws, Name has already
                // changed even though Guid.Empty is returned.
                Name = ds.Tables[0].Rows[0][1].ToString();
                // A NULL GuidCaja column comes back as DBNull.Value, and this check leaves the
                // caller's guidCaja as it was.
                if (ds.Tables[0].Rows[0][2] != DBNull.Value)
                {
                    guidCaja = Guid.Parse(ds.Tables[0].Rows[0][2].ToString());
                }
                return Guid.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception ex)
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Does the same check as the overload above but skips GuidCaja.
        /// </summary>
        public static Guid ValidateUser(string UserName, string Password, ref string Name)
        {
            string sql = @"SELECT Guid, Nombre
                           FROM Seguridad_Usuarios 
                           WHERE UserName = '{0}' 
                           AND Password = '{1}'
                           AND Activo = 1";

            var ds = DataAccessHelper.ExecuteCommandDataSet(String.Format(sql, EscapeSql(UserName), EscapeSql(Password)));
            try
            {
                Name = ds.Tables[0].Rows[0][1].ToString();
                return Guid.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception ex)
            {
                return Guid.Empty;
            }
        }

        public static UserResult ValidateUser(string UserName, string Password)
        {
            UserResult result = new UserResult();
            string sql = @"SELECT Seguridad_Usuarios.Guid, Nombre, Email, EmailPassword
                           FROM Seguridad_Usuarios 
                           LEFT JOIN Entidades_Empleados ON GuidUsuario = Seguridad_Usuarios.Guid
                           WHERE UserName = '{0}' 
                           AND Password = '{1}'
                           AND  Seguridad_Usuarios.Activo = 1";
            // Unlike the other lookups, the query itself runs inside the try, so a database error
            // also ends in the fallback result.
            try
            {
                var ds = DataAccessHelper.ExecuteCommandDataSet(String.Format(sql, EscapeSql(UserName), EscapeSql(Password)));

                var theRow = ds.Tables[0].Rows[0];

                result.Guid = Guid.Parse(theRow["Guid"].ToString());
                result.Nombre = theRow["Nombre"].ToString();
                // When the left join finds no employee row, the column holds DBNull, whose
                // ToString gives an empty string, so EmailAddress still ends up empty.
                result.EmailAddress = theRow["Email"] != null ? theRow["Email"].ToString() : string.Empty;
                result.EmailPassword = theRow["EmailPassword"] != null ? theRow["EmailPassword"].ToString() : string.Empty;

                return result;
            }
            catch (Exception ex)
            {
                // The result keeps Guid.Empty unless the Guid line succeeded, and any fields
                // assigned before the exception stay set.
                return result;
            }
        }

        /// <summary>
        /// Matches credentials the same way as ValidateUser but returns only the user's Guid, or
        /// Guid.Empty when no active row is read.
        /// </summary>
        public static Guid ValidateToken(string UserName, string Password)
        {
            string sql = @"SELECT Guid, Nombre
                           FROM Seguridad_Usuarios 
                           WHERE UserName = '{0}' 
                           AND Password = '{1}'
                           AND Activo = 1";

            var ds = DataAccessHelper.ExecuteCommandDataSet(String.Format(sql, EscapeSql(UserName), EscapeSql(Password)));
            try
            {
                return Guid.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception ex)
            {
                return Guid.Empty;
            }
        }

        public static string GetDefaultHomePage(Guid GuidUsuario)
        {
            // TOP 1 has no ORDER BY, so for a user with several roles the page comes from
            // whichever row the database returns first.
            string sql = @"SELECT TOP 1 DefaultHomePage
                            FROM Seguridad_Usuarios_Roles
                            INNER JOIN Seguridad_Roles ON Seguridad_Roles.GuidRol = Seguridad_Usuarios_Roles.GuidRol
                            WHERE GuidUsuario = '{0}'";

            sql = string.Format(sql, GuidUsuario);

            var ds = DataAccessHelper.ExecuteCommandDataSet(sql);
            try
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        public static int UpdatePassword(Guid GuidUsuario, string NewPassword)
        {

            // The placeholders appear out of order in the text: {0} takes GuidUsuario in the WHERE
            // clause, and {1} takes the escaped new password.
            string sql = @"UPDATE Seguridad_Usuarios 
                           SET Password = '{1}'
                           WHERE Guid = '{0}'";

            return DataAccessHelper.ExecuteCommand(String.Format(sql, GuidUsuario, EscapeSql(NewPassword)));
        }

        /// <summary>
        /// Inserts one link row. The code does not check whether the pair already exists, so a
        /// duplicate depends on the table's own constraints.
        /// </summary>
        public static int CreateUserGroupRelation(Guid GuidUsuario, Guid GuidRol)
        {
            string sql = @"INSERT Seguridad_Usuarios_Roles 
                            (GuidUsuario, GuidRol) 
                           VALUES ('{0}', '{1}');";

            return DataAccessHelper.ExecuteCommand(String.Format(sql, GuidUsuario, GuidRol));
        }

        /// <summary>
        /// Inserts one role-action link row and, like the user-role insert, does not check whether
        /// the pair already exists.
        /// </summary>
        public static int CreateGroupActionRelation(Guid GuidRol, Guid GuidAccion)
        {
            string sql = @"INSERT Seguridad_Roles_Acciones 
                            (GuidRol, GuidAccion) 
                           VALUES ('{0}', '{1}');";

            return DataAccessHelper.ExecuteCommand(String.Format(sql, GuidRol, GuidAccion));
        }

        /// <summary>
        /// Removes every user link for the role, and a role with no links is not treated as an
        /// error here.
        /// </summary>
        public static int RemoveUserGroupRelByGroup(Guid GuidRol)
        {
            string sql = @"DELETE Seguridad_Usuarios_Roles 
                           WHERE GuidRol = '{0}';";

            return DataAccessHelper.ExecuteCommand(String.Format(sql, GuidRol));
        }

        /// <summary>
        /// Removes every role link for the user, which lets callers clear the user's roles before
        /// inserting a new set.
        /// </summary>
        public static int RemoveUserGroupRelByUser(Guid GuidUsuario)
        {
            string sql = @"DELETE Seguridad_Usuarios_Roles 
                           WHERE GuidUsuario = '{0}';";

            return DataAccessHelper.ExecuteCommand(String.Format(sql, GuidUsuario));
        }

        /// <summary>
        /// Removes all actions linked to the role in one statement.
        /// </summary>
        public static int RemoveGroupActionRelation(Guid GuidRol)
        {
            string sql = @"DELETE Seguridad_Roles_Acciones 
                           WHERE GuidRol = '{0}';";

            return DataAccessHelper.ExecuteCommand(String.Format(sql, GuidRol));
        }

    }

}
