/*
 * Collects error strings and an optional returned object for one order operation, together with
 * the order list that the operation fetched. Each constructor starts with an empty error list and
 * can add a message, an exception, or both, and the AddError overloads append more after that.
 * Result and HasErrores only compare the error count with zero, so adding any error turns Result
 * false. Pendientes filters Pedidos down to the PREORDER orders, and Count reports how many of
 * them there are.
 */
using System;
using System.Collections.Generic;

namespace DalraRio.Market.Entities.PedidosYa
{
    public class PedidosYaResult
    {
        private List<string> _Errores;

        #region "Properties"

        public List<PedidosYaEnt> Pedidos { get; set; }
        /// <summary>
        /// Builds a new list on every read and calls FindAll on Pedidos directly, so Pedidos must
        /// be set before this is read.
        /// </summary>
        public List<PedidosYaEnt> Pendientes
        {
            get { return Pedidos.FindAll(p => p.Estado == PedidosYaEstados.PREORDER); }
        }
        public int Count
        {
            get
            {
                // Pedidos is checked for null first, so an unset order list gives 0; otherwise
                // only PREORDER orders are counted, e.g. 3 orders with 1 PREORDER gives 1.
                return Pedidos != null ? Pendientes.Count : 0;
            }
        }
        public bool Result { get { return _Errores.Count == 0; } }
        /// <summary>
        /// Returns the live list, so any string added through it also changes Result and
        /// HasErrores.
        /// </summary>
        public List<string> Errores { get { return _Errores; } }
        public bool HasErrores { get { return _Errores.Count > 0; } }
        public string StrErrores
        {
            get
            {
                // Puts "; " between errors and nothing at the ends: ["a","b"] gives "a; b", and an
                // empty list gives an empty string. ToString builds the same text.
                string str = string.Empty;
                foreach (var err in Errores)
                {
                    if (str.Length > 0)
                        str = str + "; ";
                    str = str + err;
                }
                return str;
            }
        }

        #endregion

        #region "Constructores"

        public PedidosYaResult()
        {
            _Errores = new List<string>();
        }

        public PedidosYaResult(string error)
        {
            _Errores = new List<string>();
            AddError(error);
        }

        public PedidosYaResult(Exception ex)
        {
            _Errores = new List<string>();
            AddError(ex);
        }

        public PedidosYaResult(string message, Exception ex)
        {
            _Errores = new List<string>();
            AddError(message);
            AddError(ex);
        }

        #endregion

        #region "Metodos"

        /// <summary>
        /// Appends every error string of the given result in order, after the errors already held
        /// here.
        /// </summary>
        public void AddResult(ResultEnt result)
        {
            foreach (var s in result.Errores)
                _Errores.Add(s);
        }

        public string AddError(string error)
        {
            _Errores.Add(error);
            return error;
        }

        /// <summary>
        /// Flattens the exception into one entry made of its message, then the message of the
        /// direct inner exception only, then the stack trace when there is one, e.g. "X;
        /// InnerException: Y; StackTrace: ...".
        /// </summary>
        public string AddError(Exception ex)
        {
            string excep = ex.Message;
            if (ex.InnerException != null)
            {
                excep = excep + "; InnerException: " + ex.InnerException.Message;
            }
            if (!string.IsNullOrEmpty(ex.StackTrace))
            {
                excep = excep + "; StackTrace: " + ex.StackTrace;
            }
            _Errores.Add(excep);
            return excep;
        }

        /// <summary>
        /// Stores the message and the exception text as two separate entries, but returns them
        /// joined with "; Exception: ".
        /// </summary>
        public string AddError(string message, Exception ex)
        {
            _Errores.Add(message);
            return message + "; Exception: " + AddError(ex);
        }

        /// <summary>
        /// Convierte a cadena los errores de este result
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str = string.Empty;
            foreach (var err in Errores)
            {
                if (str.Length > 0)
                    str = str + "; ";
                str = str + err;
            }
            return str;
        }
         
        private object _ObjectReturn;

        /// <summary>
        /// Casts the stored object straight to T, so a stored value of another type makes the cast
        /// throw.
        /// </summary>
        public T getData<T>()
        {
            return (T)_ObjectReturn;
        }

        public void setData<T>(T o)
        {
            _ObjectReturn = o;
        }

        /// <summary>
        /// True once setData has stored a non-null value.
        /// </summary>
        public bool ValidObjectReturn { get { return _ObjectReturn != null; } }

        #endregion
    }
}
