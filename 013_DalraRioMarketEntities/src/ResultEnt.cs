/*
 * Collects the outcome of an operation as three lists of messages plus one untyped payload. Errors
 * decide success, while info and warnings are carried along for display; each list has a matching
 * joined string with entries separated by "; ". Results from nested calls are folded in with
 * AddResult, and the payload is stored with setData and read back with getData using a cast to the
 * requested type.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities
{
    public class ResultEnt
    {
        private List<string> _Info;
        private List<string> _Warnings;
        private List<string> _Errores;
        private object _ObjectReturn;

        /// <summary>
        /// True exactly when no error was added; warnings and info do not affect it.
        /// </summary>
        public bool Result { get { return _Errores.Count == 0; } }

        public List<string> Info { get { return _Info; } }
        public bool HasInfo { get { return _Info.Count > 0; } }
        public string StrInfo
        {
            get
            {
                string s = string.Empty;
                foreach (string str in Info)
                {
                    if (s.Length > 0) { s += "; "; }
                    s += str;
                }
                return s;
            }
        }
        public List<string> Warnings { get { return _Warnings; } }
        public bool HasWarnings { get { return _Warnings.Count > 0; } }
        public string StrWarnings
        {
            get
            {
                string s = string.Empty;
                foreach (string str in Warnings)
                {
                    if (s.Length > 0) { s += "; "; }
                    s += str;
                }
                return s;
            }
        }
        public List<string> Errores { get { return _Errores; } }
        public bool HasErrores { get { return _Errores.Count > 0; } }
        public string StrErrores
        {
            get
            {
                string s = string.Empty;
                foreach (string str in Errores)
                {
                    if (s.Length > 0) { s += "; "; }
                    s += str;
                }
                return s;
            }
        }

        /// <summary>
        /// Every constructor creates the three lists first and nothing else assigns them, so they
        /// are never null and the Has and Str properties can be read right away.
        /// </summary>
        public ResultEnt()
        { _Errores = new List<string>(); _Info = new List<string>(); _Warnings = new List<string>(); }

        public ResultEnt(string error)
        { _Errores = new List<string>(); _Info = new List<string>(); _Warnings = new List<string>(); AddError(error); }

        public ResultEnt(Exception ex)
        { _Errores = new List<string>(); _Info = new List<string>(); _Warnings = new List<string>(); AddError(ex); }

        public ResultEnt(string message, Exception ex)
        { _Errores = new List<string>(); _Info = new List<string>(); _Warnings = new List<string>(); AddError(message); AddError(ex); }

        /// <summary>
        /// Appends the other result's messages in their order, then replaces this payload with the
        /// other one's even when that is null, so call setData after merging to keep a payload of
        /// your own.
        /// </summary>
        public void AddResult(ResultEnt result)
        {
            foreach (string str in result.Errores)
                _Errores.Add(str);

            foreach (string str in result.Info)
                _Info.Add(str);

            foreach (string str in result.Warnings)
                _Warnings.Add(str);

            _ObjectReturn = result._ObjectReturn;
        }

        public string AddInfo(string message)
        {
            _Info.Add(message);
            return message;
        }

        public string AddWarning(string message)
        {
            _Warnings.Add(message);
            return message;
        }

        public string AddError(string error)
        {
            _Errores.Add(error);
            return error;
        }

        /// <summary>
        /// Builds one entry from the exception message, the inner exception's message if present,
        /// and the stack trace if non-empty, joined with "; InnerException: " and "; StackTrace: ";
        /// deeper inner exceptions are not included.
        /// </summary>
        public string AddError(Exception ex)
        {
            string error = ex.Message;

            if (ex.InnerException != null)
            { error += "; InnerException: " + ex.InnerException.Message; }

            if (!string.IsNullOrEmpty(ex.StackTrace))
            { error += "; StackTrace: " + ex.StackTrace; }

            _Errores.Add(error);

            return error;
        }

        /// <summary>
        /// Adds two separate entries, the message and the exception text, and returns both joined
        /// with "; Exception: ".
        /// </summary>
        public string AddError(string message, Exception ex)
        {
            _Errores.Add(message);
            return message + "; Exception: " + AddError(ex);
        }

        /// <summary>
        /// Gives the same text as StrErrores.
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            foreach (string str in Errores)
            {
                if (s.Length > 0) { s += "; "; }
                s += str;
            }
            return s;
        }

        public T getData<T>()
        {
            // Casting a payload of another type throws InvalidCastException; check
            // ValidObjectReturn first when the payload may be unset.
            return (T)_ObjectReturn;
        }

        public void setData<T>(T o)
        {
            _ObjectReturn = o;
        }

        public bool ValidObjectReturn { get { return _ObjectReturn != null; } }
    }
}
