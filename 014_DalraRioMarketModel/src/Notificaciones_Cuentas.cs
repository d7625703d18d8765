/*
 * Holds the settings of one outgoing mail account: server, port, sender, credentials, SSL flag and
 * a CC string. EmailsCCList splits that CC string into a list.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Model
{
    public class Notificaciones_Cuentas
    {
        public Guid Guid { get; set; }
        public string Nombre { get; set; }
        public string SmtpServerName { get; set; }
        public int SmtpServerPort { get; set; }
        public string EmailAddress { get; set; }
        public string EmailDisplayName { get; set; }
        public string EmailPassword { get; set; }
        public bool EnableSsl { get; set; }
        public string EmailsCC { get; set; }
        public Nullable<Guid> GuidTemplateDefault { get; set; }
        public DateTime FechaModif { get; set; }
        public Guid GuidUsuarioModif { get; set; }

        /// <summary>
        /// Rebuilt on each read, so changing the returned list does not change EmailsCC. A null or
        /// empty EmailsCC gives an empty list. Each piece is split on ';' and trimmed, and empty
        /// pieces are kept. For example, "uno; dos;" gives "uno", "dos" and "".
        /// </summary>
        public List<string> EmailsCCList
        {
            get
            {
                List<string> lista = new List<string>();
                if (!string.IsNullOrEmpty(EmailsCC))
                {
                    string[] itms = EmailsCC.Split(';');
                    foreach (string itm in itms)
                    {
                        lista.Add(itm.Trim());
                    }
                }
                return lista;
            }
        }
    }
}
