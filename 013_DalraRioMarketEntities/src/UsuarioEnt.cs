/*
 * Holds one user's identity, mail settings and state as plain properties, with no checks on any of
 * them.
 */
using System;

namespace DalraRio.Market.Entities
{
    public class UsuarioEnt
    {
        /// <summary>
        /// Only Guid and Nombre get starting values, so Nombre is an empty string on a new instance
        /// while the other strings stay null.
        /// </summary>
        public UsuarioEnt() { _Guid = Guid.Empty; _Nombre = string.Empty; }

        private Guid _Guid;
        private string _Nombre;
        private string _UserName;
        /// <summary>
        /// EmailAddress and Email are separate fields; setting one does not change the other.
        /// </summary>
        private string _EmailAddress;
        private string _EmailPassword;
        private string _TokenKey;
        private string _Email;
        private int? _IdSexo;
        /// <summary>
        /// IdSexo and GuidCaja stay null until set; Activo starts false.
        /// </summary>
        private Guid? _GuidCaja;
        private bool _Activo;

        public Guid Guid { get { return _Guid; } set { _Guid = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public string EmailAddress { get { return _EmailAddress; } set { _EmailAddress = value; } }
        public string EmailPassword { get { return _EmailPassword; } set { _EmailPassword = value; } }
        public string TokenKey { get { return _TokenKey; } set { _TokenKey = value; } }
        public string Email { get { return _Email; } set { _Email = value; } }
        public int? IdSexo { get { return _IdSexo; } set { _IdSexo = value; } }
        public Guid? GuidCaja { get { return _GuidCaja; } set { _GuidCaja = value; } }
        public bool Activo { get { return _Activo; } set { _Activo = value; } }
    }
}
