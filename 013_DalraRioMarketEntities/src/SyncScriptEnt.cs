/*
 * Holds a stored script with its author and version and offers two rewritten forms of its text,
 * one for showing in HTML and one for running.
 */
using System;
using System.Text.RegularExpressions;

namespace DalraRio.Market.Entities
{
    public class SyncScriptEnt
    {
        private int _Id;
        private string _Nombre;
        private string _Script;
        private DateTime _FechaAlta;
        private Guid _GuidUsuarioAlta;
        private string _UsuarioAlta;
        private int? _IdVersion;
        private string _Version;

        public int Id { get { return _Id; } set { _Id = value; } }
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        public string Script { get { return _Script; } set { _Script = value; } }
        /// <summary>
        /// Only "\r\n" pairs become "&lt;br&gt;", so lone "\n" line ends are kept as is; each tab
        /// becomes three "&amp;nbsp;". Both this and ScriptToExecute need Script to be set, since
        /// they call methods on it.
        /// </summary>
        public string ScriptToString { get { return _Script.Replace("\r\n", "<br>").Replace("\t", "&nbsp;&nbsp;&nbsp;"); } }
        /// <summary>
        /// Replaces each uppercase "GO" that stands alone on its line with ";" so the batch can run as
        /// one command. The match is case-sensitive.
        /// </summary>
        public string ScriptToExecute { get { return Regex.Replace(_Script, @"^[ \t]*GO[ \t]*(?=\r?$)", ";", RegexOptions.Multiline); } }
        public DateTime FechaAlta { get { return _FechaAlta; } set { _FechaAlta = value; } }
        public Guid GuidUsuarioAlta { get { return _GuidUsuarioAlta; } set { _GuidUsuarioAlta = value; } }
        public string UsuarioAlta { get { return _UsuarioAlta; } set { _UsuarioAlta = value; } }
        public int? IdVersion { get { return _IdVersion; } set { _IdVersion = value; } }
        public string Version { get { return _Version; } set { _Version = value; } }
    }
}
